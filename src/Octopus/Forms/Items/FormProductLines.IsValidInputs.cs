/*
 * Checks the product-line form before a save and returns true only when every check passes. It
 * first works out the tree scope of the selected node and checks names for duplicates and spacing.
 * For a level-2 node it then enforces role limits on item types and walks the attribute grid one
 * Arabic/English (or value/unit) column pair at a time. Last, it searches for suggested search
 * keywords already stored elsewhere and asks the user whether to save anyway. Each failing check
 * shows a right-to-left message box and returns false at once, so checks run in a fixed order and
 * only the first failure is reported; exceptions are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Octopus.Classes;
using static ClsFenmevik;
using static Octopus.Classes.ClsGlobal;


namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        /// <summary>
        /// هذة الدالة تقوم بالتحقق من المدخلات
        /// </summary>
		public bool isValidInputs()
        {
            // Every parse, lookup and grid access below runs inside this try, so any exception,
            // such as a node Name that is not a number, is logged and passed on to the caller
            // rather than read as a validation result.
            try
            {
                // type_id and id start at 0 and are filled only on the level-2 path, where the
                // keyword queries use them to leave out the current item type and product line.
                int type_id = 0;
                long id = 0;
                // isValid starts true, so any path that passes every check, including every node
                // that is not level 2, returns true.
                bool isValid = true;

                // tree_id is the scope passed to the duplicate-name checks. It is 0 with no
                // selection, the node's own Name for a level-0 node, and the parent's Name for any
                // deeper node. For example, a level-1 node whose parent is named "7" gives tree_id
                // 7, and a level-2 node gets its level-1 parent's number, not the root's.
                long tree_id = 0;
                {
                    // With nothing selected the scope stays 0; the later blocks that read
                    // SelectedNode.Name assume a node is selected.
                    if (treeViewProductLines.SelectedNode == null)
                    {
                        tree_id = 0;
                    }
                    else
                    {
                        // Level 0 means a root node, so its own Name is the scope; any other level
                        // uses the parent's Name.
                        if (treeViewProductLines.SelectedNode.Level == 0)
                        {
                            //في حالت التعديل
                            tree_id = long.Parse(treeViewProductLines.SelectedNode.Name);
                        }
                        else
                        {
                            //في حاله الاضافة
                            tree_id = long.Parse(treeViewProductLines.SelectedNode.Parent.Name);

                        }
                    }
                }

                // The single-name group box is enabled when a new name is being typed. The check
                // passes 0 as the record id, so no existing record is left out of the duplicate
                // search.
                if (gbProductLineName.Enabled)
                {
                    // CheckRedunduntName returns false when the name already exists under tree_id;
                    // that is the only case refused here.
                    if (!CheckRedunduntName(tree_id, txtProductLineName.Text, 0))
                    {
                        // The duplicate text is appended to the message so the user sees which
                        // name clashed.
                        MessageBox.Show(" من فضلك غير اسم المنتج/الشركة لأنه قد تم إدخاله من قبل  " + txtProductLineName.Text, CGlobal.ErrorMessages.Error,
                       MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        // Focus goes back to the name box so the user can change it straight away.
                        txtProductLineName.Focus();
                        isValid = false;
                        return isValid;
                    }
                }
                // The Arabic/English group box is enabled when the names of an existing node are
                // edited. The node's Name is parsed as the record id, so this path needs a
                // selected node with a numeric Name.
                if (gbProductLineArandEnName.Enabled)
                {
                    
                    // The stored record is loaded first so the current names can be compared with
                    // what is saved and restored if a change is refused.
                    ClsProductLines prod_line = new ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
                    prod_line.GetRecord();

                    //in case of (emp storekeeper): 
                    //not allowed to delete arabic or English name together or alone 
                    if (ClsGlobal.SharedData.currentEmployee.emp_title == ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                    {
                        // For a Storekeeper an empty Arabic name is always refused. An empty
                        // English name is refused only when the stored English name is non-blank
                        // after trimming. For example, a stored English name of "   " trims to
                        // empty, so clearing it is allowed.
                        if (string.IsNullOrEmpty(TxtArName.Text) || ( string.IsNullOrEmpty(TxtEnName.Text) && prod_line.pl_EnName != null 
                            && !string.IsNullOrEmpty(prod_line.pl_EnName.Trim() )))
                        {
                            // The stored English name may be null here, so it is trimmed only
                            // when present.
                            MessageBox.Show(" غير مسموح لهذا المستخدم  [ " + SharedData.currentEmployee.emp_name +
                                " ]  بإجراء عملية مسح اسم الشركة / المنتج  [ " + prod_line.pl_name.Trim() +
                                " / " + prod_line.pl_EnName?.Trim()
                                + "  ] ", CGlobal.ErrorMessages.Error,
                       MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            // Both boxes are reset to the stored names before returning, so the
                            // refused deletion is undone on screen.
                            TxtArName.Text = prod_line.pl_name.Trim();
                            TxtEnName.Text = prod_line.pl_EnName?.Trim();
                            // Focus goes to the English box after the reset.
                            TxtEnName.Focus();
                            isValid = false;
                            return isValid;

                        }


                    }
                    else
                    {
                        // in case of (not emp storekeeper): not allowed to delete arabic or English name together         
                        if (string.IsNullOrEmpty(TxtArName.Text) && string.IsNullOrEmpty(TxtEnName.Text))
                        {
                            // Other roles may clear one of the two names but not both; clearing
                            // only the English name passes this check.
                            MessageBox.Show(" لا يمكنك ترك الاسم بالعربي والانجليزي فارغا معا  ", CGlobal.ErrorMessages.Error,
                       MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            // Focus is sent to txtProductLineName, not to either of the two
                            // cleared boxes.
                            txtProductLineName.Focus();
                            isValid = false;
                            return isValid;
                        }
                    }
                    // Both flags start false and are each set by a check that always runs, so the
                    // two results are ready before either one is reported.
                    bool valid_ar_name=false;
                    bool valid_en_name=false;
                    // id is the selected node's record id; passing it to both duplicate checks
                    // keeps the record from matching its own current names.
                    id = long.Parse(treeViewProductLines.SelectedNode.Name.ToString());
                    // toDbString converts the raw box text before the duplicate checks, while the
                    // messages below still show the raw text.
                    string ar_name = toDbString(TxtArName.Text);
                    string en_name = toDbString(TxtEnName.Text);
                    // Both duplicate checks use the same tree_id scope as the new-name check, so
                    // names need only be unique within that parent.
                    valid_ar_name=CheckRedunduntName(tree_id, ar_name, id);
                    valid_en_name = CheckRedunduntEnglishName(tree_id, en_name, id);

                    // The Arabic duplicate is reported first; when both names clash, only the
                    // Arabic message appears.
                    if (!valid_ar_name)
                    {
                        // These two duplicate messages use a warning icon with a literal caption,
                        // unlike the name-group check above.
                        MessageBox.Show(" من فضلك قم بتغيير الإسم بالعربي لأنه قد تم إدخاله من قبل  " + TxtArName.Text, "تحذير",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        isValid = false;
                        return isValid;
                    }
                    // This is reached only when the Arabic name passed, so a clashing English name
                    // is reported on its own.
                    if (!valid_en_name)
                    {
                        MessageBox.Show(" من فضلك قم بتغيير الإسم بالانجليزي لأنه قد تم إدخاله من قبل  " + TxtEnName.Text, "تحذير",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        isValid = false;
                        return isValid;
                    }
                    // validate space in pl_name
                    if (!string.IsNullOrEmpty(TxtArName.Text ))
                    {
                     
                        // The rule is the strict comparison SpaceCount < WordCount on the trimmed
                        // text. The error text asks for exactly one space between words, so any
                        // input for which the space count reaches the word count is refused.
                        int space_count = SpaceCount(TxtArName.Text.Trim());
                        int letter_count = WordCount(TxtArName.Text.Trim());
                        // The check runs only when the box is not empty, so an empty Arabic name
                        // that passed the role checks above is not format-checked.
                        if (!(space_count< letter_count))
                        {
                            MessageBox.Show(" من فضلك قم بتعديل الإسم العربي للمنتج لكي يكون بين كل كلمة والأخري مسافة واحدة  ", "خطأ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            isValid = false;
                            return isValid;
                        
                        }
                       
                    }
                    // The English name gets the same spacing rule as the Arabic one and then a
                    // capitalisation rule.
                    if (!string.IsNullOrEmpty(TxtEnName.Text))
                    {
                        // Spacing is checked before capitalisation, so a value that fails both
                        // shows only the spacing message.
                        int space_count = SpaceCount(TxtEnName.Text.Trim());
                        if (!(space_count < WordCount(TxtEnName.Text.Trim())))
                        {
                            MessageBox.Show(" من فضلك قم بتعديل الإسم الإنجليزي للمنتج لكي يكون بين كل كلمة والأخري مسافة واحدة  ", "خطأ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            isValid = false;
                            return isValid;
                        }
                        // ValidatPLEnToStartWithUppercaseLetter decides the capitalisation result;
                        // the error text asks for each word to start with a capital and the other
                        // letters to be small.
                        bool validFirstCharCapital = ValidatPLEnToStartWithUppercaseLetter(TxtEnName.Text.Trim());
                        if (!validFirstCharCapital)
                        {
                            MessageBox.Show(" من فضلك قم بتعديل الإسم الإنجليزي للمنتج لكي تبدأ كل كلمة بحرف كبير وباقي الحروف صغيرة   ", "خطأ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            isValid = false;
                            return isValid;
                        
                        }

                    }

                }
                // Only level-2 nodes get the item-type, attribute-grid and keyword checks; other
                // levels skip straight to the final return.
                if( treeViewProductLines.SelectedNode != null && treeViewProductLines.SelectedNode.Level == 2)
                {
                    
                    if( treeViewProductLines.SelectedNode.Name != null)
                    {
                        // id is read again here because this path does not need the name group box
                        // above to be enabled.
                        id = int.Parse(treeViewProductLines.SelectedNode.Name.ToString());
                    }
                    // type_id stays 0 when no item type is selected, and the keyword query then
                    // leaves out type id 0.
                    if (treeViewItemTypes.SelectedNode != null && treeViewItemTypes.SelectedNode.Name != null)
                    {
                        type_id = int.Parse(treeViewItemTypes.SelectedNode.Name.ToString());
                    }
                    // A Storekeeper may not change which item types the product line belongs to;
                    // the stored record is the reference.
                    if (SharedData.currentEmployee.emp_title==ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                    {
                        ClsFenmevik.ClsProductLines model = new ClsFenmevik.ClsProductLines();
                        // The record is fetched through a filter string on pl_id, built from the
                        // selected node's numeric Name.
                        ClsFenmevik.ClsProductLines.Functions.GetRecord(string.Format("pl_id = {0}",long.Parse(treeViewProductLines.SelectedNode.Name.ToString()) ),out model);
                        // A null stored primary type means none was set yet, so any choice is
                        // accepted.
                        if (model.pl_prim_type != null)
                        {
                            // The stored primary type must equal the id of the node selected in
                            // treeViewItemTypes.
                            if (model.pl_prim_type != long.Parse(treeViewItemTypes.SelectedNode.Name.ToString()))
                            {
                                MessageBox.Show("هذا المستخدم  [ " + ClsGlobal.SharedData.currentEmployee.emp_name + " ] غير مسموح له بالتعديل في أنواع السلع 1", "تحذير",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                isValid = false;
                                return isValid;
                            
                            }
                        }
                        // The secondary type is checked the same way against treeViewItemTypes2; a
                        // null stored value again skips the check.
                        if (model.pl_sec_type != null)
                        {
                            if (model.pl_sec_type != long.Parse(treeViewItemTypes2.SelectedNode.Name.ToString()))
                            {
                                MessageBox.Show("هذا المستخدم  [ " + ClsGlobal.SharedData.currentEmployee.emp_name + " ] غير مسموح له بالتعديل في أنواع السلع 2", "تحذير",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                isValid = false;
                                return isValid;
                            
                            }
                        }

                    
                    
                    }

                    // The checked attributes are read in list order. The grid loop below pairs the
                    // nth checked attribute with the nth column pair, so the two orders must
                    // match.
                    var selectedItems = CblAttributes.CheckedItems.Cast<modelView>().ToList<modelView>();

                    // The three lookup values load the display names of the weight, NO1 and NO2
                    // attributes; grid headers are compared with these luv_name values to find the
                    // columns.
                    ClsLookup_values lookupWeight = new ClsLookup_values(Attribute_pruductline.weight.GetHashCode(), LookUpTitles.attributes.GetHashCode());
                    lookupWeight.GetRecord();
                    ClsLookup_values lookupNO1 = new ClsLookup_values(Attribute_pruductline.NO1.GetHashCode(), LookUpTitles.attributes.GetHashCode());
                    lookupNO1.GetRecord();
                    ClsLookup_values lookupNO2 = new ClsLookup_values(Attribute_pruductline.NO2.GetHashCode(), LookUpTitles.attributes.GetHashCode());
                    lookupNO2.GetRecord();
                    // index counts column pairs and starts at -1 so that it becomes 0 on the first
                    // pass.
                    int index = -1;
                    // loop even and odd columns only for headerText and values
                    for (int i = 0; i < DgvAttributesValues.ColumnCount; i = i + 2)
                    {
                        // Even column i holds the Arabic value or the numeric value, and column i
                        // + 1 holds its English value or unit. The pass number is index, so i = 4
                        // gives index 2.
                        index++;
                        // The unit list collects value/unit pairs from combo-box columns, and the
                        // English list collects Arabic/English text pairs; each is rebuilt for
                        // every column pair.
                        List<KeyValuePair<string, string>> columnArAndColumnUOMValues = new List<KeyValuePair<string, string>>();
                        List<KeyValuePair<string, string>> columnArAndColumnEnglishValues = new List<KeyValuePair<string, string>>();

                        // RowCount - 1 leaves out the last grid row, which in a DataGridView that
                        // allows adding rows is the empty new-row line.
                        for (int j = 0; j < DgvAttributesValues.RowCount - 1; j++)
                        {
                            // check whether the cell contains the offer word 
                            string cellValueWithoutOfferWord = DgvAttributesValues.Rows[j].Cells[i].Value == null ? "" :
                                DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Contains(offer) ? DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Replace(offer, "").Trim() : DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Trim();
                            // Both values default to empty, so a Red cell adds nothing to the
                            // lists on this pass.
                            string cellAr = "";
                            string cellEn = "";
                            // Red cells are handled by the second pass below, where the code
                            // treats them as values being removed.
                            if (DgvAttributesValues.Rows[j].Cells[i].Style.BackColor != System.Drawing.Color.Red)
                            {
                                // The Arabic side uses the value with the offer word removed, so
                                // "offer" markers do not affect emptiness or duplicate tests.
                                cellAr = cellValueWithoutOfferWord;

                                // Both cells must be text boxes for this to count as an
                                // Arabic/English pair; any other type in column i + 1 is handled
                                // as a unit combo box.
                                if (DgvAttributesValues.Rows[j].Cells[i] is DataGridViewTextBoxCell && DgvAttributesValues.Rows[j].Cells[i + 1] is DataGridViewTextBoxCell)
                                {
                                    // A pair is kept only when at least one side has text, so rows
                                    // where both sides are empty never enter the English list.
                                    cellEn = DgvAttributesValues.Rows[j].Cells[i + 1].Value == null ? "" : DgvAttributesValues.Rows[j].Cells[i + 1].Value.ToString().Trim();
                                    // check if at least one of the values is not empty
                                    if (!string.IsNullOrEmpty(cellAr) || !string.IsNullOrEmpty(cellEn))
                                        columnArAndColumnEnglishValues.Add(new KeyValuePair<string, string>(cellAr, cellEn));

                                    // check if the color is DeepSkyBlue and cell en and ar are empty then error
                                    if (DgvAttributesValues.Rows[j].Cells[i].Style.BackColor == System.Drawing.Color.DeepSkyBlue && (string.IsNullOrEmpty(cellAr) && string.IsNullOrEmpty(cellEn)))
                                    {
                                        // A DeepSkyBlue row whose two sides are both empty is
                                        // refused. A Storekeeper is told they may not clear
                                        // values; other roles are told to use the delete button
                                        // instead.
                                        string refusal = "";
                                        if (ClsGlobal.SharedData.currentEmployee.emp_title == ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                                            refusal = "غير مسموح لهذا المستخدم  [ " + ClsGlobal.SharedData.currentEmployee.emp_name + " ]  مسح أيا من القيم العربي أو الإنجليزي في جدول تحديد قيم المواصفات";
                                        else
                                            refusal = " لا يمكنك ترك القيمة بالعربي والانجليزي فارغين معا فى جدول تحديد قيم المواصفات اذا كنت تريد حذفها يجب إستخدام زر الحذف";

                                        // This check returns during the first pass, before the
                                        // list checks below run for this column.
                                        MessageBox.Show(refusal, "تحذير",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                        isValid = false;
                                        return isValid;

                                    }

                                }
                                else
                                {
                                    //case of ComboBoxCells


                                    DataGridViewComboBoxCell c = DgvAttributesValues.Rows[j].Cells[i + 1] as DataGridViewComboBoxCell;

                                    // The combo cell's Value is read as a string holding the unit
                                    // id. The pair is added whenever cellAr is non-empty, whatever
                                    // cellEn holds.
                                    cellEn = c.Value.ToString();
                                    if (!string.IsNullOrEmpty(cellAr) && (!string.IsNullOrEmpty(cellEn) || string.IsNullOrEmpty(cellEn)))
                                        columnArAndColumnUOMValues.Add(new KeyValuePair<string, string>(cellAr, cellEn));
                                }
                            }

                        }

                        // list1 holds English values whose Arabic side is empty; the first one is
                        // named in the message.
                        var list1 = columnArAndColumnEnglishValues.Where(x => string.IsNullOrEmpty(x.Key)
                        && !string.IsNullOrEmpty(x.Value)).Select(x => x.Value).ToList();

                        // list2 holds unit pairs with an empty value and a unit other than Pieces;
                        // the first unit id is turned into its UnitOfMeasurement name for the
                        // message.
                        var list2 = columnArAndColumnUOMValues.Where(x => string.IsNullOrEmpty(x.Key) && x.Value != ((int)(UnitOfMeasurement.Pieces)).ToString()).Select(x => x.Value).ToList();
                        // list3 holds values paired with the Pieces unit id. The message reports
                        // these as having no unit chosen for the weight attribute, and it names
                        // the first such value.
                        var list3 = columnArAndColumnUOMValues.Where(x => x.Value == ((int)(UnitOfMeasurement.Pieces)).ToString() && !string.IsNullOrEmpty(x.Key)).Select(x => x.Key).ToList();


                        var list4 = columnArAndColumnEnglishValues.Where(x => string.IsNullOrEmpty(x.Key) && string.IsNullOrEmpty(x.Value)).ToList<KeyValuePair<string, string>>();
                        // Each later assignment overwrites the earlier one, so when several lists
                        // match, the list3 message wins, then list2, then list1, then list4, and
                        // only that one is shown.
                        string warning = "";
                        if (list4.Count > 0) warning = " لا يمكنك ترك القيمة بالعربي فارغة والانجليزي فارغة فى جدول تحديد قيم المواصفات اذا كنت تريد حذفها يجب إستخدام زر الحذف";
                        if (list1.Count > 0) warning = " لا يمكن ترك القيمة بالعربي فارغة والانجليزي ممتلئ فى جدول تحديد قيم المواصفات والقيمة الإنجليزي هي  [ " + list1.FirstOrDefault<string>() + " ] ";
                        if (list2.Count > 0) warning = "  لا يمكنك ترك قيمة مواصفة [ الوزن ]  فارغة لوحدة القياس   [ " +
                            Enum.GetName(typeof(Octopus.Classes.ClsGlobal.UnitOfMeasurement), int.Parse(list2.FirstOrDefault<string>())).ToString() + " ] ";
                        // The list3 message adds numbered steps that tell the user how to pick the
                        // unit: select the cell, press F2 or the edit button, then choose once the
                        // cell turns blue.
                        if (list3.Count > 0) warning = "   لا يمكنك ترك وحدة القياس فارغة للمواصفة [ الوزن ] للقيمة   " + Environment.NewLine + " [ " +
                            list3.FirstOrDefault() + " ] " + Environment.NewLine +
                            " ** الخطوات: **" + Environment.NewLine +
                            " ١- قم بالضغط على الخلية التي تحتوي على القيمة  [ " + list3.FirstOrDefault() + " ] " + Environment.NewLine +
                            " ٢- اضغط على الزر F2، أو زر [التعديل] أسفل الجدول " + Environment.NewLine +
                            " ٣- يمكنك اختيار وحدة القياس بعد تحول لون الخلية إلى الازرق ";

                        // Any warning set by the list checks stops validation before the second
                        // pass over this column.
                        if (!string.IsNullOrEmpty(warning))
                        {
                            MessageBox.Show(warning, "تحذير",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            isValid = false;
                            return isValid;

                        }
                        // arList and enList gather this column pair's Arabic and English values
                        // for the duplicate, spacing, capitalisation and special-diet checks after
                        // the second pass.
                        List<string> arList = new List<string>();
                        List<string> enList = new List<string>();

                        //بعمل تكرار للداتاجريد لاظهار رساله تنبيه للمشكلة الفارغين 
                        for (int j = 0; j < DgvAttributesValues.RowCount - 1; j++)
                        {
                            // check whether the cell contains the offer word 
                            string cellValueWithoutOfferWord = DgvAttributesValues.Rows[j].Cells[i].Value == null ? "" :
                                DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Trim().Contains(offer) ? DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Replace(offer, "").Trim() : DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Trim();

                            // Here cellEn is read from column i + 1 whatever its cell type, so for
                            // a unit column it holds the unit id text.
                            string cellEn = DgvAttributesValues.Rows[j].Cells[i + 1].Value == null ? "" : DgvAttributesValues.Rows[j].Cells[i + 1].Value.ToString().Trim();
                            // A Red cell marks a value to be removed. A Storekeeper is refused
                            // outright; other roles are refused only when products still use the
                            // value.
                            if (DgvAttributesValues.Rows[j].Cells[i].Style.BackColor == System.Drawing.Color.Red)
                            {
                                //not allowed to delete 
                                if (ClsGlobal.SharedData.currentEmployee.emp_title == ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                                {
                                    // The grid moves to the cell and opens it for editing after
                                    // the message, so the user lands on the value that was
                                    // refused.
                                    DgvAttributesValues.CurrentCell = DgvAttributesValues.Rows[j].Cells[i];
                                    MessageBox.Show("غير مسموح لهذا المستخدم  [ " + ClsGlobal.SharedData.currentEmployee.emp_name + " ]  إجراء عملية المسح على هذه القيم   [ " + DgvAttributesValues.CurrentCell.Value.ToString() + " ] ", CGlobal.ErrorMessages.Error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    DgvAttributesValues.BeginEdit(true);
                                    isValid = false;
                                    return isValid;
                             
                                }
                                // The form-level columnIndex is set to this column before the
                                // product check, so other members that read columnIndex see it.
                                columnIndex = DgvAttributesValues.Rows[j].Cells[i].ColumnIndex;
                                //check if the atrribute value referred to any item before deleting it 
                                List<modelView> selectedItemsList = CblAttributes.CheckedItems.Cast<modelView>().ToList();
                                // The checked attribute at position index supplies the lookup id;
                                // this relies on the checked list and the column pairs having the
                                // same order.
                                long LUV_id = long.Parse(selectedItemsList[index].df_luv_id);
                                System.Data.DataTable dt;
                                string message;
                                // getRelatedExcelProductsBasedOnProductAttributeValue returns a
                                // table of products that use this value for this attribute and
                                // product line, and a message that names them.
                                getRelatedExcelProductsBasedOnProductAttributeValue(cellValueWithoutOfferWord, LUV_id, id, out dt, out message);
                                // Any row in the returned table blocks the removal, and the
                                // message lists those products.
                                if (dt.Rows.Count > 0)
                                {
                                    DgvAttributesValues.CurrentCell = DgvAttributesValues.Rows[j].Cells[i];
                                    MessageBox.Show("  لا يمكنك حذف هذه القيم لان لها سلع و هي  " + message, CGlobal.ErrorMessages.Error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    DgvAttributesValues.BeginEdit(true);
                                    isValid = false;
                                    return isValid;
                                }

                            }

                            // A DeepSkyBlue cell is a value under edit; only a Storekeeper is
                            // checked further here.
                            if (DgvAttributesValues.Rows[j].Cells[i].Style.BackColor == System.Drawing.Color.DeepSkyBlue)
                            {
                                if (DgvAttributesValues.Rows[j].Cells[i].Style.BackColor == System.Drawing.Color.DeepSkyBlue && ClsGlobal.SharedData.currentEmployee.emp_title == ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                                {
                                    ClsLookup_values LUV_AttributeRec = new ClsLookup_values();
                                    // The attribute's lookup record is found by the column header
                                    // text within the attributes title; single quotes are doubled
                                    // so the header can sit inside the SQL literal.
                                    ClsLookup_values.Functions.GetRecord(string.Format(" luv_name = N'{0}' and luv_title_id = {1}", DgvAttributesValues.Columns[i].HeaderText.Replace("'", "''"), ClsGlobal.LookUpTitles.attributes.GetHashCode()), out LUV_AttributeRec);

                                    // In unit columns the stored value is "value / unit name". For
                                    // example, "500" with a unit whose luv_name is "Gram" is
                                    // looked up as "500 / Gram".
                                    if (DgvAttributesValues.Rows[j].Cells[i + 1] is DataGridViewComboBoxCell)
                                    {
                                        ClsLookup_values mLookup = new ClsLookup_values(long.Parse(cellEn), ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode());
                                        mLookup.GetRecord();
                                        cellValueWithoutOfferWord += " / " + mLookup.luv_name;
                                    }
                                    // The stored attribute value is looked up by product line,
                                    // attribute, title and the exact text; a null result means the
                                    // current text is not stored, so the code looks for the value
                                    // it replaced.
                                    ClsProductAttributeValues pAttVal = new ClsProductAttributeValues();
                                    pAttVal.GetRecord(string.Format("pav_pl_id={0} AND pav_luv_id = {1} AND pav_title_id = {2} AND pav_value = N'{3}'",
                                                                                         id, LUV_AttributeRec.luv_id, ClsGlobal.LookUpTitles.attributes.GetHashCode(), cellValueWithoutOfferWord.Replace("'", "''")), out pAttVal);
                                    if (pAttVal == null)
                                    {
                                        // For unit columns the search key becomes empty. The
                                        // editiedCells search then matches entries whose new
                                        // Arabic value is empty, and the empty value is also left
                                        // out of arList below.
                                        if (DgvAttributesValues.Rows[j].Cells[i + 1] is DataGridViewComboBoxCell)
                                        {
                                            cellValueWithoutOfferWord = "";
                                        }

                                        // editiedCells is searched for an edit in this column
                                        // whose new Arabic value equals the current text; its old
                                        // Arabic value is taken, or an empty string when none
                                        // matches.
                                        string oldValue = editiedCells.Where(ec => ec.NewValueAr == cellValueWithoutOfferWord && ec.columnName == DgvAttributesValues.Columns[i].HeaderText).FirstOrDefault() != null ? editiedCells.Where(ec => ec.NewValueAr == cellValueWithoutOfferWord && ec.columnName == DgvAttributesValues.Columns[i].HeaderText).FirstOrDefault().oldValueAr : "";

                                        // With no recorded edit there is nothing stored to compare
                                        // against, so the cell passes.
                                        if (!string.IsNullOrEmpty(oldValue))
                                        {
                                            // The old value gets the same " / unit name" suffix as
                                            // the current one so it matches the stored text
                                            // format.
                                            if (DgvAttributesValues.Rows[j].Cells[i + 1] is DataGridViewComboBoxCell)
                                            {
                                                ClsLookup_values mLookup = new ClsLookup_values(long.Parse(cellEn), ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode());
                                                mLookup.GetRecord();
                                                oldValue += " / " + mLookup.luv_name;
                                            }
                                            pAttVal = new ClsProductAttributeValues();
                                            pAttVal.GetRecord(string.Format("pav_pl_id={0} AND pav_luv_id = {1} AND pav_title_id = {2} AND pav_value = N'{3}'",
                                                                                                 id, LUV_AttributeRec.luv_id, ClsGlobal.LookUpTitles.attributes.GetHashCode(), oldValue.Replace("'", "''")), out pAttVal);
                                            // A stored record under the old value is the
                                            // reference: clearing the English side is refused when
                                            // that record has an English value.
                                            if (pAttVal != null)
                                            {
                                                if (string.IsNullOrEmpty(cellEn))
                                                {
                                                    if (!string.IsNullOrEmpty(pAttVal.pav_value_en))
                                                    {
                                                        // The message names both the English value that
                                                        // would be lost and the Arabic value it belongs to.
                                                        warning = " غير مسموح لهذا المستخدم  [ " + ClsGlobal.SharedData.currentEmployee.emp_name + " ]  إجراء عملية المسح علي الخلية  [ " + pAttVal.pav_value_en.Trim() + " ]  للقيمة العربي   [ " + cellValueWithoutOfferWord + " ] ";
                                                        MessageBox.Show(warning, "خطأ",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                                        isValid = false;
                                                        return isValid;
                                                    }
                                                }

                                            }
                                        }


                                    }
                                    else
                                    {
                                        // Here the current text is still stored, so that record
                                        // decides directly whether clearing the English side is
                                        // refused.
                                        if (string.IsNullOrEmpty(cellEn))
                                        {
                                            if (!string.IsNullOrEmpty(pAttVal.pav_value_en))
                                            {
                                                warning = " لا يمكنك إجراء عملية المسح علي الخلية  [ " + pAttVal.pav_value_en.Trim() + " ]  للقيمة العربي   [ " + cellValueWithoutOfferWord + " ] ";
                                                MessageBox.Show(warning, "خطأ",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                                isValid = false;
                                                return isValid;

                                            }
                                        }
                                    }

                                }

                            }
                            // Only non-empty values go into arList, so empty or Red cells never
                            // count as duplicates.
                            if (!string.IsNullOrEmpty(cellValueWithoutOfferWord))
                            {
                                arList.Add(cellValueWithoutOfferWord);
                                // Count is at least 1 right after the Add, so this is always the
                                // index of the item just added.
                                int arrListLastItem = arList.Count == 0 ? 0 : arList.Count - 1;
                                // In the weight column the unit id from the next cell is appended
                                // with no separator. For example, "500" with unit id "3" becomes
                                // "5003", so the same number with different units is not a
                                // duplicate.
                                if (DgvAttributesValues.Columns[i].HeaderText == lookupWeight.luv_name)
                                    arList[arrListLastItem] = arList[arrListLastItem].ToString() + DgvAttributesValues.Rows[j].Cells[i + 1].Value.ToString();

                                // English values are collected for every column whose header
                                // matches neither the weight name nor the NO1 name, because those
                                // columns hold units or numbers rather than English text.
                                if (DgvAttributesValues.Columns[i].HeaderText != lookupWeight.luv_name && DgvAttributesValues.Columns[i].HeaderText != lookupNO1.luv_name &&
                                    DgvAttributesValues.Columns[i].HeaderText != lookupNO1.luv_name)
                                {
                                    if (!string.IsNullOrEmpty(cellEn))
                                    {
                                        enList.Add(cellEn);

                                    }
                                }

                            }

                            // check unit was selected
                            if (!rdbtnPiecesNo.Checked && !rdbtnWeight.Checked && (DgvAttributesValues.Columns[i].HeaderText == lookupNO1.luv_name || DgvAttributesValues.Columns[i].HeaderText == lookupWeight.luv_name))
                            {
                                // This runs when neither unit radio button is checked and the
                                // column is the NO1 or weight column. Any non-empty value that is
                                // not marked Red then blocks the save until a unit is chosen.
                                if (Convert.ToString(DgvAttributesValues.Rows[j].Cells[i].Value) != string.Empty && DgvAttributesValues.Rows[j].Cells[i].Style.BackColor != System.Drawing.Color.Red)
                                {
                                    warning = "   لا يمكن الحفظ بدون اختيار  [ الوزن ]  أو  [ عدد الوحدات ]  من وحدة قياس المنتج   ";
                                }
                                if (!string.IsNullOrEmpty(warning))
                                {
                                    MessageBox.Show(warning, "خطأ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    isValid = false;
                                    return isValid;

                                }
                            }

                        }

                        // The weight checks run only when weight is among the checked attributes
                        // and this pass is on the weight column pair.
                        modelView Weight = selectedItems.Where<modelView>(x => x.df_luv_id == Attribute_pruductline.weight.GetHashCode().ToString()).FirstOrDefault();
                        // التحقق من الوزن
                        List<DataGridViewColumn> columnlist = DgvAttributesValues.Columns.Cast<DataGridViewColumn>().ToList();
                        if (Weight != null && DgvAttributesValues.Columns[i].HeaderText == lookupWeight.luv_name)
                        {

                            // The weight column is found by its header matching the checked item's
                            // trimmed df_luv_name; FindIndex returns -1 when no header matches.
                            int WeightColumnNumber = columnlist.FindIndex(c => c.HeaderText == Weight.df_luv_name.Trim());
                            // isValidWeight checks the values column and isAllUnitOfWeightMatch
                            // the unit column just after it. Neither sets a message here, so any
                            // message comes from those methods.
                            bool valid_weightColumn = isValidWeight(WeightColumnNumber);

                            if (!valid_weightColumn)
                            {
                                isValid = false;
                                return isValid;
                            }
                            // The unit column is assumed to sit right after the weight column, at
                            // WeightColumnNumber + 1.
                            bool valid_UOMColumn = isAllUnitOfWeightMatch(WeightColumnNumber + 1);
                            if (!valid_UOMColumn)
                            {

                                isValid = false;
                                return isValid;
                            }

                        }
                        // NO1 and NO2 share isValidNO1NO2; the first argument is true for NO1 and
                        // false for NO2.
                        modelView NO1 = selectedItems.Where<modelView>(x => x.df_luv_id == Attribute_pruductline.NO1.GetHashCode().ToString()).FirstOrDefault();

                        if (NO1 != null && DgvAttributesValues.Columns[i].HeaderText == lookupNO1.luv_name)
                        {

                            int NO1ColumnNumber = columnlist.FindIndex(c => c.HeaderText == NO1.df_luv_name.Trim());
                            bool valid_NO1Column = isValidNO1NO2(true, NO1ColumnNumber);

                            if (!valid_NO1Column)
                            {
                                isValid = false;
                                return isValid;
                            }
                        }
                        modelView NO2 = selectedItems.Where<modelView>(x => x.df_luv_id == Attribute_pruductline.NO2.GetHashCode().ToString()).FirstOrDefault();

                        if (NO2 != null && DgvAttributesValues.Columns[i].HeaderText == lookupNO2.luv_name)
                        {

                            int NO2ColumnNumber = columnlist.FindIndex(c => c.HeaderText == NO2.df_luv_name.Trim());
                            bool valid_NO2Column = isValidNO1NO2(false, NO2ColumnNumber);

                            if (!valid_NO2Column)
                            {
                                isValid = false;
                                return isValid;

                            }

                        }

                        // التحقق من ان كل العناصر في القائمة مختلفة
                        // The English header is read from column i + 1, which assumes every Arabic
                        // column has a partner.
                        string columnName = DgvAttributesValues.Columns[i].HeaderText;
                        // The English header is only used in the enList messages below.
                        string columnEnName = DgvAttributesValues.Columns[i + 1].HeaderText;
                        // Grouping uses exact, case-sensitive string equality, so values that
                        // differ only in case are not duplicates. The first duplicated value found
                        // is reported.
                        var duplicates = arList
      .GroupBy(s => s)                // group the values together
      .Where(g => g.Count() > 1)    // only where there are multiple copies of a value
      .Select(g => g)
      .ToList<IGrouping<string, string>>();                 // convert the result to a list
                        // The loop returns on its first pass, so at most one duplicate is shown.
                        foreach (var dup in duplicates)
                        {

                            warning = " لا يمكن تكرار القيمة أكثر من مرة في نفس العمود  " + Environment.NewLine +
                                " والقيمة المتكررة هي  [ " + dup.Key + " ] " + Environment.NewLine + " في العمود   [ " + columnName + " ] ";
                            MessageBox.Show(warning, "خطأ",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            isValid = false;
                            return isValid;
                        }
                        // the count of spaces must be less than the count of the words 
                        foreach (string columnValue in arList)
                        {

                            // The Arabic spacing rule is applied to each collected value, and the
                            // message names the value and its column.
                            if (!(SpaceCount(columnValue) < WordCount(columnValue)))
                            {
                                warning = "من فضلك أعد إدخال القيمة  [ " + columnValue + " ] " + Environment.NewLine +
                                    " في العمود   [ " + columnName + " ]  لكي يكون بين كل كلمة والأخرى مسافة واحدة ";
                                MessageBox.Show(warning, "خطأ",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                isValid = false;
                                return isValid;
                            }

                            // The checked list is rebuilt for each value, so the special-diet
                            // check sees the list as it stands when this runs.
                            var selectedItemsList = CblAttributes.CheckedItems.Cast<modelView>().ToList<modelView>();

                            // selectedAttribute is non-null only when the special_dait attribute
                            // is checked.
                            modelView selectedAttribute = selectedItemsList.Where(cb => int.Parse(cb.df_luv_id) == Attribute_pruductline.special_dait.GetHashCode()).FirstOrDefault();
                            // The attribute of the current column pair is the checked item at i /
                            // 2. The i == 0 test gives 0, the same as 0 / 2. For example, i = 6
                            // reads checked item 3.
                            int concurrentAttributeId = int.Parse(((modelView)CblAttributes.CheckedItems[i == 0 ? 0 : i / 2]).df_luv_id);
                            // Only the type attribute's values are checked for special-diet words.
                            if (concurrentAttributeId == Attribute_pruductline.type.GetHashCode())
                            {
                                // The value is split on single spaces and matched word by word
                                // against ValuesForSpecialDiteList. Any match while special_dait
                                // is unchecked refuses the save and asks for that attribute to be
                                // checked.
                                if (ValuesForSpecialDiteList.Any(x => columnValue.Split(' ').Contains(x)) && selectedAttribute == null)
                                {
                                    warning = "من فضلك قم تحديد المواصفة نظام غذائي من جدول اختيار المواصفات";
                                    MessageBox.Show(warning, "خطأ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    isValid = false;
                                    return isValid;

                                }
                            }
                        }
                        // the count of spaces must be less than the count of the words 
                        foreach (string columnValue in enList)
                        {

                            // English values get the same spacing rule, reported against the
                            // English column header.
                            if (!(SpaceCount(columnValue) < WordCount(columnValue)))
                            {
                                warning = "من فضلك أعد إدخال القيمة  [ " + columnValue + " ] " + Environment.NewLine +
                                    " في العمود   [ " + columnEnName + " ]  لكي يكون بين كل كلمة والأخرى مسافة واحدة ";
                                MessageBox.Show(warning, "خطأ",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                isValid = false;
                                return isValid;
                            }
                            // ValidatEnglishValuesToStartWithUppercaseLetter decides the
                            // capitalisation result; spacing is checked first.
                            bool validFirstCharCapital = ValidatEnglishValuesToStartWithUppercaseLetter(columnValue);
                            if (!validFirstCharCapital)
                            {
                                warning = "من فضلك أعد إدخال القيمة  [ " + columnValue + " ] " + Environment.NewLine +
                                    " في العمود   [ " + columnEnName + " ]  لكي تبدأ كل كلمة بحرف كبير  وباقي الحروف صغيرة ";
                                MessageBox.Show(warning, "خطأ",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                isValid = false;
                                return isValid;
                            }
                        }
                        // The chosen unit button must match an attribute column that exists. warning
                        // may also still hold text from an earlier check, which is reported here.
                        if (rdbtnPiecesNo.Checked && !DgvAttributesValues.Columns.Contains(lookupNO1.luv_name) && DgvAttributesValues.Columns.Contains(lookupWeight.luv_name))
                            warning = " من فضلك  اختر  [ الوزن ] بدلا من [ عدد الوحدات ] عدد وحدات لعدم وجود المواصفة [ العدد1 ] فى جدول تحديد قيم المواصفات   ";
                        // This is the mirror case of the check above: weight is chosen but only
                        // the NO1 column exists, so the user is told to choose the unit-count
                        // option instead.
                        if (rdbtnWeight.Checked && !DgvAttributesValues.Columns.Contains(lookupWeight.luv_name) && DgvAttributesValues.Columns.Contains(lookupNO1.luv_name))
                            warning = "  من فضلك اختر  [ عدد الوحدات ] بدلا من [ الوزن ] لعدم وجود المواصفة [ الوزن ] فى جدول تحديد قيم المواصفات ";

                        // A warning left non-empty at this point ends validation for the whole
                        // grid, not only for this column pair.
                        if (!string.IsNullOrEmpty(warning))
                        {
                            MessageBox.Show(warning, "خطأ",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            isValid = false;
                            return isValid;

                        }
                    }

                    //بحث في الداتا بيز عن وجود كلمة مماثله لكلمة اقتراح البحث
                    ClsProducteline_keywords mItemLines_keywords = null;
                    // Both keyword lookups start null; a lookup that is skipped or finds nothing
                    // leaves its variable null, which counts as no clash.
                    ClsItemtype_keywords mItem_keywords = null;


                    // The filter depends on which boxes are filled. Both filled gives an OR match
                    // on the Arabic or English column; one filled matches only that column;
                    // neither filled leaves the filter empty and skips the query.
                    string filter = "";

                    if (!string.IsNullOrWhiteSpace(txt_word_sug_en.Text) && !string.IsNullOrWhiteSpace(txt_word_sug_ar.Text))
                    {
                        // Quotes are doubled and the N prefix marks the literal as Unicode, so
                        // Arabic text and apostrophes stay intact inside the SQL filter.
                        filter += "( " + ClsProducteline_keywords.Column_Names.plkw_sug_word_ar + " =  N'" +
                            txt_word_sug_ar.Text.Replace("'", "''") + "'" + " OR " + ClsProducteline_keywords.Column_Names.plkw_sug_word_en + " = N'" + txt_word_sug_en.Text.Replace("'", "''") + "')";
                    }
                    else if (!string.IsNullOrWhiteSpace(txt_word_sug_en.Text) && string.IsNullOrWhiteSpace(txt_word_sug_ar.Text))
                    {
                        filter += "(" + ClsProducteline_keywords.Column_Names.plkw_sug_word_en + " = N'" + txt_word_sug_en.Text.Replace("'", "''") + "')";
                    }
                    else if (string.IsNullOrWhiteSpace(txt_word_sug_en.Text) && !string.IsNullOrWhiteSpace(txt_word_sug_ar.Text))
                    {
                        filter += "( " + ClsProducteline_keywords.Column_Names.plkw_sug_word_ar + " =  N'" + txt_word_sug_ar.Text.Replace("'", "''") + "')";
                    }


                    if (!string.IsNullOrWhiteSpace(filter))
                    {
                        // The current product line's own keywords are left out through id, so
                        // resaving unchanged keywords does not match itself.
                        filter += " and " + ClsProducteline_keywords.Column_Names.plkw_sug_plid + " != " + id.ToString();
                        // GetRecord fills mItemLines_keywords; the code treats a null result as no
                        // existing keyword.
                        ClsProducteline_keywords.Functions.GetRecord(filter, out mItemLines_keywords);
                    }
                    // The filter is cleared so the item-type query does not carry over the
                    // product-line conditions.
                    filter = string.Empty;
                    // The item-type keyword boxes follow the same three-way rule as the
                    // product-line boxes.
                    if (!string.IsNullOrWhiteSpace(txt_ar_worditem.Text) && !string.IsNullOrWhiteSpace(txt_en_wordItem.Text))
                    {
                        filter += " ( " + ClsItemtype_keywords.Column_Names.itkw_sug_word_ar + " = N'" +
                            txt_ar_worditem.Text.Replace("'", "''") + "'" + " OR " + ClsItemtype_keywords.Column_Names.itkw_sug_word_en + " = N'" + txt_en_wordItem.Text.Replace("'", "''") + "')";
                    }
                    else if (!string.IsNullOrWhiteSpace(txt_ar_worditem.Text) && string.IsNullOrWhiteSpace(txt_en_wordItem.Text))
                    {
                        filter += " ( " + ClsItemtype_keywords.Column_Names.itkw_sug_word_ar + " = N'" + txt_ar_worditem.Text.Replace("'", "''") + "')";
                    }
                    else if (string.IsNullOrWhiteSpace(txt_ar_worditem.Text) && !string.IsNullOrWhiteSpace(txt_en_wordItem.Text))
                    {
                        filter += "(" + ClsItemtype_keywords.Column_Names.itkw_sug_word_en + " = N'" + txt_en_wordItem.Text.Replace("'", "''") + "')";
                    }

                    if (!string.IsNullOrWhiteSpace(filter))
                    {
                        // The selected item type's own keywords are excluded.
                        filter += " and " + ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " != " + type_id.ToString();
                        ClsItemtype_keywords.Functions.GetRecord(filter, out mItem_keywords);
                    }


                    // With no match in either table the save goes ahead without asking.
                    if (mItemLines_keywords == null && mItem_keywords == null)
                    {

                        isValid = true;

                    }
                    else
                    {
                        // The message lists where each clashing keyword already exists, followed
                        // by the keyword text, and ends by asking whether to save.
                        string message = " كلمات البحث التالية موجودة سابقا في ";
                        message += "\n";
                        string keywords = "(";
                        if (mItemLines_keywords != null)
                        {
                            // The product line that owns the clashing keyword is loaded so its
                            // names can appear in the message.
                            ClsProductLines pl = new ClsProductLines(mItemLines_keywords.plkw_sug_plid);
                            pl.GetRecord();
                            message += " الشركة أو المنتج :(" + pl.pl_name + "," + pl.pl_EnName + ")";
                            keywords += mItemLines_keywords.plkw_sug_word_ar + " ," + mItemLines_keywords.plkw_sug_word_en;
                            message += "\n";

                        }
                        if (mItem_keywords != null)
                        {
                            // The item type that owns the clashing keyword is loaded the same way,
                            // and its two names are added.
                            ClsItem_Type itemType = new ClsItem_Type(mItem_keywords.itkw_sug_itemid);
                            itemType.GetRecord();
                            message += ", نوع السلعة :(" + itemType.type_EnName + "," + itemType.type + ")";
                            keywords += mItem_keywords.itkw_sug_word_ar + " ," + mItem_keywords.itkw_sug_word_en;
                            message += "\n";

                        }
                        // The keywords are wrapped in brackets and placed after a separator line
                        // in the message.
                        keywords += ")";
                        message += " ----\n" + keywords;
                        message += "\nهل تريد الحفظ؟";
                        // OK/Cancel lets the user override the clash; the dialog's result becomes
                        // the method's result.
                        DialogResult res = MessageBox.Show(message, "تحذير",
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        // Only OK keeps isValid true; Cancel or closing the dialog returns false.
                        if (res == DialogResult.OK)
                        {
                            isValid = true;

                        }

                        else
                            isValid = false;

                    }


                }

                // Nodes that are not level 2 reach this point with isValid still at its starting true.
                return isValid;

            }
            catch (Exception mException)
            {
                // The error is logged and then rethrown with a bare throw, so the caller receives
                // the original exception and stack trace.
                ClsFenmevik.LogError(mException);
                throw;
            }

        }
    }
}

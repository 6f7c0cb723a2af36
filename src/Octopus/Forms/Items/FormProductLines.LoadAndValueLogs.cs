/*
 * Shows a product line from the tree in the form and builds change-log records for edits to that
 * line. loadProductLine reads the line and its parent chain, then fills the name boxes, item-type
 * trees, attribute check list, attribute-values grid and unit-of-measure controls. The other
 * methods each compare or describe one kind of change: names, attribute values or search keywords.
 * Each such method fills a ClsProductlineLogs record with a new id, the current employee and the
 * line id. It appends the Arabic description to the caller's messageLog and passes the record to
 * AddSqlCommands with the caller's trans and parameters lists.
 */
using Octopus.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static ClsFenmevik;

namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        /// <summary>
        /// Fills the form for the product line plId and enables or disables controls by how deep
        /// the line sits. treeViewProductLines.SelectedNode is read first, so a selected node is
        /// required; a null node throws and ends up in the catch block. Any exception thrown while
        /// loading is logged and shown as one right-to-left error box. The form is not reset field
        /// by field in that case.
        /// </summary>
        private void loadProductLine(long plId)
        {
            try
            {
               
                ClearKeyWords();
                // Only a level-2 node resets the edit tracking and loads the suggested keywords
                // for plId; levels 0 and 1 only get their control states set.
                if (treeViewProductLines.SelectedNode.Level == 2)
                {
                    // A fresh list means cell edits recorded for the previously shown line are not
                    // carried into this one.
                    editiedCells = new List<EditiedCells>();
                    enableDisableControls(treeViewProductLines.SelectedNode);
                    ClsFenmevik.ClsProducteline_keywords clsProducteline_keywords = new ClsFenmevik.ClsProducteline_keywords();

                    ClsFenmevik.ClsProducteline_keywords.Functions.GetRecord(string.Format("[plkw_sug_plid] = '{0}'", plId), out clsProducteline_keywords);
                    // When no keyword row matches plId the lookup yields null, and both suggestion
                    // boxes are blanked so no words from the previous line stay visible.
                    if (clsProducteline_keywords != null)
                    {
                        txt_word_sug_ar.Text = clsProducteline_keywords.plkw_sug_word_ar;
                        txt_word_sug_en.Text = clsProducteline_keywords.plkw_sug_word_en;
                    }
                    else
                    {
                        txt_word_sug_ar.Text = string.Empty;
                        txt_word_sug_en.Text = string.Empty;
                    }
                }
                else if (treeViewProductLines.SelectedNode.Level == 0 || treeViewProductLines.SelectedNode.Level == 1)
                {
                    enableDisableControls(treeViewProductLines.SelectedNode);
                }
                // The line's own record is read at every tree level, so the name boxes are filled
                // for roots and middle levels as well.
                ClsProductLines clsProductLines = new ClsProductLines(plId);
                clsProductLines.GetRecord();
                // Names that are null, empty or whitespace show as empty; any other name is shown
                // trimmed.
                if (!string.IsNullOrWhiteSpace(clsProductLines.pl_name))
                    TxtArName.Text = clsProductLines.pl_name.Trim();
                else
                    TxtArName.Text = string.Empty;

                if (!string.IsNullOrWhiteSpace(clsProductLines.pl_EnName))
                    TxtEnName.Text = clsProductLines.pl_EnName.Trim();
                else
                    TxtEnName.Text = string.Empty;

                TxtCellContent.Text = "";
                // Resetting the form-level column index to -1 marks no grid column as selected.
                // The columnIndex declared inside the loop further down is a separate local.
                columnIndex = -1;


                if (clsProductLines.pl_parent.HasValue)
                {
                    // The nullable parent id is turned into a long through its string form to load
                    // the parent record.
                    ClsProductLines clsProductLines1 = new ClsProductLines(long.Parse(clsProductLines.pl_parent.ToString()));
                    clsProductLines1.GetRecord();
                    if (clsProductLines1.pl_parent.HasValue)
                    {
                        pnlProductLineDetails.Enabled = true;
                        BtnSaveAttributes.Enabled = true;
                        btnAdd.Enabled = false;
                        gbProductLineName.Enabled = false;
                        gbProductLineName.Enabled = true;

                        label3.Visible = true;

                        treeViewItemTypes.Enabled = true;
                        treeViewItemTypes2.Enabled = true;

                        // Nodes.Find with searchAllChildren set to true locates the type node by
                        // its key at any depth. Taking [0] requires a node keyed with that type id
                        // to exist; otherwise the index throws and the catch block reports it.
                        if (clsProductLines.pl_prim_type.HasValue)
                        {
                            treeViewItemTypes.SelectedNode = treeViewItemTypes.Nodes[clsProductLines.pl_prim_type.ToString()];
                            treeViewItemTypes.SelectedNode = treeViewItemTypes.Nodes.Find(clsProductLines.pl_prim_type.ToString(), true)[0];
                            treeViewItemTypes.Focus();
                        }
                        else
                        {
                            treeViewItemTypes.SelectedNode = null;
                            treeViewItemTypes.CollapseAll();
                        }

                        // The secondary type tree follows the same rule as the primary one: select
                        // and focus the stored type, or clear the selection and collapse the tree
                        // when none is stored.
                        if (clsProductLines.pl_sec_type.HasValue)
                        {
                            treeViewItemTypes2.SelectedNode = treeViewItemTypes2.Nodes[clsProductLines.pl_sec_type.ToString()];
                            treeViewItemTypes2.SelectedNode = treeViewItemTypes2.Nodes.Find(clsProductLines.pl_sec_type.ToString(), true)[0];
                            treeViewItemTypes2.Focus();
                        }
                        else
                        {
                            treeViewItemTypes2.SelectedNode = null;
                            treeViewItemTypes2.CollapseAll();
                        }

                        ArrayList productAttributes;

                        // Loads the attribute rows linked to this line; their pa_luv_id values
                        // decide which check-list items are ticked.
                        ClsProductAttributes.Functions.GetRecords($"pa_pl_id = {clsProductLines.pl_id}", out productAttributes);

                        // The untyped ArrayList is copied into a typed array so LINQ can search it
                        // by attribute id.
                        IEnumerable<ClsProductAttributes> productAttributesEnumerable = (ClsProductAttributes[])productAttributes.ToArray(typeof(ClsProductAttributes)) as IEnumerable<ClsProductAttributes>;

                        // Every item is unchecked first, walking backwards over the list.
                        for (int countCheck = CblAttributes.Items.Count - 1; countCheck >= 0; countCheck--)
                        {
                            CblAttributes.SetItemCheckState(countCheck, CheckState.Unchecked);
                        }

                        for (int i = 0; i < CblAttributes.Items.Count; i++)
                        {
                            // Each check-list item carries its attribute's lookup id as a string
                            // in df_luv_id, parsed here to compare with pa_luv_id. An item is
                            // ticked only when a stored attribute row has the same id.
                            long luvId = long.Parse(((modelView)CblAttributes.Items[i]).df_luv_id);
                            ClsProductAttributes productAttribute = productAttributesEnumerable.FirstOrDefault(h => h.pa_luv_id == luvId);
                            if (productAttribute != null)
                            {
                                CblAttributes.SetItemChecked(i, true);
                            }
                            else
                            {
                                CblAttributes.SetItemChecked(i, false);
                            }

                        }


                        // Rows are cleared and the columns rebuilt before values are written, so
                        // the grid holds only this line's values.
                        DgvAttributesValues.Rows.Clear();
                        LoadColumnsDgvAttributeValues(false);

                        ArrayList lookupValues;

                        // The attributes title id is the enum's hash code, which for an int-based
                        // enum is its numeric value.
                        ClsLookup_values.Functions.GetRecords($"luv_title_id = {ClsGlobal.LookUpTitles.attributes.GetHashCode()}", out lookupValues);

                        List<ClsLookup_values> lstLookupValues = lookupValues.Cast<ClsLookup_values>().ToList();
                        // Values are filled only when the grid has at least one row after the
                        // columns are rebuilt.
                        if (DgvAttributesValues.Rows.Count > 0)
                        {

                            // Each ticked attribute owns a pair of grid columns. The column whose
                            // Name equals the attribute's luv_name holds the value, and the column
                            // right after it holds the English text or, for weight, the unit. A
                            // missing header would give index -1 and fail on the cell access.
                            for (int j = 0; j < CblAttributes.CheckedItems.Count; j++)
                            {
                                string luvId = ((modelView)CblAttributes.CheckedItems[j]).df_luv_id;

                                ClsLookup_values lookupValue = new ClsLookup_values(long.Parse(luvId), ClsGlobal.LookUpTitles.attributes.GetHashCode());
                                lookupValue.GetRecord();
                                string columnHeaderName = lookupValue.luv_name;

                                List<DataGridViewColumn> lstColumns = DgvAttributesValues.Columns.Cast<DataGridViewColumn>().ToList();
                                int columnIndex = lstColumns.FindIndex(c => c.Name == columnHeaderName);
                                ArrayList productAttributeValues;
                                string textOrderBy = string.Empty;
                                string attributeIdAsInString = luvId;
                                // Weight values are sorted by their numeric unit value; every
                                // other attribute is sorted by its text value.
                                if (attributeIdAsInString != ((int)ClsGlobal.Attribute_pruductline.weight).ToString())
                                {
                                    textOrderBy = "order by " + ClsProductAttributeValues.Column_Names.pav_value + " ";
                                }
                                else
                                {
                                    textOrderBy = "order by " + ClsProductAttributeValues.Column_Names.pav_uom_value + " ";
                                }


                                // The query keeps only rows for this line and attribute whose
                                // pav_value is not empty.
                                ClsProductAttributeValues.Functions.GetRecords($"pav_pl_id = {clsProductLines.pl_id} and pav_luv_id = " + long.Parse(luvId) + $" and {ClsProductAttributeValues.Column_Names.pav_value} <> '' " + textOrderBy
                               , out productAttributeValues);
                                List<ClsProductAttributeValues> lstLproductAttributeValues = productAttributeValues.Cast<ClsProductAttributeValues>().ToList();

                                List<KeyValuePair<string, string>> currentAttributeValueList = new List<KeyValuePair<string, string>>();

                                foreach (ClsProductAttributeValues clsProductAttributeValues in lstLproductAttributeValues)
                                {
                                    // For weight, NO1 and NO2 the shown value is the formatted
                                    // numeric uom value when present, else the text value. The
                                    // paired value is the unit lookup id, or "0" when there is
                                    // none. For other attributes the pair is the Arabic value and
                                    // the English value. In both cases the offer marker is
                                    // appended when status is IsOffer. Example: weight 2.5 in unit
                                    // 7 marked as offer gives the formatted 2.5 plus offer, paired
                                    // with "7".
                                    if (int.Parse(luvId) == ((int)ClsGlobal.Attribute_pruductline.weight) ||
                                            int.Parse(luvId) == ((int)ClsGlobal.Attribute_pruductline.NO1)
                                            || int.Parse(luvId) == ((int)ClsGlobal.Attribute_pruductline.NO2))
                                    {
                                        currentAttributeValueList.Add(
                                           new KeyValuePair<string, string>(
                                               (clsProductAttributeValues.pav_uom_value.HasValue ?
                                               clsProductAttributeValues.status == (int)ClsGlobal.offerStatus.IsOffer ?
                                               ClsGlobal.ToFormatDecimal(clsProductAttributeValues.pav_uom_value.Value) + offer
                                               : ClsGlobal.ToFormatDecimal(clsProductAttributeValues.pav_uom_value.Value) :
                                                (clsProductAttributeValues.status == (int)ClsGlobal.offerStatus.IsOffer ?
                                                clsProductAttributeValues.pav_value + offer :
                                                clsProductAttributeValues.pav_value)),
                                               clsProductAttributeValues.pav_uom_luv_id_unit.HasValue ?
                                               clsProductAttributeValues.pav_uom_luv_id_unit.ToString() : 0.ToString()
                                               ));
                                    }
                                    else
                                    {

                                        currentAttributeValueList.Add(
                                          new KeyValuePair<string, string>(((clsProductAttributeValues.status == (int)ClsGlobal.offerStatus.IsOffer) ? clsProductAttributeValues.pav_value + offer : clsProductAttributeValues.pav_value)
                                          , clsProductAttributeValues.pav_value_en));
                                    }

                                }

                                //Get upper looping range 
                                int currentDataGridViewRows = DgvAttributesValues.Rows.Count;
                                // The grid grows to fit the longest value list seen so far. A
                                // negative range adds nothing because rows never shrink between
                                // attributes.
                                int numberOfRows = currentAttributeValueList.Count;
                                int range = numberOfRows - currentDataGridViewRows;

                                // Looping on DataGridView to match number of rows
                                for (int countRows = 0; countRows < range; countRows++)
                                {
                                    DgvAttributesValues.Rows.Add();
                                }
                                // One more row is added whenever the grid is not already longer
                                // than this attribute's list. Example: with 3 rows and 5 values, 2
                                // rows are added and then 1 more, giving 6, so a blank row follows
                                // the last value.
                                if (!(DgvAttributesValues.Rows.Count > numberOfRows))
                                    DgvAttributesValues.Rows.Add();

                                for (int row = 0; row < currentAttributeValueList.Count; row++)
                                {
                                    // Row r of each attribute's column holds that attribute's r-th
                                    // value. Attributes share rows by position only, not by any
                                    // link between their values.
                                    DgvAttributesValues.Rows[row].Cells[columnIndex].Value = currentAttributeValueList[row].Key;

                                    // The weight unit cell is a combo box, so its value is set to
                                    // the Id of the item whose Id equals the stored unit id. The
                                    // other attributes get their second string written straight
                                    // into the cell.
                                    if (int.Parse(luvId) == ((int)ClsGlobal.Attribute_pruductline.weight))
                                    {
                                        var v1 = DgvAttributesValues.Rows[row].Cells[columnIndex + 1] as DataGridViewComboBoxCell;
                                        GridViewComboBoxViewModel currentCell = v1.Items.Cast<GridViewComboBoxViewModel>().Where(x => x.Id == int.Parse(currentAttributeValueList[row].Value)).FirstOrDefault();
                                        v1.Value = currentCell.Id;
                                    }
                                    else
                                    {
                                        DgvAttributesValues.Rows[row].Cells[columnIndex + 1].Value = currentAttributeValueList[row].Value;
                                    }
                                }
                            }

                            // Clears the grid's selection once every attribute's values are
                            // written.
                            DgvAttributesValues.ClearSelection();

                        }

                        treeViewProductLines.Focus();

                        // The unit-of-measure box is empty when no value is stored, and the combo
                        // falls back to 0 when no unit id is stored.
                        txtProductLineUoM.Text = !clsProductLines.pl_uom_value.HasValue ?
                string.Empty : ClsGlobal.ToFormatDecimal(clsProductLines.pl_uom_value.Value);
                        comBoxProductLineUoM.SelectedValue = !clsProductLines.pl_uom_luv_id.HasValue ?
                        0 : clsProductLines.pl_uom_luv_id;

                        // The selected unit picks the radio button. Unit 0 with an empty value
                        // clears both buttons, the piece unit checks the pieces button, and any
                        // other nonzero unit checks the weight button. Unit 0 with a value present
                        // matches no branch and leaves both buttons as they were.
                        int unitOfMeasurement = int.Parse(comBoxProductLineUoM.SelectedValue.ToString());

                        if (unitOfMeasurement == 0 && string.IsNullOrEmpty(txtProductLineUoM.Text))
                        {
                            rdbtnPiecesNo.Checked = false;
                            rdbtnWeight.Checked = false;
                        }
                        else if (unitOfMeasurement == ((int)ClsGlobal.UnitOfMeasurement.piece))
                        {
                            rdbtnPiecesNo.Checked = true;
                        }
                        else if ((unitOfMeasurement != ((int)ClsGlobal.UnitOfMeasurement.piece)) && unitOfMeasurement != 0)
                        {
                            rdbtnWeight.Checked = true;
                        }

                    }
                    else
                    {
                        // Second-level lines, which have a parent but no grandparent, keep the
                        // details panel disabled and allow adding. Both item-type trees are
                        // cleared and disabled.
                        pnlProductLineDetails.Enabled = false;
                        BtnSaveAttributes.Enabled = true;
                        btnAdd.Enabled = true;
                        gbProductLineName.Enabled = true;

                        txtProductLineName.Enabled = true;

                        treeViewItemTypes.SelectedNode = null;
                        label3.Visible = false;
                        treeViewItemTypes.Enabled = false;

                        treeViewItemTypes2.SelectedNode = null;
                        treeViewItemTypes2.Enabled = false;
                    }
                }
                else
                {
                    // Root lines, which have no parent, get the same control states as
                    // second-level lines.
                    pnlProductLineDetails.Enabled = false;
                    BtnSaveAttributes.Enabled = true;
                    btnAdd.Enabled = true;
                    gbProductLineName.Enabled = true;

                    txtProductLineName.Enabled = true;

                    treeViewItemTypes.SelectedNode = null;
                    label3.Visible = false;
                    treeViewItemTypes.Enabled = false;

                    treeViewItemTypes2.SelectedNode = null;
                    treeViewItemTypes2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء عرض بيانات الشركة/المنتج", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        
        /// <summary>
        /// Compares the line's stored Arabic and English names with the trimmed new ones in
        /// clsProductLine. It returns true without logging when both are equal, so an unchanged
        /// name does not block the caller's save. Otherwise it writes a from-to description for
        /// both languages into a log record. The result of AddSqlCommands becomes the return value,
        /// and a retry message box is shown when it is false.
        /// </summary>
        private bool UpdateProductLineArEnNamesLog(ClsProductLines clsProductLine, ref ArrayList trans,
            ref ArrayList parameters, ref string messageLog)
        {
            bool queued = false;
            string description = "  تعديل الشركة أو المنتج  ";
            string arabicLabel = " العربية ";
            string englishLabel = " الانجليزية ";
            string fromLanguageLabel = " من اللغة ";
            // The stored names are re-read by id instead of taken from clsProductLine, because
            // clsProductLine carries the edited values.
            ClsProductLines clsProductLines = new ClsProductLines(clsProductLine.pl_id);
            clsProductLines.GetRecord();
            // The description names the line by its stored Arabic name, passed through toDbString.
            description = description + " " + ClsGlobal.toDbString(clsProductLines.pl_name);
            string storedArName = string.IsNullOrEmpty(clsProductLines.pl_name)
                ? ""
                : ClsGlobal.toDbString(clsProductLines.pl_name);
            string storedEnName = string.IsNullOrEmpty(clsProductLines.pl_EnName)
                ? ""
                : ClsGlobal.toDbString(clsProductLines.pl_EnName);
            string newArName = string.IsNullOrEmpty(clsProductLine.pl_name) ? "" : clsProductLine.pl_name.Trim();
            string newEnName = string.IsNullOrEmpty(clsProductLine.pl_EnName) ? "" : clsProductLine.pl_EnName.Trim();
            var clsProductlineLogs = new ClsProductlineLogs();
            clsProductlineLogs.pllog_id = CGlobal.GetNextId(Table_Names.ProductlineLogs);
            clsProductlineLogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            clsProductlineLogs.pllog_plid = clsProductLine.pl_id;
            if (storedArName == newArName && storedEnName == newEnName)
                return true;
            clsProductlineLogs.pllog_desc = description + fromLanguageLabel + arabicLabel + " [ " + storedArName.Trim() + " ]  الى   [ " + newArName.Trim() +
                                            " ] ";
            clsProductlineLogs.pllog_desc = clsProductlineLogs.pllog_desc + " - " + englishLabel + " [ " + storedEnName.Trim() +
                                         " ]  الى   [ " + newEnName.Trim() + " ] ";
            // messageLog accumulates across calls; each entry ends with a line of asterisks as a
            // separator.
            messageLog = messageLog + clsProductlineLogs.pllog_desc;
            messageLog = messageLog + Environment.NewLine + "***************************" + Environment.NewLine;
            if (clsProductlineLogs.AddSqlCommands(ref trans, ref parameters))
            {
                queued = true;
                return queued;
            }

            MessageBox.Show("برجاء المحاولة مرة أخري لحفظ الإسم عربي/إنجليزي", "خطأ",
                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            return queued;
        }

        /// <summary>
        /// Logs one newly added attribute value with its Arabic and English text, its attribute and
        /// the product name. The product name comes from the line selected in the tree, while
        /// pllog_plid takes ProductLineId. pl_name must be non-null because it is trimmed. An offer
        /// status of 1 adds the offer phrase to the description.
        /// </summary>
        private void AddAttributeValueLog(long ProductLineId, string newARvalue, string newENvalue,
            string attributeName, int newOfferStatus, ref ArrayList transaction, ref ArrayList parameters,
            ref string messageLog)
        {
            string offerSuffix = " وتعيينها كقيمة للعرض  ";
            long selectedProductLineId = long.Parse(treeViewProductLines.SelectedNode.Name.ToString());
            var clsProductLines = new ClsProductLines(selectedProductLineId);
            clsProductLines.GetRecord();
            var clsProductlineLogs = new ClsProductlineLogs();
            clsProductlineLogs.pllog_id = CGlobal.GetNextId(Table_Names.ProductlineLogs);
            clsProductlineLogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            clsProductlineLogs.pllog_plid = ProductLineId;
            clsProductlineLogs.pllog_desc = "  إضافة القيمة    [ " + ClsGlobal.toDbString(newARvalue.Trim()) +
                                            " ]  بالعربي  [ " + ClsGlobal.toDbString(newENvalue.Trim()) +
                                            " ]   بالانجليزي للمواصفة   [ " +
                                            ClsGlobal.toDbString(attributeName.Trim()) + " ]  للمنتج  [ " +
                                            ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
            if (newOfferStatus == 1)
                clsProductlineLogs.pllog_desc += offerSuffix;
            messageLog = messageLog + clsProductlineLogs.pllog_desc;
            // Entries from the attribute-value methods are separated by a short "**" line rather
            // than the long asterisk line used for name changes.
            messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            clsProductlineLogs.AddSqlCommands(ref transaction, ref parameters);
        }

        /// <summary>
        /// Logs an edit to one attribute value and returns without logging when the Arabic text,
        /// English text and offer status are all unchanged. The description is chosen by what
        /// changed. With unchanged text, a 0-to-1 or 1-to-0 offer change gets its own phrase.
        /// Changed text gets a from-to phrase for both languages, or only Arabic for the attributes
        /// named "العدد 1" and "العدد 2".
        /// </summary>
        private void UpdatedAttributeValueLog(long ProductLineId, string newARvalue, string newENvalue,
            string oldARvalue, string oldENvalue, string attributeName, int newOfferStatus, int oldOfferStatus,
            ref ArrayList transaction, ref ArrayList parameters, ref string messageLog)
        {
            var clsProductLines =
                new ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
            clsProductLines.GetRecord();
            var clsProductlineLogs = new ClsProductlineLogs();
            clsProductlineLogs.pllog_id = CGlobal.GetNextId(Table_Names.ProductlineLogs);
            clsProductlineLogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            clsProductlineLogs.pllog_plid = ProductLineId;
            string editLabel = " تعديل ";
            string offerChangeSuffix = "";
            if (!(newARvalue != oldARvalue || newENvalue != oldENvalue || newOfferStatus != oldOfferStatus))
                return;
            // The suffix describes the offer flip with the new values. It is appended further down
            // only when both the Arabic and English texts changed.
            if (newOfferStatus == 1 && oldOfferStatus == 0)
            {
                offerChangeSuffix = " و تعديل هذه القيمة(" + newARvalue + " , " + newENvalue + ") كقيمة للعرض ";
            }
            else if (newOfferStatus == 0 && oldOfferStatus == 1)
            {
                offerChangeSuffix = " و تعديل هذه القيمة(" + newARvalue + " , " + newENvalue +
                       ") من قيمة عرض إلى قيمة يتم استاخدامها لجميع السلع ";
            }

            // Example: texts unchanged with offer 0 to 1 takes the first branch. Arabic "a" to "b"
            // with English unchanged and offer 0 to 1 takes a from-to branch, and the suffix is
            // not appended because English did not change.
            if (newARvalue == oldARvalue && newENvalue == oldENvalue && newOfferStatus == 1 &&
                oldOfferStatus == 0)
                clsProductlineLogs.pllog_desc = " تعديل القيمة   [ " + ClsGlobal.toDbString(newARvalue) +
                                                " ]  كقيمة للعرض ";
            else if (newARvalue == oldARvalue && newENvalue == oldENvalue && newOfferStatus == 0 &&
                     oldOfferStatus == 1)
                clsProductlineLogs.pllog_desc = "  إزالة هذه القيمة [ " + ClsGlobal.toDbString(newARvalue) +
                                                " ]  من العرض وجعلها قيمة تستخدمها جميع العروض ";
            else if (attributeName.Trim() != "العدد 1" && attributeName.Trim() != "العدد 2" &&
                     (oldARvalue != newARvalue || oldENvalue != newENvalue))
                clsProductlineLogs.pllog_desc = editLabel + "   القيمة من      [ " +
                                                ClsGlobal.toDbString(oldARvalue.Trim()) + " ]  إلى  [ " +
                                                ClsGlobal.toDbString(newARvalue.Trim()) +
                                                " ]   بالعربية  وبالانجليزي من  [ " +
                                                ClsGlobal.toDbString(oldENvalue.Trim()) + " ]  إلى  [ " +
                                                ClsGlobal.toDbString(newENvalue.Trim()) + " ]  للقيمة  [ " +
                                                ClsGlobal.toDbString(attributeName.Trim()) + " ]  للمنتج  [ " +
                                                ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
            else if ((attributeName.Trim() == "العدد 1" || attributeName.Trim() == "العدد 2") &&
                     (oldARvalue != newARvalue || oldENvalue != newENvalue))
                clsProductlineLogs.pllog_desc = editLabel + "   القيمة من      [ " +
                                                ClsGlobal.toDbString(oldARvalue.Trim()) + " ]  إلى  [ " +
                                                ClsGlobal.toDbString(newARvalue.Trim()) + " ]  للقيمة  [ " +
                                                ClsGlobal.toDbString(attributeName.Trim()) + " ]  للمنتج  [ " +
                                                ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
            if (newARvalue != oldARvalue && newENvalue != oldENvalue)
                clsProductlineLogs.pllog_desc += offerChangeSuffix;
            // An empty description means no branch matched, for example equal texts with offer
            // values other than 0 and 1. Nothing is logged then.
            if (string.IsNullOrEmpty(clsProductlineLogs.pllog_desc))
                return;
            messageLog = messageLog + clsProductlineLogs.pllog_desc;
            // toLogMessage is applied to the whole accumulated messageLog, including entries added
            // by earlier calls, before the separator is appended.
            messageLog = ClsGlobal.toLogMessage(messageLog);
            messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            clsProductlineLogs.AddSqlCommands(ref transaction, ref parameters);
        }

        /// <summary>
        /// Logs the removal of one attribute value with its attribute and the product name of the
        /// line selected in the tree. The attributes named "العدد 1" and "العدد 2" are described
        /// without an English value; all others include both languages.
        /// </summary>
        private void DeleteAttributeValueLog(long ProductLineId, string oldARvalue, string oldENvalue,
            string attributeName, ref ArrayList transaction, ref ArrayList parameters, ref string messageLog)
        {
            var clsProductLines =
                new ClsProductLines(long.Parse(treeViewProductLines.SelectedNode.Name.ToString()));
            clsProductLines.GetRecord();
            var clsProductlineLogs = new ClsProductlineLogs();
            clsProductlineLogs.pllog_id = CGlobal.GetNextId(Table_Names.ProductlineLogs);
            clsProductlineLogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            clsProductlineLogs.pllog_plid = ProductLineId;
            if (attributeName.Trim() != "العدد 1" && attributeName.Trim() != "العدد 2")
                clsProductlineLogs.pllog_desc = "  حذف القيمة    [ " + ClsGlobal.toDbString(oldARvalue.Trim()) +
                                                " ]   بالعربي   [ " + ClsGlobal.toDbString(oldENvalue.Trim()) +
                                                " ]   بالانجليزي للمواصفة [ " +
                                                ClsGlobal.toDbString(attributeName.Trim()) + " ]  للمنتج  [ " +
                                                ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) + " ] ";
            else
                clsProductlineLogs.pllog_desc = "  حذف القيمة    [ " + ClsGlobal.toDbString(oldARvalue.Trim()) +
                                                " ]  للمواصفة  [ " + ClsGlobal.toDbString(attributeName.Trim()) +
                                                " ]  للمنتج  [ " + ClsGlobal.toDbString(clsProductLines.pl_name.Trim()) +
                                                " ] ";
            messageLog = messageLog + clsProductlineLogs.pllog_desc;
            messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            clsProductlineLogs.AddSqlCommands(ref transaction, ref parameters);
        }

        /// <summary>
        /// Logs a change to the suggested search words of the item type selected in
        /// treeViewItemTypes, comparing the stored words with the untrimmed text-box values. It
        /// returns false when both words are unchanged, with nothing logged. When a keyword row
        /// exists it logs an edit from old to new; otherwise it logs an addition. Both of those
        /// paths return true.
        /// </summary>
        private bool UpdateKeyWordSearchItemTypeLog(long clsProductLine_Id, ref ArrayList trans,
            ref ArrayList parameters, ref string messageLog)
        {
            string editArLabel = "  تعديل كلمة بحث باللغة العربية من  ";
            string editEnLabel = "  تعديل كلمة بحث باللغة الانجليزية من  ";
            string addArLabel = "  إضافة كلمة بحث باللغة العربية  ";
            string addEnLabel = "  إضافة كلمة بحث باللغة الانجليزية  ";
            string storedArWord = string.Empty;
            string storedEnWord = string.Empty;
            ClsItemtype_keywords clsItemtype_keywords = new ClsItemtype_keywords();
            // The item id is parsed from the selected type node's name and compared as an N''
            // literal. A type tree with no selection throws here.
            ClsItemtype_keywords.Functions.GetRecord(
                ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " = " +
                string.Format("N'{0}'", int.Parse(treeViewItemTypes.SelectedNode.Name.ToString())),
                out clsItemtype_keywords);
            // A missing keyword row or an empty stored word counts as "", so filling in words for
            // a type with no row is treated as a change.
            storedArWord = clsItemtype_keywords != null && !string.IsNullOrEmpty(clsItemtype_keywords.itkw_sug_word_ar)
                ? clsItemtype_keywords.itkw_sug_word_ar
                : "";
            storedEnWord = clsItemtype_keywords != null && !string.IsNullOrEmpty(clsItemtype_keywords.itkw_sug_word_en)
                ? clsItemtype_keywords.itkw_sug_word_en
                : "";
            string newArWord = txt_ar_worditem.Text;
            string newEnWord = txt_en_wordItem.Text;
            var clsProductlineLogs = new ClsProductlineLogs();
            clsProductlineLogs.pllog_id = CGlobal.GetNextId(Table_Names.ProductlineLogs);
            clsProductlineLogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            clsProductlineLogs.pllog_plid = clsProductLine_Id;
            if (storedArWord == newArWord && storedEnWord == newEnWord)
            {
                return false;
            }
            else if (clsItemtype_keywords != null)
            {
                clsProductlineLogs.pllog_desc = editArLabel + " [ " + ClsGlobal.toDbString(storedArWord.Trim()) + " ]  الى  [ " +
                                                ClsGlobal.toDbString(newArWord.Trim()) + " ]  لانواع السلع1 ";
                clsProductlineLogs.pllog_desc = clsProductlineLogs.pllog_desc + editEnLabel + " [ " +
                                             ClsGlobal.toDbString(storedEnWord.Trim()) + " ]  الى  [ " +
                                             ClsGlobal.toDbString(newEnWord.Trim()) + " ]  لانواع السلع1 ";
                // messageLog receives the description before pllog_desc is rebuilt. The stored
                // record therefore holds the description, the joining word, and the description
                // again, while messageLog holds it once.
                messageLog = messageLog + clsProductlineLogs.pllog_desc;
                clsProductlineLogs.pllog_desc =
                    clsProductlineLogs.pllog_desc + " تم " + clsProductlineLogs.pllog_desc;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
                clsProductlineLogs.AddSqlCommands(ref trans, ref parameters);
                return true;
            }
            else
            {
                // With no keyword row, only the new words appear, under the addition labels; there
                // is no old value to report.
                clsProductlineLogs.pllog_desc = addArLabel + " [ " + ClsGlobal.toDbString(newArWord.Trim()) + " ]  لانواع السلع1 ";
                clsProductlineLogs.pllog_desc = clsProductlineLogs.pllog_desc + addEnLabel + " [ " +
                                             ClsGlobal.toDbString(newEnWord.Trim()) + " ]  لانواع السلع1 ";
                messageLog = messageLog + clsProductlineLogs.pllog_desc;
                clsProductlineLogs.pllog_desc =
                    clsProductlineLogs.pllog_desc + " تم " + clsProductlineLogs.pllog_desc;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
                clsProductlineLogs.AddSqlCommands(ref trans, ref parameters);
                return true;
            }
        }

        /// <summary>
        /// Logs the deletion of the suggested search words for the item type selected in
        /// treeViewItemTypes, naming the product line clsProductLine. The stored words are read
        /// fresh from the database using the tree selection.
        /// </summary>
        private void DeleteKeyWordSearchLog(ClsProductLines clsProductLine,
            ClsItemtype_keywords clsItemtype_keywords, ref ArrayList trans, ref ArrayList parameters,
            ref string messageLog)
        {
            string deleteArLabel = "  حذف كلمة بحث باللغة العربية   ";
            string deleteEnLabel = "  حذف كلمة بحث باللغة الانجليزية   ";
            ClsItemtype_keywords storedKeywords = new ClsItemtype_keywords();
            ClsItemtype_keywords.Functions.GetRecord(
                ClsItemtype_keywords.Column_Names.itkw_sug_itemid + " = " +
                string.Format("N'{0}'", int.Parse(treeViewItemTypes.SelectedNode.Name.ToString())),
                out storedKeywords);
            // storedKeywords is dereferenced here, so a missing keyword row throws before
            // the null check below is reached.
            string storedArWord = storedKeywords.itkw_sug_word_ar == null
                ? ""
                : ClsGlobal.toDbString(storedKeywords.itkw_sug_word_ar);
            string storedEnWord = storedKeywords.itkw_sug_word_en == null
                ? ""
                : ClsGlobal.toDbString(storedKeywords.itkw_sug_word_en);
            var clsProductlineLogs = new ClsProductlineLogs();
            clsProductlineLogs.pllog_id = CGlobal.GetNextId(Table_Names.ProductlineLogs);
            clsProductlineLogs.pllog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            clsProductlineLogs.pllog_plid = clsProductLine.pl_id;
            // The Arabic and English deletion phrases go into one description, and only this
            // branch appends to messageLog.
            if (storedKeywords != null)
            {
                clsProductlineLogs.pllog_desc = deleteArLabel + " [ " + ClsGlobal.toDbString(storedArWord.Trim()) + " ]  للسلعة  [ " +
                                                ClsGlobal.toDbString(clsProductLine.pl_name) + " ] ";
                clsProductlineLogs.pllog_desc = clsProductlineLogs.pllog_desc + deleteEnLabel + " [ " +
                                             ClsGlobal.toDbString(storedEnWord.Trim()) + " ]  للسلعة  [ " +
                                             ClsGlobal.toDbString(clsProductLine.pl_name) + " ] ";
                messageLog = messageLog + clsProductlineLogs.pllog_desc;
                messageLog = messageLog + Environment.NewLine + "**" + Environment.NewLine;
            }

            // AddSqlCommands is called outside the if, so the record is handed over whether or not
            // its description was filled.
            clsProductlineLogs.AddSqlCommands(ref trans, ref parameters);
        }
    }
}

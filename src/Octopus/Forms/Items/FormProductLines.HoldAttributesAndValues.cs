/*
 * Saves the product-line editor form as one confirmed batch of SQL. The parts saved are the name,
 * the Arabic and English names, the attributes checked in CblAttributes, the values in
 * DgvAttributesValues, the item types, the unit of measure, the review marks and the keywords.
 * Statements are not run as they are built; they are collected in two parallel lists and handed,
 * together with a shared note, to helper methods. Each grid column that matches a lookup value is
 * compared with its saved productAttributeValues rows. Cell colour and the offer marker sort every
 * cell into delete, add or update sets, and each set emits its own SQL. If the note is still empty
 * at the end, nothing runs; otherwise the user confirms, the batch runs through
 * ClsFenmevik.DoTransactions, linked excel product names are rebuilt in a second batch, and the
 * tree and product line are reloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static ClsFenmevik;
using Octopus.Classes;
using static Octopus.Classes.ClsGlobal;
using Label = System.Windows.Forms.Label;

namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        /// <summary>
        /// Nothing is executed against the database until the user confirms the summary dialog, so
        /// every return before that dialog leaves stored data untouched. The method returns no
        /// result. Its outcome is reported only through message boxes, the refreshed tree and the
        /// reloaded product line, and an exception anywhere inside the try block ends in the catch
        /// with the save button shown again.
        /// </summary>
        private void HoldAttributesAndValues()
        {
            // Passed by reference to every logging and saving helper, which can append
            // descriptions of the changes they queue. It also serves as the change flag: when it
            // is still empty after all sections, the queued commands are discarded and only a
            // screen-refresh message is shown.
            string note = "";
            // Collects one block of text for each value rename that touches linked excel products.
            // It is built here only, is never handed to helpers, and appears only in the
            // confirmation and result messages next to note.
            string noteProductLine = "";
            // Receives the id from SaveProductLineName when a new product line name is entered;
            // otherwise it stays 0. At the end it decides which product line is reloaded, and the
            // tree node with this id is selected when a new line was created.
            long newProductLineId = 0;
            // The selected tree node's Name must hold a numeric product line id, because
            // long.Parse throws on anything else. With no selected node the id is 0, and the
            // record loaded from it below then carries that id into every query.
            long productLineId = treeViewProductLines.SelectedNode == null ? 0 : long.Parse(treeViewProductLines.SelectedNode.Name);
            // These two lists are kept in step. Every statement this method adds to sqlCommands
            // directly is followed by an empty ArrayList in sqlCommandsForReplication, so position
            // n in one list belongs to position n in the other. Both lists are local, so any early
            // return drops everything queued so far.
            ArrayList sqlCommands = new ArrayList();
            ArrayList sqlCommandsForReplication = new ArrayList();
            // Filled from the product line's linked excel products before any change is queued. A
            // count above 0 later triggers the rebuild of those products' names after a successful
            // save, and also adds the product names to the confirmation text.
            int totalExcelProducts = 0;
            string excelProductsNamesAsText = "";
            // Failed validation returns before anything is queued or shown beyond what
            // isValidInputs itself displays.
            if (!isValidInputs())
                return;
            // A new product line name is saved only when its group box is enabled and text was
            // typed. The shared lists and note are passed in, so its statements belong to the same
            // final transaction, and the out parameter supplies newProductLineId.
            if (gbProductLineName.Enabled && !string.IsNullOrEmpty(txtProductLineName.Text))
            {

                SaveProductLineName(sqlCommands, sqlCommandsForReplication, ref note, out newProductLineId);
            }

            // With the name box disabled and a level-2 node selected, leftover text is cleared.
            // The success path later treats non-empty txtProductLineName as a newly created
            // product line and refills the tree, so stale text here would send it down that
            // branch.
            if (!gbProductLineName.Enabled && treeViewProductLines.SelectedNode.Level == 2)
            {
                txtProductLineName.Clear();
            }
            // The product line is read from productLineId before any change is queued. Its pl_id
            // keys every query built below, and its stored pl_uom_value and pl_uom_luv_id are
            // compared near the end to decide whether SaveUoMProductLine is called.
            ClsFenmevik.ClsProductLines productLine = new ClsFenmevik.ClsProductLines(productLineId);
            productLine.GetRecord();


            // Arabic and English names are saved only when their group box is enabled, again into
            // the shared lists and note.
            if (gbProductLineArandEnName.Enabled)
            {
                SaveProductLineArEnNames(sqlCommands, sqlCommandsForReplication, ref note);
            }

            // Everything from here on runs inside one try block: SQL building, confirmation, both
            // transactions and the tree refresh. Any exception is logged, and a retry message is
            // shown by the catch.
            try
            {
                // The linked excel products are counted and named before the save, so the
                // confirmation dialog can say which products will have their Arabic and English
                // names rebuilt.
                getRelatedExcelProductsNamesAndCountBasedOnExcelProductList(GetExcelProduct_BasedonProductline(productLineId), out totalExcelProducts, out excelProductsNamesAsText);
                // Defaults to weight. Only a checked rdbtnPiecesNo switches it to false, so with
                // neither radio checked it stays true. It is passed to GetSmallestValueAndUnit
                // only when at least one attribute is checked.
                bool convertedToWeight = true;
                if (rdbtnWeight.Checked)
                    convertedToWeight = true;
                if (rdbtnPiecesNo.Checked)
                    convertedToWeight = false;

                // Attribute, value, item-type and unit-of-measure saving runs only when the
                // details panel is enabled and the selected node is at level 2. Otherwise the
                // method goes straight to the review, keyword and confirmation steps.
                if (pnlProductLineDetails.Enabled && treeViewProductLines.SelectedNode.Level == 2)
                {
                    ArrayList list;
                    ClsFenmevik.ClsProductAttributes.Functions.GetRecords(string.Format("pa_pl_id = {0}", productLine.pl_id), out  list);
                    int count1 = -1; //specify the postion of every attribute that have uom entered in CheckedlistBox, this postion is corresponding to the postion of every data grid view column
                    // First pass over CblAttributes: every attribute left unchecked has its link
                    // to the product line and all of its values queued for deletion. Checked
                    // attributes are skipped here and handled by the grid column loop below.
                    for (int k = 0; k < CblAttributes.Items.Count; k++)
                    {
                        if (CblAttributes.GetItemChecked(k))

                            continue;

                        ClsFenmevik.ClsProductAttributes Product_attributes;
                        // Looks up the product-attribute link for this product line and the item's
                        // df_luv_id. A null result means the attribute was never linked, so only
                        // the value deletion further down is queued for it.
                        ClsFenmevik.ClsProductAttributes.Functions.GetRecord
                            (string.Format("pa_pl_id = {0} AND pa_luv_id = {1}", productLine.pl_id, ((modelView)CblAttributes.Items[k]).df_luv_id), out Product_attributes);

                        if (Product_attributes != null)
                        {
                            // A storekeeper may not remove an attribute that is already linked.
                            // The warning is shown and the whole save stops; everything queued so
                            // far, including name changes, is dropped because nothing has been
                            // executed yet.
                            if (SharedData.currentEmployee.emp_title == EmployeeRuls.Storekeeper.GetHashCode())
                            {
                                if (Product_attributes != null)
                                {
                                    MessageBox.Show("لا يمكن لهذا المستخدم [ " + SharedData.currentEmployee.emp_name + " ]  إزالة أيا من مواصفات هذه الشركة / المنتج", " تحذير  ",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                                    return;
                                }
                            }

                            else
                            {
                                // Other users get the link deletion queued, plus a delete-log
                                // entry that receives note, so the removal counts as a change for
                                // the final empty-note check.
                                Product_attributes.DeleteSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);
                                DeleteAttributeLog(productLine.pl_id, Product_attributes, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                            }
                        }


                        // Runs for every unchecked attribute, linked or not. It deletes all
                        // productAttributeValues rows of that attribute on this product line,
                        // whatever their status, so no orphan values remain for an attribute that
                        // is no longer linked.
                        string Query1 = "DELETE FROM [productAttributeValues] WHERE pav_pl_id" +
                                        string.Format(" = {0} AND pav_luv_id = {1} AND pav_title_id = {2}", productLine.pl_id,
                                            ((modelView)CblAttributes.Items[k]).df_luv_id,
                                            LookUpTitles.attributes.GetHashCode());
                        sqlCommands.Add(Query1);
                        // The empty ArrayList keeps the replication list aligned with sqlCommands
                        // for this hand-built statement.
                        sqlCommandsForReplication.Add(new ArrayList());
                        // When replication is active, ReplicateSqlCommands also receives the
                        // statement and both lists, so any replication entries join the same
                        // batch.
                        if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(Query1, ref sqlCommands, ref sqlCommandsForReplication);
                    }

                    // With no attribute checked, the UoM text, unit combo and both radios are
                    // reset. The text then parses as 0 in the later UoM comparison, and
                    // GetSmallestValueAndUnit is skipped.
                    if (CblAttributes.CheckedItems.Count == 0)
                    {
                        txtProductLineUoM.Text = "";
                        comBoxProductLineUoM.SelectedValue = 0;
                        rdbtnWeight.Checked = false;
                        rdbtnPiecesNo.Checked = false;
                    }
                    // Ends up as the grid index of the last weight or NO1 column met in the loop.
                    // It stays 0 when neither column exists, and it is passed to
                    // GetSmallestValueAndUnit.
                    int dataGridViewColumnPostionForUom = 0;
                    // count1 advances only on columns whose header matches a lookup value, so it
                    // walks CheckedItems in order. For columns [A, A-en, B, B-en] where only A and
                    // B match, count1 is 0 at i=0 and 1 at i=2. This relies on matched columns
                    // appearing in the same order as the checked items.
                    count1 = -1;
                    // Second pass: each matched grid column is one checked attribute. Its saved
                    // values are loaded, each row is classified, and then delete, insert and
                    // update statements are queued in that order for plain values, followed by
                    // delete, insert and update for unit-combobox values.
                    for (int i = 0; i < DgvAttributesValues.ColumnCount; i++)
                    {
                        List<KeyValuePair<string, string>> allNewAttributeValuesInDGVWitoutOffer;
                        List<KeyValuePair<string, string>> newComboBoxListValuesWitoutOffer;
                        // Columns are tied to attributes by comparing header text with luv_name,
                        // taking the first match. A column whose header matches no lookup value is
                        // skipped without advancing count1.
                        var lookup_value1 = lookup_Values.Where(x => x.luv_name == DgvAttributesValues.Columns[i].HeaderText)
                            .FirstOrDefault();
                        if (lookup_value1 == null) continue;
                        count1++;
                        // Weight and NO1 columns are where the unit of measure comes from. If both
                        // exist, the later column index overwrites the earlier one.
                        if (lookup_value1.luv_id == Attribute_pruductline.weight.GetHashCode() || lookup_value1.luv_id == Attribute_pruductline.NO1.GetHashCode())
                            dataGridViewColumnPostionForUom = i;

                        List<modelView> CblAttributes_ModelView_IsCheckedList = CblAttributes.CheckedItems.Cast<modelView>().ToList();
                        // The checked item at position count1 supplies the attribute id later used
                        // to find excel products linked to a value. It must parse as a long.
                        var pa_luv_id = long.Parse(CblAttributes_ModelView_IsCheckedList[count1].df_luv_id);
                        ClsFenmevik.ClsProductAttributes ProductAttributes = new ClsFenmevik.ClsProductAttributes();
                        ProductAttributes.pa_luv_id = lookup_value1.luv_id;
                        ProductAttributes.pa_pl_id = productLine.pl_id;
                        ProductAttributes.pa_title_id = lookup_value1.luv_title_id;

                        // GetRecord returning false means no productAttributes row links this
                        // attribute to the product line yet. Its insert and an add-log entry are
                        // queued; an existing link is left untouched.
                        if (!ProductAttributes.GetRecord())
                        {
                            ProductAttributes.AddSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);
                            AddProductAttributesLog(productLine.pl_id, lookup_value1.luv_name, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                        }
                        ArrayList list2 = new ArrayList();

                        // This list, like the others declared below, starts empty for every
                        // column, so nothing carries over between attributes. Each list holds
                        // key/value pairs of value text and English text, or of number and unit
                        // id.
                        List<KeyValuePair<string, string>> allSavedAttributeValuesForLookUpInDbwithDeleted =
                            new List<KeyValuePair<string, string>>(); //  this valriable to hold all saved items in database

                        List<KeyValuePair<string, string>> allSavedAttributeValuesForLookUpInDb = new List<KeyValuePair<string, string>>();//  this valriable to hold the saved items in database whose status is 1

                        // The save sets below are filled from cell colours in the row loop.
                        // SpringGreen cells become inserts, Red cells become deletes, and
                        // DeepSkyBlue cells or offer changes become updates. The combobox variants
                        // hold the same sets for columns whose companion column is a
                        // DataGridViewComboBoxColumn, where the pair's value is a unit id instead
                        // of English text.
                        List<KeyValuePair<string, string>> promoteAttributesForSaving = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> deleteAttributesForSaving = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> updateAttributesForSaving = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> allNewAttributeValuesInDGV = new List<KeyValuePair<string, string>>();// this valriable to hold the values in datagrid view that are marked with an offer

                        allNewAttributeValuesInDGVWitoutOffer = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> changedAttributesForSaving = new List<KeyValuePair<string, string>>();

                        ArrayList savedValuesInDbBasedOnCurrentDgv_Column = new ArrayList();

                        List<KeyValuePair<string, string>> allSavedUomValuesWithDeleted = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> allSavedUomValues = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> comboboxsAttributesForSaving = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> deleteComboboxsAttributesForSaving = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> updateComboboxsAttributesForSaving = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> allNewAttributeValuesInDGV_forSort = new List<KeyValuePair<string, string>>();

                        newComboBoxListValuesWitoutOffer = new List<KeyValuePair<string, string>>();

                        List<KeyValuePair<string, string>> changedcomboboxsAttributesForSaving = new List<KeyValuePair<string, string>>();


                        // Filter for rows of this attribute whose status is IsOffer. Lists built
                        // from it are compared with grid values shown without the marker to find
                        // offers that were removed.
                        string currentPavDataGridViewSelectAttributeValueColumnQueryForEdit =
                            $@"productAttributeValues.pav_pl_id={productLine.pl_id} and productAttributeValues.pav_title_id={LookUpTitles.attributes.GetHashCode()}
                                                and productAttributeValues.pav_luv_id = {lookup_value1.luv_id} and productAttributeValues.status = {(int)ClsGlobal.offerStatus.IsOffer}";

                        // Filter for every saved row of this attribute regardless of status. Lists
                        // built from it are indexed by row j during colour sorting and searched by
                        // key to recover old keys and old English values during updates.
                        string currentPavDataGridViewQuery =
                                $"pav_pl_id = {productLine.pl_id} and pav_luv_id = {lookup_value1.luv_id} and pav_title_id = {LookUpTitles.attributes.GetHashCode()}";

                        // Non-weight attributes map each saved row to a key and a value: the
                        // numeric uom value when present, else pav_value, paired with English text
                        // that falls back to the number.
                        if (!(lookup_value1.luv_id == Attribute_pruductline.weight.GetHashCode()))
                        {
                            ClsFenmevik.ClsProductAttributeValues.Functions.GetRecords(currentPavDataGridViewQuery, out list2);
                            // A row with pav_uom_value 5 and empty pav_value_en maps to ("5",
                            // "5"). A row with no uom value, pav_value X and pav_value_en Y maps
                            // to (X, Y).
                            allSavedAttributeValuesForLookUpInDbwithDeleted = list2.Cast<ClsFenmevik.ClsProductAttributeValues>().ToList().
                                Select(x => new KeyValuePair<string, string>(x.pav_uom_value == null ? x.pav_value : x.pav_uom_value.ToString(), x.pav_uom_value == null ? x.pav_value_en : string.IsNullOrEmpty(x.pav_value_en) ? x.pav_uom_value.ToString() : x.pav_value_en)).ToList();

                            ClsFenmevik.ClsProductAttributeValues.Functions.GetRecords(currentPavDataGridViewSelectAttributeValueColumnQueryForEdit, out list2);
                            allSavedAttributeValuesForLookUpInDb = list2.Cast<ClsFenmevik.ClsProductAttributeValues>().ToList().
                                Select(x =>
                                    new KeyValuePair<string, string>(x.pav_uom_value == null ? x.pav_value : x.pav_uom_value.ToString(),
                                        x.pav_uom_value == null
                                            ? x.pav_value_en
                                            : string.IsNullOrEmpty(x.pav_value_en)
                                                ? x.pav_uom_value.ToString()
                                                : x.pav_value_en)).ToList();
                        }

                        // For the weight attribute, the status-blind list pairs each number with
                        // its unit id, for example ("5", unit id as text). This lets the combobox
                        // update section detect a change of unit as well as of number. The
                        // offer-only list uses the same mapping as other attributes.
                        if (lookup_value1.luv_id == Attribute_pruductline.weight.GetHashCode())
                        {
                            ClsFenmevik.ClsProductAttributeValues.Functions.GetRecords(currentPavDataGridViewQuery, out savedValuesInDbBasedOnCurrentDgv_Column);
                            allSavedUomValuesWithDeleted = savedValuesInDbBasedOnCurrentDgv_Column.Cast<ClsFenmevik.ClsProductAttributeValues>().ToList().
                                Select(x => new KeyValuePair<string, string>(x.pav_uom_value.ToString(), x.pav_uom_luv_id_unit.ToString())).ToList();

                            ClsFenmevik.ClsProductAttributeValues.Functions.GetRecords(currentPavDataGridViewSelectAttributeValueColumnQueryForEdit, out savedValuesInDbBasedOnCurrentDgv_Column);
                            allSavedUomValues = savedValuesInDbBasedOnCurrentDgv_Column.Cast<ClsFenmevik.ClsProductAttributeValues>().ToList().
                                Select(x =>
                                    new KeyValuePair<string, string>(x.pav_uom_value == null ? x.pav_value : x.pav_uom_value.ToString(),
                                        x.pav_uom_value == null
                                            ? x.pav_value_en
                                            : string.IsNullOrEmpty(x.pav_value_en)
                                                ? x.pav_uom_value.ToString()
                                                : x.pav_value_en)).ToList();
                        }
                        // Shared by the insert and update sections of this column, and overwritten
                        // or reset before each use there.
                        string concatenatedValueName = "";
                        string concatenatedValueDesc = "";
                        // Walks every grid row for column i, first collecting current values and
                        // then sorting the row by cell colour into the save sets.
                        for (int j = 0; j < DgvAttributesValues.RowCount; j++)
                        {
                            // Column i+1 is the companion of attribute column i: it holds either
                            // the English text or a unit combobox. It must exist for every matched
                            // column.
                            var pavColumn = DgvAttributesValues.Columns[i + 1].Index;
                            string AttributeValueFromDgv = "";
                            // Red cells are marked for deletion, so they are not collected as
                            // current values. They still reach the colour sorting below.
                            if (DgvAttributesValues.Rows[j].Cells[i].Style.BackColor != Color.Red)
                            {
                                // The text is trimmed and the offer marker is removed, so "10"
                                // followed by the marker becomes "10". The collected lists
                                // re-append the marker to keep offer values apart from plain ones.
                                AttributeValueFromDgv = DgvAttributesValues.Rows[j].Cells[i].Value == "" || DgvAttributesValues.Rows[j].Cells[i].Value == null ? "" : DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Contains(offer) ? DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Replace(offer, "").Trim() : DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Trim();


                                // For a unit combobox, the combo value is parsed as a unit id.
                                // Rows with empty text or unit id 0 are left out. Offer values go
                                // to the sort list with the marker re-appended; the rest go to
                                // newComboBoxListValuesWitoutOffer as (number, unit id).
                                if (DgvAttributesValues.Rows[j].Cells[pavColumn] is DataGridViewComboBoxCell)
                                {
                                    var valueId = long.Parse((DgvAttributesValues.Rows[j].Cells[pavColumn].Value).ToString());
                                    if (AttributeValueFromDgv != "" && valueId != 0)
                                    {
                                        if (DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Contains(offer))
                                            allNewAttributeValuesInDGV_forSort.Add(new KeyValuePair<string, string>(AttributeValueFromDgv.ToString() + offer, valueId.ToString()));

                                        if (!DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Contains(offer))
                                            newComboBoxListValuesWitoutOffer.Add(new KeyValuePair<string, string>(AttributeValueFromDgv.ToString(), valueId.ToString()));
                                    }
                                }

                                else
                                {
                                    // This continue also skips the colour sorting below. An empty
                                    // or null text cell is therefore never placed in any save set,
                                    // whatever its colour.
                                    if (DgvAttributesValues.Rows[j].Cells[i].Value == null || AttributeValueFromDgv == "")
                                        continue;
                                    // A missing English cell counts as empty text, so the pair is
                                    // still recorded.
                                    string valueEn = DgvAttributesValues.Rows[j].Cells[i + 1].Value == null ? "" : DgvAttributesValues.Rows[j].Cells[i + 1].Value.ToString();

                                    if (DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Contains(offer))
                                        allNewAttributeValuesInDGV.Add(new KeyValuePair<string, string>(AttributeValueFromDgv.ToString() + offer, valueEn));

                                    if (!DgvAttributesValues.Rows[j].Cells[i].Value.ToString().Contains(offer))
                                        allNewAttributeValuesInDGVWitoutOffer.Add(new KeyValuePair<string, string>(AttributeValueFromDgv, valueEn));
                                }
                            }
                            #region sort the marked cells of data grid view for saving
                            // Every row that passed the empty-text check is sorted here, red rows
                            // included. The set a cell joins depends on its BackColor and on
                            // whether its text carries the offer marker.
                            var attributeForPromoting = DgvAttributesValues.Rows[j].Cells[i];
                            var attributeENForPromoting = DgvAttributesValues.Rows[j].Cells[i + 1];
                            // Combobox companion columns feed the combobox sets; all other columns
                            // feed the plain sets in the else branch.
                            if (DgvAttributesValues.Columns[i + 1] is DataGridViewComboBoxColumn)
                            {

                                if (attributeForPromoting.Style.BackColor == Color.SpringGreen)// this condition for testing addded new  attributes to promot before saving  and give it green color
                                {
                                    // Green cells with empty text are ignored. The pair's value is
                                    // the combo cell's value, which is the unit id used by the
                                    // insert section.
                                    if (!string.IsNullOrEmpty(attributeForPromoting.Value.ToString()))
                                        comboboxsAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value.ToString().Trim(), attributeENForPromoting.Value.ToString().Trim()));
                                }
                                if (attributeForPromoting.Style.BackColor == Color.Red) // this condition for testing added new  attributes to delete before saving  and give it red color
                                {
                                    // The red cell's text and unit id are queued as given; the
                                    // delete section strips the marker and uses the unit id to
                                    // pick its query.
                                    deleteComboboxsAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value.ToString().Trim(), attributeENForPromoting.Value.ToString().Trim()));
                                }
                                // this condition for testing old saved attributes that user wanted to edit them
                                if (attributeForPromoting.Style.BackColor == Color.DeepSkyBlue
                                    || (attributeForPromoting.Style.BackColor == Color.Empty && attributeForPromoting.Value != null && attributeForPromoting.Value.ToString().Contains(offer)))
                                {

                                    // An edited cell that now carries the marker takes its saved
                                    // number from allSavedUomValuesWithDeleted at the same row
                                    // index j, which assumes saved rows are listed in grid-row
                                    // order. The stored row is found by pav_uom_value when that
                                    // text parses as a decimal, else by pav_value. The cell is
                                    // queued only if that row is not already an offer.
                                    if (attributeForPromoting.Value.ToString().Contains(offer) && attributeForPromoting.Style.BackColor == Color.DeepSkyBlue)
                                    {
                                        var attributeValueFromProductAttributeValuesTable_CurrentValues = new ClsFenmevik.ClsProductAttributeValues();
                                        string attributeValue = allSavedUomValuesWithDeleted[j].Key;
                                        decimal num;
                                        bool isNumber = decimal.TryParse(attributeValue, out num);
                                        var uom_Query = "";
                                        if (isNumber)
                                        {
                                            uom_Query = $" pav_uom_value = {attributeValue}";
                                        }
                                        else
                                        {
                                            uom_Query = $" pav_value = N'{toDbString(attributeValue)}' ";
                                        }

                                        var uom_ValueQuery = $@"productAttributeValues.pav_pl_id={productLine.pl_id} and productAttributeValues.pav_title_id={LookUpTitles.attributes.GetHashCode()}
                                                          and productAttributeValues.pav_luv_id = {lookup_value1.luv_id} and {uom_Query} ";

                                        ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(uom_ValueQuery, out attributeValueFromProductAttributeValuesTable_CurrentValues);
                                        if (!(attributeValueFromProductAttributeValuesTable_CurrentValues.status == (int)ClsGlobal.offerStatus.IsOffer))
                                            updateComboboxsAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(), attributeENForPromoting.Value == null ? "" : attributeENForPromoting.Value.ToString()));
                                    }

                                    // An uncoloured cell showing the marker is looked up by its
                                    // own stripped text. It is queued only when the stored row is
                                    // not yet an offer, so the update section can switch its
                                    // status.
                                    if (attributeForPromoting.Value.ToString().Contains(offer) && attributeForPromoting.Style.BackColor != Color.DeepSkyBlue)
                                    {
                                        var attributeValueFromProductAttributeValuesTable_AvailableValue = new ClsFenmevik.ClsProductAttributeValues();
                                        string attributeValue = attributeForPromoting.Value.ToString().Replace(offer, "").Trim();
                                        decimal num;
                                        bool isNumber = decimal.TryParse(attributeValue, out num);
                                        var uom_Query = "";
                                        if (isNumber)
                                        {
                                            uom_Query = $" pav_uom_value = {attributeValue}";
                                        }
                                        else
                                        {
                                            uom_Query = $" pav_value = N'{toDbString(attributeValue)}' ";
                                        }

                                        var uom_ValueQuery = $@"productAttributeValues.pav_pl_id={productLine.pl_id} and productAttributeValues.pav_title_id={LookUpTitles.attributes.GetHashCode()}
                                                and productAttributeValues.pav_luv_id = {lookup_value1.luv_id} and {uom_Query} ";

                                        ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(uom_ValueQuery, out attributeValueFromProductAttributeValuesTable_AvailableValue);


                                        if (!(attributeValueFromProductAttributeValuesTable_AvailableValue.status == (int)ClsGlobal.offerStatus.IsOffer))

                                            updateComboboxsAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(),
                                               attributeENForPromoting.Value.ToString().Trim()));
                                    }

                                    // A blue cell without the marker is always queued. The update
                                    // section works out whether the number, the unit or the status
                                    // changed.
                                    if (attributeForPromoting.Style.BackColor == Color.DeepSkyBlue && !attributeForPromoting.Value.ToString().Contains(offer))
                                        updateComboboxsAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(), attributeENForPromoting.Value.ToString().Trim()));
                                }


                            }
                            else
                            {
                                if (attributeForPromoting.Style.BackColor == Color.SpringGreen)
                                {
                                    if (attributeForPromoting.Style.BackColor == Color.SpringGreen)// this condition for testing addded new  attributes to promot before saving  and give it green color
                                    {
                                        // Null cell values become empty strings, so a green cell
                                        // whose English cell is blank is still queued for insert.
                                        promoteAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(), attributeENForPromoting.Value == null ? "" : attributeENForPromoting.Value.ToString()));

                                    }
                                }

                                // Red plain cells are queued for deletion with their text and
                                // English text; the delete section removes the marker before
                                // matching.
                                if (attributeForPromoting.Style.BackColor == Color.Red)
                                    deleteAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(), attributeENForPromoting.Value == null ? "" : attributeENForPromoting.Value.ToString()));

                                // this condition for testing old saved attributes that user wanted to edit them
                                if (attributeForPromoting.Style.BackColor == Color.DeepSkyBlue
                                    || (attributeForPromoting.Style.BackColor == Color.Empty && attributeForPromoting.Value != null && attributeForPromoting.Value.ToString().Contains(offer)))
                                {

                                    // Same rule as for combobox columns, but the old key comes
                                    // from allSavedAttributeValuesForLookUpInDbwithDeleted at row
                                    // j. Numeric old keys are matched on pav_uom_value, text on
                                    // pav_value, and the cell is queued only when the stored row
                                    // is not yet an offer.
                                    if (attributeForPromoting.Value.ToString().Contains(offer) && attributeForPromoting.Style.BackColor == Color.DeepSkyBlue)
                                    {

                                        string oldValueBeforeChanged = allSavedAttributeValuesForLookUpInDbwithDeleted[j].Key;
                                        decimal num;
                                        bool isNumber = decimal.TryParse(oldValueBeforeChanged, out num);
                                        var uom_Query = "";
                                        if (isNumber)
                                        {
                                            uom_Query = $" pav_uom_value = {oldValueBeforeChanged}";
                                        }
                                        else
                                        {
                                            uom_Query = $" pav_value = N'{toDbString(oldValueBeforeChanged)}' ";
                                        }

                                        var attributeValueFromProductAttributeValuesTable_CurrentValues = new ClsFenmevik.ClsProductAttributeValues();
                                        var uom_ValueQuery = $@"productAttributeValues.pav_pl_id={productLine.pl_id} and productAttributeValues.pav_title_id={LookUpTitles.attributes.GetHashCode()}
                                                          and productAttributeValues.pav_luv_id = {lookup_value1.luv_id} and {uom_Query} ";

                                        ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(uom_ValueQuery, out attributeValueFromProductAttributeValuesTable_CurrentValues);
                                        if (!(attributeValueFromProductAttributeValuesTable_CurrentValues.status == (int)ClsGlobal.offerStatus.IsOffer))
                                            updateAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(), attributeENForPromoting.Value == null ? "" : attributeENForPromoting.Value.ToString()));
                                    }

                                    // An uncoloured cell with the marker is looked up by its
                                    // stripped text and queued when the stored row is not an
                                    // offer, so the new offer status can be written.
                                    if (attributeForPromoting.Value.ToString().Contains(offer) && attributeForPromoting.Style.BackColor != Color.DeepSkyBlue)
                                    {
                                        var attributeValueFromProductAttributeValuesTable_AvailableValue = new ClsFenmevik.ClsProductAttributeValues();
                                        string attributeValue = attributeForPromoting.Value.ToString().Replace(offer, "").Trim();
                                        decimal num;
                                        bool isNumber = decimal.TryParse(attributeValue, out num);
                                        var uom_Query = "";
                                        if (isNumber)
                                        {
                                            uom_Query = $" pav_uom_value = {attributeValue}";
                                        }
                                        else
                                        {
                                            uom_Query = $" pav_value = N'{toDbString(attributeValue)}' ";
                                        }

                                        var uom_ValueQuery = $@"productAttributeValues.pav_pl_id={productLine.pl_id} and productAttributeValues.pav_title_id={LookUpTitles.attributes.GetHashCode()}
                                                          and productAttributeValues.pav_luv_id = {lookup_value1.luv_id} and {uom_Query} ";

                                        ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(uom_ValueQuery, out attributeValueFromProductAttributeValuesTable_AvailableValue);

                                        if (!(attributeValueFromProductAttributeValuesTable_AvailableValue.status == (int)ClsGlobal.offerStatus.IsOffer))
                                            updateAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(), attributeENForPromoting.Value == null ? "" : attributeENForPromoting.Value.ToString()));
                                    }

                                    // A blue plain cell without the marker is queued
                                    // unconditionally; the update section compares key, English
                                    // text and status to choose what to write.
                                    if (attributeForPromoting.Style.BackColor == Color.DeepSkyBlue && !attributeForPromoting.Value.ToString().Contains(offer))
                                        updateAttributesForSaving.Add(new KeyValuePair<string, string>(attributeForPromoting.Value == null ? "" : attributeForPromoting.Value.ToString(), attributeENForPromoting.Value == null ? "" : attributeENForPromoting.Value.ToString()));
                                }
                            }


                            #endregion

                        }


                        #region saved offer values that are now shown without offer

                        // A value stored as an offer whose key now appears in the grid without the
                        // marker has lost its offer. It is queued with its saved English text, so
                        // the update section sees an unchanged key and English text and only
                        // clears the status. For example, a saved offer "10" shown as plain "10"
                        // lands here.
                        changedAttributesForSaving = allSavedAttributeValuesForLookUpInDb.Where(savedItem => allNewAttributeValuesInDGVWitoutOffer.Any(dgvItem => dgvItem.Key == savedItem.Key)).ToList();
                        foreach (var changedItem in changedAttributesForSaving)
                        {
                            updateAttributesForSaving.Add(new KeyValuePair<string, string>(changedItem.Key == null ? "" : changedItem.Key.ToString(), changedItem.Value == null ? "" : changedItem.Value.ToString()));
                        }

                        // Same check for unit values: an offer row whose number appears in the
                        // combobox list without the marker is queued, keyed by number with the
                        // saved English text as value.
                        changedcomboboxsAttributesForSaving = allSavedUomValues.Where(savedItem => newComboBoxListValuesWitoutOffer.Any(dgvItem => dgvItem.Key == savedItem.Key)).ToList();
                        foreach (var comboboxItem in changedcomboboxsAttributesForSaving)
                        {
                            updateComboboxsAttributesForSaving.Add(new KeyValuePair<string, string>(comboboxItem.Key, comboboxItem.Value));
                        }

                        #endregion

                        // Unit-of-measure lookup values are read once per column. Names and
                        // descriptions are then taken by luv_id with FirstOrDefault().luv_name, so
                        // each unit id used below must be present in this list.
                        ArrayList Lookup_valuelist = new ArrayList();
                        ClsFenmevik.ClsLookup_values.Functions.GetRecords(string.Format(" luv_title_id = {0}", LookUpTitles.UnitOfMeasure.GetHashCode()), out Lookup_valuelist);
                        List<ClsFenmevik.ClsLookup_values> lookupuvValues = Lookup_valuelist.Cast<ClsFenmevik.ClsLookup_values>().ToList();
                        string unitOfMeasureName = "";
                        string unitOfMeasureDesc = "";

                        #region delete records
                        // Deletes plain values marked red. The marker is removed and the text
                        // passed through toDbString before it goes into any query.
                        foreach (var item in deleteAttributesForSaving)
                        {
                            string attributeValueForDelete;
                            if (item.Key.Contains(offer))
                                attributeValueForDelete = toDbString(item.Key.Replace(offer, "").Trim());
                            else
                                attributeValueForDelete = toDbString(item.Key.Trim());

                            ClsFenmevik.ClsProductAttributeValues pavToDelete = new ClsFenmevik.ClsProductAttributeValues();


                            // For NO1 and NO2 the stored row is found by pav_uom_value when the
                            // text is numeric, else by pav_value. The log uses the stored row's
                            // pav_value and English text, and the deletion is queued through the
                            // loaded object.
                            if (lookup_value1.luv_id == Attribute_pruductline.NO1.GetHashCode() || lookup_value1.luv_id == Attribute_pruductline.NO2.GetHashCode())
                            {
                                decimal number;
                                bool isNumber = decimal.TryParse(attributeValueForDelete.Trim(), out number);
                                if (isNumber)
                                    ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(string.Format("pav_pl_id = {0} and pav_luv_id = {1} \r\n                                    and pav_title_id = {2}\r\n                                    and pav_uom_value = '{3}'", productLine.pl_id, lookup_value1.luv_id, LookUpTitles.attributes.GetHashCode(), attributeValueForDelete.Trim()), out pavToDelete);
                                else
                                    ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(string.Format("pav_pl_id = {0} and pav_luv_id = {1} \r\n                                    and pav_title_id = {2}\r\n                                    and pav_value = N'{3}'", productLine.pl_id, lookup_value1.luv_id, LookUpTitles.attributes.GetHashCode(), attributeValueForDelete.Trim()), out pavToDelete);

                                DeleteAttributeValueLog(productLine.pl_id, pavToDelete.pav_value, pavToDelete.pav_value_en == null ? "" : pavToDelete.pav_value_en, lookup_value1.luv_name, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                                pavToDelete.DeleteSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);

                            }
                            else
                            {
                                // Other attributes are deleted with a hand-built DELETE on the
                                // exact pav_value. The log uses the grid text and the English cell
                                // text instead of the loaded row.
                                ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(string.Format("pav_pl_id = {0} and pav_luv_id = {1} \r\n                                    and pav_title_id = {2}\r\n                                    and pav_value = N'{3}'", productLine.pl_id, lookup_value1.luv_id, LookUpTitles.attributes.GetHashCode(), attributeValueForDelete.Trim()), out pavToDelete);

                                string Query =
                                    $@"DELETE FROM productAttributeValues 
                                                        WHERE pav_pl_id = {productLine.pl_id}
                                                        and pav_luv_id = {lookup_value1.luv_id}
                                                        and pav_title_id = {LookUpTitles.attributes.GetHashCode()}
                                                        and pav_value = N'{attributeValueForDelete.Trim()}'";
                                sqlCommands.Add(Query);
                                sqlCommandsForReplication.Add(new ArrayList());
                                if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(Query, ref sqlCommands, ref sqlCommandsForReplication);
                                DeleteAttributeValueLog(productLine.pl_id, attributeValueForDelete.Trim(), item.Value.Trim(), lookup_value1.luv_name, ref sqlCommands, ref sqlCommandsForReplication, ref note);

                            }
                        }


                        #endregion

                        #region promoting attributes
                        // Inserts values marked green. A marker in the text makes the new row an
                        // offer with status 1; otherwise its status is 0.
                        foreach (var item in promoteAttributesForSaving)
                        {
                            string attributeValueForPromoting = item.Key.Contains(offer) ? toDbString(item.Key.Replace(offer, "")) : toDbString(item.Key);
                            int newAttributeValueStatus = 0;
                            if (item.Key.Contains(offer))
                                newAttributeValueStatus = 1;
                            concatenatedValueName = "";
                            concatenatedValueDesc = "";

                            ClsFenmevik.ClsProductAttributeValues productAttributeValue_forPromote = new ClsFenmevik.ClsProductAttributeValues();
                            var uomLookUpValue = new ClsFenmevik.ClsLookup_values();

                            // NO1 and NO2 values are stored with the piece unit appended. For
                            // example, "12" becomes "12 / " plus the piece unit's name in
                            // pav_value, and the same with its description in pav_value_en.
                            if (lookup_value1.luv_id == Attribute_pruductline.NO1.GetHashCode() || lookup_value1.luv_id == Attribute_pruductline.NO2.GetHashCode())
                            {
                                uomLookUpValue = new ClsFenmevik.ClsLookup_values((long)UnitOfMeasurement.piece, LookUpTitles.UnitOfMeasure.GetHashCode());

                                uomLookUpValue.GetRecord();

                                unitOfMeasureName = lookupuvValues.Where(x => x.luv_id == uomLookUpValue.luv_id).FirstOrDefault().luv_name;

                                unitOfMeasureDesc = lookupuvValues.Where(x => x.luv_id == uomLookUpValue.luv_id).FirstOrDefault().luv_desc;

                                concatenatedValueName = attributeValueForPromoting + " / " + unitOfMeasureName;

                                concatenatedValueDesc = attributeValueForPromoting + " / " + unitOfMeasureDesc;
                            }

                            productAttributeValue_forPromote = new ClsFenmevik.ClsProductAttributeValues();
                            productAttributeValue_forPromote.pav_pl_id = productLine.pl_id;
                            productAttributeValue_forPromote.pav_luv_id = lookup_value1.luv_id;
                            productAttributeValue_forPromote.pav_title_id = lookup_value1.luv_title_id;
                            // Plain attributes keep the bare value and the English cell text;
                            // concatenated values replace both.
                            productAttributeValue_forPromote.pav_value = string.IsNullOrEmpty(concatenatedValueName) ? attributeValueForPromoting : concatenatedValueName;
                            productAttributeValue_forPromote.pav_value_en = string.IsNullOrEmpty(concatenatedValueDesc) ? item.Value == null ? "" : toDbString(item.Value) : concatenatedValueDesc;
                            if (!string.IsNullOrEmpty(concatenatedValueName))
                            {
                                // The uom fields are set only for concatenated values, and
                                // decimal.Parse requires the value text to be numeric there.
                                productAttributeValue_forPromote.pav_uom_value = decimal.Parse(attributeValueForPromoting);
                                productAttributeValue_forPromote.pav_uom_luv_id_unit = uomLookUpValue.luv_id;
                                productAttributeValue_forPromote.pav_uom_luv_title_id = LookUpTitles.UnitOfMeasure.GetHashCode();
                            }
                            productAttributeValue_forPromote.status = newAttributeValueStatus == 1 ? newAttributeValueStatus : 0;
                            // Converted to 1 for an offer and 0 otherwise, and passed to the
                            // add-log helper.
                            int productAttributeValueStatusForSaveOrUpdate = productAttributeValue_forPromote.status == null ? 0 : (productAttributeValue_forPromote.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);
                            productAttributeValue_forPromote.AddSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);
                            if (lookup_value1.luv_id == Attribute_pruductline.NO1.GetHashCode() || lookup_value1.luv_id == Attribute_pruductline.NO2.GetHashCode())
                            {
                                // NO1 and NO2 are logged under their "number / unit" text; other
                                // attributes under the plain value and English text.
                                AddAttributeValueLog(productLine.pl_id, concatenatedValueName, concatenatedValueDesc, lookup_value1.luv_name, productAttributeValueStatusForSaveOrUpdate, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                            }
                            else
                            {
                                AddAttributeValueLog(productLine.pl_id, attributeValueForPromoting, item.Value, lookup_value1.luv_name, productAttributeValueStatusForSaveOrUpdate, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                            }
                        }


                        #endregion
                        #region Updating attributes 
                        // Copies of the edit records for this attribute only. currentPavId is
                        // compared with the new key, and cellValue gives the text the cell held
                        // before editing.
                        var editiedCellsList = editiedCells.Select(x => new EditiedCells { currentPavId = x.currentPavId, cellValue = x.cellValue, cellENValue = x.cellENValue, lookup_Attribute_Id = x.lookup_Attribute_Id, priceChanged = x.priceChanged, modifiedWithoutSave = x.modifiedWithoutSave }).Where(yy => yy.lookup_Attribute_Id == lookup_value1.luv_id).ToList();
                        #region updating all values that exist in database and user didn't removed it from data gridview and will not remove it in current operation
                        // Applies every queued plain update. For each item it works out the old
                        // key and old English text, then adds, renames, deletes or re-flags rows
                        // depending on what changed.
                        foreach (var atributeInDgvValuePlusOldValue in updateAttributesForSaving)
                        {
                            string excelProductsNamesOfValue = "";
                            string newKeyWithoutOffer = atributeInDgvValuePlusOldValue.Key.ToString().Trim().Contains(offer) ? atributeInDgvValuePlusOldValue.Key.ToString().Trim().Replace(offer, "").Trim() : atributeInDgvValuePlusOldValue.Key.ToString().Trim();
                            // Old key lookup: if an edit record has currentPavId equal to the new
                            // key, its cellValue is the old key. For example, a record ("15",
                            // "12") makes "12" the old key for new key "15". Otherwise the saved
                            // key equal to the new key is used, which means the key did not
                            // change.
                            string oldKey = editiedCellsList.Where(y => y.currentPavId == newKeyWithoutOffer)
                                                     .Select(y => y.cellValue).FirstOrDefault() == null ?
                                                     allSavedAttributeValuesForLookUpInDbwithDeleted.Where(x => x.Key.Trim() == newKeyWithoutOffer)
                                                      .Select(x => x.Key).FirstOrDefault() : editiedCellsList.Where(y => y.currentPavId == newKeyWithoutOffer)
                                                      .Select(y => y.cellValue).FirstOrDefault();
                            // The English text saved under the old key, or "0" when no saved row
                            // has that key.
                            string oldValue = allSavedAttributeValuesForLookUpInDbwithDeleted.Where(x => x.Key.Trim() == oldKey)
                                                                            .Select(x => x.Value).FirstOrDefault() == null ? "0" :
                                                                            allSavedAttributeValuesForLookUpInDbwithDeleted.Where(x => x.Key.Trim() == oldKey)
                                                                             .Select(x => x.Value).FirstOrDefault();
                            long productLineIdOfSelectedNode = long.Parse(treeViewProductLines.SelectedNode.Name);
                            DataTable ProductAttributeValues_Objects = new DataTable();
                            int offerFlag = 0;
                            // A marker in the grid text means the row should be stored as an offer
                            // with status 1.
                            if (atributeInDgvValuePlusOldValue.Key.Contains(offer))
                                offerFlag = 1;
                            int attributeValueStatusFromSavedListMemmory = 0;
                            int attributeValue_AddedValues = 0;
                            if (lookup_value1.luv_id == Attribute_pruductline.NO1.GetHashCode() || lookup_value1.luv_id == Attribute_pruductline.NO2.GetHashCode())
                            {
                                var attributeValueFromProductAttributeValuesTable_OldValues = new ClsFenmevik.ClsProductAttributeValues();
                                decimal oldKeyAsDecimal;
                                long oldValueAsLong;
                                // The old row counts as numeric with a unit only when oldKey
                                // parses as a decimal and oldValue as a long. For example,
                                // oldValue "12" passes, while "12 / desc" fails and the old row is
                                // matched on pav_value alone.
                                bool decimalNumber = decimal.TryParse(oldKey, out oldKeyAsDecimal);
                                bool isNumeric = long.TryParse(oldValue, out oldValueAsLong);
                                string uomQuery = "";
                                string normalValueQuery = "";
                                string condtion = $@"pav_pl_id = {productLine.pl_id} and pav_luv_id = {lookup_value1.luv_id} 
                                                      and pav_title_id = {LookUpTitles.attributes.GetHashCode()} and ";

                                // NO1 and NO2 updates always use the piece unit, so the new stored
                                // text is the new key followed by " / " and the piece unit's name.
                                var unitOfMeasureLookUpValue = new ClsFenmevik.ClsLookup_values((long)UnitOfMeasurement.piece, LookUpTitles.UnitOfMeasure.GetHashCode());

                                unitOfMeasureLookUpValue.GetRecord();

                                string oldValueNameTrimmed = "";

                                string oldValueName = "";

                                string oldValueDesc = "";

                                unitOfMeasureName = lookupuvValues.Where(x => x.luv_id == unitOfMeasureLookUpValue.luv_id).FirstOrDefault().luv_name;

                                unitOfMeasureDesc = lookupuvValues.Where(x => x.luv_id == unitOfMeasureLookUpValue.luv_id).FirstOrDefault().luv_desc;

                                concatenatedValueName = newKeyWithoutOffer + " / " + unitOfMeasureName;

                                concatenatedValueDesc = newKeyWithoutOffer + " / " + unitOfMeasureDesc;

                                // Numeric old rows are matched on either pav_value or
                                // pav_uom_value. Their old names get the unit suffix so they match
                                // the stored "number / unit" text.
                                if (decimalNumber && isNumeric)
                                {
                                    uomQuery = toDbString(oldKey) ?? "";

                                    condtion = condtion + " (pav_value = '" + uomQuery + "' or pav_uom_value = " + uomQuery + " )";

                                    oldValueNameTrimmed = oldKey.Trim() + " / " + unitOfMeasureName;

                                    oldValueName = oldKey + " / " + unitOfMeasureName;

                                    oldValueDesc = oldValue + " / " + unitOfMeasureDesc;
                                }
                                else
                                {
                                    normalValueQuery = toDbString(oldKey) ?? "";

                                    condtion = condtion + " pav_value = N'" + normalValueQuery + "'";

                                    oldValueNameTrimmed = oldKey.Trim();

                                    oldValueName = oldKey;

                                    oldValueDesc = oldValue;
                                }

                                // Finds the excel products linked to the old value; any found are
                                // listed in noteProductLine as products whose names will be
                                // rebuilt.
                                getRelatedExcelProductsBasedOnProductAttributeValue(oldValueName, pa_luv_id, productLineIdOfSelectedNode, out ProductAttributeValues_Objects, out excelProductsNamesOfValue);

                                if (ProductAttributeValues_Objects.Rows.Count > 0)
                                {
                                    noteProductLine +=
                                    "***************************" + System.Environment.NewLine +
                                    "  تعديل القيمة  [ " + oldValueName + " ]   إلي  [ " + concatenatedValueName + " ]  لها سلع وعدد هذه السلع  [ " + ProductAttributeValues_Objects.Rows.Count + " ]   وهذه السلع هي  " + System.Environment.NewLine +
                                    " [ " + excelProductsNamesOfValue + " ] " + System.Environment.NewLine + "و إعادة بناء الاسم العربي والإنجليزي لها " + System.Environment.NewLine +
                                    "***************************";

                                }

                                // The old row's status, 1 for offer and 0 otherwise, is read
                                // before any change so the log can show both the old and the new
                                // status.
                                ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(condtion, out attributeValueFromProductAttributeValuesTable_OldValues);
                                attributeValueStatusFromSavedListMemmory = attributeValueFromProductAttributeValuesTable_OldValues.status == null ? 0 : (attributeValueFromProductAttributeValuesTable_OldValues.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);

                                // A changed key replaces the row. The new row is inserted, linked
                                // excelProductValues are renamed, the old row is deleted by its
                                // number or text, and the change is logged.
                                if (oldKey != newKeyWithoutOffer)
                                {
                                    ClsFenmevik.ClsProductAttributeValues attributeValueFromProductAttributeValuesTable_AddedValues = new ClsFenmevik.ClsProductAttributeValues()
                                    {
                                        pav_pl_id = productLine.pl_id,
                                        pav_luv_id = lookup_value1.luv_id,
                                        pav_title_id = lookup_value1.luv_title_id,
                                        pav_value = toDbString(concatenatedValueName),
                                        pav_value_en = toDbString(concatenatedValueDesc),
                                        pav_uom_value = decimal.Parse(newKeyWithoutOffer),
                                        pav_uom_luv_id_unit = unitOfMeasureLookUpValue.luv_id,
                                        pav_uom_luv_title_id = LookUpTitles.UnitOfMeasure.GetHashCode(),
                                        status = ((offerFlag == 1) ? offerFlag : 0)
                                    };
                                    attributeValueFromProductAttributeValuesTable_AddedValues.AddSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);

                                    if (ProductAttributeValues_Objects.Rows.Count > 0)
                                    {
                                        // Renames linked excel product values from the old trimmed
                                        // name to the new "number / unit" name, limited to this
                                        // product line and attribute.
                                        string Query1 = $@"UPDATE excelProductValues
                                                            SET epv_pav_value = '{toDbString(concatenatedValueName)}'
                                                            WHERE epv_pav_value = '{toDbString(oldValueNameTrimmed)}' 
                                                            and epv_pav_pl_id = {long.Parse(treeViewProductLines.SelectedNode.Name)} and 
                                                            epv_pav_luv_id ={lookup_value1.luv_id}";

                                        sqlCommands.Add(Query1);
                                        sqlCommandsForReplication.Add(new ArrayList());
                                        if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(Query1, ref sqlCommands, ref sqlCommandsForReplication);

                                    }

                                    attributeValue_AddedValues = attributeValueFromProductAttributeValuesTable_AddedValues.status == null ? 0 : (attributeValueFromProductAttributeValuesTable_AddedValues.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);

                                    // Deletes the old row by pav_uom_value when it was numeric,
                                    // else by pav_value; the table's column-name constant supplies
                                    // the attribute column.
                                    string query2 = $@"DELETE FROM productAttributeValues WHERE pav_pl_id ={productLineIdOfSelectedNode} and {ClsFenmevik.ClsProductAttributeValues.Column_Names.pav_luv_id}  = {lookup_value1.luv_id} ";

                                    if (decimalNumber && isNumeric)
                                        query2 += " and pav_uom_value = '" + toDbString(oldKey) + "' ";
                                    else query2 += " and pav_value = N'" + toDbString(oldKey) + "'  ";

                                    sqlCommands.Add(query2);
                                    sqlCommandsForReplication.Add(new ArrayList());
                                    if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(query2, ref sqlCommands, ref sqlCommandsForReplication);


                                    if (ProductAttributeValues_Objects.Rows.Count == 0)
                                        attributeValueFromProductAttributeValuesTable_AddedValues.AddSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);

                                    // Numeric old rows are logged with their unit-suffixed old
                                    // name and description; others with the raw old key and
                                    // English text.
                                    if (decimalNumber && isNumeric)
                                        UpdatedAttributeValueLog(productLine.pl_id, concatenatedValueName, concatenatedValueDesc, oldValueName, oldValueDesc, lookup_value1.luv_name, attributeValue_AddedValues, attributeValueStatusFromSavedListMemmory, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                                    else
                                        UpdatedAttributeValueLog(productLine.pl_id, concatenatedValueName, concatenatedValueDesc, oldKey, oldValue, lookup_value1.luv_name, attributeValue_AddedValues, attributeValueStatusFromSavedListMemmory, ref sqlCommands, ref sqlCommandsForReplication, ref note);

                                }
                                // The saved row is located through the constructor by product
                                // line, attribute, title and concatenatedValueName. It is found
                                // only if it is stored with exactly that "number / unit" text.
                                if (oldKey == newKeyWithoutOffer) /// this is area of updating saved value without changing and only removing offer 
                                {
                                    var attributeValueFromProductAttributeValuesTable_SavedValue = new ClsFenmevik.ClsProductAttributeValues(productLine.pl_id, lookup_value1.luv_id, lookup_value1.luv_title_id, concatenatedValueName);
                                    attributeValueFromProductAttributeValuesTable_SavedValue.GetRecord();
                                    attributeValueFromProductAttributeValuesTable_SavedValue.status = offerFlag == 1 ? offerFlag : 0;
                                    attributeValueFromProductAttributeValuesTable_SavedValue.UpdateSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);
                                    attributeValue_AddedValues = attributeValueFromProductAttributeValuesTable_SavedValue.status == null ? 0 : (attributeValueFromProductAttributeValuesTable_SavedValue.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);

                                    UpdatedAttributeValueLog(productLine.pl_id, newKeyWithoutOffer, atributeInDgvValuePlusOldValue.Value.ToString(),
                                         oldKey, oldValue, lookup_value1.luv_name, attributeValue_AddedValues, attributeValueStatusFromSavedListMemmory, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                                }

                            }
                            else
                            {
                                // Plain attributes: the old row is matched on pav_value only, and
                                // its status feeds the log.
                                var attributeValueFromProductAttributeValuesTable_OldValues = new ClsFenmevik.ClsProductAttributeValues();

                                string query = $@"pav_pl_id = {productLine.pl_id} and pav_luv_id = {lookup_value1.luv_id} 
                                    and pav_title_id = {LookUpTitles.attributes.GetHashCode()}
                                    and pav_value = N'{toDbString(oldKey)}'";
                                ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(query, out attributeValueFromProductAttributeValuesTable_OldValues);
                                attributeValueStatusFromSavedListMemmory =
                                    attributeValueFromProductAttributeValuesTable_OldValues.status == null
                                        ? 0
                                        : attributeValueFromProductAttributeValuesTable_OldValues.status == (int)ClsGlobal.offerStatus.IsOffer
                                            ? 1
                                            : 0;
                                // The row stored under the new key supplies the status when only
                                // the English text or the offer flag changes.
                                var attributeValueFromProductAttributeValuesTable_OldValuesValue = new ClsFenmevik.ClsProductAttributeValues();

                                string query1 = $@"pav_pl_id = {productLine.pl_id} and pav_luv_id = {lookup_value1.luv_id} 
                                    and pav_title_id = {LookUpTitles.attributes.GetHashCode()}
                                    and pav_value = N'{toDbString(newKeyWithoutOffer.Trim())}'";

                                ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(query1, out attributeValueFromProductAttributeValuesTable_OldValuesValue);
                                getRelatedExcelProductsBasedOnProductAttributeValue(oldKey.Trim(), pa_luv_id, productLineIdOfSelectedNode, out ProductAttributeValues_Objects, out excelProductsNamesOfValue);
                                if (ProductAttributeValues_Objects.Rows.Count > 0)
                                {
                                    noteProductLine +=
                                    "***************************" + System.Environment.NewLine +
                                    "  تعديل القيمة  [ " + oldKey + " ]   إلي  [ " + newKeyWithoutOffer + " ]  لها سلع وعدد هذه السلع  [ " + ProductAttributeValues_Objects.Rows.Count + " ]   وهذه السلع هي  " + System.Environment.NewLine +
                                    " [ " + excelProductsNamesOfValue + " ] " + System.Environment.NewLine + "و إعادة بناء الاسم العربي والإنجليزي لها " + System.Environment.NewLine +
                                    "***************************";
                                }

                                // A changed key is handled by inserting the new row, renaming
                                // linked excel product values when there are any, and deleting the
                                // old row by its text.
                                if (oldKey.Trim() != newKeyWithoutOffer.Trim())
                                {
                                    ClsFenmevik.ClsProductAttributeValues attributeValueFromProductAttributeValuesTable_AddedValues = new ClsFenmevik.ClsProductAttributeValues()
                                    {
                                        pav_pl_id = productLine.pl_id,
                                        pav_luv_id = lookup_value1.luv_id,
                                        pav_title_id = lookup_value1.luv_title_id,
                                        pav_value = toDbString(newKeyWithoutOffer),
                                        pav_value_en = toDbString(atributeInDgvValuePlusOldValue.Value),
                                        status = offerFlag == 1 ? offerFlag : 0
                                    };
                                    attributeValueFromProductAttributeValuesTable_AddedValues.AddSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);

                                    if (ProductAttributeValues_Objects.Rows.Count > 0)
                                    {
                                        string queryUtValue = $@"UPDATE excelProductValues
                                                            SET epv_pav_value = N'{toDbString(newKeyWithoutOffer)}'
                                                            WHERE epv_pav_value = N'{toDbString(oldKey.Trim())}' and epv_pav_pl_id = {long.Parse(treeViewProductLines.SelectedNode.Name)}  and epv_pav_luv_id = {lookup_value1.luv_id}";

                                        sqlCommands.Add(queryUtValue);
                                        sqlCommandsForReplication.Add(new ArrayList());
                                        if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(queryUtValue, ref sqlCommands, ref sqlCommandsForReplication);
                                    }

                                    string queryD = $@"DELETE FROM productAttributeValues WHERE pav_pl_id ={long.Parse(treeViewProductLines.SelectedNode.Name)}
                                                            and pav_value = N'{toDbString(oldKey)}'
                                                            and {ClsFenmevik.ClsProductAttributeValues.Column_Names.pav_luv_id}  = {lookup_value1.luv_id} ";

                                    sqlCommands.Add(queryD);
                                    sqlCommandsForReplication.Add(new ArrayList());
                                    if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(queryD, ref sqlCommands, ref sqlCommandsForReplication);

                                    attributeValue_AddedValues = attributeValueFromProductAttributeValuesTable_AddedValues.status == null ? 0 :
                                        (attributeValueFromProductAttributeValuesTable_AddedValues.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);
                                }
                                
                                // Same key but different English text: one UPDATE writes the new
                                // English text and the offer status together.
                                if (oldKey.Trim() == newKeyWithoutOffer.Trim()
                                     && oldValue.Trim() != atributeInDgvValuePlusOldValue.Value.Trim())
                                {
                                    string valueName = string.IsNullOrEmpty(atributeInDgvValuePlusOldValue.Value) ? "" :
                                        toDbString(atributeInDgvValuePlusOldValue.Value);
                                    int status = offerFlag == 1 ? offerFlag : 0;
                                    string queryUpdat1e = $@"UPDATE productAttributeValues
                                            SET pav_value_en = N'{valueName}' , status = '{status}'
                                            WHERE pav_value = N'{toDbString(newKeyWithoutOffer)}' and pav_pl_id = {long.Parse(treeViewProductLines.SelectedNode.Name)} 
                                            and pav_luv_id = {lookup_value1.luv_id} AND pav_title_id ='{LookUpTitles.attributes.GetHashCode()}'";

                                    sqlCommands.Add(queryUpdat1e);
                                    sqlCommandsForReplication.Add(new ArrayList());
                                    if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(queryUpdat1e, ref sqlCommands, ref sqlCommandsForReplication);

                                    attributeValue_AddedValues = attributeValueFromProductAttributeValuesTable_OldValuesValue.status == null ? 0 :
                                        (attributeValueFromProductAttributeValuesTable_OldValuesValue.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);

                                }

                                // Same key and English text, with only the offer flag flipped, for
                                // example a grid marker on a row saved with status 0: the loaded
                                // row's status is changed and updated. If both are already 1,
                                // nothing is queued here.
                                if (oldKey.Trim() == newKeyWithoutOffer.Trim()
                                    && oldValue.Trim() == atributeInDgvValuePlusOldValue.Value.Trim()
                               && ((offerFlag == 1 && attributeValueStatusFromSavedListMemmory == 0) || ((offerFlag == 0 && attributeValueStatusFromSavedListMemmory == 1))))
                                {
                                    attributeValueFromProductAttributeValuesTable_OldValuesValue.status = offerFlag == 1 ? offerFlag : 0;
                                    attributeValueFromProductAttributeValuesTable_OldValuesValue.UpdateSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);
                                    attributeValue_AddedValues = attributeValueFromProductAttributeValuesTable_OldValuesValue.status == null ? 0 : (attributeValueFromProductAttributeValuesTable_OldValuesValue.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);
                                }



                                // This log call runs for every plain update item, whichever of the
                                // branches above queued a statement, and even when none did.
                                UpdatedAttributeValueLog(productLine.pl_id, newKeyWithoutOffer, atributeInDgvValuePlusOldValue.Value,
                                    oldKey, oldValue, lookup_value1.luv_name, attributeValue_AddedValues, attributeValueStatusFromSavedListMemmory, ref sqlCommands, ref sqlCommandsForReplication, ref note);

                            }




                        }
                        #endregion
                        #endregion

                        #region deleting unit of measure values
                        // Deletes unit values marked red. When the pair's value does not parse as
                        // a unit id, TryParse leaves 0 and the row is matched on pav_value;
                        // otherwise it is matched on number and unit.
                        foreach (var item in deleteComboboxsAttributesForSaving)
                        {
                            var pavProductAttributeValues = new ClsFenmevik.ClsProductAttributeValues();
                            long uomLuvId = 0;
                            string comboValue = item.Key.Contains(offer) ? item.Key.Replace(offer, "").Trim() : item.Key.Trim();
                            long.TryParse(item.Value, out uomLuvId);
                            string query = "";
                            if (uomLuvId == 0)
                            {
                                query = $@"pav_pl_id = {productLine.pl_id} and pav_luv_id = {lookup_value1.luv_id} 
                                               and pav_title_id = {LookUpTitles.attributes.GetHashCode()} and pav_value = N'{toDbString(comboValue)}'";
                            }
                            else
                            {
                                query = $@"pav_pl_id = {productLine.pl_id} and pav_luv_id = {lookup_value1.luv_id} 
                                               and pav_title_id = {LookUpTitles.attributes.GetHashCode()} and pav_uom_value = '{toDbString(comboValue)}' 
                                                and pav_uom_luv_id_unit = {uomLuvId}";
                            }

                            ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(query, out pavProductAttributeValues);
                            pavProductAttributeValues.DeleteSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);
                            DeleteAttributeValueLog(productLine.pl_id, pavProductAttributeValues.pav_value, pavProductAttributeValues.pav_value_en == null ? "" : pavProductAttributeValues.pav_value_en, lookup_value1.luv_name, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                        }
                        #endregion

                        #region adding unit of measure values
                        // Inserts unit values marked green. item.Value is the unit id, so a key of
                        // "5" with a unit named N gives pav_value "5 / N" and pav_uom_value 5. The
                        // key must be numeric and the id must be present in the lookup list.
                        foreach (var item in comboboxsAttributesForSaving)
                        {
                            unitOfMeasureName = lookupuvValues.Where(x => x.luv_id == long.Parse(item.Value)).FirstOrDefault().luv_name;

                            unitOfMeasureDesc = lookupuvValues.Where(x => x.luv_id == long.Parse(item.Value)).FirstOrDefault().luv_desc;

                            string comboKeyWithoutOffer = item.Key.Contains(offer) ? item.Key.Replace(offer, "").Trim() : item.Key.Trim();

                            concatenatedValueName = comboKeyWithoutOffer + " / " + unitOfMeasureName;

                            concatenatedValueDesc = comboKeyWithoutOffer + " / " + unitOfMeasureDesc;

                            int newAttributeValueStatus = 0;
                            if (item.Key.Contains(offer))
                                newAttributeValueStatus = 1;

                            ClsFenmevik.ClsProductAttributeValues productAttributeValue_forPromote = new ClsFenmevik.ClsProductAttributeValues()
                            {
                                pav_pl_id = productLine.pl_id,
                                pav_luv_id = lookup_value1.luv_id,
                                pav_title_id = lookup_value1.luv_title_id,
                                pav_value = concatenatedValueName,
                                pav_value_en = concatenatedValueDesc,
                                pav_uom_value = decimal.Parse(comboKeyWithoutOffer),
                                pav_uom_luv_id_unit = long.Parse(item.Value),
                                pav_uom_luv_title_id = LookUpTitles.UnitOfMeasure.GetHashCode(),
                                status = newAttributeValueStatus == 1 ? newAttributeValueStatus : 0
                            };
                            int productAttributeValueStatusForSaveOrUpdate = productAttributeValue_forPromote.status == null ? 0 : (productAttributeValue_forPromote.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);

                            productAttributeValue_forPromote.AddSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);

                            AddAttributeValueLog(productLine.pl_id, productAttributeValue_forPromote.pav_value, productAttributeValue_forPromote.pav_value_en, lookup_value1.luv_name, productAttributeValueStatusForSaveOrUpdate, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                        }
                        #endregion

                        #region updating unit of measure values
                        // Applies queued unit-value updates, comparing both the number and the
                        // unit id against what was saved.
                        foreach (var item in updateComboboxsAttributesForSaving)
                        {
                            DataTable ProductAttributeValues_Objects = new DataTable();
                            string excelProductsNamesOfValue = "";
                            int offerFlag = 0;
                            if (item.Key.Contains(offer))
                                offerFlag = 1;
                            string newItemKeyWithoutOffer = item.Key.ToString().Trim().Contains(offer) ? item.Key.ToString().Trim().Replace(offer, "").Trim() : item.Key.ToString().Trim();
                            // Old number: the edit record's cellValue when one matches the new
                            // number, else the saved number equal to it.
                            string oldKey = editiedCellsList.Where(y => y.currentPavId == newItemKeyWithoutOffer).Select(y => y.cellValue).FirstOrDefault() != null
                                ? editiedCellsList.Where(y => y.currentPavId == newItemKeyWithoutOffer).Select(y => y.cellValue).FirstOrDefault()
                                : allSavedUomValuesWithDeleted.Where(x => x.Key.Trim() == newItemKeyWithoutOffer).Select(x => x.Key).FirstOrDefault();
                            // The unit id saved with the old number, as text, or "0" when none was
                            // found.
                            string oldValue = allSavedUomValuesWithDeleted.Where(x => x.Key.Trim() == oldKey).Select(x => x.Value).FirstOrDefault() == null
                                ? "0"
                                : allSavedUomValuesWithDeleted.Where(x => x.Key.Trim() == oldKey).Select(x => x.Value).FirstOrDefault();
                            var attributeValueFromProductAttributeValuesTable_OldValues = new ClsFenmevik.ClsProductAttributeValues();
                            decimal oldKeyAsDecimal;
                            long oldUomLuvId = 0;
                            bool decimalNumber = decimal.TryParse(oldKey, out oldKeyAsDecimal);
                            bool isNumeric = long.TryParse(oldValue, out oldUomLuvId);
                            string valueQuery = "";
                            string oldValueName = "";
                            string oldUomName = "";
                            string oldValueNameForExcel = "";
                            string oldUomDesc = "";
                            string oldValueDesc = "";

                            unitOfMeasureName = lookupuvValues.Where(x => x.luv_id == long.Parse(item.Value)).FirstOrDefault().luv_name;

                            unitOfMeasureDesc = lookupuvValues.Where(x => x.luv_id == long.Parse(item.Value)).FirstOrDefault().luv_desc;

                            concatenatedValueName = newItemKeyWithoutOffer + " / " + unitOfMeasureName;

                            concatenatedValueDesc = newItemKeyWithoutOffer + " / " + unitOfMeasureDesc;

                            // When the old number and unit id both parse, the old names are
                            // rebuilt with the old unit's name and description, for example "5 /
                            // old unit name". This is the text searched for in linked excel
                            // products.
                            if (decimalNumber && isNumeric)
                            {
                                valueQuery = "pav_uom_value = '" + toDbString(oldKey) + "'";
                                oldUomName = lookupuvValues.Where(x => x.luv_id == oldUomLuvId).FirstOrDefault().luv_name;
                                oldValueNameForExcel = oldKey + " / " + oldUomName;
                                oldUomDesc = lookupuvValues.Where(x => x.luv_id == oldUomLuvId).FirstOrDefault().luv_desc;
                                oldValueDesc = oldKey + " / " + oldUomDesc;
                                oldValueName = oldKey + " / " + oldUomName;
                                getRelatedExcelProductsBasedOnProductAttributeValue(oldValueNameForExcel, pa_luv_id, productLineId, out ProductAttributeValues_Objects, out excelProductsNamesOfValue);
                            }
                            else
                            {
                                valueQuery = "pav_value = N'" + toDbString(oldKey) + "'";
                                oldValueName = oldKey;
                                getRelatedExcelProductsBasedOnProductAttributeValue(oldValueName, pa_luv_id, productLineId, out ProductAttributeValues_Objects, out excelProductsNamesOfValue);
                            }

                            if (ProductAttributeValues_Objects.Rows.Count > 0)
                            {
                                noteProductLine +=
                                "***************************" + System.Environment.NewLine +
                                "  تعديل القيمة  [ " + oldValueName + " ]   إلي  [ " + concatenatedValueName + " ]  لها سلع وعدد هذه السلع  [ " + ProductAttributeValues_Objects.Rows.Count + " ]   وهذه السلع هي  " + System.Environment.NewLine +
                                " [ " + excelProductsNamesOfValue + " ] " + System.Environment.NewLine + "و إعادة بناء الاسم العربي والإنجليزي لها " + System.Environment.NewLine +
                                "***************************";
                            }

                            string query = $@"pav_pl_id = {productLine.pl_id} and pav_luv_id = {lookup_value1.luv_id} 
                                and pav_title_id = {LookUpTitles.attributes.GetHashCode()} and {valueQuery}";
                            ClsFenmevik.ClsProductAttributeValues.Functions.GetRecord(query, out attributeValueFromProductAttributeValuesTable_OldValues);
                            // A missing record or null status both count as not an offer, for the
                            // log's old-status argument.
                            int attributeValueStatusFromSavedListMemmory = attributeValueFromProductAttributeValuesTable_OldValues == null ? 0 :
                                (attributeValueFromProductAttributeValuesTable_OldValues.status == null ? 0 : (attributeValueFromProductAttributeValuesTable_OldValues.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0));

                            // A change of number or of unit rewrites the row. The new row is
                            // inserted, linked excelProductValues are renamed, the old row is
                            // deleted by its full old name, and the change is logged.
                            if (oldKey != newItemKeyWithoutOffer || oldValue != item.Value.ToString())
                            {
                                ArrayList excelProductValuesList = new ArrayList();
                                ClsFenmevik.ClsExcelProductValues.Functions.GetRecords(string.Format(" epv_pav_pl_id = {0}", long.Parse(treeViewProductLines.SelectedNode.Name)) + string.Format(" and epv_pav_value = '{0}'  and epv_pav_luv_id = {1}", toDbString(oldValueName), lookup_value1.luv_id), out excelProductValuesList);
                                List<ClsFenmevik.ClsExcelProductValues> excelProductValues = excelProductValuesList.Cast<ClsFenmevik.ClsExcelProductValues>().ToList();

                                ClsFenmevik.ClsProductAttributeValues attributeValueFromProductAttributeValuesTable_AddedValues = new ClsFenmevik.ClsProductAttributeValues()
                                {
                                    pav_pl_id = productLine.pl_id,
                                    pav_luv_id = lookup_value1.luv_id,
                                    pav_title_id = lookup_value1.luv_title_id,
                                    pav_value = toDbString(concatenatedValueName),
                                    pav_value_en = toDbString(concatenatedValueDesc),
                                    pav_uom_value = decimal.Parse(newItemKeyWithoutOffer),
                                    pav_uom_luv_id_unit = long.Parse(item.Value),
                                    pav_uom_luv_title_id = LookUpTitles.UnitOfMeasure.GetHashCode(),
                                    status = offerFlag == 1 ? offerFlag : 0
                                };
                                attributeValueFromProductAttributeValuesTable_AddedValues.AddSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);

                                if (ProductAttributeValues_Objects.Rows.Count > 0)
                                {
                                    string queryUtValue = $@"UPDATE excelProductValues
                                                            SET epv_pav_value = '{toDbString(concatenatedValueName)}'
                                                            WHERE epv_pav_value = '{toDbString(oldValueName)}' and epv_pav_pl_id = {long.Parse(treeViewProductLines.SelectedNode.Name)} and  epv_pav_luv_id ={lookup_value1.luv_id}";

                                    sqlCommands.Add(queryUtValue);
                                    sqlCommandsForReplication.Add(new ArrayList());
                                    if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(queryUtValue, ref sqlCommands, ref sqlCommandsForReplication);
                                }

                                string queryD = $@"DELETE FROM productAttributeValues WHERE pav_pl_id ={productLineId} and {ClsFenmevik.ClsProductAttributeValues.Column_Names.pav_luv_id}  = {lookup_value1.luv_id}
                                                        and  pav_value = '{toDbString(oldValueName)}'  ";

                                sqlCommands.Add(queryD);
                                sqlCommandsForReplication.Add(new ArrayList());
                                if (ClsFenmevik.replicationActive) Replication.ReplicateSqlCommands(queryD, ref sqlCommands, ref sqlCommandsForReplication);

                                int attributeValue_AddedValues = attributeValueFromProductAttributeValuesTable_AddedValues.status == null ? 0 : (attributeValueFromProductAttributeValuesTable_AddedValues.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);

                                if (decimalNumber && isNumeric)
                                    UpdatedAttributeValueLog(productLine.pl_id, concatenatedValueName, concatenatedValueDesc, oldValueNameForExcel, oldValueDesc, lookup_value1.luv_name, attributeValue_AddedValues, attributeValueStatusFromSavedListMemmory, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                                else
                                    UpdatedAttributeValueLog(productLine.pl_id, concatenatedValueName, concatenatedValueDesc, oldKey, oldValue, lookup_value1.luv_name, attributeValue_AddedValues, attributeValueStatusFromSavedListMemmory, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                            }

                            // When the number and unit are unchanged, only the offer status is
                            // written back to the row found by its "number / unit" text.
                            if (oldKey == newItemKeyWithoutOffer && oldValue == item.Value.ToString())
                            {
                                var attributeValueFromProductAttributeValuesTable_SavedValue = new ClsFenmevik.ClsProductAttributeValues(productLine.pl_id, lookup_value1.luv_id, lookup_value1.luv_title_id, concatenatedValueName);
                                attributeValueFromProductAttributeValuesTable_SavedValue.GetRecord();
                                attributeValueFromProductAttributeValuesTable_SavedValue.status = offerFlag == 1 ? offerFlag : 0;
                                attributeValueFromProductAttributeValuesTable_SavedValue.UpdateSqlCommands(ref sqlCommands, ref sqlCommandsForReplication);
                                int attributeValue_SavedValue = attributeValueFromProductAttributeValuesTable_SavedValue.status == null ? 0 : (attributeValueFromProductAttributeValuesTable_SavedValue.status == (int)ClsGlobal.offerStatus.IsOffer ? 1 : 0);

                                UpdatedAttributeValueLog(productLine.pl_id, newItemKeyWithoutOffer, item.Value.ToString(), oldKey, oldValue, lookup_value1.luv_name, attributeValue_SavedValue, attributeValueStatusFromSavedListMemmory, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                            }
                        }
                        #endregion
                    }
                    // A first item type must be selected; otherwise an error is shown and the save
                    // stops with nothing executed. A false result from saveItemTypeToProductLine
                    // also stops the save.
                    if (pnlProductLineDetails.Enabled && treeViewItemTypes.SelectedNode != null)
                    {
                        if (!saveItemTypeToProductLine(treeViewItemTypes.SelectedNode.Name.ToString(), true, productLine, ref sqlCommands, ref sqlCommandsForReplication, ref note))
                            return;
                    }
                    else
                    {
                        MessageBox.Show("برجاء اختيار نوع صنف من انواع السلع 1", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return;
                    }

                    // The second item type is optional and is saved only when a node is selected
                    // in treeViewItemTypes2.
                    if (pnlProductLineDetails.Enabled && treeViewItemTypes2.SelectedNode != null)
                        if (treeViewItemTypes2.SelectedNode != null)
                            if (!saveItemTypeToProductLine(treeViewItemTypes2.SelectedNode.Name.ToString(), false, productLine, ref sqlCommands, ref sqlCommandsForReplication, ref note))
                                return;

                    // With at least one attribute checked, GetSmallestValueAndUnit works from the
                    // weight or pieces choice and the column index found above.
                    if (CblAttributes.CheckedItems.Count != 0)
                        GetSmallestValueAndUnit(convertedToWeight, dataGridViewColumnPostionForUom);

                    // An empty UoM text is read as 0; any other text must parse as a decimal.
                    decimal uoMValue = decimal.Parse(txtProductLineUoM.Text == "" ? "0" : txtProductLineUoM.Text);

                    // SaveUoMProductLine is called when either the UoM value or the selected unit
                    // differs from what the product line has stored. A null combo selection
                    // compares as unit 0.
                    if (!(uoMValue == productLine.pl_uom_value && (long.Parse((comBoxProductLineUoM.SelectedValue == null ? "0" : comBoxProductLineUoM.SelectedValue.ToString())) == productLine.pl_uom_luv_id)))
                        SaveUoMProductLine(productLine, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                }

                // For a general manager, the product line is also marked as reviewed and the
                // review is logged, on every save.
                if (SharedData.currentEmployee.emp_title == EmployeeRuls.MenagerGeneral.GetHashCode())
                {
                    ProductLinesReviewed(productLine, ref sqlCommands, ref sqlCommandsForReplication);
                    ProductLinesReviewedLogs(productLine, ref sqlCommands, ref sqlCommandsForReplication, ref note);
                }

                if (gbSearchKeyWordsForProductLine.Enabled)
                    SaveKeyWordsArEnProductLine(sqlCommands, sqlCommandsForReplication, ref note);

                // No helper wrote to note, so the queued statements are dropped and only a
                // screen-refresh message is shown.
                if (string.IsNullOrEmpty(note))
                {
                    MessageBox.Show(" تم تحديث الشاشة ");
                    txtProductLineName.Clear();
                    return;
                }
                string excelProductsName = "";
                string joiner = "";
                // Linked excel products add a line naming the product line and its product count
                // and names, which tells the user their names will be rebuilt.
                if (totalExcelProducts > 0)
                {
                    joiner = "و";
                    excelProductsName = "إعادة بناء الإسم العربي والإسم بالإنجليزي للسلع المربوطة علي الشركة /المنتج "
              + " [ " + treeViewProductLines.SelectedNode.Text + " ]" + " وعدد هذه السلع " + " [ " + totalExcelProducts + " ] " + " والسلع المربوطة هي "
               + "[ " + excelProductsNamesAsText + " ] ";
                }

                // The summary of all queued changes is shown; only OK goes on to execute them.
                DialogResult dlgResult = MessageBox.Show(System.Environment.NewLine + " سوف يتم " + System.Environment.NewLine +
                            "***************************" + System.Environment.NewLine + note + System.Environment.NewLine +
                            noteProductLine + System.Environment.NewLine + joiner + excelProductsName
                             , "هل انت متاكد من حفظ هذه البيانات", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (dlgResult == DialogResult.OK)
                {

                    // The selected node's id is taken before the tree is changed and is used to
                    // refresh that node's Arabic name after saving.
                    long perentIdSelectedNode =
                            treeViewProductLines.SelectedNode == null
                                ? 0
                                : long.Parse(treeViewProductLines.SelectedNode.Name);
                    // The whole batch runs as one call with both lists. The success paths below
                    // run only when it returns true.
                    if (ClsFenmevik.DoTransactions(sqlCommands, sqlCommandsForReplication))
                    {
                        if (pnlProductLineDetails.Enabled)
                        {
                            if (!string.IsNullOrEmpty(note))
                            {
                                if (totalExcelProducts > 0)
                                {
                                    // Rebuilding linked excel product names runs as a second batch
                                    // with fresh lists, through the single-list DoTransactions
                                    // call. Its failure is reported on its own, because the
                                    // product line data is already saved by then.
                                    sqlCommands = new ArrayList();
                                    sqlCommandsForReplication = new ArrayList();
                                    Octopus.Classes.ClsGlobal.BuildEcxelproductname_Basedon_productlineid(productLineId, ref sqlCommands, ref sqlCommandsForReplication);
                                    if (!ClsFenmevik.DoTransactions(sqlCommands))
                                    {
                                        joiner = " ولم يتم ";
                                        MessageBox.Show(" تم " + System.Environment.NewLine +
                                            "***************************" + System.Environment.NewLine + note + System.Environment.NewLine + noteProductLine + System.Environment.NewLine + joiner + excelProductsName, " تم حفظ بيانات الشركات والمنتجات ولم يتم حفظ بيانات السلع المربوطة  ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                                                      MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);


                                    }
                                    else
                                    {
                                        // After a successful rebuild, the linked product count and
                                        // names are read again for the result message.
                                        getRelatedExcelProductsNamesAndCountBasedOnExcelProductList(GetExcelProduct_BasedonProductline(productLineId), out totalExcelProducts, out excelProductsNamesAsText);
                                        joiner = "و";
                                        excelProductsName = "إعادة بناء الإسم العربي والإسم بالإنجليزي للسلع المربوطة علي الشركة /المنتج وعدد هذه السلع "
                      + " [ " + totalExcelProducts + " ] " + " والسلع المربوطة هي [ " + excelProductsNamesAsText + " ] ";
                                        MessageBox.Show(" تم " + System.Environment.NewLine + "***************************" + System.Environment.NewLine +
                                        note + System.Environment.NewLine + noteProductLine + System.Environment.NewLine + joiner + excelProductsName, " تم حفظ البيانات  ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                                               MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                                    }
                                }
                                else
                                {
                                    MessageBox.Show(" تم " + System.Environment.NewLine + "***************************" + System.Environment.NewLine + note + System.Environment.NewLine + noteProductLine + System.Environment.NewLine,
                                        " تم حفظ البيانات  ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                                               MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                                }
                                if (perentIdSelectedNode != 0)
                                {
                                    changeArNameInTreeViewProductLine(perentIdSelectedNode);
                                }

                                // The Arabic name box is synced from the selected node's text, and
                                // the entry boxes are cleared for the next edit.
                                TxtArName.Text = treeViewProductLines.SelectedNode.Text;
                                txtProductLineName.Clear();
                                txtboxCurrentCellOldValueAR.Clear();

                            }
                            else
                            {
                                MessageBox.Show(" تم تحديث الشاشة ");
                                ClearKeyWords();
                                txtProductLineName.Clear();
                                txtboxCurrentCellOldValueAR.Clear();
                            }
                        }

                        // With the details panel disabled, only names, review and keywords were
                        // saved. The result messages leave out noteProductLine.
                        if (!pnlProductLineDetails.Enabled)
                        {
                            if (!string.IsNullOrEmpty(note))
                            {
                                if (totalExcelProducts > 0)
                                {
                                    sqlCommands = new ArrayList();
                                    sqlCommandsForReplication = new ArrayList();
                                    Octopus.Classes.ClsGlobal.BuildEcxelproductname_Basedon_productlineid(productLineId, ref sqlCommands, ref sqlCommandsForReplication);
                                    if (!ClsFenmevik.DoTransactions(sqlCommands))
                                    {
                                        joiner = " ولم يتم ";
                                        MessageBox.Show(" تم " + System.Environment.NewLine +
                                            "***************************" + System.Environment.NewLine + note + System.Environment.NewLine + joiner + excelProductsName, " تم حفظ بيانات الشركات والمنتجات ولم يتم حفظ بيانات السلع المربوطة  ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                                                  MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    }
                                    else
                                    {
                                        joiner = "و";
                                        excelProductsName = "إعادة بناء الإسم العربي والإسم بالإنجليزي للمنتجات المربوطة علي الشركة /المنتج وعدد هذه السلع "
                  + " [ " + totalExcelProducts + " ] " + " والسلع المربوطة هي [ " + excelProductsNamesAsText + " ] ";
                                        MessageBox.Show(" تم " + System.Environment.NewLine + "***************************" + System.Environment.NewLine +
                                        note + System.Environment.NewLine + joiner + excelProductsName, " تم حفظ البيانات  ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                                               MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(" تم " + System.Environment.NewLine + "***************************" + System.Environment.NewLine + note + System.Environment.NewLine,
                                        " تم حفظ البيانات  ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                                               MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }

                                if (perentIdSelectedNode != 0)
                                {
                                    changeArNameInTreeViewProductLine(perentIdSelectedNode);
                                }

                                // Text still in txtProductLineName means a new product line was
                                // created. The tree is refilled, and the node whose name equals
                                // newProductLineId is searched in all levels and selected.
                                if (!string.IsNullOrEmpty(txtProductLineName.Text))
                                {
                                    FillProductLines();
                                    treeViewProductLines.Nodes[treeViewProductLines.Nodes.Count - 1].Expand();
                                    treeViewProductLines.Nodes[treeViewProductLines.Nodes.Count - 1].Collapse();
                                    TreeNode t = treeViewProductLines.Nodes.Find(newProductLineId.ToString(), true).FirstOrDefault();
                                    treeViewProductLines.SelectedNode = t;
                                }
                                else
                                {
                                    // For an existing line, the record is read again so the Arabic
                                    // and English name boxes show what was stored; a null English
                                    // name shows as empty.
                                    productLine = new ClsFenmevik.ClsProductLines(productLineId);
                                    productLine.GetRecord();
                                    treeViewProductLines.SelectedNode.Name = productLineId.ToString();
                                    TxtArName.Text = productLine.pl_name.Trim();
                                    TxtEnName.Text = productLine.pl_EnName == null ? "" : productLine.pl_EnName.Trim();
                                }
                                txtProductLineName.Clear();
                            }
                            else
                            {
                                MessageBox.Show(" تم تحديث الشاشة ");
                                ClearKeyWords();
                                txtProductLineName.Clear();
                            }
                        }
                    }

                    else
                    {
                        // A failed main transaction shows the attempted changes and stops without
                        // reloading.
                        MessageBox.Show(" لم يتم  " + System.Environment.NewLine +
                                "***************************" + System.Environment.NewLine + note
                            , "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return;

                    }


                    // Chooses what to reload. A new line id differing from the old one loads the
                    // new line. With new id 0 and an old id such as 37, productLine.pl_id is
                    // loaded. When both ids are equal, productLineId is loaded.
                    if (newProductLineId != productLineId)
                    {
                        if (newProductLineId != 0)
                            loadProductLine(newProductLineId);
                        if (newProductLineId == 0 && productLineId != 0)
                            loadProductLine(productLine.pl_id);
                    }
                    else
                    {
                        loadProductLine(productLineId);

                    }

                }
                else return;
            }
            catch (Exception ex)
            {
                // The exception is logged before the retry message. The save button is made
                // visible so the user can try again; nothing queued in this call is kept.
                ClsFenmevik.LogError(ex);
                MessageBox.Show("برجاء محأولة حفظ بيانات الشركة أو المنتج مرة اخرى", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                BtnSaveAttributes.Visible = true;
            }


        }

    }
}

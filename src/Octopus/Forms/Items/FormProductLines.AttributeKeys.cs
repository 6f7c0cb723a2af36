/*
 * Enforces the rules for editing a product line's attributes and their values on this form. The
 * attribute list's check handler blocks invalid changes: NO2 cannot be checked before NO1, and NO1
 * cannot be removed while NO2 is still checked. Removing an attribute scans its grid column,
 * refuses when a value is tied to displayed products, and asks before dropping values or clearing
 * the unit of measure. The grid key handlers send F2 and Delete to the edit and delete buttons.
 * The offer checkbox adds or strips the `offer` marker on the current cell, after asking
 * getRelatedExcelProductsBasedOnProductAttributeValue whether the value already has displayed
 * products.
 */
using Octopus.Classes;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    using ClsLookup_values = ClsFenmevik.ClsLookup_values;

    public partial class FormProductLines : Form
    {
        /// <summary>
        /// Runs before the list box commits a check change, so writing e.CurrentValue back into
        /// e.NewValue cancels the change. It applies the NO1/NO2 ordering rules first. It then
        /// handles only the case of a checked item being unchecked, walking every grid row of that
        /// attribute's column before it allows the removal.
        /// </summary>
        private void CblAttributes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                int index = e.Index;

                // Enum GetHashCode returns the underlying CheckState value here: 0 is unchecked, 1
                // is checked and 2 is indeterminate. The checks below compare against these
                // numbers.
                int newVal = e.NewValue.GetHashCode();
                int curVal = e.CurrentValue.GetHashCode();

                // Each list item is a modelView. df_luv_id is compared as a string with the
                // attribute enum value, and df_luv_name is used as the name of the matching grid
                // column.
                modelView modelView = ((modelView)(CblAttributes.Items[index]));
                // The NO2 rule applies only when NO2 is about to be checked.
                if (modelView.df_luv_id == ClsGlobal.Attribute_pruductline.NO2.GetHashCode().ToString())
                {
                    if (newVal == 1)
                    {
                        // NO1 is looked for only in the slot directly above NO2. If that slot
                        // holds some other attribute, the rule is skipped.
                        int Pindex = index - 1;
                        int ParentcurVal = CblAttributes.GetItemCheckState(Pindex).GetHashCode();

                        modelView modelView2 = ((modelView)(CblAttributes.Items[Pindex]));
                        if (modelView2.df_luv_id == ClsGlobal.Attribute_pruductline.NO1.GetHashCode().ToString())
                        {
                            // Any state other than checked, including indeterminate, counts as NO1
                            // not being chosen.
                            if (ParentcurVal != 1)
                            {
                                MessageBox.Show("لا يمكنك إضافة المواصفة [ العدد2 ] قبل المواصفة [ العدد1 ] يمكنك اختيار المواصفة [ العدد1 ] أولا من جدول اختيار المواصفات"
                                , " تحذير "
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                // Cancels the check, so NO2 stays unchecked until NO1 is chosen.
                                e.NewValue = e.CurrentValue;
                            }

                        }

                    }
                }

                // The mirror rule: NO1 may not be unchecked while NO2, directly below it, is
                // checked. It applies to any new state other than checked.
                if (modelView.df_luv_id == ClsGlobal.Attribute_pruductline.NO1.GetHashCode().ToString())
                {
                    if (newVal != 1)
                    {
                        // NO2 is looked for only in the slot directly below NO1.
                        int Cindex = index + 1;
                        int ChildcurVal = CblAttributes.GetItemCheckState(Cindex).GetHashCode();

                        modelView modelView3 = ((modelView)(CblAttributes.Items[Cindex]));
                        if (modelView3.df_luv_id == ClsGlobal.Attribute_pruductline.NO2.GetHashCode().ToString())
                        {
                            if (ChildcurVal == 1)
                            {
                                MessageBox.Show(" لا يمكنك إزالةالمواصفة [ العدد1 ] والمواصفة [ العدد2 ] مختارة قم بإزالة المواصفة [ العدد2 ] أولا من جدول اختيار المواصفات "
                                        , " تحذير  "
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning
                                        , MessageBoxDefaultButton.Button1
                                        , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                // Cancels the uncheck. The code below still runs, but newVal is
                                // unchanged, so the removal branch may still start for this same
                                // event.
                                e.NewValue = e.CurrentValue;
                            }

                        }

                    }
                }


                // Loads the lookup records for the weight, NO1 and NO2 attributes. Their luv_name
                // values are compared with grid column header text to find the quantity-style
                // columns, whose values pair with a unit of measure.
                ClsLookup_values wt = new ClsLookup_values(ClsGlobal.Attribute_pruductline.weight.GetHashCode()
                    , ClsGlobal.LookUpTitles.attributes.GetHashCode());
                wt.GetRecord();
                ClsLookup_values cLookup_ValuesNO1 = new ClsLookup_values(ClsGlobal.Attribute_pruductline.NO1.GetHashCode()
                   , ClsGlobal.LookUpTitles.attributes.GetHashCode());
                cLookup_ValuesNO1.GetRecord();

                ClsLookup_values cLookup_ValuesNO2 = new ClsLookup_values(ClsGlobal.Attribute_pruductline.NO2.GetHashCode()
                  , ClsGlobal.LookUpTitles.attributes.GetHashCode());
                cLookup_ValuesNO2.GetRecord();

                // The removal branch is entered only for a move from checked (1) to unchecked (0).
                // An indeterminate state skips it.
                if (newVal == 0)
                {
                    if (curVal == 1)
                    {
                        string cellValStr = "";
                        // confirmed makes the "remove this column's values" question appear at
                        // most once per uncheck, even when many rows hold values. clearUoM records
                        // that the user agreed to clear the product line's unit of measure.
                        bool confirmed = false;
                        bool clearUoM = false;
                        // Rows.Count - 1 leaves out the last grid row. With 4 rows, indexes 0 to 2
                        // are checked.
                        for (int a = 0; a < DgvAttributesValues.Rows.Count - 1; a++)
                        {
                            var indX = DgvAttributesValues.Columns[modelView.df_luv_name].Index;
                            // Builds the trimmed cell text with the offer marker removed, so that
                            // lookups use the bare value. A null cell gives "".
                            cellValStr = DgvAttributesValues.Rows[a].Cells[indX].Value == null ? ""
                                : DgvAttributesValues.Rows[a].Cells[indX].Value.ToString().Trim().Contains(offer)
                                ? DgvAttributesValues.Rows[a].Cells[indX].Value.ToString().Replace(offer, "").Trim()
                                : DgvAttributesValues.Rows[a].Cells[indX].Value.ToString().Trim();


                            // Quantity columns store their unit of measure id in the cell just to
                            // the right (indX + 1). That unit's name is appended to match the
                            // value format used for the product lookup.
                            if (DgvAttributesValues.Columns[modelView.df_luv_name].HeaderText == wt.luv_name
                                   || DgvAttributesValues.Columns[modelView.df_luv_name].HeaderText == cLookup_ValuesNO1.luv_name
                                   || DgvAttributesValues.Columns[modelView.df_luv_name].HeaderText == cLookup_ValuesNO2.luv_name)
                            {
                                if (DgvAttributesValues.Rows[a].Cells[indX + 1].Value != null)
                                {
                                    if (cellValStr != "")
                                    {
                                        // The neighbour cell is parsed as a long unit-of-measure
                                        // id. For example, a value "12" whose unit record has
                                        // luv_name "kg" becomes "12 / kg".
                                        var lav = new ClsLookup_values(long.Parse(DgvAttributesValues.Rows[a].Cells[indX + 1].Value.ToString())
                                     , ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode());
                                        lav.GetRecord();
                                        cellValStr = cellValStr + " / " + lav.luv_name;
                                    }

                                }
                            }
                            else
                            {
                                // Other columns use the raw cell text: it is not trimmed and any
                                // offer marker stays in.
                                cellValStr = DgvAttributesValues.Rows[a].Cells[indX].Value == null ? ""
                                  : DgvAttributesValues.Rows[a].Cells[indX].Value.ToString();
                            }


                            DataTable dtable = new DataTable();
                            string str = "";

                            ClsLookup_values columnAttribute = new ClsLookup_values();
                            // Finds the attribute record whose luv_name equals the column header.
                            // Single quotes are doubled so a header such as O'Neil becomes O''Neil
                            // inside the N'...' literal.
                            ClsLookup_values.Functions.GetRecord
                                (" " + ClsLookup_values.Column_Names.luv_name + " = N'"
                                + DgvAttributesValues.Columns[indX].HeaderText.Replace("'", "''") + "'", out columnAttribute);
                            columnAttribute.GetRecord();

                            // The selected tree node's Name is parsed as the product line id. The
                            // call returns a table and a text list of related products for this
                            // value.
                            getRelatedExcelProductsBasedOnProductAttributeValue(cellValStr, columnAttribute.luv_id
                                , long.Parse(treeViewProductLines.SelectedNode.Name.ToString()), out dtable, out str);

                            // Any non-empty product list blocks the whole removal. The check is
                            // cancelled and the handler returns, so later rows are not scanned and
                            // clearUoM is never applied.
                            if (!string.IsNullOrEmpty(str))
                            {

                                e.NewValue = e.CurrentValue;
                                MessageBox.Show(" لا يمكنك إزالة هذه المواصفة   [ " + modelView.df_luv_name
                                    + " ]  لأن القيمة [ " + cellValStr + " ] لها منتجات معروضة وهي"
                                    + System.Environment.NewLine + " [ " + str + " ] "
                                    , CGlobal.ErrorMessages.Warning
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                return;

                            }

                           

                            // Asks only for a non-empty value and only once. Rows after the first
                            // confirmation are still checked for displayed products.
                            if (!string.IsNullOrEmpty(cellValStr) && !confirmed)
                            {

                                DialogResult confirmRemove = MessageBox.Show("  حذف هذه المواصفة [ " + modelView.df_luv_name
                                    + " ] يؤدي إلي إزالة القيم الموجودة بهذا العمود [ " + modelView.df_luv_name
                                    + " ] " + System.Environment.NewLine + "هل تريد الحذف ??"
                                    , " تحذير  "
                                    , MessageBoxButtons.OKCancel
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                // OK lets the uncheck continue. Cancel cancels it and leaves the
                                // handler.
                                if (confirmRemove == DialogResult.OK)
                                {
                                    confirmed = true;

                                   // The two radio buttons choose whether the product line's unit
                                   // of measure is based on weight or on piece count.
                                   bool istWeight= rdbtnWeight.Checked;
                                   bool rdbnPieceNo = rdbtnPiecesNo.Checked;

                                    if (DgvAttributesValues.Columns[modelView.df_luv_name].HeaderText == wt.luv_name
                                    || DgvAttributesValues.Columns[modelView.df_luv_name].HeaderText == cLookup_ValuesNO1.luv_name)
                                    {
                                        // The extra question appears only when the removed column
                                        // drives the current unit choice: NO1 with the pieces
                                        // radio set, or weight with the weight radio set. Removing
                                        // NO2 never triggers it.
                                        if ((DgvAttributesValues.Columns[modelView.df_luv_name].HeaderText == cLookup_ValuesNO1.luv_name
                                            && rdbnPieceNo) || (DgvAttributesValues.Columns[modelView.df_luv_name].HeaderText == wt.luv_name
                                            && istWeight))
                                        {
                                            DialogResult confirmClearUnit = MessageBox.Show(" سوف يتم حذف وحدة القياس للمنتج لأنه يعتمد علي هذه المواصفة"
                                          + System.Environment.NewLine + "هل تريد الحذف ??"
                                          , " تحذير  "
                                          , MessageBoxButtons.OKCancel
                                          , MessageBoxIcon.Warning
                                          , MessageBoxDefaultButton.Button1
                                          , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                            // OK only sets a flag. The unit fields are cleared
                                            // after the loop, once no row has blocked the removal.
                                            if (confirmClearUnit == DialogResult.OK)
                                            {

                                                clearUoM = true;


                                                e.NewValue = e.NewValue;
                                            }
                                            else
                                            {
                                                // Declining to clear the unit cancels the whole
                                                // attribute removal.
                                                e.NewValue = e.CurrentValue;
                                                return;

                                            }
                                        }

                                    }
                                    else
                                    {
                                        e.NewValue = e.NewValue;
                                    }
                                }
                                else
                                {
                                    // Declining the first confirmation cancels the uncheck.
                                    e.NewValue = e.CurrentValue;
                                    return;

                                }

                            }


                        }
                        // The loop finished without a block, so the unit of measure text, the
                        // combo box (back to index 0) and both radio buttons are reset.
                        if (clearUoM)
                        {
                            txtProductLineUoM.Text = "";
                            comBoxProductLineUoM.SelectedIndex = 0;
                            rdbtnWeight.Checked = false;
                            rdbtnPiecesNo.Checked = false;
                        }
                    }
                }
              
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported. Whatever e.NewValue holds at that point
                // stays in effect.
                ClsFenmevik.LogError(ex);
                MessageBox.Show(
                  "حدث خطأ أثناء اختيار المواصفة"   , CGlobal.ErrorMessages.Error
                         , System.Windows.Forms.MessageBoxButtons.OK
                         , System.Windows.Forms.MessageBoxIcon.Warning
                         , System.Windows.Forms.MessageBoxDefaultButton.Button1
                         , System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
            }


        }





        #region grid

        /// <summary>
        /// Compares the typed character with the numeric values of Keys.F2 and Keys.Delete, and
        /// also requires a control character, before clicking the edit or delete button.
        /// </summary>
        private void DgvAttributesValues_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Keys.F2.GetHashCode() && char.IsControl(e.KeyChar))
                {
                    this.btnEditValue.PerformClick();
                }
                if (e.KeyChar == Keys.Delete.GetHashCode() && char.IsControl(e.KeyChar))
                {
                    this.btnDeleteValue.PerformClick();
                }


            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show(
                  "حدث خطأ أثناء الكتابة داخل الخلية"
                         , CGlobal.ErrorMessages.Error
                         , System.Windows.Forms.MessageBoxButtons.OK
                         , System.Windows.Forms.MessageBoxIcon.Warning
                         , System.Windows.Forms.MessageBoxDefaultButton.Button1
                         , System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
            }
        }
        /// <summary>
        /// Sends F2 to the edit button and Delete to the delete button. PerformClick runs those
        /// buttons' own Click handlers, so the keyboard and the mouse share one path.
        /// </summary>
        private void DgvAttributesValues_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.F2)
                {
                    this.btnEditValue.PerformClick();
                }
                if (e.KeyCode == Keys.Delete)
                {
                    this.btnDeleteValue.PerformClick();
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show(
                  "حدث خطأ أثناء محاولة تحديد الخلية سواء للتعديل أو الحذف"
                         , CGlobal.ErrorMessages.Error
                         , System.Windows.Forms.MessageBoxButtons.OK
                         , System.Windows.Forms.MessageBoxIcon.Warning
                         , System.Windows.Forms.MessageBoxDefaultButton.Button1
                         , System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
            }


        }

        #endregion

        /// <summary>
        /// Marks or unmarks the current grid cell as an offer value by appending or removing the
        /// `offer` text. A checked box after the click means add the mark, and unchecked means
        /// remove it. Every refusal resets the checkbox so it matches the cell again.
        /// </summary>
        private void cbMakeCellForOffer_Click(object sender, EventArgs e)
        {


            try
            {
                if (cbMakeCellForOffer.Checked)
                {
                    // Marking needs a selected cell. Otherwise the box is unchecked and a warning
                    // is shown.
                    if (DgvAttributesValues.SelectedCells.Count > 0)
                    {
                        // Only cells in even-indexed columns can be marked. The odd column to the
                        // right of a quantity value holds its unit id.
                        if (DgvAttributesValues.CurrentCell.ColumnIndex % 2 == 0)
                        {
                            if (DgvAttributesValues.CurrentCell != null)
                            {
                                // The cell's back colour records its edit state. An uncoloured
                                // cell with no value cannot be marked.
                                if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.Empty
                               && DgvAttributesValues.CurrentCell.Value == null)
                                {
                                    cbMakeCellForOffer.Checked = false;
                                    MessageBox.Show("لا يمكنك جعل هذه القيمة للعرض لأن الخلية فارغة "
                                          , " تحذير  "
                                          , MessageBoxButtons.OK
                                          , MessageBoxIcon.Warning
                                          , MessageBoxDefaultButton.Button1
                                          , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    return;
                                }

                                // A SpringGreen cell with no value is refused. Unlike the branch
                                // above, this one does not return, but no later branch matches it.
                                if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.SpringGreen
                                    && DgvAttributesValues.CurrentCell.Value == null)
                                {
                                    cbMakeCellForOffer.Checked = false;
                                    MessageBox.Show("يجب ألا تكون الخلية فارغة "
                                          , " تحذير  "
                                          , MessageBoxButtons.OK
                                          , MessageBoxIcon.Warning
                                          , MessageBoxDefaultButton.Button1
                                          , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.SpringGreen
                                    && DgvAttributesValues.CurrentCell.Value != null)
                                {
                                    // A SpringGreen cell with a value is marked at once, with no
                                    // product lookup. The marker is appended only if it is
                                    // missing, so clicking twice does not add it twice.
                                    cbMakeCellForOffer.Checked = true;

                                    if (!DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                                    {
                                        DgvAttributesValues.CurrentCell.Value = DgvAttributesValues.CurrentCell.Value.ToString() + offer;
                                    }

                                }
                                else if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.Empty
                               && DgvAttributesValues.CurrentCell.Value != null)
                                {

                                    // An uncoloured cell holding a stored value is marked only if
                                    // no displayed products depend on that value.
                                    long productLinePK = long.Parse(treeViewProductLines.SelectedNode.Name);

                                    ClsLookup_values attriText = new ClsLookup_values();
                                    // The attribute is resolved from the header of the column at
                                    // the form's columnIndex field, not from
                                    // CurrentCell.ColumnIndex.
                                    ClsLookup_values.Functions.GetRecord
                                    (" " + ClsLookup_values.Column_Names.luv_name + " = N'"
                                    + DgvAttributesValues.Columns[columnIndex].HeaderText.Replace("'", "''") + "'", out attriText);
                                    attriText.GetRecord();

                                    long luv_pk_attribute = attriText.luv_id;

                                    DataTable dt = new DataTable();
                                    string str = "";
                                    string targetValue = "";

                                    // For NO1, NO2 and weight, the lookup value includes the unit
                                    // of measure name taken from the neighbouring id column.
                                    if (luv_pk_attribute == ClsGlobal.Attribute_pruductline.NO1.GetHashCode()
                                        || luv_pk_attribute == ClsGlobal.Attribute_pruductline.NO2.GetHashCode()
                                        || luv_pk_attribute == ClsGlobal.Attribute_pruductline.weight.GetHashCode())
                                    {
                                        // Parses the unit id from the cell right of the current
                                        // one. That cell must hold a number.
                                        long productLineuv = long.Parse
                                        (DgvAttributesValues.Rows[DgvAttributesValues.CurrentCell.RowIndex]
                                        .Cells[DgvAttributesValues.CurrentCell.ColumnIndex + 1].Value.ToString());

                                        attriText = new ClsLookup_values(productLineuv
                                        , ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode());
                                        attriText.GetRecord();

                                        decimal result = 0;

                                        // Only numeric values get the unit suffix. For example
                                        // "3.5" becomes "3.5 / " plus the unit name, while "large"
                                        // is sent as it is.
                                        bool isNumber = decimal.TryParse
                                            (DgvAttributesValues.CurrentCell.Value.ToString(), out result);
                                        if (isNumber)
                                            targetValue = DgvAttributesValues.CurrentCell.Value.ToString()
                                                + " / " + attriText.luv_name;
                                        else
                                            targetValue = DgvAttributesValues.CurrentCell.Value.ToString();
                                        getRelatedExcelProductsBasedOnProductAttributeValue(targetValue
                                        , luv_pk_attribute, long.Parse(treeViewProductLines.SelectedNode.Name.ToString()), out dt, out str);
                                    }

                                    else
                                    {
                                        targetValue = DgvAttributesValues.CurrentCell.Value.ToString();
                                        getRelatedExcelProductsBasedOnProductAttributeValue(targetValue
                                        , luv_pk_attribute, long.Parse(treeViewProductLines.SelectedNode.Name.ToString()), out dt, out str);
                                    }






                                    // Here refusal depends on the returned table having rows,
                                    // while the attribute handler tests the returned text instead.
                                    if (dt.Rows.Count > 0)
                                    {
                                        cbMakeCellForOffer.Checked = false;
                                        MessageBox.Show("  لا يمكن تحديد هذه القيمة كقيمة للعرض لأن لها سلع معروضة و هي   "
                                            + System.Environment.NewLine + str, CGlobal.ErrorMessages.Warning
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning
                                        , MessageBoxDefaultButton.Button1
                                        , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                                    }
                                    else
                                    {
                                        cbMakeCellForOffer.Checked = true;
                                        // Appends the marker and locks the cell, so the marked
                                        // stored value cannot be edited in place.
                                        DgvAttributesValues.CurrentCell.Value = DgvAttributesValues.CurrentCell.Value.ToString() + offer;
                                        DgvAttributesValues.CurrentCell.ReadOnly = true;


                                    }


                                }
                                else
                                {
                                    // A Red cell with a value is refused, because it cannot be
                                    // deleted and marked as an offer at the same time.
                                    if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.Red
                                            && DgvAttributesValues.CurrentCell.Value != null)
                                    {
                                        cbMakeCellForOffer.Checked = false;
                                        MessageBox.Show("  لا يمكنك حذف الخلية وجعلها قيمة للعرض في نفس الوقت قم بإلغاء الحذف أولا "
                                            , CGlobal.ErrorMessages.Warning
                                            , MessageBoxButtons.OK
                                            , MessageBoxIcon.Warning
                                            , MessageBoxDefaultButton.Button1
                                            , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                        return;
                                    }
                                    else if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.DeepSkyBlue
                                             && DgvAttributesValues.CurrentCell.Value != null)
                                    {
                                        // للحصول علي القيمة القديمة للخلية وحتي يمكنني التأكد من أنني سوف أجعل القيمة الجديدة للخلية هي قيمة للعرض
                                        // أم لا علي حسب كون المنتجات المبني عليها هذه القيمة معروضة أم لا


                                        string columnName = DgvAttributesValues.Columns[DgvAttributesValues.CurrentCell.ColumnIndex].HeaderText.Trim();
                                        string newCellValue = DgvAttributesValues.CurrentCell.Value.ToString().Trim();
                                        // Takes the value the cell held before editing from
                                        // editiedCells, the entry whose new Arabic value and
                                        // column name match the current cell. SingleOrDefault
                                        // expects at most one such entry.
                                        string oldValueStr = editiedCells.Where(cell => cell.NewValueAr == newCellValue
                                            && cell.columnName == columnName).SingleOrDefault().oldValueAr.Trim();



                                        // The product lookup for an edited cell uses the old
                                        // value, because products are tied to the stored value and
                                        // not to the edit.
                                        long productLinePK = long.Parse(treeViewProductLines.SelectedNode.Name);

                                        ClsLookup_values attriText = new ClsLookup_values();
                                        ClsLookup_values.Functions.GetRecord
                                        (" " + ClsLookup_values.Column_Names.luv_name + " = N'"
                                        + DgvAttributesValues.Columns[columnIndex].HeaderText.Replace("'", "''") + "'", out attriText);
                                        attriText.GetRecord();

                                        long luv_pk_attribute = attriText.luv_id;

                                        DataTable dt = new DataTable();
                                        string str = "";


                                        // The same unit-suffix rule as for uncoloured cells, here
                                        // applied to the old value.
                                        if (luv_pk_attribute == ClsGlobal.Attribute_pruductline.NO1.GetHashCode()
                                        || luv_pk_attribute == ClsGlobal.Attribute_pruductline.NO2.GetHashCode()
                                        || luv_pk_attribute == ClsGlobal.Attribute_pruductline.weight.GetHashCode())
                                        {
                                            long productLineuv = long.Parse
                                            (DgvAttributesValues.Rows[DgvAttributesValues.CurrentCell.RowIndex]
                                            .Cells[DgvAttributesValues.CurrentCell.ColumnIndex + 1].Value.ToString());

                                            attriText = new ClsLookup_values(productLineuv
                                            , ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode());
                                            attriText.GetRecord();

                                            decimal result = 0;



                                            string targetValue = "";
                                            // The number test runs on the old value, so an edit
                                            // from "5" to "five" still gets "5 / unit" for the
                                            // lookup.
                                            bool isNumber = decimal.TryParse
                                            (oldValueStr
                                            , out result);
                                            if (isNumber)
                                                targetValue = oldValueStr
                                                    + " / " + attriText.luv_name;
                                            else
                                                targetValue = oldValueStr;
                                            getRelatedExcelProductsBasedOnProductAttributeValue(targetValue
                                            , luv_pk_attribute, productLinePK, out dt, out str);

                                        }
                                        else
                                        {

                                            getRelatedExcelProductsBasedOnProductAttributeValue(oldValueStr
                                               , luv_pk_attribute, productLinePK, out dt, out str);
                                        }





                                        // A non-empty result refuses the mark and lists the
                                        // products in the warning.
                                        if (dt.Rows.Count > 0)
                                        {
                                            cbMakeCellForOffer.Checked = false;
                                            MessageBox.Show("  لا يمكن تحديد هذه القيمة كقيمة للعرض لأن لها منتجات معروضة و هي   "
                                                + System.Environment.NewLine + str, CGlobal.ErrorMessages.Warning
                                            , MessageBoxButtons.OK
                                            , MessageBoxIcon.Warning
                                            , MessageBoxDefaultButton.Button1
                                            , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                                        }
                                        else
                                        {
                                            cbMakeCellForOffer.Checked = true;
                                            // Appends the marker. Unlike an uncoloured cell, the
                                            // edited cell stays editable.
                                            DgvAttributesValues.CurrentCell.Value = DgvAttributesValues.CurrentCell.Value.ToString() + offer;


                                        }







                                    }
                                }
                            }

                        }
                        else
                        {
                            // The even-column rule failed, so the checkbox is reset and a warning
                            // is shown.
                            cbMakeCellForOffer.Checked = false;
                            MessageBox.Show("قم بتحديد الخلية العربية أولا لجعلها قيمة للعرض "
                                   , " تحذير  "
                                   , MessageBoxButtons.OK
                                   , MessageBoxIcon.Warning
                                   , MessageBoxDefaultButton.Button1
                                   , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                        }
                    }
                    else
                    {
                        // No cell was selected, so the checkbox is reset.
                        cbMakeCellForOffer.Checked = false;
                        MessageBox.Show("لا يوجد أي خلية محددة يجب تحديد الخلية العربي أولا لجعلها قيمة للعرض "
                            , " تحذير  "
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    }




                }
                else
                {

                    // Unchecking the box removes the offer marker from the current cell.
                    if (DgvAttributesValues.CurrentCell != null)
                    {
                        if (DgvAttributesValues.CurrentCell.Value != null)
                        {
                            // Only a cell that already carries the marker can be unmarked.
                            // Otherwise the box is reset and a warning is shown.
                            if (DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                            {

                                // Resolves the attribute from the columnIndex header, as the
                                // marking branch does.
                                ClsLookup_values atText = new ClsLookup_values();
                                ClsLookup_values.Functions.GetRecord
                                (" " + ClsLookup_values.Column_Names.luv_name + " = N'"
                                + DgvAttributesValues.Columns[columnIndex].HeaderText.Replace("'", "''") + "'", out atText);
                                atText.GetRecord();

                                long luv_pk_attribute = atText.luv_id;
                                DataTable dt = new DataTable();
                                string str = "";
                                string targetValue = "";

                                // The lookup value is rebuilt without the marker, with the unit
                                // name added for numeric NO1, NO2 or weight values. For example
                                // "10" plus the marker becomes "10 / unit".
                                if (luv_pk_attribute == ClsGlobal.Attribute_pruductline.NO1.GetHashCode()
                                     || luv_pk_attribute == ClsGlobal.Attribute_pruductline.NO2.GetHashCode()
                                     || luv_pk_attribute == ClsGlobal.Attribute_pruductline.weight.GetHashCode())
                                {
                                    long productLineuv = long.Parse
                                    (DgvAttributesValues.Rows[DgvAttributesValues.CurrentCell.RowIndex]
                                    .Cells[DgvAttributesValues.CurrentCell.ColumnIndex + 1].Value.ToString());

                                    atText = new ClsLookup_values(productLineuv
                                    , ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode());
                                    atText.GetRecord();

                                    decimal result = 0;

                                    bool isNumber = decimal.TryParse
                                        (DgvAttributesValues.CurrentCell.Value.ToString().Replace(offer, ""), out result);
                                    if (isNumber)
                                        targetValue = DgvAttributesValues.CurrentCell.Value.ToString().Replace(offer, "")
                                            + " / " + atText.luv_name;
                                    else
                                        targetValue = DgvAttributesValues.CurrentCell.Value.ToString().Replace(offer, "");
                                    getRelatedExcelProductsBasedOnProductAttributeValue(targetValue
                                   , luv_pk_attribute, long.Parse(treeViewProductLines.SelectedNode.Name.ToString()), out dt, out str);
                                }
                                else
                                {
                                    targetValue = DgvAttributesValues.CurrentCell.Value.ToString().Replace(offer, "");
                                    getRelatedExcelProductsBasedOnProductAttributeValue(targetValue
                                    , luv_pk_attribute, long.Parse(treeViewProductLines.SelectedNode.Name.ToString()), out dt, out str);
                                }


                                // Keeps the marked text so the marker can be stripped from it once
                                // the user decides.
                                string s = DgvAttributesValues.CurrentCell.Value.ToString();



                                // If products are displayed for this value, unmarking needs
                                // confirmation. Otherwise the marker is removed at once.
                                if (dt.Rows.Count > 0)
                                {
                                    DialogResult result = MessageBox.Show(
                                        "هذه القيمة لها منتجات معروضة وهي "
                                        + System.Environment.NewLine + " [ " + str + " ] " + System.Environment.NewLine
                                        + "هل تريد جعل هذه القيمة ليست عرض ؟"
                                        , CGlobal.ErrorMessages.Warning
                                            , MessageBoxButtons.OKCancel
                                            , MessageBoxIcon.Warning
                                            , MessageBoxDefaultButton.Button1
                                            , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    if (result == DialogResult.OK)
                                    {
                                        // OK strips every occurrence of the marker and trims the
                                        // text.
                                        DgvAttributesValues.CurrentCell.Value = s.Replace(offer, "").Trim();
                                      
                                        cbMakeCellForOffer.Checked = false;
                                    }
                                    else
                                    {
                                        // Cancel re-checks the box, so it still matches the marked
                                        // cell.
                                        cbMakeCellForOffer.Checked = true;
                                    }
                                }
                                else
                                {

                                    // No related products, so the marker is removed directly.
                                    DgvAttributesValues.CurrentCell.Value = s.Replace(offer, "").Trim();
                                    cbMakeCellForOffer.Checked = false;
                                }




                            }
                            else
                            {
                                cbMakeCellForOffer.Checked = false;
                                MessageBox.Show(" هذه الخلية لم يتم تحديدها من قبل كقيمة للعرض "
                              , CGlobal.ErrorMessages.Warning
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Warning
                              , MessageBoxDefaultButton.Button1
                              , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                        }
                        else
                        {
                            // An empty cell cannot be unmarked.
                            cbMakeCellForOffer.Checked = false;
                            MessageBox.Show(" يجب ألا تكون الخلية فارغة "
                              , CGlobal.ErrorMessages.Warning
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Warning
                              , MessageBoxDefaultButton.Button1
                              , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }




                    }
                    else
                    {
                        // No current cell exists, so the box is reset.
                        cbMakeCellForOffer.Checked = false;
                        MessageBox.Show(" حدد الخلية أولا "
                          , CGlobal.ErrorMessages.Warning
                          , MessageBoxButtons.OK
                          , MessageBoxIcon.Warning
                          , MessageBoxDefaultButton.Button1
                          , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }




                }
            }
            catch (Exception ex)
            {
                // Logs the failure and reports it. Changes already written to the cell or the
                // checkbox before the error stay in place.
                ClsFenmevik.LogError(ex);
                MessageBox.Show(
                  "حدث خطأ أثناء تحديد الخلية كقيمة للعرض"
                         , CGlobal.ErrorMessages.Error
                         , System.Windows.Forms.MessageBoxButtons.OK
                         , System.Windows.Forms.MessageBoxIcon.Warning
                         , System.Windows.Forms.MessageBoxDefaultButton.Button1
                         , System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
            }

        }
    }
}

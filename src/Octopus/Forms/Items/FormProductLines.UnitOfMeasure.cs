/*
 * Supports the product-line attribute grid, whose columns come in pairs: an even-indexed column
 * holds the Arabic value and the next column holds English text or a unit-of-measure lookup id.
 * Cell background colours carry state between handlers: DeepSkyBlue cells have entries in
 * editiedCells, the delete button toggles a pair to Red, and getSmallWeight leaves Red cells out.
 * The unit-of-measure radio handler checks that the matching attribute is ticked and that its grid
 * column passes validation. It then calls GetSmallestValueAndUnit, while getSmallWeight and
 * getUOMValue reduce a column to its smallest unit and a power of ten.
 */
using Octopus.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;



namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        /// <summary>
        /// Works only on the first selected cell and toggles its Arabic/English pair between
        /// unmarked and Red. A value that products still use is refused, and so is any delete by a
        /// storekeeper; every refusal shows a right-to-left message box.
        /// </summary>
        private void btnDeleteValue_Click(object sender, EventArgs e)
        {
            bool isNothingSelected = true;
            var columnIndex = -1;
            try {
            
           
            // With no selected cell this indexer throws, and the catch block at the end reports
            // the selection error.
            DataGridViewCell deletedCell = DgvAttributesValues.SelectedCells[0];
            // Only an even column index counts as an Arabic cell, and its English partner is
            // always the column at ColumnIndex + 1; an odd index goes straight to the warning in
            // the else branch.
            if (deletedCell.ColumnIndex % 2 == 0)
            {
                if (deletedCell != null)
                {
                    var arabicCell = DgvAttributesValues.Rows[deletedCell.RowIndex].Cells[deletedCell.ColumnIndex];
                    var englishCell = DgvAttributesValues.Rows[deletedCell.RowIndex].Cells[deletedCell.ColumnIndex + 1];

                    if (arabicCell.Value != null)
                    {
                        columnIndex = arabicCell.ColumnIndex;

                        ClsFenmevik.ClsLookup_values lookupValue = new ClsFenmevik.ClsLookup_values();

                        // The attribute record is found by matching luv_name to the column header,
                        // with each apostrophe doubled so that a header such as O'x stays inside
                        // the N'...' literal. Its luv_id is then the attribute id used in the
                        // product search.
                        ClsFenmevik.ClsLookup_values.Functions.GetRecord(" " + ClsFenmevik.ClsLookup_values.Column_Names.luv_name + " = N'" + DgvAttributesValues.Columns[columnIndex].HeaderText.Replace("'", "''") + "'", out lookupValue);
                        lookupValue.GetRecord();
                        var oldAttributeID = lookupValue.luv_id;
                        // The offer marker is stripped and the text trimmed, so that the value
                        // compared against products is the bare attribute value.
                        var deletedArabicVal = arabicCell.Value == null ? "" :
                            arabicCell.Value.ToString().Contains(offer) ? arabicCell.Value.ToString().Replace(offer, "").Trim() : arabicCell.Value.ToString().Trim();
                        var deletedEnglishVal = englishCell.Value != null ? englishCell.Value.ToString() : "";
                        long n;
                        // A combo-box cell or a numeric English value counts as a unit id: "0"
                        // means no unit, and any other id has its unit name appended. For example,
                        // value 500 with a unit id becomes "500 / " followed by that unit's
                        // luv_name, which is the form passed to the product search.
                        if (englishCell is DataGridViewComboBoxCell || long.TryParse(deletedEnglishVal, out n))
                        {
                            if (deletedEnglishVal == "0")
                            {
                                deletedEnglishVal = "";
                            }
                            else
                            {
                                // long.Parse throws if a combo-box cell holds non-numeric text,
                                // and the outer catch handles that.
                                ClsFenmevik.ClsLookup_values cb = new ClsFenmevik.ClsLookup_values(long.Parse(deletedEnglishVal.Trim().ToString()),
            ClsGlobal.LookUpTitles.UnitOfMeasure.GetHashCode());

                                cb.GetRecord();
                                deletedArabicVal = deletedArabicVal + " / " + cb.luv_name;

                            }
                        }
                        else
                        {
                            deletedEnglishVal = englishCell.Value != null ? englishCell.Value.ToString() : "";
                        }

                        // A storekeeper may not delete. A DeepSkyBlue pair keeps its colour and
                        // any other pair, Red included, is cleared to Color.Empty before
                        // returning.
                        if (ClsGlobal.SharedData.currentEmployee.emp_title == ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                        {
                            MessageBox.Show(
                              " غير مسموح لهذا المستخدم  [ "
                              + ClsGlobal.SharedData.currentEmployee.emp_name + " ] "
                              + " بإجراء عملية المسح على الخلية يمكنك التعديل والإضافة فقط ",
                               CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            if (arabicCell.Style.BackColor == Color.DeepSkyBlue)
                            {
                                arabicCell.Style.BackColor = Color.DeepSkyBlue;
                                englishCell.Style.BackColor = Color.DeepSkyBlue;
                                return;
                            }
                            arabicCell.Style.BackColor = Color.Empty;
                            
                            englishCell.Style.BackColor = Color.Empty;
                            return;
                        }

                        // When the Arabic value is empty after stripping, nothing below runs and
                        // the handler ends without changing the cells.
                        if (!string.IsNullOrEmpty(deletedArabicVal))
                        {

                            // The selected tree node's Name must parse as a long product-group id;
                            // with no selected node or a non-numeric name the exception reaches
                            // the catch block.
                            long productGroup = long.Parse(treeViewProductLines.SelectedNode.Name);

                            DataTable dv;
                            string products;
                            // dv receives the products that use this value in this group, and
                            // products is the text listed in the refusal message.
                            getRelatedExcelProductsBasedOnProductAttributeValue(deletedArabicVal, oldAttributeID, productGroup, out dv, out products);

                            // Products using the current value block the delete and clear the
                            // pair's colour; the branches below then leave it cleared, because it
                            // is neither DeepSkyBlue nor SpringGreen.
                            if (dv.Rows.Count > 0)
                            {

                                MessageBox.Show(
                                    "  هذه القيمة لها سلع وهي " + products + Environment.NewLine + " لا يمكنك حذفها بدون حذف السلع أولا  ",
                                     CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                arabicCell.Style.BackColor = Color.Empty;

                                englishCell.Style.BackColor = Color.Empty;


                            }
                            else
                            {
                                // For an edited cell the grid shows the new value, so the value it
                                // replaced is also checked. That value is found in editiedCells by
                                // matching NewValueAr and the column header. If products use it,
                                // the pair stays DeepSkyBlue and the handler returns.
                                if (arabicCell.Style.BackColor == Color.DeepSkyBlue)
                                {
                                    var oldAttributeArName = editiedCells.Where(ee =>
                                    ee.NewValueAr == deletedArabicVal
                                    && ee.columnName == DgvAttributesValues.Columns[columnIndex].HeaderText).FirstOrDefault().oldValueAr;


                                    getRelatedExcelProductsBasedOnProductAttributeValue(oldAttributeArName, oldAttributeID, productGroup, out dv, out products);
                                    if (dv.Rows.Count > 0)
                                    {
                                        MessageBox.Show(
                                      "  هذه القيمة لها سلع وهي " + products + Environment.NewLine + " لا يمكنك حذفها بدون حذف السلع أولا  ",
                                       CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                        arabicCell.Style.BackColor = Color.DeepSkyBlue;
                                        englishCell.Style.BackColor = Color.DeepSkyBlue;
                                        return;
                                    }
                                }
                            }
                                

                            // For an edited cell the original Arabic value is written back before
                            // the pair turns Red, so the Red cell shows the value that existed
                            // before the edit.
                            if (arabicCell.Style.BackColor == Color.DeepSkyBlue)
                            {

                                var oldAttributeArName = editiedCells.Where(ee =>
                                ee.NewValueAr == deletedArabicVal
                                && ee.columnName == DgvAttributesValues.Columns[columnIndex].HeaderText).FirstOrDefault().oldValueAr;
                                DgvAttributesValues.Rows[deletedCell.RowIndex].Cells[deletedCell.ColumnIndex].Value = oldAttributeArName;
                                if (ClsGlobal.SharedData.currentEmployee.emp_title == ClsGlobal.EmployeeRuls.Storekeeper.GetHashCode())
                                {
                                    MessageBox.Show(
                                      " غير مسموح لهذا المستخدم  [ "
                                      + ClsGlobal.SharedData.currentEmployee.emp_name + " ] "
                                      + " بإجراء عملية المسح على الخلية يمكنك التعديل والإضافة فقط ",
                                       CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    arabicCell.Style.BackColor = Color.DeepSkyBlue;
                                    englishCell.Style.BackColor = Color.DeepSkyBlue;
                                    return;
                                }
                                arabicCell.Style.BackColor = Color.Red;

                                englishCell.Style.BackColor = Color.Red;
                            }
                            else if (dv.Rows.Count == 0 && arabicCell.Style.BackColor != Color.Red && arabicCell.Style.BackColor != Color.SpringGreen)
                            {
                                arabicCell.Style.BackColor = Color.Red;

                                englishCell.Style.BackColor = Color.Red;

                            }
                            else if (arabicCell.Style.BackColor != Color.SpringGreen)
                            {
                                arabicCell.Style.BackColor = Color.Empty;

                                englishCell.Style.BackColor = Color.Empty;
                            }
                            isNothingSelected = false;
                            return;
                           
                        }

                    }
                    else
                    {
                        // A null Arabic cell cannot be marked, whatever its English partner holds.
                        MessageBox.Show("  يجب أن تكون الخانة العربية بها بيانات للمسح ",
                        "تحذير", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return;
                    }

                }
            }
            else
            {
                // isNothingSelected is still true on this path, so an odd column always shows this
                // warning.
                if (isNothingSelected)
                {
                    MessageBox.Show("  يجب اختيار الخانة العربية للمسح ",
                            "تحذير", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }

            }
            }
            catch (Exception ex)
            {
                // Every exception in the handler is logged and shown as the same cell-selection
                // message, and the grid is left as it was at the point of failure.
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ في تحديد الخلية للحذف");
            }
       
        }
        /// <summary>
        /// Accepts the weight or piece-count unit only when the matching attribute is ticked in
        /// CblAttributes and its grid column passes validation. Otherwise the radio button is
        /// unchecked, and on success the smallest value and unit are computed.
        /// </summary>
        private void rdbtnPLUOM_CheckedChanged(object sender, EventArgs e)
        {
            try { 
            // Cast throws if a checked item is not a modelView, and the catch at the end reports
            // it.
            List<modelView> selectedAttributes = CblAttributes.CheckedItems.Cast<modelView>().ToList();

            // GetHashCode on an int-based enum value returns its underlying integer, so each
            // attribute is matched by the string form of its numeric id.
            modelView Weight = selectedAttributes.Where(x => x.df_luv_id == ClsGlobal.Attribute_pruductline.weight.GetHashCode().ToString()).FirstOrDefault();
            modelView No1 = selectedAttributes.Where(x => x.df_luv_id == ClsGlobal.Attribute_pruductline.NO1.GetHashCode().ToString()).FirstOrDefault();


            // Both checks can fire in one call, and each one only unchecks its own button and
            // warns, without returning.
            if (rdbtnWeight.Checked && Weight == null)
            {

                rdbtnWeight.Checked = false;
                MessageBox.Show(" لا يمكنك اختيار [ الوزن ] من وحدة قياس المنتج بدون اختيار مواصفة [ الوزن ] من جدول اختيار المواصفات ", "  تحذير ",
                 MessageBoxButtons.OK, MessageBoxIcon.Warning,
             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
            if (rdbtnPiecesNo.Checked && No1 == null)
            {
                rdbtnPiecesNo.Checked = false;
                MessageBox.Show(" لا يمكنك اختيار [ عدد الوحدات ] من وحدة قياس المنتج بدون اختيار مواصفة [ العدد1 ] من جدول اختيار المواصفات ", "  تحذير ",
                 MessageBoxButtons.OK, MessageBoxIcon.Warning,
             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }

            // The attribute's column is the one whose header equals the trimmed attribute name,
            // and its unit column sits directly to its right.
            List<DataGridViewColumn> datagridViewColumns = DgvAttributesValues.Columns.Cast<DataGridViewColumn>().ToList();
            if (rdbtnWeight.Checked && Weight != null)
            {
                var index = (datagridViewColumns.FindIndex(c => c.HeaderText == Weight.df_luv_name.Trim()));
                var isValid = isValidWeight(index);
                // Index + 1 is the unit column, and every unit in it must match before the weight
                // is accepted.
                var isSameUnit = isAllUnitOfWeightMatch(index + 1);
                if (!isValid || !isSameUnit)
                {
                    rdbtnWeight.Checked = false;
                    return;
                }
                // true selects weight mode for GetSmallestValueAndUnit, and the piece-count branch
                // below passes false.
                GetSmallestValueAndUnit(true, index);
            }
            if (rdbtnPiecesNo.Checked && No1 != null)
            {
                var index = (datagridViewColumns.FindIndex(c => c.HeaderText == No1.df_luv_name.Trim()));
                var isValid = isValidNO1NO2(true, index);
                if (!isValid)
                {
                    rdbtnPiecesNo.Checked = false;
                    return;
                }
                GetSmallestValueAndUnit(false, index);
            }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء اختيار الوزن من وحدة قياس المنتج");
            }
        }
        /// <summary>
        /// Has an empty body, so ending a cell edit triggers no work from this method.
        /// </summary>
        private void DgvAttributesValues_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Returns as text the largest power of ten not above the smallest value in the column's
        /// finest unit, and sets smallestUnitId to that unit's lookup id. For example, grams 250
        /// and 1500 with kilograms 2 pick gram and 250, and the result is "100".
        /// </summary>
        private string getSmallWeight(int columnNo, out int smallestUnitId)
        {
            smallestUnitId = -1;
            List<KeyValuePair<long, decimal>> productWeightsOrUnits = new List<KeyValuePair<long, decimal>>();


            // The last grid row is skipped; in a grid that allows adding rows, that row is the
            // empty new-row placeholder.
            for (int rowNo = 0; rowNo < DgvAttributesValues.Rows.Count - 1; rowNo++)
            {

                // Red cells are left out, so values toggled by the delete button do not affect the
                // result.
                if (DgvAttributesValues.Rows[rowNo].Cells[columnNo].Style.BackColor != Color.Red)
                {
                    if (DgvAttributesValues.Rows[rowNo].Cells[columnNo].Value != null)
                    {

                        long weightTag = -1;
                        decimal weightValue = decimal.MinusOne;
                        // An empty value keeps -1, which then enters the Min below. For example,
                        // gram rows 250 and empty give minWeight -1, and the method returns "-1".
                        if (!string.IsNullOrEmpty(DgvAttributesValues.Rows[rowNo].Cells[columnNo].Value.ToString()))
                        {

                            weightValue = decimal.Parse(DgvAttributesValues.Rows[rowNo].Cells[columnNo].Value.ToString().Contains(offer) ? DgvAttributesValues.Rows[rowNo].Cells[columnNo].Value.ToString().
                                Replace(offer, "").Trim() : DgvAttributesValues.Rows[rowNo].Cells[columnNo].Value.ToString().Trim());
                        }
                        // The unit cell must hold an integer, because int.Parse throws otherwise
                        // and this method does not catch it. A 0 leaves the tag at -1, so that row
                        // joins no unit group.
                        if (int.Parse(DgvAttributesValues.Rows[rowNo].Cells[columnNo + 1].Value.ToString()) != 0)
                        {
                            weightTag = long.Parse(DgvAttributesValues.Rows[rowNo].Cells[columnNo + 1].Value.ToString());
                        }
                       
                        productWeightsOrUnits.Add(new KeyValuePair<long, decimal>(weightTag, weightValue));
                    }

                }

            }

            // The groups below run in the order volume, weight, length, so a later group
            // overwrites unitId and minWeight. With both litre and gram rows the gram result wins,
            // and with metres as well the metre result wins.
            int unitId = -1;
            decimal minWeight = decimal.MinusOne;
            decimal valueOfunitOfmMeasure = decimal.MinusOne;


            // Within the volume group the finest unit present wins, and the minimum is taken only
            // over rows in that unit. Millilitre 250 with litre 2 gives millilitre and 250, and
            // the litre row is ignored.
            List<long> unitOfmMeasureVolume = productWeightsOrUnits
            .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.gallon.GetHashCode() ||
                          UV.Key == ClsGlobal.UnitOfMeasurement.liter.GetHashCode() ||
                          UV.Key == ClsGlobal.UnitOfMeasurement.milliliter.GetHashCode())
            .Select(x => x.Key).ToList();
            if (unitOfmMeasureVolume.Count > 0)
            {
                if (unitOfmMeasureVolume.Contains(ClsGlobal.UnitOfMeasurement.milliliter.GetHashCode()))
                {
                    // The filter returns the same id it tests for, so unitId ends up holding the
                    // unit's lookup id, not a grid index.
                    unitId = int.Parse(unitOfmMeasureVolume.Where(lu => lu == ClsGlobal.UnitOfMeasurement.milliliter.GetHashCode()).FirstOrDefault().ToString());
                    minWeight = productWeightsOrUnits
                              .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.milliliter.GetHashCode())
                              .Select(x => x.Value).Min(val => val);
                }
                else if (unitOfmMeasureVolume.Contains(ClsGlobal.UnitOfMeasurement.liter.GetHashCode()))
                {
                    unitId = int.Parse(unitOfmMeasureVolume.Where(lu => lu == ClsGlobal.UnitOfMeasurement.liter.GetHashCode()).FirstOrDefault().ToString());

                    minWeight = productWeightsOrUnits
                              .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.liter.GetHashCode())
                              .Select(x => x.Value).Min(val => val);
                }
                else if (unitOfmMeasureVolume.Contains(ClsGlobal.UnitOfMeasurement.gallon.GetHashCode()))
                {
                    unitId = int.Parse(unitOfmMeasureVolume.Where(lu => lu == ClsGlobal.UnitOfMeasurement.gallon.GetHashCode()).FirstOrDefault().ToString());

                    minWeight = productWeightsOrUnits
                              .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.gallon.GetHashCode())
                              .Select(x => x.Value).Min(val => val);
                }

            }

            // Gram takes precedence over kilogram, the same finest-first rule as the volume group.
            List<long> unitOfmMeasureWeight = productWeightsOrUnits
             .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.kilogram.GetHashCode()
                        || UV.Key == ClsGlobal.UnitOfMeasurement.gram.GetHashCode()
             )
             .Select(x => x.Key).ToList();
            if (unitOfmMeasureWeight.Count > 0)
            {
                if (unitOfmMeasureWeight.Contains(ClsGlobal.UnitOfMeasurement.gram.GetHashCode()))
                {
                    unitId = int.Parse(unitOfmMeasureWeight.Where(lu => lu == ClsGlobal.UnitOfMeasurement.gram.GetHashCode()).FirstOrDefault().ToString());
                    minWeight = productWeightsOrUnits
                              .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.gram.GetHashCode())
                              .Select(x => x.Value).Min(val => val);
                }
                else if (unitOfmMeasureWeight.Contains(ClsGlobal.UnitOfMeasurement.kilogram.GetHashCode()))
                {
                    unitId = int.Parse(unitOfmMeasureWeight.Where(lu => lu == ClsGlobal.UnitOfMeasurement.kilogram.GetHashCode()).FirstOrDefault().ToString());

                    minWeight = productWeightsOrUnits
                              .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.kilogram.GetHashCode())
                              .Select(x => x.Value).Min(val => val);
                }

            }



            // Centimetre takes precedence over metre; being the last group checked, any length row
            // decides the final unit.
            List<long> unitOfmMeasureLength = productWeightsOrUnits
           .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.centimeter.GetHashCode()
                      || UV.Key == ClsGlobal.UnitOfMeasurement.meter.GetHashCode()
           )
           .Select(x => x.Key).ToList();
            if (unitOfmMeasureLength.Count > 0)
            {
                if (unitOfmMeasureLength.Contains(ClsGlobal.UnitOfMeasurement.centimeter.GetHashCode()))
                {
                    unitId = int.Parse(unitOfmMeasureLength.Where(lu => lu == ClsGlobal.UnitOfMeasurement.centimeter.GetHashCode()).FirstOrDefault().ToString());
                    minWeight = productWeightsOrUnits
                              .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.centimeter.GetHashCode())
                              .Select(x => x.Value).Min(val => val);
                }
                else if (unitOfmMeasureLength.Contains(ClsGlobal.UnitOfMeasurement.meter.GetHashCode()))
                {
                    unitId = int.Parse(unitOfmMeasureLength.Where(lu => lu == ClsGlobal.UnitOfMeasurement.meter.GetHashCode()).FirstOrDefault().ToString());

                    minWeight = productWeightsOrUnits
                              .Where(UV => UV.Key == ClsGlobal.UnitOfMeasurement.meter.GetHashCode())
                              .Select(x => x.Value).Min(val => val);
                }

            }
            // With no row in a known unit, unitId and minWeight stay -1, so the method returns "-1"
            // and reports -1 as the unit.
            smallestUnitId = unitId;
            // The -1 passed in is what comes back when minWeight is below 1, because getUOMValue
            // then never enters its loop.
            valueOfunitOfmMeasure = getUOMValue(minWeight, valueOfunitOfmMeasure);

            return valueOfunitOfmMeasure.ToString();
        }

        /// <summary>
        /// Finds the power of ten i with i &lt;= lowestValue &lt; 10 * i by stepping i through 1,
        /// 10, 100 and so on. For 250, i = 100 matches, and for 7, i = 1 matches. A value below 1
        /// returns uomValue unchanged.
        /// </summary>
        private static decimal getUOMValue(decimal lowestValue, decimal uomValue)
        {
            for (int i = 1; i <= lowestValue; i *= 10)
            {
                // Only one power of ten can satisfy this range, so the last assignment is also the
                // only one.
                if (lowestValue >= i && lowestValue < (10 * i))
                    uomValue = i;
            }

            return uomValue;
        }
    }
}

/*
 * Reads the value columns of the DgvAttributesValues grid, checks them, and derives a smallest
 * quantity and unit for txtProductLineUoM and comBoxProductLineUoM. Each method skips cells whose
 * back colour is red. Before parsing, each reader strips the text held in `offer` from a value.
 * For the weight and unit checks, a value column is followed by its unit-id combo column at the
 * next index. GetSmallestValueAndUnit decides whether to clear the unit fields, fill them through
 * updateUOMvalue, or set a count of one piece. The validators stop at the first bad row, show an
 * Arabic error box and return false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static ClsFenmevik;
using static Octopus.Classes.ClsGlobal;
using GenericDBEngine;
using GenericGUI;
using System.Drawing.Printing;
using System.ComponentModel.Design;

namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {


        /// <summary>
        /// Parses every non-red, non-empty value (the last grid row is left out) and, when units
        /// differ, converts them to one common unit. It then rounds the smallest value down to a
        /// power of ten and returns it as text. The out parameter ends up holding a unit id, not a
        /// position. An empty values list makes Min throw InvalidOperationException.
        /// </summary>
        string getSmallWeightOrPiece(int columnNo, out int smallestUnitIndex)
        {
            decimal smallestnum1 = default(decimal);
            decimal largestnum1 = default(decimal);
            string SmallestNum = "";
            int allSameUnit = 1;
            var values = new List<decimal>();

            for (int i = 0; i < DgvAttributesValues.Rows.Count - 1; i++)
            {
                if (DgvAttributesValues.Rows[i].Cells[columnNo].Style.BackColor != Color.Red)
                {
                    if (DgvAttributesValues.Rows[i].Cells[columnNo].Value != null)
                    {
                        if (!string.IsNullOrEmpty(DgvAttributesValues.Rows[i].Cells[columnNo].Value.ToString()))
                        {
                            // decimal.Parse uses the current culture and throws FormatException on
                            // text that is not a number once `offer` is removed.
                            values.Add(decimal.Parse(DgvAttributesValues.Rows[i].Cells[columnNo].Value.ToString().Contains(offer) ? DgvAttributesValues.Rows[i].Cells[columnNo].Value.ToString().Replace(offer, "") : DgvAttributesValues.Rows[i].Cells[columnNo].Value.ToString()));
                        }
                    }
                }
            }

            var lstOfkitCompUOMValues = new List<long>();
            // Unit ids are read from the column right after the value column (columnNo + 1), and
            // id 0 means no unit and is skipped. The conversion loop below pairs values[index] with
            // the unit at the same index, so both lists must collect the same rows in the same
            // order.
            for (int i = 0; i < DgvAttributesValues.Rows.Count - 1; i++)
            {
                if (DgvAttributesValues.Rows[i].Cells[columnNo].Style.BackColor != Color.Red)
                {
                    // A null unit cell makes ToString throw here, and text that is not a number
                    // makes int.Parse throw.
                    if (int.Parse(DgvAttributesValues.Rows[i].Cells[columnNo + 1].Value.ToString()) != 0)
                        lstOfkitCompUOMValues.Add(long.Parse(DgvAttributesValues.Rows[i].Cells[columnNo + 1].Value.ToString()));
                }

            }

            int isGallon = 0;
            int isliter = 0;
            int isMilliLitr = 0;
            int isMeter = 0;
            // smallestnum1 is still 0 at this point, so this gives the position of a zero value,
            // or -1 when none was read.
            int indexOfLargestUnitUOM = values.IndexOf(smallestnum1);


            var firstSmallestWeightUOMValue = lstOfkitCompUOMValues.FirstOrDefault();
            // allSameUnit stays 1 when every unit id is the same or the list is empty, and drops to 0
            // as soon as a different id is found. The rest of the method branches on that flag.
            foreach (var item in lstOfkitCompUOMValues)
            {
                if (firstSmallestWeightUOMValue == item)
                    continue;
                else
                {
                    allSameUnit = 0;
                    break;
                }
            }



            if (allSameUnit == 0)
            {
                int index = 0;
                foreach (var y in lstOfkitCompUOMValues)
                {
                    // The Contains tests look at the whole list, so they give the same answer for
                    // every y. With liters and gallons but no milliliters, gallons become liters
                    // at 3.79 per gallon, so 2 gallons gives 7.58.
                    if (lstOfkitCompUOMValues.Contains(UnitOfMeasurement.liter.GetHashCode()) && lstOfkitCompUOMValues.Contains(UnitOfMeasurement.gallon.GetHashCode()) && !lstOfkitCompUOMValues.Contains(UnitOfMeasurement.milliliter.GetHashCode()))
                    {
                        if (y == UnitOfMeasurement.gallon.GetHashCode())
                        {
                            values[index] = values[index] * ((decimal)379 / (decimal)100);
                            isGallon = 1;
                        }
                        if (y == UnitOfMeasurement.liter.GetHashCode())
                        {
                            values[index] = values[index];
                            isliter = 1;
                        }
                        indexOfLargestUnitUOM = lstOfkitCompUOMValues.IndexOf(UnitOfMeasurement.liter.GetHashCode());
                    }
                    // With all three volume units present, everything is converted to milliliters.
                    // For example, 2 gallons gives 2 × 1000 × 3.79 = 7580 and 1.5 liters gives
                    // 1500.
                    if (lstOfkitCompUOMValues.Contains(UnitOfMeasurement.liter.GetHashCode()) && lstOfkitCompUOMValues.Contains(UnitOfMeasurement.gallon.GetHashCode()) && lstOfkitCompUOMValues.Contains(UnitOfMeasurement.milliliter.GetHashCode()))
                    {
                        if (y == UnitOfMeasurement.gallon.GetHashCode())
                        {
                            values[index] = values[index] * (1000) * ((decimal)379 / (decimal)100);
                            isGallon = 1;
                        }
                        if (y == UnitOfMeasurement.liter.GetHashCode())
                        {
                            values[index] = values[index] * (1000);
                            isliter = 1;
                        }
                        isMilliLitr = 1;
                        indexOfLargestUnitUOM = lstOfkitCompUOMValues.IndexOf(UnitOfMeasurement.milliliter.GetHashCode());
                    }
                    // Liters and milliliters without gallons: only liter values are scaled, so 0.5
                    // liter becomes 500 to compare with milliliter values.
                    if (lstOfkitCompUOMValues.Contains(UnitOfMeasurement.liter.GetHashCode()) && lstOfkitCompUOMValues.Contains(UnitOfMeasurement.milliliter.GetHashCode()) && !lstOfkitCompUOMValues.Contains(UnitOfMeasurement.gallon.GetHashCode()))
                    {
                        if (y == UnitOfMeasurement.liter.GetHashCode())
                        {
                            values[index] = values[index] * (1000);
                            indexOfLargestUnitUOM = lstOfkitCompUOMValues.IndexOf(UnitOfMeasurement.milliliter.GetHashCode());
                        }
                    }
                    // Milliliters and gallons without liters: gallons are scaled to milliliters.
                    // isGallon is not set, so the liter override at the end does not apply.
                    if (!lstOfkitCompUOMValues.Contains(UnitOfMeasurement.liter.GetHashCode()) && lstOfkitCompUOMValues.Contains(UnitOfMeasurement.milliliter.GetHashCode()) && lstOfkitCompUOMValues.Contains(UnitOfMeasurement.gallon.GetHashCode()))
                    {
                        if (y == UnitOfMeasurement.gallon.GetHashCode())
                        {
                            values[index] = values[index] * (1000) * ((decimal)379 / (decimal)100);
                            indexOfLargestUnitUOM = lstOfkitCompUOMValues.IndexOf(UnitOfMeasurement.milliliter.GetHashCode());
                        }

                    }

                    // Kilograms become grams, so 2 kg gives 2000. If no gram row exists, IndexOf
                    // returns -1, and that -1 is later used as a list index.
                    if (y == UnitOfMeasurement.kilogram.GetHashCode())
                    {
                        values[index] = values[index] * (1000);
                        indexOfLargestUnitUOM = lstOfkitCompUOMValues.IndexOf(UnitOfMeasurement.gram.GetHashCode());
                    }

                    // Meters become centimeters at 100 per meter. For example, 1.2 m gives 120.
                    if (y == UnitOfMeasurement.meter.GetHashCode())
                    {
                        values[index] = values[index] * 100;
                        isMeter = 1;
                        indexOfLargestUnitUOM = lstOfkitCompUOMValues.IndexOf(UnitOfMeasurement.centimeter.GetHashCode());
                    }
                    index++;
                }

            }



            // Min and Max throw InvalidOperationException when values is empty, which happens when
            // every weight cell is red, null or empty.
            smallestnum1 = values.Min(x => x);
            largestnum1 = values.Max(x => x);
            // When all converted values are equal, the chosen unit is the one at the first
            // position of that value.
            if (smallestnum1 == largestnum1)
                indexOfLargestUnitUOM = values.IndexOf(smallestnum1);
            smallestUnitIndex = 0;
            if (allSameUnit == 0)
            {
                if (isMeter == 0)
                {
                    // Rounds the smallest value down to its power of ten while the step stays
                    // below the largest value. For example, with smallest 250 and largest 1500, i
                    // reaches 100, where 250 lies in [100, 1000), so the result is 100. After a
                    // match the value equals i and cannot match again, so the counter ends at 0 or
                    // 1. Values below 1, or a largest value of 1 or less, stay unchanged.
                    for (int i = 1; i < largestnum1; i = i * 10)
                    {
                        if (smallestnum1 >= i && smallestnum1 < (10 * i))
                        {
                            smallestnum1 = i;
                            smallestUnitIndex = smallestUnitIndex + 1;
                        }
                    }
                }
                // Same rounding as the branch above, applied to meter values converted to
                // centimeters.
                if (isMeter == 1)
                {
                    for (int i = 1; i < largestnum1; i = i * 10)
                    {
                        if (smallestnum1 >= i && smallestnum1 < (10 * i))
                        {
                            smallestnum1 = i;
                            smallestUnitIndex = smallestUnitIndex + 1;
                        }
                    }
                }
                // The counter is replaced by the unit id at the position picked during conversion.
                // A position of -1 throws ArgumentOutOfRangeException.
                smallestUnitIndex = int.Parse(lstOfkitCompUOMValues[indexOfLargestUnitUOM].ToString());
            }


            if (allSameUnit == 1)
            {
                for (int i = 1; i < largestnum1; i = i * 10)
                {
                    if (smallestnum1 >= i && smallestnum1 < (i * 10))
                    {
                        smallestnum1 = i;
                        smallestUnitIndex = smallestUnitIndex + 1;
                    }
                }
                // Every id in the list is equal here, so reading index 0 or 1 (the rounding
                // counter) returns the same unit. An empty list throws on either path.
                if (lstOfkitCompUOMValues.Count == 1)
                {
                    smallestUnitIndex = int.Parse(lstOfkitCompUOMValues[0].ToString());
                }
                else
                    smallestUnitIndex = int.Parse(lstOfkitCompUOMValues[smallestUnitIndex].ToString());
            }



            SmallestNum = smallestnum1.ToString();
            // A liter-and-gallon mix without milliliters was converted to liters above, so the
            // unit is forced to liter whatever index was picked.
            if (isGallon == 1 && isliter == 1 && isMilliLitr == 0)
            {
                smallestUnitIndex = UnitOfMeasurement.liter.GetHashCode();
            }
            return SmallestNum;
        }

        /// <summary>
        /// Decides what the product-line unit fields show for the given column. If no non-red cell
        /// has a value, the text is cleared, the combo is reset to 0 and rdbtnWeight is unchecked.
        /// A weight column with values fills the fields through updateUOMvalue. The NO1 column,
        /// when weight is not chosen, gets a count of 1 with the piece unit. Columns are matched by
        /// comparing the header text with lookup names.
        /// </summary>
        public void GetSmallestValueAndUnit(bool rdbtnWeightChecked, int columnIndex)
        {
            bool hasValueInWeightColumn = true;

            ClsLookup_values getLookUpWeight = new ClsLookup_values((int)Attribute_pruductline.weight, (long)LookUpTitles.attributes);
            getLookUpWeight.GetRecord();

            ClsLookup_values getLookUpNO1 = new ClsLookup_values((int)Attribute_pruductline.NO1, (long)LookUpTitles.attributes);
            getLookUpNO1.GetRecord();
            // Unlike the other readers, this loop includes the last grid row.
            for (int i = 0; i < DgvAttributesValues.Rows.Count; i++)
            {
                if (DgvAttributesValues.Rows[i].Cells[columnIndex].Style.BackColor != Color.Red)
                {
                    if (DgvAttributesValues.Rows[i].Cells[columnIndex].Value == null)

                        continue;

                    else
                    {
                        // The flag is true only while every non-red cell is null. It turns false
                        // at the first cell that holds any value, even an empty string.
                        hasValueInWeightColumn = false;
                        break;
                    }
                }
            }


            // This runs before the header tests, so a value-less weight column is cleared even
            // when the weight header matches.
            if (hasValueInWeightColumn)
            {
                txtProductLineUoM.Text = "";
                comBoxProductLineUoM.SelectedValue = 0;
                rdbtnWeight.Checked = false;
            }

            if (DgvAttributesValues.Columns[columnIndex].HeaderText == getLookUpWeight.luv_name && rdbtnWeightChecked == true)
            {

                if (!hasValueInWeightColumn)
                {
                    updateUOMvalue(columnIndex);
                }
            }
            else if (DgvAttributesValues.Columns[columnIndex].HeaderText == getLookUpNO1.luv_name && rdbtnWeightChecked == false)
            {
                // A NO1 column means counting pieces, so the quantity is 1 and the combo is set to
                // the lookup id of the piece unit.
                txtProductLineUoM.Text = (1).ToString();
                ClsLookup_values getLookUpPiece = new ClsLookup_values((int)UnitOfMeasurement.piece, (long)LookUpTitles.UnitOfMeasure);
                getLookUpPiece.GetRecord();
                comBoxProductLineUoM.SelectedValue = getLookUpPiece.luv_id;
            }
        }

        /// <summary>
        /// Puts the string returned by getSmallWeight in the quantity box. Its out unit id is
        /// resolved through the unit-of-measure lookup to the combo value. If the lookup id is 0,
        /// GetRecord still runs with that id.
        /// </summary>
        void updateUOMvalue(int columnNo)
        {

            int smallestUnitId = 0;

            txtProductLineUoM.Text = getSmallWeight(columnNo, out smallestUnitId);
            ClsLookup_values getLookUp = new ClsLookup_values(smallestUnitId, (long)LookUpTitles.UnitOfMeasure);
            getLookUp.GetRecord();
            comBoxProductLineUoM.SelectedValue = getLookUp.luv_id;
        }

        /// <summary>
        /// Returns false and shows one error box when the unit ids in the column mix families. The
        /// families are grams and kilograms, centimeters and meters, or milliliters, liters and
        /// gallons. Only the family of the first id found is checked.
        /// </summary>
        public bool isAllUnitOfWeightMatch(int columnIndex)
        {
            bool isValid = true;
            List<long> numbers = new List<long>();
            string greamAndKilogram, milliliterAndgallon, meterAndCentimeter;

            string message = "";

            long UnitLuvId1 = 0;
            long UnitLuvId2 = 0;
            int rowCount = 1;
            foreach (DataGridViewRow row in DgvAttributesValues.Rows)
            {
                // rowCount starts at 1, so the loop stops before the last grid row.
                if (rowCount == DgvAttributesValues.Rows.Count)
                {
                    break;
                }

                // Only combo cells are read, and id 0 (no unit chosen) is ignored. A null combo
                // value throws here, because nothing in this method catches it.
                if ((row.Cells[columnIndex] is DataGridViewComboBoxCell))
                {
                    if (long.Parse(row.Cells[columnIndex].Value.ToString()) != 0)
                        numbers.Add(long.Parse(row.Cells[columnIndex].Value.ToString()));
                }
                rowCount++;
            }

            // All seven lookups run on every call, even when fewer than two units are present and
            // the message is never shown.
            ClsLookup_values getLookUpGram = new ClsLookup_values((int)UnitOfMeasurement.gram, (long)LookUpTitles.UnitOfMeasure);
            getLookUpGram.GetRecord();
            ClsLookup_values getLookUpKilogram = new ClsLookup_values((int)UnitOfMeasurement.kilogram, (long)LookUpTitles.UnitOfMeasure);
            getLookUpKilogram.GetRecord();
            greamAndKilogram = " [ " + getLookUpGram.luv_name + " / " + getLookUpGram.luv_desc + " ]  أو  [ " + getLookUpKilogram.luv_name + " / " + getLookUpKilogram.luv_desc + " ] ";
            ClsLookup_values getLookUpCentimeter = new ClsLookup_values((int)UnitOfMeasurement.centimeter, (long)LookUpTitles.UnitOfMeasure);
            getLookUpCentimeter.GetRecord();
            ClsLookup_values getLookUpMeter = new ClsLookup_values((int)UnitOfMeasurement.meter, (long)LookUpTitles.UnitOfMeasure);
            getLookUpMeter.GetRecord();
            meterAndCentimeter = " [ " + getLookUpCentimeter.luv_name + " / " + getLookUpCentimeter.luv_desc + " ]  أو  [ " + getLookUpMeter.luv_name + " / " + getLookUpMeter.luv_desc + " ] ";
            ClsLookup_values getLookUpMilliliter = new ClsLookup_values((int)UnitOfMeasurement.milliliter, (long)LookUpTitles.UnitOfMeasure);
            getLookUpMilliliter.GetRecord();
            ClsLookup_values getLookUpLiter = new ClsLookup_values((int)UnitOfMeasurement.liter, (long)LookUpTitles.UnitOfMeasure);
            getLookUpLiter.GetRecord();
            ClsLookup_values getLookUpGallon = new ClsLookup_values((int)UnitOfMeasurement.gallon, (long)LookUpTitles.UnitOfMeasure);
            getLookUpGallon.GetRecord();
            milliliterAndgallon = " [ " + getLookUpMilliliter.luv_name + " / " + getLookUpMilliliter.luv_desc + " ]  أو  [ " + getLookUpLiter.luv_name + " / " + getLookUpLiter.luv_desc + " ]  أو  [ " + getLookUpGallon.luv_name + " / " + getLookUpGallon.luv_desc + " ] ";

            // The message lists the three allowed unit families, each as name and description from
            // the lookup table.
            message = "  غير مسموح بإدخال وحدة قياس للوزن غير من نفس النوع مثل   " + Environment.NewLine + greamAndKilogram + Environment.NewLine + "*********** أو ************" + Environment.NewLine + meterAndCentimeter + Environment.NewLine + "*********** أو ************" + Environment.NewLine + milliliterAndgallon + Environment.NewLine + " في عمود وحدة القياس لكي تكون وحدات القياس متناسقة " + Environment.NewLine;

            // With fewer than two chosen units there is nothing to compare, so the column is
            // valid.
            if (numbers.Count > 1)
            {
                UnitLuvId1 = numbers.FirstOrDefault();
                // Looks for an id that differs from the first one. A result of 0 means every
                // chosen unit is the same.
                UnitLuvId2 = numbers.Select(x => x).Where(x => x != UnitLuvId1).FirstOrDefault();
                if (numbers.Count == 2)
                    if (UnitLuvId1 == UnitLuvId2)
                        isValid = true;
                if (UnitLuvId2 == 0)
                    return isValid;

                // For example, ids [gram, kilogram, meter] start in the gram family. Meter lies
                // outside it, so the error is shown and false is returned.
                if (UnitLuvId1 == (int)UnitOfMeasurement.gram || UnitLuvId1 == (int)UnitOfMeasurement.kilogram)
                {
                    var numberOtherThanAbove = numbers.Where(x => x != (int)UnitOfMeasurement.gram
                    && x != (int)UnitOfMeasurement.kilogram).ToList();
                    if (numberOtherThanAbove.Count > 0)
                    {
                        MessageBox.Show(message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        isValid = false;
                        return isValid;
                    }
                }
                else if (UnitLuvId1 == (int)UnitOfMeasurement.liter || UnitLuvId1 == (int)UnitOfMeasurement.milliliter
                    || UnitLuvId1 == (int)UnitOfMeasurement.gallon)
                {
                    var numberOtherThanAbove = numbers.Where(x => x != (int)UnitOfMeasurement.liter
                    && x != (int)UnitOfMeasurement.milliliter && x != (int)UnitOfMeasurement.gallon).ToList();
                    if (numberOtherThanAbove.Count > 0)
                    {
                        MessageBox.Show(message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        isValid = false;
                        return isValid;
                    }
                }
                else if (UnitLuvId1 == (int)UnitOfMeasurement.centimeter || UnitLuvId1 == (int)UnitOfMeasurement.meter)
                {
                    var numberOtherThanAbove = numbers.Where(x => x != (int)UnitOfMeasurement.meter
                   && x != (int)UnitOfMeasurement.centimeter).ToList();
                    if (numberOtherThanAbove.Count > 0)
                    {
                        MessageBox.Show(message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        isValid = false;
                        return isValid;
                    }
                }
            }

            // This is also reached when the first id belongs to no family, such as piece. In that
            // case any mix passes.
            return isValid;
        }


        /// <summary>
        /// Checks each non-red weight row, except the last grid row, for three problems: a value
        /// without a unit, a unit without a value, or text that decimal.TryParse rejects. The first
        /// failing row shows its message and starts editing the grid, then the method returns
        /// false.
        /// </summary>
        public bool isValidWeight(int columnIndex)
        {
            bool isValid = true;
            try
            {
                string message = "";

                for (int i = 0; i < DgvAttributesValues.RowCount - 1; i++)
                {
                    // Null cells count as empty. Otherwise the `offer` text is removed and the
                    // value is trimmed before any test.
                    string weightValue = DgvAttributesValues.Rows[i].Cells[columnIndex].Value == null ? "" : DgvAttributesValues.Rows[i].Cells[columnIndex].Value.ToString().Contains(offer) ? DgvAttributesValues.Rows[i].Cells[columnIndex].Value.ToString().Replace(offer, "").Trim() : DgvAttributesValues.Rows[i].Cells[columnIndex].Value.ToString().Trim();
                    string weightText = "";
                    long UnitId = 0;
                    if (DgvAttributesValues.Rows[i].Cells[columnIndex].Style.BackColor != Color.Red)
                    {
                        DataGridViewComboBoxCell UnitCell = DgvAttributesValues.Rows[i].Cells[columnIndex + 1] as DataGridViewComboBoxCell;
                        // The unit cell at columnIndex + 1 must be a combo cell with a value.
                        // Otherwise the exception is caught below.
                        UnitId = long.Parse(UnitCell.Value.ToString());
                        weightText = weightValue;
                        if (!string.IsNullOrEmpty(weightText) || UnitId != 0)
                        {
                            ClsLookup_values getLookUp = new ClsLookup_values();
                            if (!string.IsNullOrEmpty(weightText))
                            {
                                getLookUp = new ClsLookup_values(UnitId, (long)LookUpTitles.UnitOfMeasure);
                                getLookUp.GetRecord();
                            }
                            if (string.IsNullOrEmpty(weightText) && UnitId != 0)
                            {
                                getLookUp = new ClsLookup_values(UnitId, (long)LookUpTitles.UnitOfMeasure);
                                getLookUp.GetRecord();
                                message = "  لا يمكنك ترك القيمة فارغة لوحدة القياس   [ " + getLookUp.luv_name + " / " + getLookUp.luv_desc + " ]  في عمود [ الوزن ] في جدول تحديد قيم المواصفات";
                            }
                            // weightText.FirstOrDefault() puts only the first character of the
                            // value into this message.
                            if (!string.IsNullOrEmpty(weightText) && UnitId == 0)
                                message = "   لا يمكنك ترك وحدة القياس فارغة للقيمة   " + Environment.NewLine + " [ " + weightText.FirstOrDefault() + " ]  في عمود [ وحدة القياس  ] في جدول تحديد قيم المواصفات " + Environment.NewLine + " ** الخطوات: **" + Environment.NewLine + " ١- قم بالضغط على الخلية التي تحتوي على القيمة  [ " + weightText.FirstOrDefault() + " ] " + Environment.NewLine + " ٢- اضغط على الزر F2، أو زر [التعديل] أسفل الجدول " + Environment.NewLine + " ٣- يمكنك اختيار وحدة القياس بعد تحول لون الخلية إلى الازرق ";
                            // This check runs last, so for text that is not a number its message
                            // replaces any message set above. It also marks the cell read-only and
                            // moves the current cell there.
                            if(!checkCellIsDecimal(weightText))
                            {
                                message = "  غير مسموح بإدخال غير أرقام و علامة عشرية واحدة فى هذه الخانة  ";
                                DgvAttributesValues.Rows[i].Cells[columnIndex].ReadOnly = true;
                                DgvAttributesValues.CurrentCell = DgvAttributesValues.Rows[i].Cells[columnIndex];
                            }
                            // Only the first failing row is reported. BeginEdit starts editing on
                            // the current cell, which is moved above only for text that is not a
                            // number.
                            if (!string.IsNullOrEmpty(message))
                            {
                                MessageBox.Show(message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                                DgvAttributesValues.BeginEdit(true);
                                isValid = false;
                                return isValid;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // After an exception isValid is still true, so the method reports success once the
                // error box is closed.
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء مراجعة عمود الوزن", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            return isValid;
        }

        /// <summary>
        /// Returns true only when every character is an ASCII digit. An empty string passes, while
        /// "12.5", "-3" or "1 2" fail.
        /// </summary>
        bool checkCellHasOnlyNumbers(string cellValue)
        {
            bool isValid = true;
            foreach (var Char in cellValue)
            {
                if (!(Char >= '0' && Char <= '9'))
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Null or empty text passes. Otherwise decimal.TryParse with the current culture decides,
        /// so sign, group separator and surrounding white space are accepted in that culture's
        /// format.
        /// </summary>
        bool checkCellIsDecimal(string cellValue)
        {
            bool isValid = true;
            if (!string.IsNullOrEmpty(cellValue))
            {
                decimal numericCellValue;
                bool isNumeric = decimal.TryParse(cellValue, out numericCellValue);
                if (!isNumeric)
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Checks that each non-red cell in a NO1 or NO2 column, except the last grid row, holds
        /// only digits. A true flag selects the NO1 wording in the message and false selects NO2.
        /// The first bad row shows the error and returns false. An exception is logged and the
        /// method then returns true.
        /// </summary>
        public bool isValidNO1NO2(bool NO1orNO2, int columnIndex)
        {
            bool isValid = true;
            try
            {
                string message = "";
                for (int i = 0; i < DgvAttributesValues.RowCount - 1; i++)
                {
                    string cellText = DgvAttributesValues.Rows[i].Cells[columnIndex].Value == null ? "" : DgvAttributesValues.Rows[i].Cells[columnIndex].Value.ToString().Contains(offer) ? DgvAttributesValues.Rows[i].Cells[columnIndex].Value.ToString().Replace(offer, "").Trim() : DgvAttributesValues.Rows[i].Cells[columnIndex].Value.ToString().Trim();
                    if (DgvAttributesValues.Rows[i].Cells[columnIndex].Style.BackColor != Color.Red)
                    {
                        if (!checkCellHasOnlyNumbers(cellText))
                        {
                            if (NO1orNO2)
                                message = "  غير مسموح بإدخال غير أرقام فى العمود [ العدد1 ]  ";
                            else
                                message = "  غير مسموح بإدخال غير أرقام فى العمود [ العدد2 ]  ";
                            // The cell is marked read-only both before the message box and after
                            // BeginEdit. The method returns right after, at the first bad row.
                            DgvAttributesValues.Rows[i].Cells[columnIndex].ReadOnly = true;
                            MessageBox.Show(message, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            DgvAttributesValues.BeginEdit(true);
                            DgvAttributesValues.Rows[i].Cells[columnIndex].ReadOnly = true;
                            isValid = false;
                            return isValid;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء مراجعة عمود  [ العدد1 ] ", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
            return isValid;
        }
    }
}

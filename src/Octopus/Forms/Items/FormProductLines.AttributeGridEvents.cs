/*
 * Drives editing in the attribute-values grid of the product-lines form, plus helpers for English
 * name casing, brand images and product-line log text. Grid columns are handled in pairs: an even
 * column holds the main value and the next column its companion, and a cell's back colour decides
 * whether the pair can be edited, with SpringGreen and DeepSkyBlue unlocked. CellBeginEdit and
 * CellClick share most of their steps: lock or unlock the pair, paint empty pairs SpringGreen,
 * sync cbMakeCellForOffer with the offer text, and store the cell's text and position in
 * TxtCellContent, CellContent, RowIndex and columnIndex. For DeepSkyBlue cells both read the
 * shared editiedCells list into txtboxCurrentCellOldValueAR, and only CellClick adds or updates
 * entries in that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static ClsFenmevik;
using Octopus.Classes;
using System.IO;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Collections;

namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        /// <summary>
        /// Runs before the grid enters edit mode. Odd columns only get their ReadOnly flag from
        /// their colour and then return. Even columns go on to treat the cell and its right-hand
        /// neighbour as one pair, recover the old value of DeepSkyBlue cells from editiedCells, and
        /// refresh the offer checkbox and the content textbox. Errors in the outer part are logged
        /// and shown in a right-to-left Arabic message box.
        /// </summary>
        private void DgvAttributesValues_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // This runs before the index guard and reads CurrentCell rather than the cell in
                // e, and it can only turn the offer checkbox on, never off.
                if (DgvAttributesValues.CurrentCell.Value != null)
                {
                    if (DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                        cbMakeCellForOffer.Checked = true;
                }

                List<modelView> m = CblAttributes.CheckedItems.Cast<modelView>().ToList();

                // Header row or header column events carry index -1 and stop here.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

                // Odd columns are the second half of a pair, so they only get their ReadOnly flag
                // here, and the pair logic below works from the even column.
                if (e.ColumnIndex % 2 != 0)
                {

                    var Cell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // SpringGreen and DeepSkyBlue mark editable cells, and any other colour,
                    // including Color.Empty, ends in the read-only branch.
                    if (Cell.Style.BackColor == Color.SpringGreen || Cell.Style.BackColor == Color.DeepSkyBlue)
                    {
                        Cell.ReadOnly = false;


                    }
                    else if (Cell.Style.BackColor != Color.SpringGreen || Cell.Style.BackColor != Color.DeepSkyBlue)
                    {
                        Cell.ReadOnly = true;
                    }
                    // Clearing the box keeps an old value from an earlier DeepSkyBlue cell from
                    // being carried over to this cell.
                    txtboxCurrentCellOldValueAR.Clear();
                    return;
                }
                // Pushes any pending edit into the cell value before the values below are read.
                DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);

                DataGridViewCell currentCell;
                // When nothing is selected, the first cell is selected and used, so currentCell
                // can differ from the cell in e. Cell2 is always taken from e.
                if (DgvAttributesValues.SelectedCells.Count == 0)
                {
                    DgvAttributesValues.Rows[0].Cells[0].Selected = true;
                    currentCell = DgvAttributesValues.Rows[0].Cells[0];
                }
                else
                {
                    currentCell = DgvAttributesValues.SelectedCells[0];
                }
                // The companion cell to the right of the edited one is always locked and unlocked
                // together with it.
                var Cell2 = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
                // The trimmed header text is the key that tells columns apart in editiedCells.
                string columnName = DgvAttributesValues.Columns[e.ColumnIndex].HeaderText.Trim();

                // Editability follows colour: SpringGreen or DeepSkyBlue unlocks both cells of the
                // pair, and the next check locks both for any other colour.
                if (currentCell.Style.BackColor == Color.SpringGreen || currentCell.Style.BackColor == Color.DeepSkyBlue)
                {
                    currentCell.ReadOnly = false;
                    Cell2.ReadOnly = false;
                }

                if (currentCell.Style.BackColor != Color.SpringGreen && currentCell.Style.BackColor != Color.DeepSkyBlue)
                {
                    currentCell.ReadOnly = true;
                    Cell2.ReadOnly = true;

                }
                // An uncoloured cell is locked by the step above but unlocked again here when it
                // is itself selected, so a selected plain pair can still be edited.
                if (currentCell.Style.BackColor == Color.Empty)
                {
                    if (currentCell.Selected)
                    {
                        currentCell.ReadOnly = false;
                        Cell2.ReadOnly = false;
                    }
                }


                if (currentCell.Style.BackColor == Color.DeepSkyBlue)//save old value to can be update in archive 
                {
                    string newValueToCheckIfCellCurrent = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(); ;
                    // Looks in the same column for an entry whose NewValueAr equals this cell's
                    // text with the offer text removed and trimmed. A match supplies its recorded
                    // old value, and otherwise the cell's current text becomes the old value. For
                    // example, a cell showing 'X' followed by the offer text matches an entry
                    // whose NewValueAr is 'X'. SingleOrDefault throws when two entries match, and
                    // the outer catch reports it.
                    EditiedCells editiedCell = editiedCells.Where(cell => cell.NewValueAr == (currentCell.Value == null ? "" : currentCell.Value.ToString().Contains(offer) ? currentCell.Value.ToString().Replace(offer, "").Trim() : currentCell.Value.ToString().Trim()) && cell.columnName == columnName)
                        .SingleOrDefault();

                    if (editiedCell == null)
                        txtboxCurrentCellOldValueAR.Text = currentCell.Value == null ? "" : currentCell.Value.ToString();
                    else txtboxCurrentCellOldValueAR.Text = editiedCell.oldValueAr;
                }

                // Null values become empty strings, so the emptiness checks below never see null.
                string c1Value = currentCell.Value == null ? "" : currentCell.Value.ToString();
                string c2Value = Cell2.Value == null ? "" : Cell2.Value.ToString();
                // A pair counts as empty when the first cell is blank and the second is '0' for a
                // combo-box partner, or blank otherwise. Such a pair is painted SpringGreen, but
                // its ReadOnly flags were already set above from the old colour, so it only
                // becomes editable from the next begin-edit or click.
                if (DgvAttributesValues.Columns[e.ColumnIndex + 1] is DataGridViewComboBoxColumn)
                {
                    if (string.IsNullOrEmpty(c1Value) && c2Value == "0" && currentCell.Style.BackColor != Color.SpringGreen)
                    {
                        currentCell.Style.BackColor = Color.SpringGreen;
                        Cell2.Style.BackColor = Color.SpringGreen;
                    }

                }
                else
                {
                    if (string.IsNullOrEmpty(c1Value) && string.IsNullOrEmpty(c2Value) && currentCell.Style.BackColor != Color.SpringGreen)
                    {
                        currentCell.Style.BackColor = Color.SpringGreen;
                        Cell2.Style.BackColor = Color.SpringGreen;

                    }
                }

                // Syncs the offer checkbox with CurrentCell. In a SpringGreen or DeepSkyBlue cell
                // the offer text is stripped from the value, so only the plain text is edited, and
                // the checkbox is enabled and checked to keep the offer mark. An uncoloured cell
                // keeps the offer text and just checks the box. Outside those two branches the box
                // is unchecked only when the value lacks the offer text.
                if (DgvAttributesValues.CurrentCell.Value != null)
                {
                    if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.Empty && DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                    {
                        cbMakeCellForOffer.Checked = true;
                    }
                    else if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.DeepSkyBlue || DgvAttributesValues.CurrentCell.Style.BackColor == Color.SpringGreen)
                    {
                        if (DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                        {
                            DgvAttributesValues.CurrentCell.Value = DgvAttributesValues.CurrentCell.Value.ToString().Replace(offer, "").Trim();
                            cbMakeCellForOffer.Enabled = true;
                            cbMakeCellForOffer.Checked = true;
                        }
                    }
                    else if (!DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                    {
                        cbMakeCellForOffer.Checked = false;
                    }


                }
                else
                {
                    // A null current value always clears the offer checkbox.
                    cbMakeCellForOffer.Checked = false;
                }
                // Commits the stripped value written above, so the grid holds it before the edit
                // starts.
                DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);

                // A failure while copying the cell text is caught here with its own short retry
                // message, instead of reaching the outer handler.
                try
                {
                    if (e.RowIndex == -1)
                    {
                        TxtCellContent.Text = "";
                        return;
                    }
                    DataGridView dgv = (DataGridView)sender;
                    // CellContent always takes the current cell's text. RowIndex and columnIndex
                    // are recorded only when the cell in e has a value, and CellClick compares
                    // them to recognise the same cell.
                    if (dgv.CurrentCell.Value != null)
                        CellContent = dgv.CurrentCell.Value.ToString();
                    if (DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        columnIndex = e.ColumnIndex;
                        RowIndex = e.RowIndex;
                        TxtCellContent.Text = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    }
                    else
                    {
                        TxtCellContent.Text = "";
                    }
                }
                catch (Exception ex)
                {
                    ClsFenmevik.LogError(ex);
                    MessageBox.Show("برجاء المحاولة مرة اخرى");
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء بداية تعديل الخلية", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Returns false when any space-separated word starts with a lowercase ASCII letter or has
        /// an ASCII capital after its first character. Digits, symbols and non-Latin letters pass
        /// at any position. 'Green Tea' passes, 'green Tea' fails on 'g', and 'GReen' fails on 'R'.
        /// Empty pieces from repeated spaces are skipped, and valid is never set to false, so the
        /// method ends with true.
        /// </summary>
        private bool ValidatEnglishValuesToStartWithUppercaseLetter(string Value)
        {
            bool valid = true;

            string[] valueArray = Value.Split(' ');

            for (int i = 0; i < valueArray.Length; i++)
            {

                string str = Convert.ToString(valueArray[i]);

                if (!string.IsNullOrEmpty(str))
                {
                    char[] arr = str.ToCharArray();
                    for (int j = 0; j < arr.Length; j++)
                    {
                        char chEng = char.MinValue;
                        if (j == 0)
                        {
                            chEng = arr[j];
                            bool check = Regex.IsMatch(Convert.ToString(chEng), @"[A-Z]");
                            if (!check)
                                if (Regex.IsMatch(Convert.ToString(chEng), @"[a-z]"))
                                    return false;
                        }
                        else
                        {
                            chEng = arr[j];
                            bool check = Regex.IsMatch(Convert.ToString(chEng), @"[A-Z]");
                            if (check)
                                return false;

                        }
                    }
                }

            }
            return valid;
        }
        /// <summary>
        /// A looser check than the one above: only each word's first character is tested. 'GReen'
        /// passes, 'green' fails, and a word that starts with anything other than an ASCII letter
        /// never fails.
        /// </summary>
        private bool ValidatPLEnToStartWithUppercaseLetter(string PLEnName)
        {
            bool valid = true;
            string[] valueArray = PLEnName.Split(' ');

            for (int i = 0; i < valueArray.Length; i++)
            {

                string str = Convert.ToString(valueArray[i]);

                if (!string.IsNullOrEmpty(str))
                {
                    char[] arr = str.ToCharArray();
                    char chEng = arr[0];

                    bool check = Regex.IsMatch(Convert.ToString(chEng), "[A-Z]");
                    if (!check)
                        if (Regex.IsMatch(Convert.ToString(chEng), "[a-z]"))
                            return false;



                }

            }
            return valid;
        }

        /// <summary>
        /// Counts only the plain space character, one single-character Substring per position, so
        /// tabs and other whitespace are ignored. 'a  b' gives 2.
        /// </summary>
        public static int SpaceCount(string PLEnName)
        {
            int countSpace = 0;
            string datastr;
            for (int i = 0; i < PLEnName.Length; i++)
            {
                datastr = PLEnName.Substring(i, 1);
                if (datastr == " ")
                    countSpace++;
            }
            return countSpace;
        }
        /// <summary>
        /// Counts the non-empty pieces after splitting on single spaces, so runs of spaces add no
        /// words: ' a  b ' splits into five pieces, of which two count.
        /// </summary>
        public static int WordCount(String PLEnName)
        {

            string[] valueArray = PLEnName.Split(' ');
            int countWords = 0;

            for (int i = 0; i < valueArray.Length; i++)
            {
                string str = Convert.ToString(valueArray[i]);
                if (!string.IsNullOrEmpty(str))
                {
                    countWords++;
                }
            }
            return countWords;
        }

        /// <summary>
        /// Upper-cases the first character of each word when it is an ASCII lowercase letter and
        /// leaves the rest of the word unchanged. The pieces are then joined with single spaces and
        /// the ends trimmed. Empty pieces stay in the array, so inner runs of spaces survive:
        /// 'green  tea ' becomes 'Green  Tea'.
        /// </summary>
        private string ConvertPLEnToStartWithUppercaseLetter(string PLEnName)
        {
            string newText = "";
            string[] valueArray = PLEnName.Split(' ');

            for (int i = 0; i < valueArray.Length; i++)
            {
                string str = Convert.ToString(valueArray[i]);
                if (!string.IsNullOrEmpty(str))
                {

                    char[] arr = str.ToCharArray();
                    char chEng = arr[0];

                    string chEngString = Convert.ToString(chEng);
                    bool check = Regex.IsMatch(chEngString, "[a-z]");
                    if (check)
                    {
                        arr[0] = Convert.ToChar(chEngString.ToUpper());
                        str = new string(arr);
                        valueArray[i] = str;
                    }
                    else
                    {
                        valueArray[i] = str;
                    }
                }
            }
            newText = string.Join(" ", valueArray).Trim();
            return newText;
        }
        /// <summary>
        /// Ctrl+S runs the save button's click handler, and SuppressKeyPress stops the key from
        /// also reaching the focused control. Keys typed in child controls reach this handler only
        /// when the form's KeyPreview is on.
        /// </summary>
        private void FormProductLines_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                BtnSaveAttributes.PerformClick();
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Opens the search form modally. Nothing is read back from it after it closes.
        /// </summary>
        private void btnSeachProductAttributeValues_Click(object sender, EventArgs e)
        {
            FormSearchInProductAttributeValues formSearchInProductAttributeValues
                  = new FormSearchInProductAttributeValues();
            formSearchInProductAttributeValues.ShowDialog();
        }
        /// <summary>
        /// When a combo-box cell in an odd column is entered and is editable by colour, editing
        /// starts at once and its drop-down opens, so one click is enough to choose a value.
        /// goodPlace only gates the combo-box branch.
        /// </summary>
        private void DgvAttributesValues_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex % 2 != 0)
            {
                var cell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex];
                bool goodPlace = (e.RowIndex != -1 && e.ColumnIndex != -1);

                var dgv = sender as DataGridView;

                if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && goodPlace)
                {
                    if (cell.Style.BackColor == Color.DeepSkyBlue || cell.Style.BackColor == Color.SpringGreen)
                    {
                        // BeginEdit creates the EditingControl, which for a combo-box column
                        // derives from ComboBox, so the cast below has a control to open.
                        dgv.BeginEdit(true);
                        ((ComboBox)dgv.EditingControl).DroppedDown = true;
                    }
                }
            }
        }
        private void DgvAttributesValues_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each change as soon as the cell turns dirty, so combo-box picks reach the
            // cell value without the user leaving the cell.
            DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgvAttributesValues_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Loads the lookup rows whose ids come from four Attribute_pruductline members, under the
        /// attributes title. The two format calls join into ' luv_id in (a,b,c ,d ) and
        /// luv_title_id = t'. The column is then widened unless it is a combo-box column or its
        /// header equals one of those lookup names. The lookup query runs on every call.
        /// </summary>
        private void expandColumn(int ColumnIndex)
        {
            ArrayList listOfAttrubiteValues = new ArrayList();

            ClsLookup_values.Functions.GetRecords(string.Format(" luv_id in ({0},{1},"
          , ClsGlobal.Attribute_pruductline.weight.GetHashCode()
          , ClsGlobal.Attribute_pruductline.NO1.GetHashCode()) +
          string.Format("{0} ,{1} ) and luv_title_id = {2}",
          ClsGlobal.Attribute_pruductline.NO2.GetHashCode(),
          ClsGlobal.Attribute_pruductline.special_dait.GetHashCode(),
          ClsGlobal.LookUpTitles.attributes.GetHashCode()), out listOfAttrubiteValues);


            List<string> valuesNeedExpandColumns = listOfAttrubiteValues.Cast<ClsLookup_values>().ToList().Select(x => x.luv_name).ToList();
            if (DgvAttributesValues.Columns[ColumnIndex] is DataGridViewComboBoxColumn || valuesNeedExpandColumns.Contains(DgvAttributesValues.Columns[ColumnIndex].HeaderText))
            {
            }
            else
            {
                // A FillWeight of 300 is three times the DataGridView default of 100, which gives
                // this column a larger share of the fill space, and the minimum width is tied to
                // the same 300.
                DgvAttributesValues.Columns[ColumnIndex].FillWeight = 300;
                DgvAttributesValues.Columns[ColumnIndex].MinimumWidth = 300;
                DgvAttributesValues.Columns[ColumnIndex].MinimumWidth = (int)DgvAttributesValues.Columns[ColumnIndex].FillWeight;
            }


        }

        /// <summary>
        /// Sets a column back to a 150-pixel minimum with fill sizing. FillWeight is left as it
        /// was.
        /// </summary>
        private void shirnkColumn(int ColumnIndex)
        {
            DgvAttributesValues.Columns[ColumnIndex].MinimumWidth = 150;
            DgvAttributesValues.Columns[ColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void DgvAttributesValues_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Mirrors CellBeginEdit for a click, with two additions. The clicked column is widened
        /// through expandColumn. For DeepSkyBlue cells the editiedCells list is also updated with
        /// the cell's old and current value, so later lookups can map the text shown back to the
        /// value it replaced.
        /// </summary>
        private void DgvAttributesValues_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The field is reassigned from sender, so everything below works on the grid that
                // raised the click.
                DgvAttributesValues = sender as DataGridView;
                // Column comes from the selection rather than from e, and it is the column the
                // odd-column branch widens.
                int Column = DgvAttributesValues.SelectedCells[0].ColumnIndex;
                // RowTemplate applies only to rows created afterwards, which then take the grid's
                // full height. Existing rows keep theirs.
                DgvAttributesValues.RowTemplate.Height = DgvAttributesValues.Height;

                if (DgvAttributesValues.CurrentCell.Value != null)
                {
                    if (DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                        cbMakeCellForOffer.Checked = true;
                }

                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (e.ColumnIndex % 2 != 0)
                {
                    expandColumn(Column);
                    var Cell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (Cell.Style.BackColor == Color.SpringGreen || Cell.Style.BackColor == Color.DeepSkyBlue)
                        Cell.ReadOnly = false;
                    else if (Cell.Style.BackColor != Color.SpringGreen || Cell.Style.BackColor != Color.DeepSkyBlue)
                        Cell.ReadOnly = true;

                    txtboxCurrentCellOldValueAR.Clear();
                    return;
                }
                // Even columns widen the clicked column itself.
                expandColumn(e.ColumnIndex);
                DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);

                DataGridViewCell currentCell;
                if (DgvAttributesValues.SelectedCells.Count == 0)
                {
                    DgvAttributesValues.Rows[0].Cells[0].Selected = true;
                    currentCell = DgvAttributesValues.Rows[0].Cells[0];
                }
                else
                {
                    currentCell = DgvAttributesValues.SelectedCells[0];
                }
                var Cell2 = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
                string columnName = DgvAttributesValues.Columns[e.ColumnIndex].HeaderText.Trim();


                if (currentCell.Style.BackColor == Color.SpringGreen || currentCell.Style.BackColor == Color.DeepSkyBlue)
                {
                    currentCell.ReadOnly = false;
                    Cell2.ReadOnly = false;
                }

                if (currentCell.Style.BackColor != Color.SpringGreen && currentCell.Style.BackColor != Color.DeepSkyBlue)
                {
                    currentCell.ReadOnly = true;
                    Cell2.ReadOnly = true;

                }

                if (currentCell.Style.BackColor == Color.DeepSkyBlue)//save old value to can be update in archive 
                {
                    // The cell's current text, which becomes NewValueAr of the entry updated
                    // below.
                    string newValueToCheckIfCellCurrent = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(); ;
                    // The predicate reads txtboxCurrentCellOldValueAR before the next lines
                    // overwrite it, so it matches against the old value left by the previously
                    // clicked cell, only when that was this same cell. If more than one entry matches, SingleOrDefault throws and the
                    // outer catch reports the error.
                    EditiedCells editiedCell = editiedCells.Where(cell => (cell.NewValueAr == (currentCell.Value == null ? "" : currentCell.Value.ToString().Contains(offer) ? currentCell.Value.ToString().Replace(offer, "").Trim() : currentCell.Value.ToString().Trim())
                    ||
                    cell.oldValueAr == txtboxCurrentCellOldValueAR.Text && e.RowIndex == RowIndex && e.ColumnIndex == columnIndex) && cell.columnName == columnName)
                        .SingleOrDefault();

                    if (editiedCell == null)
                        txtboxCurrentCellOldValueAR.Text = currentCell.Value == null ? "" : currentCell.Value.ToString();
                    else txtboxCurrentCellOldValueAR.Text = editiedCell.oldValueAr;

                    // A second lookup, keyed by old value and column, keeps one entry per original
                    // value. A found entry has its NewValueAr moved to the current text, and
                    // otherwise a new entry maps old to current. For example, a DeepSkyBlue cell
                    // showing 'A' is clicked and gets the entry A to A. After it is edited to 'B'
                    // and clicked again, the first lookup matches through the stored old value and
                    // position, the box keeps 'A', and the entry becomes A to B.
                    EditiedCells editiedCellToSaveOldValueTotal = editiedCells.Where(x => (x.oldValueAr == txtboxCurrentCellOldValueAR.Text && x.columnName == columnName)).SingleOrDefault();
                    if (editiedCellToSaveOldValueTotal != null)
                    {
                        editiedCellToSaveOldValueTotal.NewValueAr = newValueToCheckIfCellCurrent.Trim();
                        editiedCellToSaveOldValueTotal.columnName = columnName;

                    }
                    else
                    {
                        editiedCellToSaveOldValueTotal = new EditiedCells();
                        editiedCellToSaveOldValueTotal.oldValueAr = txtboxCurrentCellOldValueAR.Text.Trim();
                        editiedCellToSaveOldValueTotal.NewValueAr = newValueToCheckIfCellCurrent.Trim();
                        editiedCellToSaveOldValueTotal.columnName = columnName;
                        editiedCells.Add(editiedCellToSaveOldValueTotal);
                    }
                }
                string c1Value = currentCell.Value == null ? "" : currentCell.Value.ToString();
                string c2Value = Cell2.Value == null ? "" : Cell2.Value.ToString();

                // Same empty-pair painting as in CellBeginEdit, applied on a plain click.
                if (DgvAttributesValues.Columns[e.ColumnIndex + 1] is DataGridViewComboBoxColumn)
                {
                    if (string.IsNullOrEmpty(c1Value) && c2Value == "0" && currentCell.Style.BackColor != Color.SpringGreen)
                    {
                        currentCell.Style.BackColor = Color.SpringGreen;
                        Cell2.Style.BackColor = Color.SpringGreen;
                    }

                }
                else
                {
                    if (string.IsNullOrEmpty(c1Value) && string.IsNullOrEmpty(c2Value) && currentCell.Style.BackColor != Color.SpringGreen)
                    {
                        currentCell.Style.BackColor = Color.SpringGreen;
                        Cell2.Style.BackColor = Color.SpringGreen;

                    }
                }

                // Same offer-checkbox sync as in CellBeginEdit, so a plain click on a coloured
                // cell already strips the offer text from its value.
                if (DgvAttributesValues.CurrentCell.Value != null)
                {
                    if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.Empty && DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                    {
                        cbMakeCellForOffer.Checked = true;
                    }
                    else if (DgvAttributesValues.CurrentCell.Style.BackColor == Color.DeepSkyBlue || DgvAttributesValues.CurrentCell.Style.BackColor == Color.SpringGreen)
                    {
                        if (DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                        {
                            DgvAttributesValues.CurrentCell.Value = DgvAttributesValues.CurrentCell.Value.ToString().Replace(offer, "").Trim();
                            cbMakeCellForOffer.Enabled = true;
                            cbMakeCellForOffer.Checked = true;
                        }
                    }
                    else if (!DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                    {
                        cbMakeCellForOffer.Checked = false;
                    }


                }
                else
                {
                    cbMakeCellForOffer.Checked = false;
                }
                // Commits the value that may have been stripped above.
                DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);

                try
                {
                    if (e.RowIndex == -1)
                    {
                        TxtCellContent.Text = "";
                        return;
                    }
                    DataGridView dgv = (DataGridView)sender;
                    if (dgv.CurrentCell.Value != null)
                        CellContent = dgv.CurrentCell.Value.ToString();
                    if (DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        columnIndex = e.ColumnIndex;
                        RowIndex = e.RowIndex;
                        TxtCellContent.Text = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    }
                    else
                    {
                        TxtCellContent.Text = "";
                    }
                }
                catch (Exception ex)
                {
                    ClsFenmevik.LogError(ex);
                    MessageBox.Show("برجاء المحاولة مرة اخرى");
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء اختيار الخلية", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Appends eleven fixed Arabic phrases, in this order, to ValuesForSpecialDiteList. Each
        /// call appends them again.
        /// </summary>
        private void fillValuesForSpecialDite()
        {
            ValuesForSpecialDiteList.Add("بدون جلوتين");
            ValuesForSpecialDiteList.Add("خالي الدسم");
            ValuesForSpecialDiteList.Add("بدون سكر");
            ValuesForSpecialDiteList.Add("خالي من السكر");
            ValuesForSpecialDiteList.Add("دايت");
            ValuesForSpecialDiteList.Add("لايت");
            ValuesForSpecialDiteList.Add("محلول ملحي");
            ValuesForSpecialDiteList.Add("محلول ماء وملح");
            ValuesForSpecialDiteList.Add("في ماء");
            ValuesForSpecialDiteList.Add("محلول ماء");
            ValuesForSpecialDiteList.Add("بدون سكر مضاف");

        }

        /// <summary>
        /// Opens the image form for the product line selected in the tree. With no stored brand
        /// image, the user picks a folder that is searched, subfolders included, for a file named
        /// after the line's English or Arabic name. The first match is copied into the temp folder
        /// and handed to the form. If nothing matches, the user may open the form without a file.
        /// Errors are only logged, with no message shown.
        /// </summary>
        private void btn_addbrandimage_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node's Name holds the product line id. A missing selection or a
                // non-numeric name throws and is logged by the catch.
                ClsProductLines clspro = new ClsProductLines(Int64.Parse(treeViewProductLines.SelectedNode.Name));
                clspro.GetRecord();
              
                ClsBrandsImage CLSBRANDIMAGE = new ClsBrandsImage();

                ClsBrandsImage.Functions.GetRecord("br_img_pl_id  = " + clspro.pl_id+"",out CLSBRANDIMAGE);
                // A null result is treated as no stored image for this line, which starts the
                // folder search. A found row opens the form directly.
                if (CLSBRANDIMAGE==null)
                {
                    FolderBrowserDialog dialog = new FolderBrowserDialog();

                    string GetFallowedPath = "";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // When SelectedPath is not an existing directory, its parent directory is
                        // searched instead.
                        string Folder_Path = System.IO.Directory.Exists(dialog.SelectedPath) ? dialog.SelectedPath : System.IO.Path.GetDirectoryName(dialog.SelectedPath);
                        string imgNameEn = clspro.pl_EnName;
                        string imgNameAr = clspro.pl_name;
                        // Requiring the name followed by '.' accepts any extension but rejects
                        // longer names: 'Brand.png' matches 'Brand' while 'Brand2.png' does not.
                        // The query is lazy, so Count and each FirstOrDefault below enumerate the
                        // folder again.
                        var checkFileimage = System.IO.Directory.EnumerateFiles(Folder_Path, "*", System.IO.SearchOption.AllDirectories)
                      .Where(x => System.IO.Path.GetFileName(x).StartsWith(imgNameEn.Trim() + ".") || System.IO.Path.GetFileName(x).StartsWith(imgNameAr.Trim() + "."));
                        if (checkFileimage.Count()>0)
                        {
                            var filename = System.IO.Path.GetFileName(checkFileimage.FirstOrDefault());
                            // EnumerateFiles returns rooted paths here, and Path.Combine returns a
                            // rooted second argument unchanged, so this is the found file's full
                            // path.
                            GetFallowedPath = Path.Combine(Folder_Path, checkFileimage.FirstOrDefault());
                            string CopyFilePath = CGlobal.TempFolder + "\\" + filename;
                            // An earlier copy with the same name is deleted first, because
                            // File.Copy without overwrite throws when the target exists.
                            if (File.Exists(CopyFilePath))
                            {
                                File.Delete(CopyFilePath);
                            }
                            File.Copy(GetFallowedPath, CopyFilePath);
                            new FormProductLineImage(CopyFilePath, clspro,filename).ShowDialog();
                        }
                        else
                        {
                            DialogResult dialogResult = MessageBox.Show("لا يوجد صورة بنفس اسم الشركة هل تريد اختيار صورة؟", "", MessageBoxButtons.YesNo);

                            if (dialogResult == DialogResult.Yes)
                            {                               
                                new FormProductLineImage(clspro).ShowDialog();
                            }
                        }
                    }

                }
                else {

                    new FormProductLineImage(clspro).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex.Message);
            }
        }
        #region BonusFunctions
        /// <summary>
        /// Builds a log text for a product line, listing each attribute name with its Arabic and
        /// English values under an Arabic heading, numbered from 1 and closed with stars. It
        /// returns an empty string unless the given node has a parent. When the query returns no
        /// rows, the heading is replaced by a single Arabic no-specifications message.
        /// </summary>
        private static string getAttributeAndValuesForDeletedPL(ClsProductLines productLine, TreeNode productLineParentNode)
        {
            string listOfAttributeAndValuesForCurrentPLineLogData = "";
            try
            {
                if (productLineParentNode.Parent != null && productLineParentNode.Parent.ToString() != null)
                {
                    listOfAttributeAndValuesForCurrentPLineLogData = "" + Environment.NewLine + "********"
                        + Environment.NewLine + "   **المواصفات والقيم لهذا الشركة / المنتج  " + productLine.pl_name + "**" + Environment.NewLine;
                    ArrayList listOfLookupForPLAttributes = new ArrayList();
                    // SQL concat turns each row into one string such as ' [ name ]  :  [ value ,
                    // value_en ] '. The number pl_id is written directly into the query text.
                    string getAttributeAndValuesForCurrentPLine = string.Format(@" select concat(' [ ',luv.luv_name,' ] ',' : ',' [ ',pav.pav_value,' , ',pav.pav_value_en,' ] ')
                                                            from productAttributeValues pav 
                                                            inner join lookup_values luv on  pav.pav_luv_id = luv.luv_id
                                                            where pav.pav_pl_id = {0}", productLine.pl_id);
                    ClsFenmevik.sqlEngine.ReadData(getAttributeAndValuesForCurrentPLine, ref listOfLookupForPLAttributes);
                    if (listOfLookupForPLAttributes.Count == 0)
                        listOfAttributeAndValuesForCurrentPLineLogData = " لا يوجد مواصفات أو قيم لهذا الشركة / المنتج ";
                    else
                    {
                        int index = 1;
                        foreach (object item in listOfLookupForPLAttributes)
                        {
                            listOfAttributeAndValuesForCurrentPLineLogData += $"      {index} - " + item.ToString() + Environment.NewLine;
                            index++;
                        }
                        listOfAttributeAndValuesForCurrentPLineLogData += "********" + Environment.NewLine;
                    }
                }
                return listOfAttributeAndValuesForCurrentPLineLogData;
            }
            catch (Exception ex)
            {
                // Logs the node and its parent for context, then rethrows with throw; so the
                // caller still receives the original exception and stack.
                ClsFenmevik.LogError($"excepion occures here : {ex.Message}" + "parent : " + productLineParentNode.Text + "parent Parent" + productLineParentNode.Parent?.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns the change descriptions logged for a product line, numbered from 1 and newest
        /// first by pllog_logdate, after an Arabic heading. The pl_id test sits in the employee
        /// join's ON clause, yet it still filters, because that inner join drops every row where
        /// the test fails. An empty result replaces the heading with one Arabic message naming the
        /// line.
        /// </summary>
        private string collectLevel2plLogs(ClsProductLines clsProductLines, TreeNode productLineParentNode)
        {
            string listOfAttributeAndValuesForCurrentPLineLogData = "";
            listOfAttributeAndValuesForCurrentPLineLogData = Environment.NewLine + "**وهذا تاريخ التعديات الشركات / المنتجات  " + clsProductLines.pl_name + " **" + Environment.NewLine;
            ArrayList listOfLookupForPLAttributes = new ArrayList();
            string getAttributeAndValuesForCurrentPLine = string.Format(@" SELECT pll.pllog_desc AS ' التغييرات'
                            FROM  [dbo].[productlinelogs] pll
                                  LEFT JOIN [productlines] pl
                                         ON pl.[pl_id] = pll.pllog_plid
                                  INNER JOIN [employee] e
                                          ON e.emp_id = pll.pllog_emp_id
                                             AND pl.[pl_id] = {0}
                            ORDER  BY pll.[pllog_logdate] DESC ", clsProductLines.pl_id);

            ClsFenmevik.sqlEngine.ReadData(getAttributeAndValuesForCurrentPLine, ref listOfLookupForPLAttributes);
            if (listOfLookupForPLAttributes.Count == 0)
                listOfAttributeAndValuesForCurrentPLineLogData = $" لا يوجد شركات أسفل {clsProductLines.pl_name} ";
            else
            {
                int index = 1;
                foreach (object item in listOfLookupForPLAttributes)
                {
                    listOfAttributeAndValuesForCurrentPLineLogData += $"{index} - " + item.ToString() + Environment.NewLine;
                    index++;
                }
            }
            return listOfAttributeAndValuesForCurrentPLineLogData;

        }

        #endregion

        /// <summary>
        /// When disposing from code, the designer components container is released first, and the
        /// base Form then frees its own resources. On the finalizer path only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

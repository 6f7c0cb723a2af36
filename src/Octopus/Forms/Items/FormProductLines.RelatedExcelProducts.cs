/*
 * Handles cell focus and clicks in the attribute-value grid of the product lines form. Columns
 * come in pairs: an even index and the odd one after it. The SpringGreen and DeepSkyBlue back
 * colours mark a pair as open for entry. CellContentClick decides which cells can be edited,
 * colours an empty pair so it opens, and for DeepSkyBlue cells loads the pre-edit value into
 * txtboxCurrentCellOldValueAR. CellLeave reads that text box to choose an add path or an edit
 * path, appends the offer text according to cbMakeCellForOffer, records edits in editiedCells and
 * rejects values repeated in a column. Static helpers read excel products for a product line or an
 * attribute value and join their Arabic names, and a button shows a fixed Arabic help text.
 */
using GenericDBEngine;
using GenericGUI;
using Octopus.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static ClsFenmevik;

namespace Octopus.Forms.Items
{
    public partial class FormProductLines : Form
    {
        /// <summary>
        /// Runs when focus leaves a grid cell and takes one of three paths: the odd column of a
        /// pair, an even column with no stored pre-edit value (adding), or an even column with one
        /// (editing). The last two need the third tree level, since TreeNode.Level is zero-based
        /// and Level 2 is the third level. Any exception is logged through ClsFenmevik.LogError and
        /// shown as an Arabic warning.
        /// </summary>
        private void DgvAttributesValues_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var s = sender as DataGridView;
                // Column of the first selected cell, or 0 when nothing is selected. This is what
                // shirnkColumn receives on every path, not the column being left.
                var firstVisibleColumnIndex = s.SelectedCells.Count > 0 ? s.SelectedCells[0].ColumnIndex : 0;
                // A header row or column disables and clears the offer check box, but the method
                // does not stop here.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    cbMakeCellForOffer.Checked = false;
                    cbMakeCellForOffer.Enabled = false;
                }
                // Odd column: the pair's partner is to its left at ColumnIndex - 1, so in this
                // branch arabicCell is the odd cell and englishCell the even one.
                if (e.ColumnIndex % 2 != 0)
                {
                    shirnkColumn(firstVisibleColumnIndex);
                    DataGridViewCell arabicCell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // The cell is made read-only first; it is opened again below only when it
                    // carries one of the two entry colours.
                    if (arabicCell.Style.BackColor != Color.SpringGreen || arabicCell.Style.BackColor != Color.DeepSkyBlue)
                    {
                        arabicCell.ReadOnly = true;
                    }
                    // A coloured pair left with nothing in it loses its colour, so an abandoned
                    // entry does not stay marked as open.
                    if (arabicCell.Style.BackColor == Color.SpringGreen || arabicCell.Style.BackColor == Color.DeepSkyBlue)
                    {
                        DataGridViewCell englishCell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex - 1];
                        // For a combo box cell "0" counts as no choice, so a pair whose combo
                        // shows 0 and whose left cell is empty is treated as empty.
                        if (arabicCell is DataGridViewComboBoxCell)
                        {
                            if (arabicCell.Value.ToString() == 0.ToString() && (englishCell.Value == null || string.IsNullOrEmpty(englishCell.Value.ToString())))
                            {
                                arabicCell.Style.BackColor = Color.Empty;
                                englishCell.Style.BackColor = Color.Empty;
                            }
                        }
                        else
                        {
                            if ((arabicCell.Value == null || string.IsNullOrEmpty(arabicCell.Value.ToString())) && (englishCell.Value == null || string.IsNullOrEmpty(englishCell.Value.ToString())))
                            {
                                arabicCell.Style.BackColor = Color.Empty;
                                englishCell.Style.BackColor = Color.Empty;
                            }
                        }
                        arabicCell.ReadOnly = false;
                    }
                    // Nothing else is done for odd columns: no offer handling, edit record or
                    // duplicate check.
                    return;
                }
                else if (treeViewProductLines.SelectedNode != null && treeViewProductLines.SelectedNode.Level == 2 && string.IsNullOrEmpty(txtboxCurrentCellOldValueAR.Text))
                {
                    // Adding path: no pre-edit value is stored for this even column.
                    shirnkColumn(firstVisibleColumnIndex);
                    // Without a selected cell there is nothing to read, so the method returns
                    // after shirnkColumn.
                    if (DgvAttributesValues.SelectedCells.Count == 0) return;
                    DataGridViewCell currentCell = DgvAttributesValues.SelectedCells[0];
                    // Commits the pending edit so Value holds what was typed rather than the
                    // previous content.
                    DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    string cellValue = currentCell.Value == null ? "" : currentCell.Value.ToString();
                    string englishCellValue = "";
                    if (!string.IsNullOrEmpty(cellValue))
                    {
                        // With the offer box ticked, the offer text is appended once; a value that
                        // already contains it is left as is. For example, "5" becomes "5" followed
                        // by the offer text, and the box is cleared for the next cell.
                        if (cbMakeCellForOffer.Checked)
                        {
                            if (!DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                            {
                                DgvAttributesValues.CurrentCell.Value = DgvAttributesValues.CurrentCell.Value.ToString() + offer;
                                cbMakeCellForOffer.Enabled = true;
                                cbMakeCellForOffer.Checked = false;
                            }
                            else if (DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                            {
                                cbMakeCellForOffer.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // An empty value re-enables and clears the offer box.
                        cbMakeCellForOffer.Enabled = true;
                        cbMakeCellForOffer.Checked = false;
                    }
                    // On this path the pair's partner is the odd column to the right, ColumnIndex
                    // + 1.
                    DataGridViewCell englishCell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
                    if (DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex + 1] is DataGridViewComboBoxCell)
                    {
                        englishCellValue = englishCell.Value == null ? "" : englishCell.Value.ToString();
                        // A combo partner showing "0" is read as empty, matching the odd-column
                        // rule above.
                        if (englishCellValue == 0.ToString())
                        {
                            englishCellValue = "";
                        }
                    }
                    else
                    {
                        englishCellValue = englishCell.Value == null ? "" : englishCell.Value.ToString();
                    }
                    // Only a SpringGreen (adding) pair that ended up empty on both sides is
                    // uncoloured; a DeepSkyBlue pair keeps its colour here.
                    if (string.IsNullOrEmpty(cellValue) && string.IsNullOrEmpty(englishCellValue) && currentCell.Style.BackColor == Color.SpringGreen)
                    {
                        currentCell.Style.BackColor = Color.Empty;
                        englishCell.Style.BackColor = Color.Empty;
                    }
                }
                else if (treeViewProductLines.SelectedNode != null && treeViewProductLines.SelectedNode.Level == 2 && !string.IsNullOrEmpty(txtboxCurrentCellOldValueAR.Text))
                {
                    // Editing path: txtboxCurrentCellOldValueAR holds the value from before the
                    // edit, put there by CellContentClick for DeepSkyBlue cells.
                    shirnkColumn(firstVisibleColumnIndex);
                    DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    // englishColumn is the value of the cell being left at e.ColumnIndex, and
                    // columnName is its trimmed header; both feed the edit record below.
                    string englishColumn = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    string columnName = DgvAttributesValues.Columns[e.ColumnIndex].HeaderText.Trim();
                    // arabicCell comes from the current selection, not from e, so it is whatever
                    // cell is selected when focus moves.
                    DataGridViewCell arabicCell = DgvAttributesValues.SelectedCells[0];
                    string arabicColumn = arabicCell.Value == null ? "" : arabicCell.Value.ToString();
                    DataGridViewCell englishCell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
                    string englishCellValue = englishCell.Value == null ? "" : englishCell.Value.ToString();
                    if (string.IsNullOrEmpty(arabicColumn) && string.IsNullOrEmpty(englishCellValue) && arabicCell.Style.BackColor == Color.SpringGreen)
                    {
                        arabicCell.Style.BackColor = Color.Empty;
                        englishCell.Style.BackColor = Color.Empty;
                    }
                    // Same offer rule as the adding path, except that the check box is not
                    // re-enabled when the text is appended.
                    if (!string.IsNullOrEmpty(arabicColumn))
                    {
                        if (cbMakeCellForOffer.Checked)
                        {
                            if (!DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                            {
                                DgvAttributesValues.CurrentCell.Value = DgvAttributesValues.CurrentCell.Value.ToString() + offer;
                                cbMakeCellForOffer.Checked = false;
                            }
                        }
                    }
                    else
                    {
                        cbMakeCellForOffer.Enabled = true;
                        cbMakeCellForOffer.Checked = false;
                    }
                    // Edit records are kept only for DeepSkyBlue pairs. The offer text is first
                    // stripped from the stored old value, so a record matches the bare value
                    // whether or not the cell was an offer.
                    if (!string.IsNullOrEmpty(txtboxCurrentCellOldValueAR.Text) && arabicCell.Style.BackColor == Color.DeepSkyBlue)
                    {
                        if (txtboxCurrentCellOldValueAR.Text.Contains(offer))
                            txtboxCurrentCellOldValueAR.Text = txtboxCurrentCellOldValueAR.Text.Replace(offer, "");
                        // Looks up the record by old value and column; if two records match,
                        // SingleOrDefault throws and the outer catch reports it. A match gets its
                        // new value replaced, so repeated edits of one value keep a single record
                        // holding the first old value; otherwise a new record is added.
                        var editHistory = editiedCells.Where(o => o.oldValueAr == txtboxCurrentCellOldValueAR.Text && o.columnName == columnName).SingleOrDefault();
                        if (editHistory != null)
                        {
                            editHistory.NewValueAr = englishColumn.Trim();
                            editHistory.columnName = columnName;
                        }
                        else
                        {
                            editHistory = new EditiedCells();
                            editHistory.oldValueAr = txtboxCurrentCellOldValueAR.Text.Trim();
                            editHistory.NewValueAr = englishColumn.Trim();
                            editHistory.columnName = columnName;
                            editiedCells.Add(editHistory);
                        }
                    }
                    // Collects the non-empty text of every row in the column being left; null
                    // cells and empty strings are skipped.
                    List<string> list = new List<string>();
                    foreach (DataGridViewRow row in DgvAttributesValues.Rows)
                    {
                        if (row.Cells[e.ColumnIndex] != null && row.Cells[e.ColumnIndex].Value != null)
                        {
                            var value = row.Cells[e.ColumnIndex].Value.ToString();
                            if (!string.IsNullOrEmpty(value))
                                list.Add(value);
                        }
                    }
                    // Groups identical strings by exact comparison, so "A" and "A " differ. For
                    // example, values "A", "B", "A" give A with count 2, so result holds one entry
                    // and the message names A.
                    var duplicates = list.GroupBy(word => word).Select(g => new { Word = g.Key, Count = g.Count() });
                    var result = duplicates.Where(x => x.Count > 1).ToList();
                    if (result.Count > 0)
                    {
                        // Focus goes back to the cell being left so the user can correct the
                        // repeat; the value itself is not changed.
                        DgvAttributesValues.CurrentCell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        MessageBox.Show(" لا يمكن تكرار القيمة أكثر من مرة في نفس العمود  " + Environment.NewLine + " والقيمة المتكررة هي  [ " + result.Select(x => x.Word).FirstOrDefault() + " ] " + Environment.NewLine + " في العمود   [ " + columnName + " ] ", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    // Clearing the stored old value ends the edit, so the next leave on an even
                    // column takes the adding path unless CellContentClick fills it again.
                    txtboxCurrentCellOldValueAR.Clear();
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء مغادرة الخلية", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }


        /// <summary>
        /// Runs when a cell's content is clicked. It sets which cells of the pair can be edited,
        /// colours an empty pair SpringGreen, prepares the pre-edit value that CellLeave needs for
        /// DeepSkyBlue cells, sets the offer box from the value, and mirrors the cell's text into
        /// TxtCellContent. Any exception is logged and shown as an Arabic warning.
        /// </summary>
        private void DgvAttributesValues_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowTemplate only shapes rows added later; existing rows keep their height.
                DgvAttributesValues.RowTemplate.Height = DgvAttributesValues.Height;
                // Ticks the offer box when the current value already contains the offer text. This
                // runs before the header check, and a null CurrentCell throws into the catch.
                if (DgvAttributesValues.CurrentCell.Value != null)
                {
                    if (DgvAttributesValues.CurrentCell.Value.ToString().Contains(offer))
                        cbMakeCellForOffer.Checked = true;
                }
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                else if (e.ColumnIndex % 2 != 0)
                {
                    expandColumn(e.ColumnIndex);
                    DataGridViewCell currentCell = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (currentCell.Style.BackColor == Color.SpringGreen || currentCell.Style.BackColor == Color.DeepSkyBlue)
                        currentCell.ReadOnly = false;
                    else if (currentCell.Style.BackColor != Color.SpringGreen || currentCell.Style.BackColor != Color.DeepSkyBlue)
                        currentCell.ReadOnly = true;
                    txtboxCurrentCellOldValueAR.Clear();
                    return;
                }
                else
                {
                    expandColumn(e.ColumnIndex);
                    DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    DataGridViewCell arabicCell;
                    // With nothing selected, the grid's first cell is selected and used; this
                    // needs at least one row, or Rows[0] throws.
                    if (DgvAttributesValues.SelectedCells.Count == 0) { DgvAttributesValues.Rows[0].Cells[0].Selected = true; arabicCell = DgvAttributesValues.Rows[0].Cells[0]; }
                    else arabicCell = DgvAttributesValues.SelectedCells[0];

                    DataGridViewCell englishColumn = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
                    string columnName = DgvAttributesValues.Columns[e.ColumnIndex].HeaderText.Trim();
                    // Both cells are opened only when the selected cell has an entry colour, and
                    // are locked otherwise. The partner is taken from e's row, while arabicCell
                    // comes from the selection.
                    if (arabicCell.Style.BackColor == Color.SpringGreen || arabicCell.Style.BackColor == Color.DeepSkyBlue)
                    {
                        arabicCell.ReadOnly = false;
                        englishColumn.ReadOnly = false;
                    }
                    if (arabicCell.Style.BackColor != Color.SpringGreen && arabicCell.Style.BackColor != Color.DeepSkyBlue)
                    {
                        arabicCell.ReadOnly = true;
                        englishColumn.ReadOnly = true;
                    }
                    // For a DeepSkyBlue cell, the pre-edit value is restored into
                    // txtboxCurrentCellOldValueAR. The lookup matches a record whose NewValueAr
                    // equals the cell's value without the offer text, or whose oldValueAr equals
                    // the stored text in this column; && binds tighter than ||, so the column test
                    // applies only to the second match. A found record supplies its oldValueAr, so
                    // a value edited twice still traces back to its first value.
                    if (arabicCell.Style.BackColor == Color.DeepSkyBlue)
                    {
                        var englishCellValue = DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : DgvAttributesValues.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        var getLastValue = editiedCells.Where(cell => cell.NewValueAr == (arabicCell.Value == null ? "" : (arabicCell.Value.ToString().Contains(offer) ? arabicCell.Value.ToString().Replace(offer, "").Trim() : arabicCell.Value.ToString().Trim())) || cell.oldValueAr == txtboxCurrentCellOldValueAR.Text && cell.columnName == columnName).SingleOrDefault();
                        if (getLastValue == null)
                            txtboxCurrentCellOldValueAR.Text = arabicCell.Value == null ? "" : arabicCell.Value.ToString();
                        else
                            txtboxCurrentCellOldValueAR.Text = getLastValue.oldValueAr;
                        // An existing record for this old value and column gets its NewValueAr set
                        // from the clicked cell's value.
                        var editHistory = editiedCells.Where(o => o.oldValueAr == txtboxCurrentCellOldValueAR.Text && o.columnName == columnName).SingleOrDefault();
                        if (editHistory != null)
                        {
                            editHistory.NewValueAr = englishCellValue.Trim();
                            editHistory.columnName = columnName;
                        }
                        else
                        {
                            editHistory = new EditiedCells();
                            editHistory.oldValueAr = txtboxCurrentCellOldValueAR.Text.Trim();
                            editHistory.NewValueAr = englishCellValue.Trim();
                            editHistory.columnName = columnName;
                        }
                    }
                    string arabicCellValue = arabicCell.Value == null ? "" : arabicCell.Value.ToString();
                    string englishCellValue1 = englishColumn.Value == null ? "" : englishColumn.Value.ToString();
                    // Opens an empty pair for adding: when both cells are empty, with a combo
                    // partner showing "0" counted as empty, both are coloured SpringGreen. A pair
                    // that is already green is left as is.
                    if (DgvAttributesValues.Columns[e.ColumnIndex + 1] is DataGridViewComboBoxColumn)
                    {
                        if (string.IsNullOrEmpty(arabicCellValue) && englishCellValue1 == "0" && arabicCell.Style.BackColor != Color.SpringGreen)
                        {
                            arabicCell.Style.BackColor = Color.SpringGreen;
                            englishColumn.Style.BackColor = Color.SpringGreen;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(arabicCellValue) && string.IsNullOrEmpty(englishCellValue1) && arabicCell.Style.BackColor != Color.SpringGreen)
                        {
                            arabicCell.Style.BackColor = Color.SpringGreen;
                            englishColumn.Style.BackColor = Color.SpringGreen;
                        }
                    }
                }
                // An uncoloured cell containing the offer text ticks the box. A coloured (open)
                // cell has the offer text removed and the value trimmed, with the box ticked, so
                // the bare value is edited and CellLeave appends the text again while the box
                // stays ticked. An uncoloured value without the text clears the box.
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
                // Commits again so a value with the offer text removed above is stored in the cell
                // before it is shown.
                DgvAttributesValues.CommitEdit(DataGridViewDataErrorContexts.Commit);
                try
                {
                    if (e.RowIndex == -1)
                    {
                        TxtCellContent.Text = "";
                        return;
                    }
                    // CellContent keeps the current cell's text. columnIndex and RowIndex are
                    // recorded only when the clicked cell has a value; a null value leaves them
                    // unchanged and blanks TxtCellContent.
                    DataGridView dataGridView = (DataGridView)sender;
                    if (dataGridView.CurrentCell.Value != null)
                        CellContent = dataGridView.CurrentCell.Value.ToString();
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
                    // Failures while filling TxtCellContent are caught here, so the colour and
                    // offer changes made above stay applied.
                    ClsFenmevik.LogError(ex);
                    MessageBox.Show("برجاء المحاولة مرة اخرى");
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء اختيار الخلية", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        /// <summary>
        /// Reads the Arabic names of excel products in product line PLID whose value for attribute
        /// LuvId equals cellValueWithoutOfferWord. It returns the table and the names joined by " ,
        /// ". The text value goes through ClsGlobal.toDbString before it is put into the query, and
        /// the two ids are interpolated as numbers.
        /// </summary>
        private static void getRelatedExcelProductsBasedOnProductAttributeValue(string cellValueWithoutOfferWord, long LuvId, long PLID, out DataTable excelProductsRelatedDataTable, out string excelProductRelatedToValue)
        {
            excelProductsRelatedDataTable = new DataTable();
            string read_queery = $@"select ep_arabicName from excelproducts 
                                                    inner join excelProductValues 
                                                    on excelProductValues.epv_ep_id = excelproducts.ep_id 
                                                    and excelProductValues.epv_pav_pl_id = {PLID} 
                                                    and excelproducts.ep_productLine = {PLID}
                                                    and epv_pav_luv_id = {LuvId}
                                                    and excelProductValues.epv_pav_value = '{ClsGlobal.toDbString(cellValueWithoutOfferWord)}'";
            // ReadData fills the out table, replacing the empty one created above.
            sqlEngine.ReadData(read_queery, out excelProductsRelatedDataTable);
            List<string> excelProductsRelatedList = new List<string>();
            if (excelProductsRelatedDataTable.Rows != null && excelProductsRelatedDataTable.Rows.Count > 0)
            {
                foreach (DataRow dataRow in excelProductsRelatedDataTable.Rows)
                {
                    // Takes the first column of each row, which is the only column selected.
                    excelProductsRelatedList.Add(dataRow.ItemArray.Select(dataItem => dataItem.ToString()).FirstOrDefault());
                }
            }
            // Joins the names with " , " and then cuts the last two characters. For example, names
            // A and B give "A , B , ", which becomes "A , B " with a trailing space; no rows give
            // "".
            excelProductRelatedToValue = "";
            foreach (string product in excelProductsRelatedList)
            {
                excelProductRelatedToValue += product + " , ";
            }
            if (!string.IsNullOrEmpty(excelProductRelatedToValue))
            {
                excelProductRelatedToValue = excelProductRelatedToValue.Remove(excelProductRelatedToValue.Length - 2);
            }
        }
        /// <summary>
        /// Returns the number of excel products in the list and their Arabic names joined the same
        /// way; an empty list gives 0 and "". A null ep_arabicName adds nothing but its separator.
        /// </summary>
        private static void getRelatedExcelProductsNamesAndCountBasedOnExcelProductList(List<ClsExcelproducts> excelProductlist, out int excelProductCount, out string excelProductsSting)
        {
            excelProductCount = excelProductlist.Count;
            excelProductsSting = "";
            if (excelProductCount > 0)
            {
                foreach (var excelProduct in excelProductlist)
                {
                    excelProductsSting = excelProductsSting + excelProduct.ep_arabicName + " , ";
                }
                excelProductsSting = excelProductsSting.Remove(excelProductsSting.Length - 2);
            }
        }
        /// <summary>
        /// The excel products whose product line is the given one (only their id and Arabic name are read).
        /// </summary>
        private static List<ClsExcelproducts> GetExcelProduct_BasedonProductline(long productLineId)
        {
            // The product line id is passed as a SQL parameter. The as string cast turns a DBNull
            // name into null. Each row becomes one entry, so no rows give an empty list.
            List<ClsExcelproducts> excelProducts = new List<ClsExcelproducts>();
            DataTable rows = ParameterizedQuery.Read("select ep_id, ep_arabicName from excelproducts where ep_productLine = @pl_id", new SqlParameter("@pl_id", productLineId));
            foreach (DataRow row in rows.Rows)
            {
                ClsExcelproducts excelProduct = new ClsExcelproducts();
                excelProduct.ep_id = Convert.ToInt64(row["ep_id"]);
                excelProduct.ep_arabicName = row["ep_arabicName"] as string;
                excelProducts.Add(excelProduct);
            }
            return excelProducts;
        }
        /// <summary>
        /// Shows a fixed Arabic help text in a FlexibleMessageBox. It describes the screen's tree
        /// levels, the search, the paired attribute value columns, the cell colours for adding,
        /// editing and deleting, and how the product unit is worked out. Errors are logged and
        /// shown as an Arabic warning.
        /// </summary>
        private void btnInfoProductLine_Click(object sender, EventArgs e)
        {
            try
            {
                var msg = @"** الشركات والمنتجات
---
-في حالة عدم تحديد أي مستوي يكون الجزء المفعل من هذه الشاشة هو مربع عنوانه
(إضافة الشركة / المنتج في المستوي الأول) وهنا يمكنك كتابة اسم الشركة / المنتج الجديد للإضافة.
-أما في حالة إختيار المستوى الثاني يكون المربع  (إضافة الشركة / المنتج في المستوي الثاني)
بالإضافة ألى مربع عنوانه(تعديل إسم (عربي / إنجليزي)ل شركة / منتج ........)
-أما في حالة تحديد المستوي الثالث من شجرة الشركات / المنتجات
كل الشاشة تكون مفتوحة للعمل بها ما عدا مربع عنوانه (لا يمكنك إضافة الشركة / المنتج تحت .......) .

-- مربع (كلمات البحث للشركات والمنتجات) يتم إضافة كلمة البحث سواء الكلمة بالعربي أو الكلمة بالإنجليزي 
-- حقل البحث للشركة / المنتج وفيه يتم البحث عن أي شركة / منتج في شجرة الشركات / المنتجات
تبدأ بالحروف المكتوبة في هذا الحقل وبجوار هذا الحقل يوجد زرين واحد لإيجاد كلمة
البحث التإلىة المشابهة والأخر لإيجاد الكلمة السابقة المشابهة للكلمة الموجودة بهذا الحقل
-- مربع عنوانه (أنواع السلع1) 
     -- شجرة أنواع السلع 1 وهذه الشجرة بها ثلاثة مستويات ولا يمكن تعيين
إلا المستوى الثالث من أنواع السلع1 للشركة / منتج المحدد من شجرة الشركات / المنتجات
------------------------------------------
-- مربع المواصفات والقيم 
أولا :- جزء اختيار المواصفات 
      هذا المربع به عدد من المواصفات وعند الضغط علي أي من هذه المواصفات يتم ظهور عدد 2 
عمود في مربع تحديد قيم المواصفات عمود لتحديد قيمة المواصفة باللغة العربية والأخر للغة
الإنجليزية وهذا في جميع المواصفات ما عدا مواصفة العدد1 و العدد2 يتم إضافة عمود واحد
ويتم فيه ادخال أرقام فقط
وكذلك مواصفة الوزن يتم إضافة عمودين الأول لكتابة الوزن بالأرقام فقط والأخر لإختيار وحدة قياس الوزن 

ثانيا :- جزء تحديد قيم المواصفات
      هذا الجزء يتم فيه إضافة / تعديل / مسح لقيمة مواصفة معينة
      عند الإضافة بالضغط علي الخلية العربية فيتم تظليل الخلية باللون الأخضر للكتابة بها 
      عند التعديل في خلية بها قيمة معينة بالضغط علي الخلية العربية ثم الضغط على زر 
(F2) من لوحة المفاتيح أو بالضغط علي زر أسفل مربع يحديد قيم المواصفات عند
الوقوف عليه يظهر (فتح الخلية لتعديل قيمة المواصفة) لتتحول لونها باللون الأزرق ليتم التعديل
      عند المسح يتم الوقوف علي الخلية بالعربية والضغط على زر 
(Delete) من لوحة المفاتيح أو بالضغط على زر موجود
أسفل مربع تحديد قيم المواصفات يظهر عليه(مسح قيمة المواصفة) ليتم تحديد الخلية باللون الأحمر للمسح


ثالثا:- جزء وحدة قياس المنتج 
      وهذا الجزء يتم تحديد منه ما هي وحدة
القياس المستخدمة بناء علي اختيار الوزن من وحدة قياس المنتج فيتم حسابها تلقائيا بالنسبة لعمود الوزن 
أو يتم حسابها من عمود العدد1 وذلك عن طريق اختيار عدد الوحدات من وحدة قياس المنتج 
-----------------------------------------
كيفية عمل وحدة قياس المنتج
أولا:- إذا تم اختيار عدد الوحدات من وحدة قياس المنتج طبقا وجود عمود العدد 1 في مربع تحديد قيم المواصفات
     فإن وحدة قياس المنتج تصبح 1 قطعة مهما كانت الأرقام الموجودة في عمود العدد1
     مثال::: يوجد شركة / منتج لها قيم 30 كيس, 45 كيس, 100 كيس ===تكون وحدة قياس المنتج 1 قطعة

ثانيا:- إذا تم اختيار الوزن من وحدة قياس المنتج طبقا وجود عمود الوزن في مربع تحديد قيم المواصفات
    فإن تحديده يختلف على حسب القيم المدخلة في عمود الوزن 
   ويكون وحدة القياس 10, 100 ,1000, ..... وهكذا وهذا نتيجة تقريب أصغر قيمة للوزن موجودة بعمود الوزن 
   مثال ::: يوجد شركة / منتج لها قيم 50 جم , 2 كجم , 120 جم === يكون الناتج 10 جم
   مثال ::: يوجد شركة / منتج لها قيم 2 كجم , 10 كجم , 60 كجم === يكون الناتج 1 كجم
   مثال :::يوجد شركة / منتج لها قيم 120 مللي , 500 مللي , 2 لتر === يكون الناتج 100 مللي
 
-----------------------------------------";
                FlexibleMessageBox.Show(msg, "كيفية عمل صفحة الشركات والمنتجات", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناءعرض معلومات عن شاشة الشركات والمنتجات", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}

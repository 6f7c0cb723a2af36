/*
 * Loads the market layouts (a market joined with one column count each), reads every sheet of a
 * chosen .xlsx file into text tables, and imports the checked sheets through
 * InsertUpdate_Exl_To_DB. Each sheet's returned summary is appended to rtbResult. The fileSheets
 * dictionary is shared by all the handlers: btnChooseFile_Click fills it, and the sheet list, the
 * import and the wrong-names check all read it, so a file has to be chosen first. The wrong-names
 * check compares each name in the highlighted sheet's name column with product_for_files for the
 * market, comparing both sides through dbo.AdjustArabicText. It then passes the unmatched names
 * and their prices to FormUpdateWrongNames.
 */
using ClosedXML.Excel;
using Octopus.Classes;
using Octopus.Markets;
using Octopus.Markets.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// Reads a market's price file (.xlsx) and saves its sheets through InsertUpdate_Exl_To_DB:
    /// one market in one of its layouts (MarketColumns_number), or a multiple-markets file. The
    /// names of a sheet that match no product of the market can be fixed in FormUpdateWrongNames.
    /// </summary>
    public partial class InsertToDbByMarketName : Form
    {
        /// <summary>
        /// A market and one layout of its price files.
        /// </summary>
        private class MarketLayout
        {
            public int MarketId;
            /// <summary>
            /// Copied into ClsMarketColumns_number.column_numbers when a sheet is imported in
            /// single-market mode.
            /// </summary>
            public int ColumnNumbers;
            public string Text;

            /// <summary>
            /// The combo box shows each item through ToString, so Text is what the user picks from
            /// in cmbMarket.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// The sheets of the chosen file by name ("name$"), the first row giving the column names.
        /// </summary>
        private Dictionary<string, DataTable> fileSheets = new Dictionary<string, DataTable>();

        public InsertToDbByMarketName()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.UploadExcel_PDF, ClsGlobal.Dictionary.saveByMarketName, false);
            // Runs only once, in the constructor, so layouts added while the form is open do not
            // appear until it is reopened.
            LoadMarkets();
        }

        private void LoadMarkets()
        {
            DataTable markets;
            // Because of the inner join, a market with no MarketColumns_number row is not listed.
            // A market with layouts of 5 and 7 columns appears twice, ordered by name and then by
            // column count.
            ClsFenmevik.sqlEngine.ReadData(@"SELECT m.market_id, m.market_name, c.column_numbers
                FROM [Market] m INNER JOIN [MarketColumns_number] c ON c.market_id = m.market_id
                ORDER BY m.market_name, c.column_numbers", out markets);
            cmbMarket.Items.Clear();
            // With no table the combo stays empty, and a single-market import then stops at the
            // market warning.
            if (markets == null)
                return;
            foreach (DataRow row in markets.Rows)
            {
                cmbMarket.Items.Add(new MarketLayout
                {
                    MarketId = Convert.ToInt32(row["market_id"]),
                    ColumnNumbers = Convert.ToInt32(row["column_numbers"]),
                    Text = row["market_name"] + " (" + row["column_numbers"] + " أعمدة)"
                });
            }
        }

        private void chkMultipleMarkets_CheckedChanged(object sender, EventArgs e)
        {
            // In multiple-markets mode the import ignores the chosen layout, and the wrong-names
            // check refuses to run.
            cmbMarket.Enabled = !chkMultipleMarkets.Checked;
        }

        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel (*.xlsx)|*.xlsx";
            dialog.Title = "اختر ملف الأسعار";
            // Cancelling keeps the file and sheets that were loaded before.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // If ReadSheets throws, this assignment never happens, so fileSheets and
                // txtFilePath still describe the same earlier file.
                fileSheets = ReadSheets(dialog.FileName);
                txtFilePath.Text = dialog.FileName;
                clbSheets.Items.Clear();
                foreach (string sheet in fileSheets.Keys)
                    clbSheets.Items.Add(sheet, true);
                if (clbSheets.Items.Count > 0)
                    clbSheets.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("تعذرت قراءة الملف", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Every sheet from A1 to its last used cell: the first row gives the column names (F and
        /// the column number when a name is empty or repeated), each later row a row of text
        /// values; an empty cell is DBNull.
        /// </summary>
        private static Dictionary<string, DataTable> ReadSheets(string path)
        {
            Dictionary<string, DataTable> sheets = new Dictionary<string, DataTable>();
            using (XLWorkbook book = new XLWorkbook(path))
            {
                foreach (IXLWorksheet sheet in book.Worksheets)
                {
                    DataTable table = new DataTable(sheet.Name);
                    IXLRow lastRow = sheet.LastRowUsed();
                    IXLColumn lastColumn = sheet.LastColumnUsed();
                    // An empty sheet has no last used row or column, so it is still added, as a
                    // table with no columns and no rows.
                    if (lastRow != null && lastColumn != null)
                    {
                        for (int column = 1; column <= lastColumn.ColumnNumber(); column++)
                        {
                            string name = sheet.Cell(1, column).GetString().Trim();
                            // Headers "Name", "" and "Name" in columns 1 to 3 become the column
                            // names Name, F2 and F3.
                            if (name == "" || table.Columns.Contains(name))
                                name = "F" + column;
                            table.Columns.Add(name, typeof(string));
                        }
                        // Data starts at row 2, and a blank row inside the used range is still
                        // added, with every cell DBNull.
                        for (int rowNumber = 2; rowNumber <= lastRow.RowNumber(); rowNumber++)
                        {
                            DataRow row = table.NewRow();
                            for (int column = 1; column <= lastColumn.ColumnNumber(); column++)
                            {
                                IXLCell cell = sheet.Cell(rowNumber, column);
                                if (!cell.IsEmpty())
                                    row[column - 1] = cell.Value.ToString();
                            }
                            table.Rows.Add(row);
                        }
                    }
                    // The key carries a trailing "$", which ShowResult strips for display.
                    sheets.Add(sheet.Name + "$", table);
                }
            }
            return sheets;
        }

        private void clbSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbNameColumn.Items.Clear();
            cmbPriceColumn.Items.Clear();
            DataTable table;
            // The list items are the dictionary keys themselves, so the selected text finds its
            // table.
            if (clbSheets.SelectedItem == null || !fileSheets.TryGetValue(clbSheets.SelectedItem.ToString(), out table))
                return;
            foreach (DataColumn column in table.Columns)
            {
                cmbNameColumn.Items.Add(column.ColumnName);
                cmbPriceColumn.Items.Add(column.ColumnName);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import follows the order of the list, using only the checked keys.
            List<string> checkedSheets = clbSheets.CheckedItems.Cast<object>().Select(x => x.ToString()).ToList();
            if (checkedSheets.Count == 0)
            {
                MessageBox.Show("اختر ملف الأسعار وورقة عمل واحدة على الأقل", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            MarketLayout market = cmbMarket.SelectedItem as MarketLayout;
            // Only single-market mode needs a layout.
            if (!chkMultipleMarkets.Checked && market == null)
            {
                MessageBox.Show("اختر المتجر ونموذج الملف", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                if (chkMultipleMarkets.Checked)
                {
                    InsertUpdate_Exl_To_DB importer = new InsertUpdate_Exl_To_DB();
                    // The template check covers every sheet of the file, checked or not. With No
                    // as the default button, the user must choose Yes to go on despite the
                    // differences.
                    string differences = importer.ValidateFileSheetsNamesWithDefaultTemplet(fileSheets.Keys.ToList());
                    if (!string.IsNullOrEmpty(differences) &&
                        MessageBox.Show(differences, CGlobal.ErrorMessages.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.No)
                        return;
                    // Multiple-markets mode uses one importer for all the sheets, while
                    // single-market mode builds a new importer for each sheet from that sheet's
                    // table and the chosen layout.
                    foreach (string sheet in checkedSheets)
                        ShowResult(sheet, importer.Insertdata_multiMarkets(sheet, fileSheets[sheet], txtFilePath.Text));
                }
                else
                {
                    foreach (string sheet in checkedSheets)
                    {
                        InsertUpdate_Exl_To_DB importer = new InsertUpdate_Exl_To_DB(fileSheets[sheet],
                            new ClsFenmevik.ClsMarketColumns_number { market_id = market.MarketId, column_numbers = market.ColumnNumbers });
                        ShowResult(sheet, importer.Insertdata(sheet, fileSheets[sheet], txtFilePath.Text));
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ اثناء سحب الملف", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds the summary of a sheet; null means the market has no import for this layout.
        /// </summary>
        private void ShowResult(string sheet, string summary)
        {
            if (summary == null)
                summary = "لا يوجد سحب لهذا المتجر بهذا النموذج: ورقة عمل ( " + sheet.Replace("$", "") + " )\n";
            rtbResult.AppendText(summary + "\n");
        }

        /// <summary>
        /// Lists the names of the selected sheet that match no product for files of the market
        /// (as FormUpdateWrongNames saves them: the same adjusted name in the market), with their
        /// prices, and opens FormUpdateWrongNames on them.
        /// </summary>
        private void btnWrongNames_Click(object sender, EventArgs e)
        {
            MarketLayout market = cmbMarket.SelectedItem as MarketLayout;
            DataTable table = null;
            // Works on the highlighted sheet, not on the checked ones. The short-circuit order
            // matters: table is filled by TryGetValue only after the market and the selection have
            // been checked.
            if (chkMultipleMarkets.Checked || market == null || clbSheets.SelectedItem == null
                || !fileSheets.TryGetValue(clbSheets.SelectedItem.ToString(), out table)
                || cmbNameColumn.SelectedItem == null || cmbPriceColumn.SelectedItem == null)
            {
                MessageBox.Show("اختر المتجر وورقة العمل وعمودي الاسم والسعر", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }

            List<ProductNotMatchedModel> notMatched = new List<ProductNotMatchedModel>();
            try
            {
                using (SqlConnection connection = new SqlConnection(ClsFenmevik.ConnectionString))
                using (SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM product_for_files " +
                    "WHERE dbo.AdjustArabicText(prf_name_ar) = dbo.AdjustArabicText(@name) AND prf_market_id = @market_id", connection))
                {
                    command.Parameters.Add("@name", SqlDbType.NVarChar, 4000);
                    command.Parameters.AddWithValue("@market_id", market.MarketId);
                    connection.Open();
                    foreach (DataRow row in table.Rows)
                    {
                        // An empty cell holds DBNull, whose text is empty, so rows without a name
                        // are skipped.
                        string name = row[cmbNameColumn.SelectedItem.ToString()].ToString().Trim();
                        if (name == "")
                            continue;
                        command.Parameters["@name"].Value = name;
                        // Any count above zero counts as a match, even when the adjusted name
                        // occurs more than once in the market.
                        if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                            continue;
                        decimal price;
                        // When the validated text does not parse, price keeps the 0 that TryParse
                        // assigns.
                        decimal.TryParse(MarketHelper.ValidatePrice(row[cmbPriceColumn.SelectedItem.ToString()].ToString()), out price);
                        notMatched.Add(new ProductNotMatchedModel { productname = name, price = price });
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ اثناء مطابقة الأسماء", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // An error discards the names collected so far, and FormUpdateWrongNames is not
                // opened.
                return;
            }

            if (notMatched.Count == 0)
            {
                MessageBox.Show("كل أسماء ورقة العمل موجودة في المتجر", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }

            FormUpdateWrongNames form = new FormUpdateWrongNames(notMatched, market.MarketId);
            // The dialog is modal, so AddedProduct and UpdatedProduct are read only after the user
            // closes it.
            form.ShowDialog();
            rtbResult.AppendText($"الأسماء غير المطابقة: تم اضافة ( {form.AddedProduct} ) سلعة وتعديل ( {form.UpdatedProduct} ) سلعة\n");
        }
    }
}

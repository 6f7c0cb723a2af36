/*
 * Drives the InsertToDbByMarketName form end to end. It builds .xlsx price files with ClosedXML,
 * chooses them through the form's file dialog, picks a market layout and presses import. It then
 * checks the products, price history, market prices, pull log and search index the import leaves
 * in the database. Message boxes and dialogs are answered through MessageBoxes.Answer or the local
 * Cancel helper, so the modal flow never waits for a user. The helpers are internal static so
 * other test classes can reuse them. The last tests call MarketHelper and SoudiService directly
 * for price parsing, discount dates, GTIN splitting and chunk failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Octopus.Classes;
using Octopus.Forms.Items;
using Octopus.Markets;
using Octopus.Markets.Elastic_Search;
using Xunit;
using static Octopus.Tests.TemporaryOperationsTests;

namespace Octopus.Tests
{
    /// <summary>
    /// InsertToDbByMarketName: a market's price file (.xlsx) chosen, read and imported through
    /// InsertUpdate_Exl_To_DB and the market services, and the rules the import rests on.
    /// </summary>
    [Collection("database")]
    public class MarketImportTests
    {
        /// <summary>
        /// Open matches these texts exactly against the items of cmbMarket, and Single throws if
        /// none matches.
        /// </summary>
        internal const string KhairZaman5 = "خير زمان (5 أعمدة)", Metro3 = "مترو (3 أعمدة)";
        /// <summary>
        /// These are the header rows PriceFile writes into row 1. Format5 is used below with market
        /// 14 (KhairZaman5) and Format3 with market 13 (Metro3).
        /// </summary>
        internal static readonly string[] Format5 = { "AR_Description", "Linecode", "KHZ_Price", "Alias" }, Format3 = { "الصنف", "الكود", "السعر" };

        public MarketImportTests()
        {
            TestDatabase.Connect();
            // The import records the current employee in the pull log; the full-file test expects
            // employee 1 there.
            ClsGlobal.SharedData.currentEmployee = new ClsFenmevik.ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        /// <summary>
        /// Each file gets its own GUID subfolder under this folder, so files with the same name,
        /// such as each test's duplicates.xlsx, never overwrite each other.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "octopus-test-prices");

        /// <summary>
        /// A workbook of one sheet: the column names, then the rows.
        /// </summary>
        internal static string PriceFile(string name, string[] columns, params string[][] rows)
        {
            // The file name itself is kept as given, because the import reads discount dates from
            // it and the pull log stores it.
            string path = Path.Combine(Folder, Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("Sheet1");
                for (int c = 0; c < columns.Length; c++)
                    sheet.Cell(1, c + 1).Value = columns[c];
                // Data rows start at sheet row 2, under the header. Cells are 1-based, hence the
                // +1 and +2.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cell(r + 2, c + 1).SetValue(rows[r][c]);
                book.SaveAs(path);
            }
            return path;
        }

        /// <summary>
        /// Types the path into the file dialog and accepts it.
        /// </summary>
        internal static void ChooseFile(Form dialog, string path)
        {
            // The path box is taken to be the dialog's plain ComboBox (exact type, not a subclass)
            // whose text is still empty. First throws if the dialog has none.
            dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
            // Clicking the dialog's accept button stands for pressing OK with the typed path.
            dialog.AcceptButton.PerformClick();
        }

        /// <summary>
        /// Opens the file in the form and picks the market's layout (or the multiple-markets check).
        /// </summary>
        internal static void Open(InsertToDbByMarketName form, string file, string market)
        {
            form.Show();
            // Answer runs the click and hands each dialog it opens to the lambda, which types the
            // file path.
            MessageBoxes.Answer(() => NotificationTests.Find<Button>(form, "btnChooseFile").PerformClick(), dialog => ChooseFile(dialog, file));
            var markets = NotificationTests.Find<ComboBox>(form, "cmbMarket");
            // A null market means the multiple-markets check box is ticked instead of picking one
            // layout.
            if (market == null)
                NotificationTests.Find<CheckBox>(form, "chkMultipleMarkets").Checked = true;
            else
                markets.SelectedItem = markets.Items.Cast<object>().Single(m => m.ToString() == market);
        }

        /// <summary>
        /// Imports the file's sheet as the market's layout: the messages shown and the form's summary.
        /// </summary>
        static (List<string> Messages, string Summary) Import(string file, string market, Action<Form> onDialog = null)
        {
            // The summary is read from rtbResult before the using block disposes the form.
            using (var form = new InsertToDbByMarketName())
            {
                Open(form, file, market);
                // The returned list holds the texts of the message boxes shown. onDialog answers
                // any other dialog, such as the save dialog for the duplicates export.
                var messages = MessageBoxes.Answer(() => NotificationTests.Find<Button>(form, "btnImport").PerformClick(), onDialog);
                return (messages, NotificationTests.Find<RichTextBox>(form, "rtbResult").Text);
            }
        }

        internal static DataRow Product(string name)
        {
            // SingleOrDefault gives null when no product has the name and throws if several do.
            // Unique names keep each run's rows apart.
            return Read("SELECT * FROM product_for_files WHERE prf_name_ar = @p0", name).Rows.Cast<DataRow>().SingleOrDefault();
        }

        internal static int AddProduct(int market, string name, string code, decimal price, long? excelProduct = null)
        {
            // The id comes from CGlobal.GetNextId, not from the database, so the id counter stays
            // in step with rows added outside the import.
            int id = (int)CGlobal.GetNextId("product_for_files");
            // Creation and update dates are set a day in the past, with status 0. When
            // excelProduct is given, it fills prf_product_sys_id, linking the row to that
            // excelproducts id.
            DateTime yesterday = DateTime.Now.AddDays(-1);
            Exec(@"INSERT INTO product_for_files (prf_id, prf_market_id, prf_name_ar, prf_internalMarketProductID, prf_price, prf_product_sys_id, prf_status, prf_creation_date, prf_last_update_date)
                   VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 0, @p6, @p6)", id, market, name, code, price, excelProduct, yesterday);
            return id;
        }

        static string Unique(string text) => NotificationTests.Unique(text);

        [Fact]
        public void AFullFileUpdatesTheMarketsProductsAndPricesAndLogsTheFile()
        {
            // Unique makes every name distinct per run, so Product finds only this run's row.
            string linked = Unique("زيت عافية"), added = Unique("سكر الاسرة"), missing = Unique("ملح سيناء");
            long excelProduct = CGlobal.GetNextId("excelproducts");
            // linked is tied to an excelproducts id, so its price change must also reach
            // market_products_prices.
            int linkedId = AddProduct(14, linked, "K1", 50, excelProduct);
            AddProduct(14, missing, "K9", 5);
            // "55.5 EGP" keeps only digits and dots and becomes 55.5. The second alias holds two
            // GTINs separated by a comma.
            string file = PriceFile("khair zaman full.xlsx", Format5,
                new[] { linked, "K1", "55.5 EGP", "6221111111111" },
                new[] { added, "K2", "30", "6222222222222,6223333333333" });

            var (_, summary) = Import(file, KhairZaman5);

            // One product is new (added) and one is updated (linked), and the updated one is
            // counted as already linked.
            Assert.Contains("تم اضافة ( 1 ) سلعة", summary);
            Assert.Contains("تم تعديل ( 1 ) سلعة ** منهم  ( 1 ) سلعة مربوطة سابقا", summary);
            Assert.Equal(55.5m, Convert.ToDecimal(Product(linked)["prf_price"]));
            DataRow newRow = Product(added);
            // The first GTIN of the alias becomes prf_barcode; both GTINs go into
            // product_multiple_gtins.
            Assert.Equal((30m, "K2", "6222222222222"), (Convert.ToDecimal(newRow["prf_price"]), (string)newRow["prf_internalMarketProductID"], (string)newRow["prf_barcode"]));
            Assert.Equal(new[] { "6222222222222", "6223333333333" },
                Read("SELECT pmg_gtin FROM product_multiple_gtins WHERE pmg_prf_id = @p0 ORDER BY pmg_gtin", newRow["prf_id"]).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // A full file: a product of the market that is not in it is out of stock.
            DataRow missingRow = Product(missing);
            // missing is in the market but not in the file: it gets status 1 and a NULL price.
            Assert.Equal((1, DBNull.Value), (Convert.ToInt32(missingRow["prf_status"]), missingRow["prf_price"]));

            // linked moved from the 50 set by AddProduct to the file's 55.5.
            DataRow history = Read("SELECT pfh_old_price, pfh_new_price FROM Product_ProductForFile_Price_History WHERE pfh_prf_id = @p0", linkedId).Rows[0];
            Assert.Equal((50m, 55.5m), (Convert.ToDecimal(history[0]), Convert.ToDecimal(history[1])));
            // Because linked has an excel product, the market price row for market 14 and its
            // history row both carry the new price.
            Assert.Equal(55.5m, Convert.ToDecimal(Read("SELECT markpr_current_price FROM market_products_prices WHERE markpr_pr_id = @p0 AND markpr_market_id = 14", excelProduct).Rows[0][0]));
            Assert.Equal(55.5m, Convert.ToDecimal(Read("SELECT markprh_new FROM market_products_prices_hist WHERE markprh_pr_id = @p0", excelProduct).Rows[0][0]));

            // The newest log row for this file name: market 14, format 1, 2 products, 2 new or
            // changed, employee 1.
            DataRow log = Read("SELECT * FROM pull_file_logs WHERE pfl_filename = 'khair zaman full.xlsx' ORDER BY pfl_pulldate DESC").Rows[0];
            Assert.Equal((14, 1, 2, 2, 1L), (Convert.ToInt32(log["pfl_market_id"]), Convert.ToInt32(log["pfl_format"]), Convert.ToInt32(log["pfl_productcount"]),
                Convert.ToInt32(log["pfl_priceChangeOrNewCount"]), Convert.ToInt64(log["pfl_emp_id"])));

            // The search lookup returns comma-separated ids, and the new product's id must be
            // among them.
            string found = ElasticOperation.GetDataFromElastic(ElasticOperation.GetElasticClient(), added);
            Assert.Contains(newRow["prf_id"].ToString(), found.Split(','));
        }

        [Fact]
        public void AFullFileImportedUnderADayFirstCultureKeepsItsProductsInStock()
        {
            // Under en-GB the crawl window and the file date are day-first text, which the server
            // reads month first or not at all.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The old culture is restored in finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                string kept = Unique("زيت كريستال"), added = Unique("مكرونة الملكة"), missing = Unique("ملح الصفا");
                AddProduct(14, kept, "G1", 40);
                AddProduct(14, missing, "G9", 7);
                string file = PriceFile("khair zaman full gb.xlsx", Format5,
                    new[] { kept, "G1", "42.5", "" }, new[] { added, "G2", "18", "" });

                var (_, summary) = Import(file, KhairZaman5);

                // Both rows of the file are counted as pulled.
                Assert.Contains("تم سحب ( 2 )", summary);
                foreach (var (name, price) in new[] { (kept, 42.5m), (added, 18m) })
                {
                    DataRow row = Product(name);
                    // A NULL status counts as 0. Both products in the file must not be marked out
                    // of stock and must carry the file's price.
                    Assert.NotEqual(1, row["prf_status"] is DBNull ? 0 : Convert.ToInt32(row["prf_status"]));
                    Assert.Equal(price, Convert.ToDecimal(row["prf_price"]));
                }
                DataRow missingRow = Product(missing);
                // Only the product absent from the file goes out of stock.
                Assert.Equal((1, DBNull.Value), (Convert.ToInt32(missingRow["prf_status"]), missingRow["prf_price"]));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ADiscountFileKeepsTheOriginalPriceAndTheDatesOfItsName()
        {
            string tea = Unique("شاي العروسة"), coffee = Unique("بن برازيلي");
            int teaId = AddProduct(13, tea, "M1", 60);
            // The two dates in the file name become the discount's start and end dates.
            string file = PriceFile("metro discount,2025-02-01,2025-02-10,offers.xlsx", Format3,
                new[] { tea, "M1", "50" }, new[] { coffee, "M2", "80" });

            var (_, summary) = Import(file, Metro3);

            Assert.Contains("تم اضافة ( 1 ) سلعة", summary);
            DataRow row = Product(tea);
            // tea went from 60 to the file's 50: the current price is 50 and the original price
            // keeps 60.
            Assert.Equal((50m, 60m), (Convert.ToDecimal(row["prf_price"]), Convert.ToDecimal(row["prf_orignal_price"])));
            Assert.Equal((new DateTime(2025, 2, 1), new DateTime(2025, 2, 10)), (Convert.ToDateTime(row["prf_discount_startdate"]), Convert.ToDateTime(row["prf_discountenddate"])));
            // coffee is new, so it has no earlier price to keep as the original.
            Assert.Equal(DBNull.Value, Product(coffee)["prf_orignal_price"]);
            DataRow history = Read("SELECT pfh_old_price, pfh_new_price, pfh_discount_price FROM Product_ProductForFile_Price_History WHERE pfh_prf_id = @p0", teaId).Rows[0];
            // The history row holds the old price 60, the new price 50 and the discount price 50.
            Assert.Equal((60m, 50m, 50m), (Convert.ToDecimal(history[0]), Convert.ToDecimal(history[1]), Convert.ToDecimal(history[2])));
            // A discount file is logged with format 2, where the full file in the first test was
            // format 1.
            Assert.Equal(2, Convert.ToInt32(Read("SELECT pfl_format FROM pull_file_logs WHERE pfl_filename = @p0", Path.GetFileName(file)).Rows[0][0]));
        }

        [Fact]
        public void DuplicateRowsAreReportedExportedAndLeftOut()
        {
            string single = Unique("عدس اصفر"), repeated = Unique("ارز مصري");
            // repeated appears twice with different codes, D2 and D3.
            string file = PriceFile("khair zaman.xlsx", Format5,
                new[] { single, "D1", "20", "" }, new[] { repeated, "D2", "25", "" }, new[] { repeated, "D3", "26", "" });
            // The export goes into the file's own GUID folder.
            string export = Path.Combine(Path.GetDirectoryName(file), "duplicates.xlsx");

            // The save dialog for the duplicates export receives this path.
            var (messages, summary) = Import(file, KhairZaman5, dialog => ChooseFile(dialog, export));

            Assert.Contains(messages, m => m.StartsWith("يوجد تكرار في هذا الملف"));
            // Only single is pulled; both repeated rows are left out, not just the second one.
            Assert.Contains("تم سحب ( 1 )", summary);
            Assert.NotNull(Product(single));
            Assert.Null(Product(repeated));
            using (var book = new XLWorkbook(export))
            {
                var sheet = book.Worksheet(1);
                // In the exported sheet the header is row 4 and the two duplicate rows follow in
                // rows 5 and 6, with codes in column 2.
                Assert.Equal("AR_Description", sheet.Cell(4, 1).GetString());
                Assert.Equal(new[] { "D2", "D3" }, new[] { sheet.Cell(5, 2).GetString(), sheet.Cell(6, 2).GetString() });
                Assert.Equal(repeated, sheet.Cell(6, 1).GetString());
            }

            // Two rows without a name are duplicates of each other too.
            string named = Unique("فول مدمس");
            // Both unnamed rows are left out, so only the named row is pulled.
            file = PriceFile("khair zaman 2.xlsx", Format5, new[] { named, "D4", "20", "" }, new[] { "", "D5", "25", "" }, new[] { "", "D6", "26", "" });
            summary = Import(file, KhairZaman5, dialog => ChooseFile(dialog, Path.Combine(Path.GetDirectoryName(file), "duplicates.xlsx"))).Summary;
            Assert.Contains("تم سحب ( 1 )", summary);
            Assert.NotNull(Product(named));
        }

        [Fact]
        public void AFileOlderThanTheLastOnePulledIsRefusedWhenTheUserCancels()
        {
            string name = Unique("مكرونة");
            // This first import gives Metro3 a last pulled file written now. The next file's write
            // time is then set a day earlier.
            Import(PriceFile("metro.xlsx", Format3, new[] { Unique("شعرية"), "O1", "10" }), Metro3);
            string older = PriceFile("metro old.xlsx", Format3, new[] { name, "O2", "12" });
            File.SetLastWriteTime(older, DateTime.Now.AddDays(-1));

            using (var form = new InsertToDbByMarketName())
            {
                Open(form, older, Metro3);
                // Cancel answers the old-file warning with Cancel and returns its text.
                string shown = Cancel(() => NotificationTests.Find<Button>(form, "btnImport").PerformClick());
                Assert.StartsWith("هذا الملف الذي تريد سحبه هو ملف قديم", shown);
            }

            Assert.Null(Product(name));
            // A refused file leaves no product and no pull log row.
            Assert.Equal(0, Read("SELECT * FROM pull_file_logs WHERE pfl_filename = 'metro old.xlsx'").Rows.Count);
        }

        [Fact]
        public void ASoudiChunkThatFailsIsReportedAndLeftOutOfTheCounts()
        {
            // The price column is named otherwise, so the chunk throws on its first row, before it counts one.
            var sheet = new DataTable("Sheet1");
            sheet.Columns.Add("Description", typeof(string));
            sheet.Columns.Add("السعر", typeof(string));
            sheet.Rows.Add(Unique("تمر سكري"), "40");
            // The file holds only the header; its name is what the pull log records.
            string file = PriceFile("soudi.xlsx", new[] { "Description", "السعر" });

            string summary = null;
            // The failure reaches the summary, not a message box, so the list of messages stays
            // empty. 41 is the market id recorded in the pull log.
            var messages = MessageBoxes.Answer(() => summary = SoudiService.Start("Sheet1", 41, sheet, file));

            Assert.Empty(messages);
            Assert.Contains("حدث خطأ اثناء حفظ دفعة من ورقة عمل Sheet1", summary);
            Assert.Contains("تم سحب ( 0 )", summary);
            // The pull log row is still written, with a product count of 0.
            Assert.Equal(0, Convert.ToInt32(Read("SELECT pfl_productcount FROM pull_file_logs WHERE pfl_market_id = 41 AND pfl_filename = 'soudi.xlsx'").Rows[0][0]));
        }

        /// <summary>
        /// Answers the first message box the action shows with Cancel: its text.
        /// </summary>
        static string Cancel(Action action)
        {
            string text = null;
            // A Windows Forms Timer ticks through the message loop that the modal box runs, so the
            // handler can find and click the box while action() is still inside it.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The box is found by its type name, and only once it is visible.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    // Once text is set, later ticks do nothing, so only the first box is answered.
                    if (box == null || text != null)
                        return;
                    // The message text sits in a private field, read through reflection.
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel).PerformClick();
                };
                timer.Start();
                action();
            }
            return text;
        }

        [Theory]
        [InlineData("1,250.50 SAR", "1250.50")]
        [InlineData("30 جنيه", "30")]
        [InlineData("بدون سعر", "")]
        public void APriceKeepsOnlyItsDigitsAndDots(string cell, string price)
        {
            // Only digits and dots are kept: "1,250.50 SAR" becomes "1250.50", and a cell without
            // digits becomes "".
            Assert.Equal(price, MarketHelper.ValidatePrice(cell));
        }

        [Fact]
        public void TheDiscountDatesAreTheEarliestTwoDatesOfTheFileName()
        {
            DateTime start = DateTime.MinValue, end = DateTime.MinValue;
            // The name holds three dates. The two earliest, 1 March and 10 March, become start and
            // end, whatever their order in the name; 1 April is ignored.
            MarketHelper.GetStartDateAndEndDateForDiscount("metro discount, 2025-03-10, 2025-03-01, 2025-04-01, offers.xlsx", ref start, ref end);
            Assert.Equal((new DateTime(2025, 3, 1), new DateTime(2025, 3, 10)), (start, end));

            // A name with only one date throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => MarketHelper.GetStartDateAndEndDateForDiscount("metro discount, 2025-03-10.xlsx", ref start, ref end));
        }

        [Fact]
        public void GtinsAreSplitOnCommas()
        {
            // Empty entries between commas are kept, an empty string gives one empty entry, and
            // null gives null.
            Assert.Equal(new[] { "6221111111111", "", "6222222222222" }, MarketHelper.SpliteGitns("6221111111111,,6222222222222"));
            Assert.Equal(new[] { "" }, MarketHelper.SpliteGitns(""));
            Assert.Null(MarketHelper.SpliteGitns(null));
        }
    }
}

/*
 * Tests of Elasticsearch use in the price-file import, against the test database. The first test
 * creates a brand, a product line and an excel product, then presses ImportEpToElastic on the
 * temporary operations form. It then writes a multiple-markets workbook and imports it through
 * InsertToDbByMarketName. Finally it checks the summary, the stored prices, the link to the excel
 * product and the ids Elasticsearch returns. Exec, Read and Open come from the statically imported
 * test classes. The theory pins which product names CheckForBrandnameInProduct finds a brand in.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Octopus.Classes;
using Octopus.ElasticSearch.Services;
using Octopus.Forms.Items;
using Octopus.Markets.Elastic_Search;
using Xunit;
using static Octopus.Tests.MarketImportTests;
using static Octopus.Tests.TemporaryOperationsTests;

namespace Octopus.Tests
{
    /// <summary>
    /// The Elasticsearch side of the price files: a multiple-markets file's new products are
    /// indexed and linked to the excel product whose product line and name the stored queries
    /// match, and the brand rule the product line queries are built on.
    /// </summary>
    [Collection("database")]
    public class ElasticsearchTests
    {
        /// <summary>
        /// Runs before each test: connects and loads employee 1 as the current employee.
        /// </summary>
        public ElasticsearchTests()
        {
            TestDatabase.Connect();
            ClsGlobal.SharedData.currentEmployee = new ClsFenmevik.ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        [Fact]
        public void AMultipleMarketsFilesNewProductsAreIndexedAndLinkedToTheirExcelProduct()
        {
            // Six hex characters of a Guid keep the brand and line names distinct between runs.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            string brand = "هاينز" + suffix, line = "صوص" + suffix;
            long brandId = CGlobal.GetNextId("productLines"), lineId = CGlobal.GetNextId("productLines"), excelProductId = CGlobal.GetNextId("excelproducts");
            Exec("INSERT INTO productLines (pl_id, pl_name, pl_EnName) VALUES (@p0, @p1, 'Heinz')", brandId, brand);
            // The product line's name is the line followed by the brand, and its parent is the
            // brand.
            Exec("INSERT INTO productLines (pl_id, pl_name, pl_EnName, pl_parent) VALUES (@p0, @p1, 'Sauce', @p2)", lineId, line + " " + brand, brandId);
            Exec("INSERT INTO excelproducts (ep_id, ep_arabicName, ep_englishName, ep_productLine) VALUES (@p0, @p1, 'Heinz Sauce 300 g', @p2)", excelProductId, line + " " + brand + " 300 جرام", lineId);
            using (var operations = new FormExecutetemporaryperations())
            {
                operations.Show();
                // This runs before the file import, and any message box it raises is answered.
                MessageBoxes.Answer(() => NotificationTests.Find<Button>(operations, "ImportEpToElastic").PerformClick());
            }

            // The multiple-markets layout: markets' names in the fourth row from column D, then per
            // row the product, its company and size, and a price under each market that sells it.
            string file = Path.Combine(Path.GetTempPath(), "octopus-test-prices", Guid.NewGuid().ToString("N"), "markets.xlsx");
            // Each run writes into its own Guid-named folder.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("الصوص");
                sheet.Cell(1, 1).Value = "السلعة";
                sheet.Cell(4, 4).Value = "مترو";
                sheet.Cell(4, 5).Value = "خير زمان";
                // The third market has no price in row 5, so only two products are expected.
                sheet.Cell(4, 17).Value = "فتح الله";
                sheet.Cell(5, 1).Value = line; sheet.Cell(5, 2).Value = brand; sheet.Cell(5, 3).Value = "300 جرام";
                // Prices are stored as text values, not numbers.
                sheet.Cell(5, 4).SetValue("12.5"); sheet.Cell(5, 5).SetValue("13");
                book.SaveAs(file);
            }
            string summary;
            using (var form = new InsertToDbByMarketName())
            {
                Open(form, file, null);
                MessageBoxes.Answer(() => NotificationTests.Find<Button>(form, "btnImport").PerformClick());
                summary = NotificationTests.Find<RichTextBox>(form, "rtbResult").Text;
            }

            // One product is added per market with a price, so two.
            Assert.Contains("تم اضافة ( 2 ) سلعة", summary);
            // The stored Arabic name joins the line, brand and size columns with " - ".
            var rows = Read("SELECT prf_id, prf_market_id, prf_price FROM product_for_files WHERE prf_name_ar = @p0 ORDER BY prf_market_id", line + " - " + brand + " - 300 جرام")
                .Rows.Cast<DataRow>().ToList();
            // Sorted by market id, the 12.5 and 13 prices land under markets 13 and 14.
            Assert.Equal(new[] { (13, 12.5m), (14, 13m) }, rows.Select(r => (Convert.ToInt32(r["prf_market_id"]), Convert.ToDecimal(r["prf_price"]))));
            foreach (DataRow row in rows)
            {
                // Each new row must be recorded in New_Inserted_Products against the excel product
                // made above, and its id must be among the comma-separated ids Elasticsearch
                // returns for the line name.
                Assert.Equal(excelProductId, Convert.ToInt64(Read("SELECT ep_id FROM New_Inserted_Products WHERE prf_id = @p0", row["prf_id"]).Rows[0][0]));
                Assert.Contains(row["prf_id"].ToString(), ElasticOperation.GetDataFromElastic(ElasticOperation.GetElasticClient(), line + " " + brand).Split(','));
            }
        }

        /// <summary>
        /// The rows fix the outcomes: a one-letter difference is still found, words out of order
        /// are not, an empty brand is not, and a brand with more words than the product is not.
        /// </summary>
        [Theory]
        [InlineData("note", "saudi note red notebook", true)]
        [InlineData("saudi note", "saudi nate red notebook", true)]
        [InlineData("saudi note", "saudi red note", false)]
        [InlineData("الأسرة", "سكر الاسره 1 كيلو", true)]
        [InlineData("هاينز", "صوص كاتشب", false)]
        [InlineData("", "صوص كاتشب", false)]
        [InlineData("saudi note red", "saudi note", false)]
        public void ABrandIsInAProductNameWhenItsWordsFollowEachOtherWithOneLetterWrongAtMost(string brand, string product, bool found)
        {
            Assert.Equal(found, ElasticHelper.CheckForBrandnameInProduct(brand, ElasticHelper.SplitWords(product)));
        }
    }
}

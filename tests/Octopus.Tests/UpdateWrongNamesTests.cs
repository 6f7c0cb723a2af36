/*
 * Runs the wrong-names flow of InsertToDbByMarketName. A price sheet is opened, its name and price
 * columns are chosen, and the wrong-names button opens FormUpdateWrongNames, which each test
 * handles through a callback before the summary text is read. A name is either matched to a
 * product listed by FormFindProductMathedWithPulledProduct or saved as a new product. The tests
 * then check prices in product_for_files through the helpers of MarketImportTests.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms.Items;
using Octopus.Markets.Elastic_Search;
using Xunit;
using static Octopus.Tests.MarketImportTests;

namespace Octopus.Tests
{
    /// <summary>
    /// The names of a price sheet that match no product of the market (InsertToDbByMarketName),
    /// fixed in FormUpdateWrongNames: matched to a product found in Elasticsearch
    /// (FormFindProductMathedWithPulledProduct) or added as new products.
    /// </summary>
    [Collection("database")]
    public class UpdateWrongNamesTests
    {
        public UpdateWrongNamesTests()
        {
            // Connect runs its setup only once; employee 1 is loaded as the current employee
            // before any form is built.
            TestDatabase.Connect();
            ClsGlobal.SharedData.currentEmployee = new ClsFenmevik.ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        /// <summary>
        /// A click on a button cell of the grid (DataGridView raises CellContentClick on a click).
        /// </summary>
        static void ClickCell(DataGridView grid, string column, int row)
        {
            // OnCellContentClick is protected, so it is called by reflection with the column's
            // index and the row, raising CellContentClick as a click on the cell would.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        /// <summary>
        /// Lists the sheet's names that are not in the market and hands FormUpdateWrongNames to
        /// fix; the form's summary afterwards.
        /// </summary>
        static string FixWrongNames(string file, Action<FormUpdateWrongNames> fix)
        {
            using (var form = new InsertToDbByMarketName())
            {
                // Opens the sheet with the KhairZaman5 layout.
                Open(form, file, KhairZaman5);
                NotificationTests.Find<ComboBox>(form, "cmbNameColumn").SelectedItem = "AR_Description";
                NotificationTests.Find<ComboBox>(form, "cmbPriceColumn").SelectedItem = "KHZ_Price";
                // The dialog the button opens is passed to fix while it is still open; the summary
                // is read only after it closes.
                MessageBoxes.Answer(() => NotificationTests.Find<Button>(form, "btnWrongNames").PerformClick(), dialog => fix((FormUpdateWrongNames)dialog));
                return NotificationTests.Find<RichTextBox>(form, "rtbResult").Text;
            }
        }

        [Fact]
        public void AWrongNameIsMatchedToTheMarketsProductAndSaved()
        {
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The pulled name differs from the stored one by one letter, so it matches no product
            // name in the market, yet the find form must still list the stored product.
            string stored = "عدس اصفر 500 جرام " + suffix, pulled = "عدس اصفار 500 جرام " + suffix;
            int id = AddProduct(14, stored, "W1", 18);
            ClsFenmevik.ClsProduct_for_files product = new ClsFenmevik.ClsProduct_for_files(id);
            product.GetRecord();
            // The product is indexed in Elasticsearch so that the find form can list it.
            Assert.True(ElasticOperation.AddProductToElasticSearch(product));
            // The stored name is priced 18 and the pulled name 19.5; only the pulled name must
            // reach the grid.
            string file = PriceFile("khair zaman.xlsx", Format5, new[] { stored, "W1", "18", "" }, new[] { pulled, "W1", "19.5", "" });

            string summary = FixWrongNames(file, wrongNames =>
            {
                var grid = NotificationTests.Find<DataGridView>(wrongNames, "DGV_ProductName");
                Assert.Equal(new[] { pulled }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PulledName"].Value));
                MessageBoxes.Answer(() => ClickCell(grid, "Find", 0), dialog =>
                {
                    var find = Application.OpenForms.OfType<FormFindProductMathedWithPulledProduct>().Single();
                    var matches = NotificationTests.Find<DataGridView>(find, "DGV_productmatched");
                    // Picks the row with the product's id; Single fails if that row is missing or
                    // listed twice.
                    int match = matches.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["id"].Value) == id).Index;
                    ClickCell(matches, "Replace", match);
                });
                // After Replace, the grid row must hold the stored name.
                Assert.Equal(stored, grid.Rows[0].Cells["NameInDB"].Value);
                NotificationTests.Find<Button>(wrongNames, "btn_save").PerformClick();
            });

            Assert.Contains("تعديل ( 1 ) سلعة", summary);
            // The stored product takes the sheet's 19.5, and no product is made under the pulled
            // name.
            Assert.Equal(19.5m, Convert.ToDecimal(Product(stored)["prf_price"]));
            Assert.Null(Product(pulled));
        }

        [Fact]
        public void NamesTakenAsNewProductsAreAddedToTheMarket()
        {
            string first = NotificationTests.Unique("حلاوة طحينية"), second = NotificationTests.Unique("طحينة");
            string file = PriceFile("khair zaman.xlsx", Format5, new[] { first, "N1", "40", "" }, new[] { second, "N2", "35.25", "" });

            string summary = FixWrongNames(file, wrongNames =>
            {
                // With ch_newproduct checked, saving adds every listed name as a new product of
                // the market.
                NotificationTests.Find<CheckBox>(wrongNames, "ch_newproduct").Checked = true;
                NotificationTests.Find<Button>(wrongNames, "btn_save").PerformClick();
            });

            Assert.Contains("تم اضافة ( 2 ) سلعة", summary);
            Assert.Equal((40m, 14), (Convert.ToDecimal(Product(first)["prf_price"]), Convert.ToInt32(Product(first)["prf_market_id"])));
            Assert.Equal(35.25m, Convert.ToDecimal(Product(second)["prf_price"]));
        }

        [Fact]
        public void ANewNameWithAPercentSignLeavesTheNameItMatchesAsAPatternAlone()
        {
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            // In SQL LIKE, % matches any run of characters, so the second name used as a pattern
            // would also match the first. Each must still be added with its own price.
            string full = "حليب 3.5% دسم " + suffix, low = "حليب 3% دسم " + suffix;
            string file = PriceFile("khair zaman.xlsx", Format5, new[] { full, "M1", "30", "" }, new[] { low, "M2", "28", "" });

            string summary = FixWrongNames(file, wrongNames =>
            {
                NotificationTests.Find<CheckBox>(wrongNames, "ch_newproduct").Checked = true;
                NotificationTests.Find<Button>(wrongNames, "btn_save").PerformClick();
            });

            Assert.Contains("تم اضافة ( 2 ) سلعة", summary);
            // ?[] lets a missing product reach the assertion as null, which Convert.ToDecimal
            // turns into 0, so the check fails.
            Assert.Equal(30m, Convert.ToDecimal(Product(full)?["prf_price"]));
            Assert.Equal(28m, Convert.ToDecimal(Product(low)?["prf_price"]));
        }
    }
}

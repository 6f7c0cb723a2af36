/*
 * Tests the excel products screen's search by Arabic or English name, GTIN and product line, the
 * attribute values of one product, and the search button's refresh after a product is deleted.
 * Helpers add a product line and excel products with the next ids from CGlobal, and Found reads
 * the ep_id column of the table the search binds to dgvProducts. A 10-character key from a Guid
 * goes into the names, barcodes and product lines, so each search matches only the current test's
 * rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Octopus.Forms.Items;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// FormExtendedExcelProducts: the excel products search by name, GTIN and product line, the
    /// values of a found product, and the search button FormEditProduct clicks after a delete.
    /// </summary>
    [Collection("database")]
    public class ExtendedExcelProductsTests
    {
        public ExtendedExcelProductsTests() { TestDatabase.Connect(); }

        static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

        static long NewProductLine(string name)
        {
            var productLine = new ClsFenmevik.ClsProductLines(CGlobal.GetNextId(ClsFenmevik.Table_Names.productLines)) { pl_name = name, pl_EnName = name };
            Assert.True(productLine.Add());
            return productLine.pl_id;
        }

        static ClsFenmevik.ClsExcelproducts NewExcelProduct(string arabicName, string englishName, string barcode, long productLineId)
        {
            var product = new ClsFenmevik.ClsExcelproducts(CGlobal.GetNextId(ClsFenmevik.Table_Names.excelproducts))
            {
                ep_arabicName = arabicName, ep_englishName = englishName, ep_Barcode = barcode, ep_productLine = productLineId
            };
            Assert.True(product.Add());
            return product;
        }

        static long[] Found(Form form)
        {
            var grid = (DataGridView)form.Controls.Find("dgvProducts", true)[0];
            // Reads the bound DataTable rather than the grid's rows, so the ids come straight from
            // the search result.
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ep_id"])).ToArray();
        }

        [Fact]
        public void ProductIsFoundByNameGtinOrProductLine()
        {
            string key = Unique();
            long productLineId = NewProductLine("منتج " + key);
            var product = NewExcelProduct("أرز " + key, "Rice " + key, "62" + key, productLineId);
            var other = NewExcelProduct("ارز آخر " + key, "Other rice " + key, "63" + key, productLineId);
            var form = new FormExtendedExcelProducts();

            // The Arabic name matches in any spelling of alef.
            Assert.True(form.Search("ارز " + key, "", "", out string message), message);
            // The search text must match as one run: the other product has a word between the
            // first word and the key, so only the first product is found.
            Assert.Equal(new[] { product.ep_id }, Found(form));
            // Only the first product's barcode is 62 followed by the key.
            Assert.True(form.Search("", "62" + key, "", out message), message);
            Assert.Equal(new[] { product.ep_id }, Found(form));
            Assert.True(form.Search("", "", "منتج " + key, out message), message);
            // Both products share the product line, so both come back; their order is not checked.
            Assert.Equal(new[] { product.ep_id, other.ep_id }.OrderBy(i => i), Found(form).OrderBy(i => i));
            // Criteria are combined: "Other" matches only the second English name, and the key
            // matches part of the product line name.
            Assert.True(form.Search("Other", "", key, out message), message);
            Assert.Equal(new[] { other.ep_id }, Found(form));
        }

        [Fact]
        public void FoundProductShowsItsAttributeValues()
        {
            string key = Unique();
            var product = NewExcelProduct("زيت " + key, "Oil " + key, null, NewProductLine("منتج " + key));
            // The value row is added for the product and its product line, with an Arabic and an
            // English text.
            Assert.True(new ClsFenmevik.ClsExcelProductValues(product.ep_id, product.ep_productLine.Value, 21, 4, "1 لتر") { epv_pav_value_en = "1 L" }.Add());

            DataTable values = new FormExtendedExcelProducts().GetProductValues(product.ep_id);

            // One value row must come back, with the Arabic text in epv_pav_value.
            Assert.Equal("1 لتر", values.Rows.Cast<DataRow>().Single()["epv_pav_value"]);
        }

        [Fact]
        public void SearchButtonDropsADeletedProduct()
        {
            string key = Unique();
            long productLineId = NewProductLine("منتج " + key);
            var kept = NewExcelProduct("سكر " + key, "Sugar " + key, null, productLineId);
            var deleted = NewExcelProduct("سكر ناعم " + key, "Fine sugar " + key, null, productLineId);
            var form = new FormExtendedExcelProducts();
            // Shown because the test fills text boxes and clicks the button as a user would; it is
            // closed in finally since it is not in a using.
            form.Show();
            try
            {
                ((TextBox)form.Controls.Find("txtName", true)[0]).Text = "سكر";
                ((TextBox)form.Controls.Find("txtProductLine", true)[0]).Text = key;
                // The name is shared by both products, and the product line key narrows the result
                // to these two.
                form.search_btn.PerformClick();
                Assert.Equal(2, Found(form).Length);

                Assert.True(deleted.Delete());
                // A second click must run the search again, so the deleted product drops out.
                form.search_btn.PerformClick();
                Assert.Equal(new[] { kept.ep_id }, Found(form));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SearchWithoutCriteriaOrMatchSaysSo()
        {
            var form = new FormExtendedExcelProducts();
            // A name of spaces only counts as no criteria and is refused with a message.
            Assert.False(form.Search(" ", "", "", out string message));
            Assert.False(string.IsNullOrEmpty(message));
            Assert.False(form.Search("", "99" + Unique(), "", out message));
            // A search that matches nothing returns false and still binds an empty table, so Found
            // gives an empty array.
            Assert.Empty(Found(form));
        }
    }
}

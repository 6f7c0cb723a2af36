/*
 * Tests linking products from files and from sites to an excel product and unlinking them, listing
 * the linked ones, and searching for products not yet linked. The first argument of LinkProducts,
 * UnlinkProduct and SearchProducts is true for file products and false for site products. Each
 * link or unlink is checked on the stored product, in prf_product_sys_id for a file product or
 * p_excelproduct_id for a site product, and by counting the excel product's ProductLogs rows. The
 * constructor makes employee 1 the current employee before any screen runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms.Items;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// FormLinkProducts: products from the files and the sites linked to an excel product and
    /// unlinked again, each with its ProductLogs entry; the search offers only unlinked products.
    /// </summary>
    [Collection("database")]
    public class LinkProductsTests
    {
        public LinkProductsTests()
        {
            TestDatabase.Connect();
            ClsGlobal.SharedData.currentEmployee = new ClsFenmevik.ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
        }

        /// <summary>
        /// Ten hex characters of a new Guid, put into every name so searches find only this test's
        /// products.
        /// </summary>
        static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

        static ClsFenmevik.ClsExcelproducts NewExcelProduct(string key)
        {
            var product = new ClsFenmevik.ClsExcelproducts(CGlobal.GetNextId(ClsFenmevik.Table_Names.excelproducts)) { ep_arabicName = "شاي " + key, ep_englishName = "Tea " + key };
            Assert.True(product.Add());
            return product;
        }

        static int NewFileProduct(string name)
        {
            // prf_id is an int, so the next id is narrowed from long.
            var product = new ClsFenmevik.ClsProduct_for_files((int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files)) { prf_market_id = 13, prf_name_ar = name, prf_name_en = name };
            Assert.True(product.Add());
            return product.prf_id;
        }

        static int NewSiteProduct(string name)
        {
            // No id is set here; the id returned is the one p_id holds after Add.
            var product = new ClsFenmevik.ClsProduct { p_title_ar = name, p_title_eng = name, p_market_id = 14 };
            Assert.True(product.Add());
            return product.p_id;
        }

        /// <summary>
        /// Both helpers read the product again from the database, so the assertions see stored
        /// values.
        /// </summary>
        static ClsFenmevik.ClsProduct_for_files FileProduct(int id) { var p = new ClsFenmevik.ClsProduct_for_files(id); p.GetRecord(); return p; }
        static ClsFenmevik.ClsProduct SiteProduct(int id) { var p = new ClsFenmevik.ClsProduct(id); p.GetRecord(); return p; }

        static int LogCount(long excelProductId)
        {
            ClsFenmevik.ClsProductLogs.Functions.GetRecords("plog_ep_id = " + excelProductId, out ArrayList logs);
            return logs.Count;
        }

        static int[] Found(Form form)
        {
            var grid = (DataGridView)form.Controls.Find("dgvFound", true)[0];
            // Reads the id column of the bound search result table.
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])).ToArray();
        }

        [Fact]
        public void ProductsFromFilesAndSitesAreLinkedAndUnlinked()
        {
            string key = Unique();
            var excelProduct = NewExcelProduct(key);
            int fileProduct = NewFileProduct("شاي ملف " + key), siteProduct = NewSiteProduct("شاي موقع " + key);
            // This constructor takes the excel product itself; another test sets it by id instead.
            var form = new FormLinkProducts(excelProduct);

            // A list lets several products be linked in one call; here one of each kind.
            Assert.True(form.LinkProducts(true, new List<int> { fileProduct }, out string message), message);
            Assert.True(form.LinkProducts(false, new List<int> { siteProduct }, out message), message);
            // Linking writes the excel product's id into the file product, narrowed to int.
            Assert.Equal((int)excelProduct.ep_id, FileProduct(fileProduct).prf_product_sys_id);
            Assert.Equal(excelProduct.ep_id, SiteProduct(siteProduct).p_excelproduct_id);

            Assert.True(form.UnlinkProduct(true, fileProduct, out message), message);
            Assert.True(form.UnlinkProduct(false, siteProduct, out message), message);
            // Unlinking sets the link back to null rather than removing the product.
            Assert.Null(FileProduct(fileProduct).prf_product_sys_id);
            Assert.Null(SiteProduct(siteProduct).p_excelproduct_id);
            // Two links and two unlinks give four log rows for this excel product.
            Assert.Equal(4, LogCount(excelProduct.ep_id));
        }

        [Fact]
        public void ChosenExcelProductListsItsLinkedProducts()
        {
            string key = Unique();
            var excelProduct = NewExcelProduct(key);
            int fileProduct = NewFileProduct("قهوة " + key);
            var form = new FormLinkProducts();
            // With the parameterless constructor the excel product is set by id before any link.
            form.SetExcelProduct(excelProduct.ep_id);

            Assert.True(form.LinkProducts(true, new List<int> { fileProduct }, out string message), message);
            // Reloads the linked list so it shows the link just made.
            form.FillLinkedProducts();

            var linked = (DataTable)((DataGridView)form.Controls.Find("dgvLinked", true)[0]).DataSource;
            var row = linked.Rows.Cast<DataRow>().Single();
            Assert.Equal(fileProduct, Convert.ToInt32(row["id"]));
            // The source column tells a file product from a site product; this one must carry
            // Producttype.file.Value.
            Assert.Equal(Producttype.file.Value, row["source"]);
        }

        [Fact]
        public void SearchOffersOnlyUnlinkedProducts()
        {
            string key = Unique();
            var excelProduct = NewExcelProduct(key);
            int linked = NewFileProduct("بن " + key), free = NewFileProduct("بن محوج " + key);
            var form = new FormLinkProducts(excelProduct);
            // One of the two products with the key is linked before the search.
            Assert.True(form.LinkProducts(true, new List<int> { linked }, out string message), message);

            Assert.True(form.SearchProducts(true, key, out message), message);
            // Both names hold the key, but only the unlinked product is offered.
            Assert.Equal(new[] { free }, Found(form));
            // No site product carries the key, so the site search finds nothing and returns false.
            Assert.False(form.SearchProducts(false, key, out message));
            // A search text of spaces only is refused.
            Assert.False(form.SearchProducts(true, "  ", out message));
        }
    }
}

/*
 * Seeds an excel product, a file product and a site product that share one freshly drawn GTIN,
 * linking the last two through product_multiple_gtins. It then checks what the
 * ScanBarcodsByScanner form lists and reports. The first test drives the form as a user would,
 * filling the text box and clicking search. The second calls FindBarcode directly on a form that
 * is never shown.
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
    /// ScanBarcodsByScanner: a scanned GTIN lists the excel products with that barcode and the
    /// site and file products that carry it (product_multiple_gtins); an unknown code says so.
    /// </summary>
    [Collection("database")]
    public class ScanBarcodeTests
    {
        public ScanBarcodeTests() { TestDatabase.Connect(); }

        /// <summary>
        /// Builds a 12-character code from the prefix 62, nine random digits and a final 1, for
        /// example 621234567891.
        /// </summary>
        static string NewGtin() => "62" + new Random().Next(100000000, 999999999) + "1";

        /// <summary>
        /// The message label is found by name anywhere in the form's control tree.
        /// </summary>
        static string Message(Form form) => ((Label)form.Controls.Find("lblMessage", true)[0]).Text;

        [Fact]
        public void ScannedBarcodeListsTheProductsThatCarryIt()
        {
            string gtin = NewGtin();
            // The names also carry the GTIN, which keeps this run's products distinct from those
            // of earlier runs.
            var excelProduct = new ClsFenmevik.ClsExcelproducts(CGlobal.GetNextId(ClsFenmevik.Table_Names.excelproducts)) { ep_arabicName = "عصير " + gtin, ep_Barcode = gtin };
            Assert.True(excelProduct.Add());
            var fileProduct = new ClsFenmevik.ClsProduct_for_files((int)CGlobal.GetNextId(ClsFenmevik.Table_Names.product_for_files)) { prf_market_id = 13, prf_name_ar = "عصير ملف " + gtin };
            Assert.True(fileProduct.Add());
            Assert.True(new ClsFenmevik.ClsProduct_multiple_gtins { pmg_prf_id = fileProduct.prf_id, pmg_gtin = gtin }.Add());
            var siteProduct = new ClsFenmevik.ClsProduct { p_title_ar = "عصير موقع " + gtin, p_market_id = 14 };
            Assert.True(siteProduct.Add());
            Assert.True(new ClsFenmevik.ClsProduct_multiple_gtins { pmg_p_id = siteProduct.p_id, pmg_gtin = gtin }.Add());
            var form = new ScanBarcodsByScanner();
            form.Show();
            try
            {
                // The scanner types the code and ends it with Enter.
                var box = (TextBox)form.Controls.Find("txtBarcode", true)[0];
                box.Text = gtin;
                ((Button)form.Controls.Find("btnSearch", true)[0]).PerformClick();

                var found = (DataTable)((DataGridView)form.Controls.Find("dgvProducts", true)[0]).DataSource;
                // Each row is reduced to its source label and id, and both lists are sorted, so
                // the result does not depend on the order of the grid's rows.
                Assert.Equal(new[] { "سلعة مربوطة:" + excelProduct.ep_id, "الملفات:" + fileProduct.prf_id, "المواقع:" + siteProduct.p_id }.OrderBy(s => s),
                    found.Rows.Cast<DataRow>().Select(r => r["source"] + ":" + r["id"]).OrderBy(s => s));
                // The message reports the number of matches, which is three here.
                Assert.Contains("3", Message(form));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void UnknownOrEmptyBarcodeSaysSo()
        {
            var form = new ScanBarcodsByScanner();
            string gtin = NewGtin();

            // An unknown code and an empty one both give a count of 0. For the unknown one, the
            // message also names the code and says it was not found.
            Assert.Equal(0, form.FindBarcode(gtin));
            Assert.Contains(gtin, Message(form));
            Assert.Contains("غير موجود", Message(form));
            Assert.Equal(0, form.FindBarcode(""));
        }
    }
}

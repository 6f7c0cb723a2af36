/*
 * Drives each button of FormExecutetemporaryperations once and checks its effect in the database,
 * on the FTP server of config_settings or in Elasticsearch. The constructor connects the data
 * layers, loads employee 1 as the current employee, points the image folder at a temp directory
 * and shows a new form, which Dispose releases after each test. Click presses a named button
 * inside MessageBoxes.Answer and returns the message texts it collected. Exec and Read run SQL
 * whose placeholders are @p0, @p1 and so on, in argument order. FromFtp and WaitFor check uploads,
 * polling where the work finishes on other threads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Fenmevik.ElasticsearchAPI;
using Fenmevik.ElasticsearchAPI.Models.ProductModels;
using Octopus.Classes;
using Octopus.Forms.Items;
using Octopus.Markets.Elastic_Search;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// FormExecutetemporaryperations: each of its jobs run once from its button, against the
    /// database, the FTP and the Elasticsearch stand-ins named in config_settings.
    /// </summary>
    [Collection("database")]
    public class TemporaryOperationsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own form,
        /// and Dispose closes it.
        /// </summary>
        readonly FormExecutetemporaryperations form;

        public TemporaryOperationsTests()
        {
            // Connect runs its setup once per process and returns at once on later calls.
            TestDatabase.Connect();
            ClsGlobal.SharedData.currentEmployee = new ClsFenmevik.ClsEmployee(1);
            ClsGlobal.SharedData.currentEmployee.GetRecord();
            // Images are written under the temp folder; ItemTypeImagesAreSavedAsFilesAndUploaded
            // replaces this path with GetImagPathFtp for its own run.
            CGlobal.ImageBasePath = Path.Combine(Path.GetTempPath(), "octopus-test-images");
            form = new FormExecutetemporaryperations();
            // PerformClick does nothing on a button that cannot be selected, and a button on a
            // hidden form cannot be, so the form is shown first.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Finds the button by name and clicks it inside MessageBoxes.Answer; the returned list
        /// holds the message texts raised during the click, which the tests compare with the
        /// expected messages.
        /// </summary>
        System.Collections.Generic.List<string> Click(string button)
        {
            return MessageBoxes.Answer(() => NotificationTests.Find<Button>(form, button).PerformClick());
        }

        internal static int Exec(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(ClsFenmevik.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                // Each value binds to @p plus its index, so the first argument is @p0. Null
                // becomes DBNull.Value because a parameter whose value is null is not sent, and
                // the command would fail.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                connection.Open();
                // Returns the number of rows the statement affected.
                return command.ExecuteNonQuery();
            }
        }

        internal static DataTable Read(string sql, params object[] values)
        {
            using (var adapter = new SqlDataAdapter(sql, ClsFenmevik.ConnectionString))
            {
                // Binds values as Exec does; Fill opens and closes the connection by itself.
                for (int i = 0; i < values.Length; i++)
                    adapter.SelectCommand.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// The file at path on the FTP server of config_settings, or null.
        /// </summary>
        static byte[] FromFtp(string path)
        {
            var configs = CGlobal.GetFtpConfigs();
            // Picks the value stored for one id; Single throws if that id is missing from the
            // config rows or appears more than once.
            string Config(CGlobal.Config_FtPServer id) => configs.Single(c => c.Item1 == (byte)id).Item2;
            try
            {
                // A trailing slash is trimmed from the server value so the join has exactly one
                // slash: a server value ending in / and the path products/a.png meet as
                // …/products/a.png.
                using (var client = new WebClient { Credentials = new NetworkCredential(Config(CGlobal.Config_FtPServer.ServerUserName), Config(CGlobal.Config_FtPServer.ServerPassword)) })
                    return client.DownloadData(Config(CGlobal.Config_FtPServer.Servername).TrimEnd('/') + "/" + path);
            }
            catch (WebException)
            {
                // A failed download, such as a file not yet uploaded, gives null so that WaitFor
                // can keep polling.
                return null;
            }
        }

        /// <summary>
        /// The uploads run on threads of their own: waits up to 20 seconds for them.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            // 200 checks 100 ms apart make up the 20 seconds, and the loop stops early once done
            // is true.
            for (int i = 0; i < 200 && !done(); i++)
                Thread.Sleep(100);
            // done is checked once more so that success on the last pass still counts; a timeout
            // fails the test here.
            Assert.True(done());
        }

        static string Unique(string text) => NotificationTests.Unique(text);

        static string SaveImage(string relativePath)
        {
            // Writes a 4×4 PNG at relativePath under ImageBasePath, creating any missing folders,
            // and returns the relative path that the database rows store.
            string path = Path.Combine(CGlobal.ImageBasePath, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var bitmap = new Bitmap(4, 4))
                bitmap.Save(path, ImageFormat.Png);
            return relativePath;
        }

        [Fact]
        public void SplittingTheNamesFillsTheSearchWords()
        {
            // A random suffix keeps the word unique, so the query below finds only this test's
            // line; Single fails on none or on several.
            string word = "ذرة" + Guid.NewGuid().ToString("N").Substring(0, 6);
            long lineId = CGlobal.GetNextId("productLines");
            Exec("INSERT INTO productLines (pl_id, pl_name) VALUES (@p0, @p1)", lineId, "زيت " + word);

            // The whole list of messages is compared, so any extra message also fails the test.
            Assert.Equal(new[] { "تم تقسيم الكلمات" }, Click("btn_splitename"));

            var found = Read(@"SELECT sp_pl_id FROM Search_word w INNER JOIN Search_word_product_lines l ON l.sp_sw_id = w.sw_id
                               WHERE w.sw_word = @p0", word);
            Assert.Equal(lineId, Convert.ToInt64(found.Rows.Cast<DataRow>().Single()[0]));
        }

        [Fact]
        public void AProductWhoseDiscountEndedGetsItsPriceBack()
        {
            // The flag is saved and restored in finally so that whatever the button leaves in it
            // does not reach later tests.
            bool replication = ClsFenmevik.replicationActive;
            try
            {
                int id = (int)CGlobal.GetNextId("product_for_files");
                // Price 8, original price 10 and a discount that ended yesterday: afterwards the
                // price must be 10, and both the original price and the end date must be cleared.
                Exec(@"INSERT INTO product_for_files (prf_id, prf_market_id, prf_name_ar, prf_price, prf_orignal_price, prf_discount_startdate, prf_discountenddate)
                       VALUES (@p0, 13, @p1, 8, 10, @p2, @p3)", id, Unique("بن"), DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1));

                Assert.Equal(new[] { "تم تحديث الاسعار" }, Click("btn_updateexprireprice"));

                DataRow row = Read("SELECT prf_price, prf_orignal_price, prf_discountenddate FROM product_for_files WHERE prf_id = @p0", id).Rows[0];
                Assert.Equal(10m, Convert.ToDecimal(row["prf_price"]));
                Assert.Equal(DBNull.Value, row["prf_orignal_price"]);
                Assert.Equal(DBNull.Value, row["prf_discountenddate"]);
            }
            finally
            {
                ClsFenmevik.replicationActive = replication;
            }
        }

        [Fact]
        public void ItemTypeImagesAreSavedAsFilesAndUploaded()
        {
            // A fresh images folder, made as the program makes it at login.
            Directory.Delete(CGlobal.GetImagPathFtp(), true);
            // ImageBasePath is set to the same folder so that File.Exists looks where the image
            // was saved.
            CGlobal.ImageBasePath = CGlobal.GetImagPathFtp();
            var itemType = new ClsFenmevik.ClsItem_Type(CGlobal.GetNextId("Item_Type")) { type = Unique("أدوات"), type_image = new Bitmap(4, 4) };
            Assert.True(itemType.Add());

            Assert.Equal(new[] { "تم نقل الصور" }, Click("copyimageitemtype"));

            string imagePath = (string)Read("SELECT itimg_image_url FROM ItemType_Image WHERE itimg_type_id = @p0", itemType.type_id).Rows[0][0];
            // The path must sit under ItemTypeImage and be named from the type id; the extension
            // is not checked.
            Assert.StartsWith($"ItemTypeImage/itemtypeimage{itemType.type_id}.", imagePath);
            Assert.True(File.Exists(Path.Combine(CGlobal.ImageBasePath, imagePath)));
            // The upload finishes on another thread, so the FTP copy is polled instead of checked
            // once.
            WaitFor(() => FromFtp(imagePath) != null);
        }

        [Fact]
        public void ImagesNotUploadedYetGoToTheFtpServer()
        {
            string productImage = SaveImage($"products/{Guid.NewGuid():N}.png");
            string adImage = SaveImage($"ads/{Guid.NewGuid():N}.png");
            string notificationImage = SaveImage($"notifications/{Guid.NewGuid():N}.png");
            // Each row starts with its uploaded flag at 0, or at NULL for the notification image.
            Exec("INSERT INTO excelproducts_images (ep_img_epid, ep_img_path, ep_img_uploaded) VALUES (@p0, @p1, 0)", CGlobal.GetNextId("excelproducts"), productImage);
            long adId = CGlobal.GetNextId("Ads");
            Exec("INSERT INTO Ads (ads_id, ads_msg_ar, ads_imgurl, ads_imgUploaded) VALUES (@p0, @p1, @p2, 0)", adId, Unique("اعلان"), adImage);
            long notificationImageId = CGlobal.GetNextId("Notification_Image");
            Exec("INSERT INTO Notification_Image (not_img_id, not_img_path, not_img_uploaded) VALUES (@p0, @p1, NULL)", notificationImageId, notificationImage);

            Click("uploadimagetoftp");

            // The product image and its flag are checked right after the click, while the ad and
            // notification images and their flags are polled.
            Assert.NotNull(FromFtp(productImage));
            Assert.Equal(1, Convert.ToInt32(Read("SELECT ep_img_uploaded FROM excelproducts_images WHERE ep_img_path = @p0", productImage).Rows[0][0]));
            WaitFor(() => FromFtp(adImage) != null && FromFtp(notificationImage) != null);
            // Equals((byte)1) holds only when the column comes back as a byte equal to 1.
            WaitFor(() => Read("SELECT ads_imgUploaded FROM Ads WHERE ads_id = @p0", adId).Rows[0][0].Equals((byte)1)
                && Read("SELECT not_img_uploaded FROM Notification_Image WHERE not_img_id = @p0", notificationImageId).Rows[0][0].Equals((byte)1));
        }

        [Fact]
        public void TextIsEncryptedAndDecryptedBack()
        {
            var plain = NotificationTests.Find<TextBox>(form, "txtToEncrypt");
            var encrypted = NotificationTests.Find<TextBox>(form, "txtToDecrypt");
            // The spaces around the text are part of the test: decryption must give the text back
            // without them.
            plain.Text = "  elastic  ";
            Click("btnEncryption");
            // The expected cipher text is fixed, so the same input must always encrypt to the same
            // output.
            Assert.Equal("pMot0HCGCD6CG6e6tTHEDw==", encrypted.Text);

            // The box is cleared first so the decrypted text can only come from the button.
            plain.Text = "";
            Click("btnDecryption");
            Assert.Equal("elastic", plain.Text);
        }

        /// <summary>
        /// The documents of an index, read with the program's Elasticsearch client.
        /// </summary>
        internal static System.Collections.Generic.List<T> Documents<T>(string index) where T : class
        {
            // Reads at most 10000 documents of the index in one search.
            return ElasticOperation.GetElasticClient().Search<T>(s => s.Index(index).Size(10000)).Documents.ToList();
        }

        internal static SearchAPI Search()
        {
            // The API's base URL is the description of the config_settings row whose id is
            // CGlobal.ElasticApi.BaseUrl.
            var setting = new ClsFenmevik.ClsConfig_settings((byte)CGlobal.ElasticApi.BaseUrl);
            setting.GetRecord();
            return new SearchAPI(new ElasticsearchConfigs(setting.ctsett_description));
        }

        [Fact]
        public void TheProductsIndexIsRebuiltFromProductsAndProductsForFiles()
        {
            string productName = Unique("مكرونة"), fileProductName = Unique("شعرية");
            Exec("INSERT INTO Product (p_title_ar, p_title_eng, p_market_id) VALUES (@p0, 'Pasta', 13)", productName);
            // The insert does not return the new id, so it is read back by the unique name.
            long productId = Convert.ToInt64(Read("SELECT p_id FROM Product WHERE p_title_ar = @p0", productName).Rows[0][0]);
            int fileProductId = (int)CGlobal.GetNextId("product_for_files");
            Exec("INSERT INTO product_for_files (prf_id, prf_market_id, prf_name_ar, prf_price) VALUES (@p0, 13, @p1, 9)", fileProductId, fileProductName);

            Click("ImportToElasticbtn");

            var documents = Documents<ElasticProductModel>(CGlobal.GetElasticDatabaseName());
            // Each source gives documents with only its own id set: a Product has a null prf_id,
            // and a product_for_files row has a null pr_id.
            Assert.Contains(documents, d => d.pr_id == productId && d.pr_name_ar == productName && d.prf_id == null);
            Assert.Contains(documents, d => d.prf_id == fileProductId && d.pr_name_ar == fileProductName && d.pr_id == null);
            // index_id must be unique across all documents, so the two sources never share one.
            Assert.Equal(documents.Count, documents.Select(d => d.index_id).Distinct().Count());
        }

        [Fact]
        public void TheProductLineAndExcelProductIndexesFindTheLineAndTheProductOfAName()
        {
            // Random suffixes keep the brand and line names unique, so the searches can only match
            // this test's rows.
            string brand = "برند" + Guid.NewGuid().ToString("N").Substring(0, 6), line = "كاتشب" + Guid.NewGuid().ToString("N").Substring(0, 6);
            long brandId = CGlobal.GetNextId("productLines"), lineId = CGlobal.GetNextId("productLines"), excelProductId = CGlobal.GetNextId("excelproducts");
            Exec("INSERT INTO productLines (pl_id, pl_name, pl_EnName) VALUES (@p0, @p1, 'Brand')", brandId, brand);
            // The line's name contains the brand, and pl_parent points to the brand's row.
            Exec("INSERT INTO productLines (pl_id, pl_name, pl_EnName, pl_parent) VALUES (@p0, @p1, 'Ketchup', @p2)", lineId, line + " " + brand, brandId);
            Exec("INSERT INTO excelproducts (ep_id, ep_arabicName, ep_englishName, ep_productLine) VALUES (@p0, @p1, 'Ketchup 300 g', @p2)", excelProductId, line + " " + brand + " 300 جرام", lineId);
            // An excel product outside any product line does not stop the rebuild.
            Exec("INSERT INTO excelproducts (ep_id, ep_arabicName) VALUES (@p0, @p1)", CGlobal.GetNextId("excelproducts"), Unique("عرض"));

            Click("ImportEpToElastic");

            // The searched name puts the brand before the line, the reverse of the stored names,
            // and the line and the product must still be found.
            string name = brand + " " + line + " 300 جرام";
            var lines = Search().SearchForProductLines(CGlobal.GetElasticDatabaseName() + "_productline", name, "");
            Assert.Equal(lineId, Search().GetMostReleventProduct(lines).pl_id);
            // Only the excel product of this line may come back, not the one without a line.
            Assert.Equal(new[] { excelProductId }, Search().SearchForExcelProducts(CGlobal.GetElasticDatabaseName() + "_excelproduct", name, "", lineId));
        }

        [Fact]
        public void UpdatingAllPricesTakesTheMarketsFilePrice()
        {
            // The first rows: excel product 1 costs 30 in market 11 and 32.5 in its file (product_for_files 1).
            Click("btn_updateAllPrice");

            // Excel product 1 in market 11 must now hold its file price of 32.5 and point at
            // product_for_files 1.
            DataRow price = Read("SELECT markpr_current_price, markpr_prf_id FROM market_products_prices WHERE markpr_pr_id = 1 AND markpr_market_id = 11").Rows[0];
            Assert.Equal(32.5m, Convert.ToDecimal(price["markpr_current_price"]));
            Assert.Equal(1, Convert.ToInt32(price["markpr_prf_id"]));
            // The change from 30 to 32.5 must be recorded in the history table.
            DataRow history = Read("SELECT markprh_old, markprh_new FROM market_products_prices_hist WHERE markprh_pr_id = 1").Rows[0];
            Assert.Equal((30m, 32.5m), (Convert.ToDecimal(history["markprh_old"]), Convert.ToDecimal(history["markprh_new"])));
        }

        [Fact]
        public void ThePriceHistoryIndexIsRebuiltFromTheHistoryTable()
        {
            int fileProductId = (int)CGlobal.GetNextId("product_for_files");
            // The history row uses a new id, so exactly one document must carry it.
            Exec(@"INSERT INTO Product_ProductForFile_Price_History (pfh_prf_id, pfh_market_id, pfh_old_price, pfh_new_price, pfh_change_date)
                   VALUES (@p0, 14, 3, 4, @p1)", fileProductId, DateTime.Now);

            Click("btn_ImportHistory");

            var documents = Documents<ProductProductForFilesHistoryModel>(CGlobal.GetElasticDatabaseName() + "_producthistory");
            var document = documents.Single(d => d.pfh_prf_id == fileProductId);
            Assert.Equal((14, 3m, 4m), (document.pfh_market_id, document.pfh_old_price, document.pfh_new_price));
            // The index must hold one document per history row, no more and no fewer.
            Assert.Equal(Convert.ToInt32(Read("SELECT COUNT(*) FROM Product_ProductForFile_Price_History").Rows[0][0]), documents.Count);
        }
    }
}

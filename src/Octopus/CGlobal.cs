using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using GenericDBEngine;
using Octopus.Properties;

namespace Octopus
{
    /// <summary>
    /// Program-wide settings and helpers: connection strings, the branch, ids and formats.
    /// </summary>
    public static partial class CGlobal
    {
        /// <summary>
        /// Sortable date text, as written into the transactions table.
        /// </summary>
        public static string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// Date shown in the calendar cells of the grids.
        /// </summary>
        public static string DateFormat_dash = "yyyy-MM-dd";

        /// <summary>
        /// The local database, shared by ClsFenmevik and AlnoVex.ClsValdaren_db1 (App.config).
        /// </summary>
        public static string ConnectionString = Settings.Default.Valdaren_DB1ConnectionString;

        /// <summary>
        /// The server database of ClsValdaren_db1_server and of the id ranges (App.config).
        /// </summary>
        public static string GarvolinServerConnectionString = Settings.Default.ServerConnectionString;

        /// <summary>
        /// The branch this copy of the program runs in; set by GetBranchId.
        /// </summary>
        public static long ThisBranch;

        /// <summary>
        /// When on, FormParent starts Synchronizer.exe every SyncronizationPeriod seconds.
        /// </summary>
        public static bool EnableSyncronization = Settings.Default.EnableSyncronization;
        public static int SyncronizationPeriod = Settings.Default.SyncronizationPeriod;
        public static bool UseInventoryModule = Settings.Default.UseInventoryModule;
        public static bool inventoryRelease = Settings.Default.InventoryRelease;

        /// <summary>
        /// Names of the employee titles (titles.title_name), in the order of their ids 1..5:
        /// general manager, branch manager, data entry, storekeeper, cashier.
        /// </summary>
        public static string[] title = { "مدير عام", "مدير فرع", "مدخل بيانات", "أمين مخزن", "كاشير" };

        /// <summary>
        /// Folder for files copied before they are shown or uploaded.
        /// </summary>
        public static string TempFolder = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);

        /// <summary>
        /// Folders of the product images (set from GetImagPathFtp) and of the crawler's images.
        /// </summary>
        public static string ImageBasePath;
        public static string CrawlerImageBasePath;

        /// <summary>
        /// The engine of the local database.
        /// </summary>
        public static SqlEngine sqlEngine
        {
            get { return ClsFenmevik.sqlEngine; }
        }

        /// <summary>
        /// The crawler that fetches one web product again (FormEditProduct).
        /// </summary>
        public static CrawlerFenmevikEnginDLL.FenmevikCrawlerEngin CrawlerEngine
        {
            get
            {
                if (_crawlerEngine == null)
                    _crawlerEngine = new CrawlerFenmevikEnginDLL.FenmevikCrawlerEngin(ConnectionString, GarvolinServerConnectionString, CrawlerImageBasePath);
                return _crawlerEngine;
            }
        }
        private static CrawlerFenmevikEnginDLL.FenmevikCrawlerEngin _crawlerEngine;

        #region Ids, settings, database
        public static string GetConnectionString()
        {
            return ConnectionString;
        }

        /// <summary>
        /// Reads the branch of this copy from App.config into ThisBranch.
        /// </summary>
        public static long GetBranchId()
        {
            ThisBranch = Settings.Default.BranchId;
            return ThisBranch;
        }

        /// <summary>
        /// The next id of the table from this branch's id range.
        /// </summary>
        public static long GetNextId(string tableName)
        {
            long newId;
            if (!AlnoVex.IdGen.GetNewId(tableName, out newId))
                throw new Exception("No id could be taken for " + tableName);
            return newId;
        }

        /// <summary>
        /// The next id of the table from this branch's id range; false when none could be taken.
        /// </summary>
        public static bool GetNewId(string tableName, out long newId)
        {
            return AlnoVex.IdGen.GetNewId(tableName, out newId);
        }

        /// <summary>
        /// The date and time of the database server.
        /// </summary>
        public static DateTime GetServerDateTime()
        {
            DateTime serverDate;
            if (!ClsFenmevik.sqlEngine.ReadDate("SELECT GETDATE()", out serverDate))
                throw new Exception("The server date could not be read");
            return serverDate;
        }

        /// <summary>
        /// Runs the query into a DataSet; true when its first table has rows.
        /// </summary>
        public static bool CheckExistence(string sql, out DataSet ds)
        {
            ds = new DataSet();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, ConnectionString))
                adapter.Fill(ds);
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// Keeps the quote out of search boxes whose text goes into SQL.
        /// </summary>
        public static void CheckSafeSQL(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Logs the exception and shows the message.
        /// </summary>
        public static void catchy(string message, Exception ex)
        {
            ClsFenmevik.LogError(ex, message);
            MessageBox.Show(message, ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
        #endregion

        #region Texts and codes
        public static class ErrorMessages
        {
            public const string Error = "خطأ";
            public const string Warning = "تحذير";
            public const string TypeParent = "لا يمكن حذف هذا النوع لأنه يحتوي على أنواع فرعية";
        }

        /// <summary>
        /// Stock state of a product (p_status, prf_status) and its display in the app (ep_disable_pr_inapp).
        /// </summary>
        public enum ProductStatus
        {
            ExistInSite = 1,
            HaveMultiPrices = 2
        }

        /// <summary>
        /// Desktop permissions (DesktopPermission.DpermId, desktop_employee_permission.perm_module)
        /// that are not a module of the tool strip.
        /// </summary>
        public enum Permissions : short
        {
            Reviewer = 7
        }

        public enum ResendType
        {
        }

        /// <summary>
        /// Elasticsearch index kinds; an index is named database_kind in lower case.
        /// </summary>
        public enum ElasticSearchIndices
        {
            Products,
            ProductLine,
            ExcelProduct,
            ProductHistory
        }

        /// <summary>
        /// config_settings rows (ctsett_id) of Elasticsearch: address, user and password in
        /// ctsett_description, the user and password encrypted.
        /// </summary>
        public enum ElasticApi : byte
        {
            BaseUrl = 3,
            UserName = 4,
            Password = 5
        }

        /// <summary>
        /// config_settings rows (ctsett_id) of the web API: address and token in ctsett_description.
        /// </summary>
        public enum APIConfigs : byte
        {
            BaseURL = 1,
            Token = 2
        }

        /// <summary>
        /// config_settings rows (ctsett_id) of the FTP server: address, user and password in ctsett_description.
        /// </summary>
        public enum Config_FtPServer : byte
        {
            Servername = 6,
            ServerUserName = 7,
            ServerPassword = 8
        }

        /// <summary>
        /// config_settings rows (ctsett_id) of the image sizes.
        /// </summary>
        public enum ImageSizes : byte
        {
            Small = 11,
            Medium = 12,
            Big = 13
        }
        #endregion

        #region Elasticsearch
        /// <summary>
        /// The database name of the local connection, in lower case as index names must be.
        /// </summary>
        public static string GetElasticDatabaseName()
        {
            return new SqlConnectionStringBuilder(ConnectionString).InitialCatalog.ToLower();
        }

        /// <summary>
        /// The index of the products the web API searches.
        /// </summary>
        public static string GetApiIndex()
        {
            return GetElasticDatabaseName() + "_" + ElasticSearchIndices.Products.ToString().ToLower();
        }
        #endregion

        #region Texts
        /// <summary>
        /// Writes the Arabic letters that are often mixed up in one form
        /// (alef forms to alef, teh marbuta to heh, alef maksura to yeh), as dbo.AdjustArabicText does.
        /// </summary>
        public static string AdjustArabicText(string text)
        {
            if (text == null)
                return null;
            return text.Replace('أ', 'ا').Replace('إ', 'ا').Replace('آ', 'ا')
                       .Replace('ة', 'ه').Replace('ى', 'ي');
        }

        /// <summary>
        /// Number of single-letter insertions, deletions and changes that turn one text into the other.
        /// </summary>
        public static int LevenSteinDistance(string source, string target)
        {
            source = source ?? "";
            target = target ?? "";
            int[,] d = new int[source.Length + 1, target.Length + 1];
            for (int i = 0; i <= source.Length; i++)
                d[i, 0] = i;
            for (int j = 0; j <= target.Length; j++)
                d[0, j] = j;
            for (int i = 1; i <= source.Length; i++)
                for (int j = 1; j <= target.Length; j++)
                {
                    int cost = source[i - 1] == target[j - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            return d[source.Length, target.Length];
        }

        private static readonly byte[] cipherSalt = Encoding.UTF8.GetBytes("Octopus.CGlobal");

        /// <summary>
        /// Encrypts a setting for config_settings (AES, Base64 text); an empty setting stays empty.
        /// </summary>
        public static string Encryption(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (Aes aes = CreateCipher())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Reverses Encryption; an empty setting stays empty.
        /// </summary>
        public static string Decryption(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (Aes aes = CreateCipher())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes CreateCipher()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes("Octopus settings", cipherSalt, 1000))
            {
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
            }
            return aes;
        }
        #endregion

        #region Images and FTP
        /// <summary>
        /// The folder of the product images (App.config) and its ItemTypeImage folder; made when missing.
        /// </summary>
        public static string GetImagPathFtp()
        {
            string path = ImageFolder(Settings.Default.ImagePath);
            Directory.CreateDirectory(Path.Combine(path, "ItemTypeImage"));
            return path;
        }

        /// <summary>
        /// The folder of the images the crawler saved (App.config); made when missing.
        /// </summary>
        public static string GetCrawlerImagPathFtp()
        {
            return ImageFolder(Settings.Default.CrawlerImagePath);
        }

        private static string ImageFolder(string path)
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The FTP rows of config_settings: (ctsett_id, ctsett_description).
        /// </summary>
        public static List<Tuple<byte, string>> GetFtpConfigs()
        {
            List<Tuple<byte, string>> configs = new List<Tuple<byte, string>>();
            foreach (Config_FtPServer id in Enum.GetValues(typeof(Config_FtPServer)))
            {
                ClsFenmevik.ClsConfig_settings setting = new ClsFenmevik.ClsConfig_settings((byte)id);
                if (setting.GetRecord())
                    configs.Add(new Tuple<byte, string>((byte)id, setting.ctsett_description));
            }
            return configs;
        }

        private static NetworkCredential FtpCredential()
        {
            var configs = GetFtpConfigs();
            string user = configs.Where(x => x.Item1 == (byte)Config_FtPServer.ServerUserName).Select(x => x.Item2).FirstOrDefault();
            string password = configs.Where(x => x.Item1 == (byte)Config_FtPServer.ServerPassword).Select(x => x.Item2).FirstOrDefault();
            return new NetworkCredential(user, password);
        }

        /// <summary>
        /// Downloads a file from the FTP server into the folder; returns the local path, or null
        /// when the download failed.
        /// </summary>
        public static string DownloadFile(string remotePath, string localFolder, string userName, string password)
        {
            try
            {
                Directory.CreateDirectory(localFolder);
                string localPath = Path.Combine(localFolder, Path.GetFileName(remotePath));
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(remotePath);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(userName, password);
                request.UseBinary = true;
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(localPath))
                    source.CopyTo(target);
                return localPath;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "DownloadFile " + remotePath);
                return null;
            }
        }

        /// <summary>
        /// True when the downloaded program has a higher version than the running one.
        /// </summary>
        public static bool IsNewVersion(string newFile, string oldFile, out string newVersion, out string oldVersion)
        {
            newVersion = "";
            oldVersion = "";
            if (string.IsNullOrEmpty(newFile) || !File.Exists(newFile))
                return false;
            Version downloaded = AssemblyName.GetAssemblyName(newFile).Version;
            Version running = AssemblyName.GetAssemblyName(oldFile).Version;
            newVersion = downloaded.ToString();
            oldVersion = running.ToString();
            return downloaded > running;
        }

        /// <summary>
        /// Reads an image from a local path, a file: URL, an http(s) URL or an ftp: URL (with the
        /// FTP user of config_settings when useFtpCredentials); null when it can't be read.
        /// </summary>
        public static ProductImageFromFtp GetImageFromUrl(string url, bool useFtpCredentials)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return null;
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile)
                {
                    string path = uri != null && uri.IsFile ? uri.LocalPath : url;
                    if (!File.Exists(path))
                        return null;
                    using (MemoryStream copy = new MemoryStream(File.ReadAllBytes(path)))
                        return new ProductImageFromFtp { Image = new Bitmap(Image.FromStream(copy)) };
                }
                WebRequest request = WebRequest.Create(uri);
                if (useFtpCredentials && uri.Scheme == Uri.UriSchemeFtp)
                    request.Credentials = FtpCredential();
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (MemoryStream copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    copy.Position = 0;
                    return new ProductImageFromFtp { Image = new Bitmap(Image.FromStream(copy)) };
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "GetImageFromUrl " + url);
                return null;
            }
        }

        /// <summary>
        /// The image file the user picks in an open-file dialog; null when none is picked.
        /// </summary>
        public static string ChooseImageFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "اختيار صورة";
                dialog.Filter = "Image files (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All files (*.*)|*.*";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Reads an image file the user picked; null, after telling the user, when it can't be read.
        /// </summary>
        public static Image ReadChosenImage(string path)
        {
            ProductImageFromFtp image = GetImageFromUrl(path, false);
            if (image == null)
                MessageBox.Show("لا يمكن قراءة هذه الصورة", ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            return image?.Image;
        }

        /// <summary>
        /// Uploads ImageBasePath/relativePath to the same path on the FTP server, making the folders.
        /// </summary>
        private static bool UploadToFtp(string relativePath)
        {
            try
            {
                var configs = GetFtpConfigs();
                string server = configs.Where(x => x.Item1 == (byte)Config_FtPServer.Servername).Select(x => x.Item2).FirstOrDefault();
                NetworkCredential credential = FtpCredential();
                relativePath = relativePath.Replace('\\', '/').TrimStart('/');
                string localPath = Path.Combine(ImageBasePath, relativePath);

                string folder = server.TrimEnd('/');
                string[] parts = relativePath.Split('/');
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    folder += "/" + parts[i];
                    try
                    {
                        FtpWebRequest mkdir = (FtpWebRequest)WebRequest.Create(folder);
                        mkdir.Method = WebRequestMethods.Ftp.MakeDirectory;
                        mkdir.Credentials = credential;
                        mkdir.GetResponse().Close();
                    }
                    catch (WebException)
                    {
                        // The folder is already there.
                    }
                }

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(server.TrimEnd('/') + "/" + relativePath);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = credential;
                request.UseBinary = true;
                using (Stream target = request.GetRequestStream())
                using (FileStream source = File.OpenRead(localPath))
                    source.CopyTo(target);
                request.GetResponse().Close();
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Upload to FTP " + relativePath);
                return false;
            }
        }

        /// <summary>
        /// Uploads the image of an item type; when markUploaded, the row is marked as uploaded.
        /// </summary>
        public static bool Upload_image_ToFTB(ClsFenmevik.ClsItemType_Image image, bool markUploaded)
        {
            if (!UploadToFtp(image.itimg_image_url))
                return false;
            if (markUploaded)
            {
                image.itimg_image_uploaded = 1;
                return image.Update();
            }
            return true;
        }

        /// <summary>
        /// Uploads the image of an ad; when markUploaded, the row is marked as uploaded.
        /// </summary>
        public static bool Upload_image_ToFTB(ClsFenmevik.ClsAds ad, bool markUploaded)
        {
            if (!UploadToFtp(ad.ads_imgurl))
                return false;
            if (markUploaded)
            {
                ad.ads_imgUploaded = 1;
                return ad.Update();
            }
            return true;
        }

        /// <summary>
        /// Uploads the image of a notification; when markUploaded, the row is marked as uploaded.
        /// </summary>
        public static bool Upload_image_ToFTB(ClsFenmevik.ClsNotification_Image image, bool markUploaded)
        {
            if (!UploadToFtp(image.not_img_path))
                return false;
            if (markUploaded)
            {
                image.not_img_uploaded = 1;
                return image.Update();
            }
            return true;
        }

        /// <summary>
        /// Uploads the image of a brand (product line); when markUploaded, the row is marked as uploaded.
        /// </summary>
        public static bool Upload_image_ToFTB(ClsFenmevik.ClsBrandsImage image, bool markUploaded)
        {
            if (!UploadToFtp(image.br_img_imgurl))
                return false;
            if (markUploaded)
            {
                image.br_img_imguploaded = 1;
                return image.Update();
            }
            return true;
        }

        /// <summary>
        /// Uploads an image of an excel product; when markUploaded, the row is marked as uploaded.
        /// </summary>
        public static bool Upload_image_ToFTB(ClsFenmevik.ClsExcelproducts_images image, bool markUploaded)
        {
            if (!UploadToFtp(image.ep_img_path))
                return false;
            if (markUploaded)
            {
                image.ep_img_uploaded = 1;
                return image.Update();
            }
            return true;
        }
        #endregion

        /// <summary>
        /// The local copy of the employee and branch tables that EmpSearch keeps in step with the database.
        /// </summary>
        public static TiffDB tiffdb = new TiffDB();

        /// <summary>
        /// The logged-in employee.
        /// </summary>
        public static ClsFenmevik.ClsEmployee emp => Octopus.Classes.ClsGlobal.SharedData.currentEmployee;
    }

    /// <summary>
    /// An image read by CGlobal.GetImageFromUrl.
    /// </summary>
    public class ProductImageFromFtp
    {
        public Image Image;
    }
}

/*
 * Runs one-off maintenance jobs from button clicks: database procedures that split names for
 * search and refresh expired discount prices, image export and FTP upload, text encryption, a bulk
 * price refresh, and full rebuilds of Elasticsearch indices from SQL data. The constructor reads
 * the Elasticsearch address and credentials from stored settings once, and every index rebuild
 * handler then uses the same data and index clients. Each rebuild deletes and recreates its index,
 * reads a row count, then pages through an ordered query and passes each page through a formatter
 * that turns rows into index documents. Handlers run on the UI thread. The upload helpers are the
 * exception: they start background threads and return without waiting for them.
 */
using static ClsFenmevik;
using CrawlerFenmevikEnginDLL;
using CrawlerFenmevikEnginDLL.Markets;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static Octopus.Classes.ClsGlobal;
using static Octopus.Classes.ClsGlobal.Dictionary;
using Octopus.Classes;
using Fenmevik.ElasticsearchAPI;
using Fenmevik.ElasticsearchAPI.Models.ProductModels;
using Fenmevik.ElasticsearchAPI.Models.SearchModels.InvertedSearchModels;
using Octopus.ElasticSearch.Services;

namespace Octopus.Forms.Items
{
    public partial class FormExecutetemporaryperations : Form
    {
        /// <summary>
        /// Set only in InitializeSearchConfigs. Every handler that imports into the search engine
        /// goes through this client.
        /// </summary>
        private ElasticsearchData _elasticsearchData;
        /// <summary>
        /// Holds the base address and the decrypted user name and password. Both clients are
        /// created from it.
        /// </summary>
        private ElasticsearchConfigs _elasticsearchConfigs;
        /// <summary>
        /// Checks, deletes and creates indices. Each rebuild handler uses it before any data is
        /// imported.
        /// </summary>
        private ElasticsearchIndex _elasticsearchIndex;

        private Button btn_splitename;
        private Button btn_updateexprireprice;
        private Button copyimageitemtype;
        private Button uploadimagetoftp;
        private Button CountGTINBtn;
        private Label TotalGtinLbl;
        private Label TotalGtinCount;
        private Label ValidGtinLbl;
        private Label ValidGtinCount;
        private Label InvalidGtinLbl;
        private Label InvalidGtinCount;
        private Button btn_description;
        private ImageList imageList1;
        private RichTextBox TextboxOfValidGtins;
        private Label lb_textValidGTINs;
        private Button SaveGtinStatusBtn;
        private Button btnEncryption;
        private Button btnDecryption;
        private TextBox txtToEncrypt;
        private TextBox txtToDecrypt;
        private Button ImportToElasticbtn;
        private Button ImportEpToElastic;
        private Button downloadUpdates;
        private Button pushUpdates;
        private Button btn_updateAllPrice;
        private IContainer components = null;
        private Button btn_ImportHistory;

        public FormExecutetemporaryperations()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, InterfaceSettings.moduleIconFrame, ModuleIcons.Temp, executetemporaryoperation, false);

            // Runs in the constructor so the search clients exist before any import button can be
            // clicked.
            InitializeSearchConfigs();
        }

        /// <summary>
        /// Builds the search configuration from three stored settings records: base address, user
        /// name and password. The clients are created only after both credentials have been
        /// assigned.
        /// </summary>
        private void InitializeSearchConfigs()
        {
            // Each settings record is keyed by a byte made from the hash code of a setting name.
            // If that hash code is outside 0–255, byte.Parse throws and the form cannot be
            // constructed.
            ClsConfig_settings settings = new ClsConfig_settings(byte.Parse(CGlobal.ElasticApi.BaseUrl.GetHashCode().ToString()));
            settings.GetRecord();
            // The base address is stored as plain text. The user name and password below are
            // stored encrypted and go through CGlobal.Decryption.
            _elasticsearchConfigs = new ElasticsearchConfigs(settings.ctsett_description);

            settings = new ClsConfig_settings(byte.Parse(CGlobal.ElasticApi.UserName.GetHashCode().ToString()));
            settings.GetRecord();
            _elasticsearchConfigs.UserName = CGlobal.Decryption(settings.ctsett_description);

            settings = new ClsConfig_settings(byte.Parse(CGlobal.ElasticApi.Password.GetHashCode().ToString()));
            settings.GetRecord();
            _elasticsearchConfigs.Password = CGlobal.Decryption(settings.ctsett_description);

            // Both clients are created last, so they are built from a configuration that already
            // holds the credentials.
            _elasticsearchData = new ElasticsearchData(_elasticsearchConfigs);
            _elasticsearchIndex = new ElasticsearchIndex(_elasticsearchConfigs);
        }

        //بدء عمليات اجراء عمليات مؤقتة
        private void btn_splitename_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result means DoTransactions reported failure. Exceptions are logged and
                // show no message box.
                if (ExecuteProcedureThatSplitTablesName())
                    MessageBox.Show("تم تقسيم الكلمات", "معلومة", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show("لم يتم تقسيم الكلمات", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
            }
        }

        private void btn_updateexprireprice_Click(object sender, EventArgs e)
        {
            try
            {
                // The current employee's id is passed to the procedure as its only argument.
                if (ExecuteProcedureThatUpdateExpiredDiscountPriceChanged(SharedData.currentEmployee.emp_id))
                    MessageBox.Show("تم تحديث الاسعار", "معلومة", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show("لم يتم تحديث الاسعار", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
            }
        }

        private void copyimageitemtype_Click(object sender, EventArgs e)
        {


            // Any error is caught and reported inside the helper, so the handler needs no try
            // block.
            TransferItemTypeImagesToPathsAndUploadItToFTP();

        }

        /// <summary>
        /// Writes the image of each item type to disk, starts one upload thread per image, and
        /// queues an insert for each image-path record. The inserts run as a single DoTransactions
        /// call after the loop. The message box reports only that database result, because the
        /// upload threads are never joined.
        /// </summary>
        private static void TransferItemTypeImagesToPathsAndUploadItToFTP()
        {
            try
            {
                ArrayList selectedItemTypes = new ArrayList();
                ArrayList transactions = new ArrayList();
                ArrayList parameters = new ArrayList();
                // Only item types that already have an image are loaded, so every img in the loop
                // below comes from a non-null column.
                ClsItem_Type.Functions.GetRecords("type_image is not null", out selectedItemTypes);

                var ItemTypeList = selectedItemTypes.Cast<ClsItem_Type>().ToList();


                foreach (ClsItem_Type item in ItemTypeList)
                {
                    Image img = item.type_image;

                    // The stored URL is relative, for example "ItemTypeImage/itemtypeimage7.png"
                    // for type 7. The full disk path adds CGlobal.ImageBasePath in front of it.
                    var imageFileName = $"{"ItemTypeImage"}/{"itemtypeimage"}{item.type_id}.{GetImageFormat(img)}";
                    var finalImagePath = $"{CGlobal.ImageBasePath}/{imageFileName}";

                    // Image.Save does not create folders: the ItemTypeImage folder is made under
                    // the base path by CGlobal.GetImagPathFtp.
                    img.Save(finalImagePath);


                    // A new record is created on each pass. The lambda below therefore captures
                    // this pass's record and not a later one.
                    ClsItemType_Image itimage = new ClsItemType_Image();

                    itimage.itimg_type_id = item.type_id;
                    itimage.itimg_image_url = imageFileName;

                    Thread uploadThread = new Thread(() =>
                    {
                        CGlobal.Upload_image_ToFTB(itimage, true);
                    });

                    // The thread is started and not awaited. The upload can still be running, or
                    // can fail unnoticed, after the transaction below has committed.
                    uploadThread.Start();


                    // Adds the insert command and its parameters to the shared lists by reference.
                    // Nothing is written to the database until DoTransactions runs.
                    itimage.AddSqlCommands(ref transactions, ref parameters);

                }

                // Commits the records for every item type in one batch. With no item types the
                // lists stay empty.
                if (DoTransactions(transactions, parameters))
                    MessageBox.Show("تم نقل الصور", "معلومة", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show("لم يتم نقل الصور", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            catch (Exception ex)
            {

                ClsFenmevik.LogError(ex);
                MessageBox.Show("خطأ في نقل الصور", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
        }

        /// <summary>
        /// The file extension of the image's format, e.g. "png"; "png" when the format has no
        /// codec (an image made in memory).
        /// </summary>
        private static string GetImageFormat(Image image)
        {
            System.Drawing.Imaging.ImageCodecInfo codec = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders()
                .FirstOrDefault(c => c.FormatID == image.RawFormat.Guid);
            // A decoder lists its extensions as a semicolon-separated pattern, for example
            // "*.JPG;*.JPEG;*.JPE;*.JFIF". The first entry loses its "*." and is lowercased, which
            // gives "jpg".
            return codec == null ? "png" : codec.FilenameExtension.Split(';')[0].TrimStart('*', '.').ToLower();
        }

        /// <summary>
        /// The steps run in order: product images, notification images, ad images. The last two
        /// only query the database and start a thread, so this catch sees query errors but never
        /// errors from the uploads themselves.
        /// </summary>
        private void uploadimagetoftp_Click(object sender, EventArgs e)
        {
            try
            {

                //رفع جميع او الصور التي لم سبق رفعها علي موقع FTP
                Forms.Items.FormEditimage.GetNotUploadedImagesAndUploadedIt(0, "");

                //رفع صور الاشعارات
                UpLoad_ImageNotification_ToFTB();

                //رفع صور الاعلانات
                UploadImageAds_ToFTP();

            }
            catch (Exception ex)
            {

                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ في رفع الصور" + ex.Message);

            }

        }

        /// <summary>
        /// Uploads every ad whose upload flag is null or 0. Records are read on the calling thread,
        /// and one background thread then uploads them one after another.
        /// </summary>
        private void UploadImageAds_ToFTP()
        {
            ArrayList selectedValues = new ArrayList();

            // An ad whose flag is null counts as not yet uploaded, the same as 0.
            ClsAds.Functions.GetRecords("( ads_imgUploaded is null or ads_imgUploaded = 0  )", out selectedValues);

            var ads = selectedValues.Cast<ClsAds>().ToList();

            // The list is fully read before the thread starts, so the thread never touches the
            // database query. An exception thrown inside it is not caught here.
            Thread uploadThread = new Thread(() =>
            {
                foreach (var ad in ads)
                {
                    CGlobal.Upload_image_ToFTB(ad, true);
                }
            });
            uploadThread.Start();
        }

        /// <summary>
        /// Works like UploadImageAds_ToFTP, using the notification image table and its own upload
        /// flag column.
        /// </summary>
        private void UpLoad_ImageNotification_ToFTB()
        {
            ArrayList selectedValues = new ArrayList();

            ClsNotification_Image.Functions.GetRecords("(not_img_uploaded = 0 or not_img_uploaded is null)", out selectedValues);

            var images = selectedValues.Cast<ClsNotification_Image>().ToList();

            Thread uploadThread = new Thread(() =>
            {
                foreach (var image in images)
                {
                    CGlobal.Upload_image_ToFTB(image, true);
                }
            });
            uploadThread.Start();
        }

        /// <summary>
        /// Runs the SplitTablesNames stored procedure as a one-command transaction. Both outcomes
        /// are written through LogError, so the error log also records successful runs.
        /// </summary>
        public static bool ExecuteProcedureThatSplitTablesName()
        {
            ArrayList SQLCommandStr = new ArrayList();

            SQLCommandStr.Add("Exec SplitTablesNames");

            if (DoTransactions(SQLCommandStr))
            {
                LogError("SplitTablesNames Executed Succesfully");
                return true;
            }
            else
            {
                LogError("SplitTablesNames Not Executed");
                return false;
            }
        }
        /// <summary>
        /// Runs the expired-discount price procedure for the given user. Before execution the
        /// command list is extended with replication commands.
        /// </summary>
        public static bool ExecuteProcedureThatUpdateExpiredDiscountPriceChanged(long userid)
        {
            ArrayList SQLCommandStr = new ArrayList();
            ArrayList SQLCommandObject = new ArrayList();

            // userid is a long, so interpolating it can only produce digits and an optional minus
            // sign in the command text.
            string expression = $"Exec UpdateExpire_discountproce {userid}";
            SQLCommandStr.Add(expression);

            // The shared flag is set just before it is tested. The replication step below
            // therefore always runs, and the flag stays true afterwards.
            ClsFenmevik.replicationActive = true;


            // Gets the expression to copy, and adds to SQLCommandStr by reference. DoTransactions
            // then runs the original command together with anything added here.
            if (replicationActive)
                Replication.ReplicateSqlCommands(expression, ref SQLCommandStr, ref SQLCommandObject);

            if (DoTransactions(SQLCommandStr))
            {
                LogError("UpdateExpire_discountproce Executed Succesfully");
                return true;
            }
            else
            {
                LogError("UpdateExpire_discountproce Not Executed");
                return false;
            }
        }

        //نهايه عمليات اجراء عمليات مؤقتة
        private void btn_description_Click(object sender, EventArgs e)
        {
            MessageBox.Show("كيفية عمل شاشة تنفيذ عمليات مؤقتة\r\nاولا : تم عمل هذه الشاشة لتينفيذ بعض العمليات المؤقتة التي نحتاج تنفيذها مرة واحدة كل فترة زمنية معينة وتحتوي علي الاتي \r\n\r\n1 - زر ل تقسيم الكلمات في الشركات وانواع السلع والسلع للبحث في تطبيق الهاتف ويقوم بتقسيم الكلمات الموجودة في جداول الشركات والمنتجات وانواع السلع والسلع , \r\nوتخزينها في جداول منفصلة للاستفادة منها في البحث في تطبيق الهاتف\r\n\r\n2 - زر ل تحديث الاسعار التي تم انتهاء تاريخ تخفيضها يقوم بتحديث اسعار المنتجات التي تم انتهاء فترة تخفيضها\r\n\r\n3 - زر ل نسخ صور انواع السلع  يقوم بحفظ صور انواع السلع في ملف علي الجهاز وحفظ مساراتها ورفعها علي سيرفر FTP\r\n\r\n4 - زر ل رفع الصور علي FTP SERVER يقوم برفع صور كلا من السلع والاعلانات والاشعارات علي سيرفر FTP", "كيفية عمل شاشة تنفيذ عمليات مؤقتة", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks a GTIN-8, -12, -13 or -14 by its check digit. Working from the check digit
        /// leftwards, digits get weights 3, 1, 3 and so on. Example "4006381333931": even-index
        /// digits sum to 20, odd-index digits sum to 23, tripled to 69. The total is 89, 89 mod 10
        /// is 9, and 10 − 9 = 1, which matches the last digit.
        /// </summary>
        private bool CheckValidGTIN(string gtin)
        {
            // IsNumber returns true for an empty string, so an empty input is rejected by the
            // length test that follows. A null input throws inside IsNumber.
            if (!IsNumber(gtin))
                return false;
            else if (gtin == "" || ((gtin.Length < 12 || gtin.Length > 14) && gtin.Length != 8))
                return false;
            else
            {
                int checkDigitReal = int.Parse(gtin[gtin.Length - 1].ToString());
                int sumofdigits = 0, sumofrestdigits = 0, expectedCheckDigit = 0;

                // Splits every digit except the check digit into even-index and odd-index sums.
                for (int i = 0; i < gtin.Length - 1; i++)
                {
                    if (i % 2 == 0)
                        sumofdigits += int.Parse(gtin[i].ToString());
                    else
                        sumofrestdigits += int.Parse(gtin[i].ToString());
                }

                // The digit just left of the check digit must get weight 3. For an even length
                // that digit sits at an even index, and for an odd length at an odd index.
                if (gtin.Length % 2 == 0)
                    sumofdigits *= 3;
                else
                    sumofrestdigits *= 3;

                expectedCheckDigit = sumofdigits + sumofrestdigits;
                expectedCheckDigit %= 10;
                // A total ending in 0 requires a check digit of 0. Otherwise the check digit must
                // be 10 minus the last digit of the total.
                if (expectedCheckDigit == 0)
                {
                    if (checkDigitReal != 0)
                        return false;
                }
                else
                {
                    expectedCheckDigit = 10 - expectedCheckDigit;
                    if (expectedCheckDigit != checkDigitReal)
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Accepts only the ASCII digits 0–9. Signs, spaces and other Unicode digits fail.
        /// </summary>
        private bool IsNumber(string number)
        {
            for (int i = 0; i < number.Length; i++)
                if (number[i] < '0' || number[i] > '9')
                    return false;
            return true;
        }

        private void SaveGtinStatusBtn_Click(object sender, EventArgs e)
        {

        }

        private void btnEncryption_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input does nothing. Otherwise the trimmed text is encrypted
            // and shown in the decrypt box, replacing what was there.
            if (!string.IsNullOrEmpty(txtToEncrypt.Text.Trim()))
            {
                txtToDecrypt.Clear();
                txtToDecrypt.Text = CGlobal.Encryption(txtToEncrypt.Text.Trim());
            }
        }

        private void btnDecryption_Click(object sender, EventArgs e)
        {
            // The reverse of the encrypt handler: the trimmed text is decrypted into the encrypt
            // box.
            if (!string.IsNullOrEmpty(txtToDecrypt.Text.Trim()))
            {
                txtToEncrypt.Clear();
                txtToEncrypt.Text = CGlobal.Decryption(txtToDecrypt.Text.Trim());
            }
        }

        /// <summary>
        /// Rebuilds the products index from nothing. The button is disabled while the import runs
        /// synchronously on the UI thread.
        /// </summary>
        private void ImportProductBtn_Click(object sender, EventArgs e)
        {
            ImportToElasticbtn.Enabled = false;
            // The products index is named after the database alone. The other indices add a
            // lowercased suffix to this name.
            var indexName = CGlobal.GetElasticDatabaseName();

            // The index is deleted and recreated, so documents from earlier runs never survive a
            // re-import.
            if (_elasticsearchIndex.Exists(indexName))
                _elasticsearchIndex.Delete(indexName);

            _elasticsearchIndex.Create(indexName);



            // The query and count query must describe the same rows, because the count decides how
            // many pages are fetched.
            ImportDataToElasticEngine(GetProductsQueryForElasticImporting(), GetProductsCountQueryForElasticImporting(), indexName, GetFormattingFunction(CGlobal.ElasticSearchIndices.Products));


            ImportToElasticbtn.Enabled = true;
        }
        /// <summary>
        /// Rebuilds two indices one after the other: product lines first, then Excel products. Each
        /// is deleted, created with its own mapping call, and filled by paging.
        /// </summary>
        private void ImportProductLineBtn_Click(object sender, EventArgs e)
        {

            ImportEpToElastic.Enabled = false;
            // Example: if the database name is "db", the index is "db_productline" (the enum name,
            // lowercased).
            var indexName = $"{CGlobal.GetElasticDatabaseName()}_{CGlobal.ElasticSearchIndices.ProductLine.ToString().ToLower()}";
            var excelIndexName = $"{CGlobal.GetElasticDatabaseName()}_{CGlobal.ElasticSearchIndices.ExcelProduct.ToString().ToLower()}";

            if (_elasticsearchIndex.Exists(indexName))
                _elasticsearchIndex.Delete(indexName);

            // Product-line and Excel-product indices use their own create calls rather than the
            // generic Create used for products.
            _elasticsearchIndex.CreateProductLines(indexName);


            ImportDataToElasticEngine(GetProductLinesQuery(), GetProductLinesCountQuery(), indexName, GetFormattingFunction(CGlobal.ElasticSearchIndices.ProductLine));

            if (_elasticsearchIndex.Exists(excelIndexName))
                _elasticsearchIndex.Delete(excelIndexName);

            _elasticsearchIndex.CreateExcelProducts(excelIndexName);

            ImportDataToElasticEngine(GetExcelProductsQuery(), GetExcelProductsQueryCount(), excelIndexName, GetFormattingFunction(CGlobal.ElasticSearchIndices.ExcelProduct));



            ImportEpToElastic.Enabled = true;
        }

        /// <summary>
        /// Lists rows from product (IdStatus 1) and product_for_files (IdStatus 0) in one set,
        /// numbered by index_id. The query ends in ORDER BY so that ImportDataToElasticEngine can
        /// append its OFFSET/FETCH clause.
        /// </summary>
        private string GetProductsQueryForElasticImporting()
        {
            // The leading semicolon ends any statement before the WITH. In a UNION the column
            // names come from the first select, so the second branch's aliases do not rename the
            // columns.
            var query1 = $@";with products_cte as (
                                        select p_id as ProductId,
                                        p_title_eng as ProductNameEn,
                                        p_title_ar as ProductNameAr,
                                        1 as IdStatus 
                                        from product

                                        union

                                        select prf_id as ProductId,
                                        prf_name_en as ProductId,
                                        prf_name_ar as ProductNameAr,
                                        0 as IdStatus
                                        from product_for_files
                                        )";
            // Numbering uses the same ordering as the ORDER BY, so index_id runs 1, 2, 3 and so on
            // along the pages. Where an id exists in both tables, the files row (IdStatus 0) comes
            // first.
            var query2 = $"select *,Row_number() over(order by ProductId, IdStatus) as index_id from products_cte order by ProductId, IdStatus ";

            return query1 + "\n" + query2;
        }
        /// <summary>
        /// Repeats the CTE from GetProductsQueryForElasticImporting and counts its rows. A change
        /// to either CTE must be made in both.
        /// </summary>
        private string GetProductsCountQueryForElasticImporting()
        {
            var query1 = $@";with products_cte as (
                                        select p_id as ProductId,
                                        p_title_eng as ProductNameEn,
                                        p_title_ar as ProductNameAr,
                                        1 as IdStatus 
                                        from product

                                        union

                                        select prf_id as ProductId,
                                        prf_name_en as ProductId,
                                        prf_name_ar as ProductNameAr,
                                        0 as IdStatus
                                        from product_for_files
                                        )";

            return query1 + "\nselect count(*) as cnt from products_cte\n";


        }

        /// <summary>
        /// Lists each distinct product line referenced by an Excel product, with the line's parent
        /// as its brand. Lines with no matching parent drop out of the inner join.
        /// </summary>
        private string GetProductLinesQuery()
        {
            // DISTINCT collapses the repeated rows produced when many Excel products share a line,
            // so each line is indexed once.
            var query1 = @"with pl3_cte as (
                select distinct pl3.pl_id as Pl3PlId,
                pl3.pl_name as Pl3NameAr,
                pl3.pl_EnName as Pl3NameEn, 
				pl2.pl_EnName as BrandNameEn,
				pl2.pl_name as BrandNameAr,
                1 as IdStatus
                from excelproducts ep
                inner join productLines pl3 on ep.ep_productLine = pl3.pl_id
                inner join productLines pl2 on pl2.pl_id = pl3.pl_parent
                ) ";
            // The trailing ORDER BY lets OFFSET/FETCH be appended.
            var query2 = $"\n select *,row_number() over(order by Pl3PlId ) as index_id from pl3_cte order by index_id \n";

            return query1 + query2;
        }
        /// <summary>
        /// Must keep the same CTE as GetProductLinesQuery so the page count matches the rows
        /// actually fetched.
        /// </summary>
        private string GetProductLinesCountQuery()
        {
            var query1 = @"with pl3_cte as (
                select distinct pl3.pl_id as Pl3PlId,
                pl3.pl_name as Pl3NameAr,
                pl3.pl_EnName as Pl3NameEn, 
				pl2.pl_EnName as BrandNameEn,
				pl2.pl_name as BrandNameAr,
                1 as IdStatus
                from excelproducts ep
                inner join productLines pl3 on ep.ep_productLine = pl3.pl_id
                inner join productLines pl2 on pl2.pl_id = pl3.pl_parent
                ) ";

            return query1 + $"\nselect count(*) as cnt from pl3_cte\n";
        }

        /// <summary>
        /// Lists every Excel product, numbered by ep_id. The final ORDER BY lets OFFSET/FETCH be
        /// appended.
        /// </summary>
        private string GetExcelProductsQuery()
        {
            var query1 = @"select ep_id as EpId,
				ep_productLine as PlId,
				ep_arabicName as EpNameAr,
				ep_englishName as EpNameEn,
				row_number() over(order by ep_id) as index_id
				from excelproducts
                order by EpId
                ";

            return query1;
        }

        /// <summary>
        /// Counts the same rows as GetExcelProductsQuery, which has no filter.
        /// </summary>
        private string GetExcelProductsQueryCount()
        {
            var query1 = "select count(*) as cnt from excelproducts";

            return query1;
        }

        /// <summary>
        /// Fetches the row count, then reads the query in pages of 1000 and imports each formatted
        /// page. Example: 2500 rows gives takes = 2, so pages start at 0, 1000 and 2000. With
        /// exactly 2000 rows the third page starts at 2000, returns no rows, and an empty list is
        /// imported.
        /// </summary>
        private void ImportDataToElasticEngine(string Query, string CountQuery, string IndexName, Func<DataTable, List<ElasticProductModel>> FormatingFunction)
        {


            DataTable productsDt = new DataTable();



            // The count query must return a column named cnt in its first row, otherwise the parse
            // below throws.
            ClsFenmevik.sqlEngine.ReadData(CountQuery, out productsDt);

            var total = int.Parse(productsDt.Rows[0]["cnt"].ToString());




            var offset = 1000;
            var takes = total / offset;

            for (int i = 0; i <= takes; i++)
            {
                DataTable productsDataTable = new DataTable();

                // Appended to the query text, so the query must end in an ORDER BY and have no
                // terminating semicolon.
                var limit = $"offset {i * offset} rows fetch next {offset} rows only;";


                ClsFenmevik.sqlEngine.ReadData(Query + limit, out productsDataTable);

                // Each page is sent to the index before the next one is read, so only one page of
                // rows is held in memory at a time.
                _elasticsearchData.ImportData(IndexName, FormatingFunction(productsDataTable));
            }




        }

        /// <summary>
        /// Maps each product row to a document. IdStatus 1 fills pr_id and IdStatus 0 fills prf_id,
        /// so one id field is set per document.
        /// </summary>
        private List<ElasticProductModel> FormatProductElasticModel(DataTable dt)
        {
            List<ElasticProductModel> items = new List<ElasticProductModel>();

            foreach (DataRow row in dt.Rows)
            {
                ElasticProductModel item = new ElasticProductModel();
                if (int.Parse(row["IdStatus"].ToString()) == 1)
                {
                    if (row.Table.Columns.Contains("ProductId"))
                        item.pr_id = long.Parse(row["ProductId"].ToString());
                }
                else
                {
                    if (row.Table.Columns.Contains("ProductId"))
                        item.prf_id = long.Parse(row["ProductId"].ToString());
                }

                // The column names here must match the aliases in
                // GetProductsQueryForElasticImporting.
                item.pr_name_ar = row["ProductNameAr"].ToString();
                item.pr_name_en = row["ProductNameEn"].ToString();

                item.index_id = long.Parse(row["index_id"].ToString());

                items.Add(item);
            }

            return items;
        }



        /// <summary>
        /// Maps each product-line row to a document that carries its own match query. A line
        /// matches when its brand and name both match in Arabic, or both match in English.
        /// </summary>
        private List<ElasticProductModel> FormatProductLineElasticModel(DataTable dt)
        {
            List<ElasticProductModel> items = new List<ElasticProductModel>();

            foreach (DataRow row in dt.Rows)
            {
                ElasticProductModel item = new ElasticProductModel();

                if (row.Table.Columns.Contains("Pl3PlId"))
                    item.pl_id = long.Parse(row["Pl3PlId"].ToString());

                item.pr_name_ar = row["Pl3NameAr"].ToString();
                item.pr_name_en = row["Pl3NameEn"].ToString();

                item.index_id = long.Parse(row["index_id"].ToString());

                List<InvertedElasticBoolCondition> shouldConditions = new List<InvertedElasticBoolCondition>();
                List<InvertedElasticBoolCondition> arabicConditions = new List<InvertedElasticBoolCondition>();
                List<InvertedElasticBoolCondition> englishConditions = new List<InvertedElasticBoolCondition>();

                if (row.Table.Columns.Contains("BrandNameAr"))
                {
                    item.pr_brand_ar = row["BrandNameAr"].ToString();
                    var splittedName = ElasticHelper.SplitWords(item.pr_name_ar);

                    // When the check fails for the brand and the split name, the first word of the
                    // line name is used as the brand. An empty name gives an empty brand.
                    if (!ElasticHelper.CheckForBrandnameInProduct(row["BrandNameAr"].ToString(), splittedName))
                    {
                        item.pr_brand_ar = splittedName.Length > 0 ? splittedName[0] : "";
                    }

                    // The "and" operator requires every term of the query text to match the field.
                    var brandMatch = new InvertMatch { pr_brand_ar = new Field { query = item.pr_brand_ar, _operator = "and" } };
                    var nameMatch = new InvertMatch { pr_name_ar = new Field { query = item.pr_name_ar, _operator = "and" } };

                    arabicConditions.Add(new InvertedElasticBoolCondition { match = brandMatch });
                    arabicConditions.Add(new InvertedElasticBoolCondition { match = nameMatch });
                }

                if (row.Table.Columns.Contains("BrandNameEn"))
                {
                    item.pr_brand_en = row["BrandNameEn"].ToString();
                    var splittedName = ElasticHelper.SplitWords(item.pr_name_en);

                    if (!ElasticHelper.CheckForBrandnameInProduct(row["BrandNameEn"].ToString(), splittedName))
                    {
                        item.pr_brand_en = splittedName.Length > 0 ? splittedName[0] : "";
                    }

                    var brandMatch = new InvertMatch { pr_brand_en = new Field { query = item.pr_brand_en, _operator = "and" } };
                    var nameMatch = new InvertMatch { pr_name_en = new Field { query = item.pr_name_en, _operator = "and" } };

                    englishConditions.Add(new InvertedElasticBoolCondition { match = brandMatch });
                    englishConditions.Add(new InvertedElasticBoolCondition { match = nameMatch });
                }

                // Both language groups are always added, even when empty, because the query built
                // below uses them as should clauses.
                shouldConditions.Add(new InvertedElasticBoolCondition { _bool = new InvertedElasticBool { must = arabicConditions.ToArray() } });
                shouldConditions.Add(new InvertedElasticBoolCondition { _bool = new InvertedElasticBool { must = englishConditions.ToArray() } });

                // The query is attached only when at least one language produced conditions. With
                // the current SQL both brand columns exist, so both groups are filled.
                if (arabicConditions.Count > 0 || englishConditions.Count > 0)
                    item.query = new InvertedQuery { _bool = new InvertedElasticBool { should = shouldConditions.ToArray() } };


                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Maps Excel product rows to documents. Each document matches on its Arabic name or its
        /// English name, with no brand condition.
        /// </summary>
        private List<ElasticProductModel> FormatExcelProductsElasticModel(DataTable dt)
        {
            List<ElasticProductModel> items = new List<ElasticProductModel>();

            foreach (DataRow row in dt.Rows)
            {
                ElasticProductModel item = new ElasticProductModel();

                if (row.Table.Columns.Contains("EpId"))
                    item.ep_id = long.Parse(row["EpId"].ToString());

                // ep_productLine can be null. Without this check, long.Parse would receive an
                // empty string and throw.
                if (row.Table.Columns.Contains("PlId") && row["PlId"] != DBNull.Value)
                    item.pl_id = long.Parse(row["PlId"].ToString());

                item.pr_name_ar = row["EpNameAr"].ToString();
                item.pr_name_en = row["EpNameEn"].ToString();

                item.index_id = long.Parse(row["index_id"].ToString());

                List<InvertedElasticBoolCondition> shouldConditions = new List<InvertedElasticBoolCondition>();
                List<InvertedElasticBoolCondition> arabicConditions = new List<InvertedElasticBoolCondition>();
                List<InvertedElasticBoolCondition> englishConditions = new List<InvertedElasticBoolCondition>();

                if (row.Table.Columns.Contains("EpNameAr"))
                {
                    var nameMatch = new InvertMatch { pr_name_ar = new Field { query = item.pr_name_ar, _operator = "and" } };
                    arabicConditions.Add(new InvertedElasticBoolCondition { match = nameMatch });
                }

                if (row.Table.Columns.Contains("EpNameEn"))
                {
                    var nameMatch = new InvertMatch { pr_name_en = new Field { query = item.pr_name_en, _operator = "and" } };
                    englishConditions.Add(new InvertedElasticBoolCondition { match = nameMatch });
                }

                // Same should-of-musts layout as the product-line formatter, with only a name
                // match in each language.
                shouldConditions.Add(new InvertedElasticBoolCondition { _bool = new InvertedElasticBool { must = arabicConditions.ToArray() } });
                shouldConditions.Add(new InvertedElasticBoolCondition { _bool = new InvertedElasticBool { must = englishConditions.ToArray() } });

                if (arabicConditions.Count > 0 || englishConditions.Count > 0)
                    item.query = new InvertedQuery { _bool = new InvertedElasticBool { should = shouldConditions.ToArray() } };


                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Chooses the row formatter for an index type. Any value other than ProductLine or
        /// ExcelProduct falls back to the products formatter.
        /// </summary>
        private Func<DataTable, List<ElasticProductModel>> GetFormattingFunction(CGlobal.ElasticSearchIndices indexType)
        {
            switch (indexType)
            {
                case CGlobal.ElasticSearchIndices.Products:
                    return FormatProductElasticModel;
                case CGlobal.ElasticSearchIndices.ProductLine:
                    return FormatProductLineElasticModel;
                case CGlobal.ElasticSearchIndices.ExcelProduct:
                    return FormatExcelProductsElasticModel;
                default:
                    return FormatProductElasticModel;
            }
        }

        private void downloadUpdates_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the price of each product in the market_products_prices rows for market id 11.
        /// A failure for one product is logged with its id and the loop moves on to the next.
        /// </summary>
        private void btn_updateAllPrice_Click(object sender, EventArgs e)
        {
            var path = AppDomain.CurrentDomain.BaseDirectory;

            FenmevikCrawlerEngin engine = new FenmevikCrawlerEngin(ClsFenmevik.ConnectionString, AlnoVex.ClsValdaren_db1.ConnectionString, path);


            ArrayList selectedPrices = new ArrayList();

            ClsMarket_products_prices.Functions.GetRecords(" markpr_market_id =11 ", out selectedPrices);

            var products = selectedPrices.Cast<ClsMarket_products_prices>().ToList();

            foreach (var product in products)
            {
                try
                {
                    MarketsHelper.UpdateMarProPrice(product.markpr_pr_id, product.markpr_market_id, null, SharedData.currentEmployee.emp_id);
                }
                catch (Exception exception)
                {
                    ClsFenmevik.LogError(product.markpr_pr_id + $" Not Updated \n " + exception);
                }

            }
            // Written through LogError and shown even when some products failed, so the log must
            // be checked for "Not Updated" entries.
            ClsFenmevik.LogError("Price Updated Succeefully");
            MessageBox.Show("Dooooooone");
        }

        /// <summary>
        /// Rebuilds the price-history index from nothing, using the same delete-then-create pattern
        /// as the other index handlers.
        /// </summary>
        private void btn_ImportHistory_Click(object sender, EventArgs e)
        {
            btn_ImportHistory.Enabled = false;

            var historyIndexName = $"{CGlobal.GetElasticDatabaseName()}_{CGlobal.ElasticSearchIndices.ProductHistory.ToString().ToLower()}";

            if (_elasticsearchIndex.Exists(historyIndexName))
                _elasticsearchIndex.Delete(historyIndexName);

            _elasticsearchIndex.CreateProductProductForFilesHistory(historyIndexName);

            // The formatter is passed directly, because the history import takes only this one
            // model type.
            ImportHistoryDataToElasticEngine(GetProductHistoryQuery(), GetProductHistoryCountQuery(), historyIndexName, ConvertDateToElasticModel);


            btn_ImportHistory.Enabled = true;
        }

        /// <summary>
        /// Pages through the history in blocks of 3000. takes is rounded up, and the loop then runs
        /// takes + 1 times. Example: 7000 rows gives 2 + 1 = 3, so pages start at 0, 3000, 6000 and
        /// 9000, and the last fetch returns no rows.
        /// </summary>
        private void ImportHistoryDataToElasticEngine(string Query, string CountQuery, string IndexName, Func<DataTable, List<ProductProductForFilesHistoryModel>> FormatingFunction)
        {


            DataTable productsDt = new DataTable();



            ClsFenmevik.sqlEngine.ReadData(CountQuery, out productsDt);

            var total = int.Parse(productsDt.Rows[0]["cnt"].ToString());




            var offset = 3000;
            var takes = total / offset;
            takes += ((takes * offset == total) ? 0 : 1);
            for (int i = 0; i <= takes; i++)
            {
                DataTable productsDataTable = new DataTable();

                // The history query ends in ORDER BY pfh_id, so this clause can be appended and
                // pages keep a stable order.
                var limit = $"offset {i * offset} rows fetch next {offset} rows only;";


                ClsFenmevik.sqlEngine.ReadData(Query + limit, out productsDataTable);

                _elasticsearchData.ImportProductProductForFilesHistoryData(IndexName, FormatingFunction(productsDataTable));
            }




        }
        /// <summary>
        /// Selects the history columns that ConvertDateToElasticModel reads, ordered by pfh_id for
        /// paging.
        /// </summary>
        private string GetProductHistoryQuery()
        {
            return " select  pfh_p_id , pfh_prf_id,pfh_market_id , pfh_new_price ,\r\n                    pfh_old_price , pfh_market_location_id , pfh_change_date , pfh_discount_price \r\n                    from Product_ProductForFile_Price_History \r\n                     order by pfh_id ";
        }

        /// <summary>
        /// Wraps the same select as GetProductHistoryQuery in a derived table and counts it, so any
        /// filter added to one must be added to the other.
        /// </summary>
        private string GetProductHistoryCountQuery()
        {
            return " select count(*) as cnt from \r\n                    (\r\n                    select   pfh_p_id , pfh_prf_id,pfh_market_id , pfh_new_price ,\r\n                    pfh_old_price , pfh_market_location_id , pfh_change_date , pfh_discount_price \r\n                    from Product_ProductForFile_Price_History\r\n                    )cnt ";
        }

        /// <summary>
        /// Copies each history row into a model, leaving a field at its default whenever its column
        /// is DBNull. An id outside the Int32 range makes Convert.ToInt32 throw OverflowException.
        /// </summary>
        private List<ProductProductForFilesHistoryModel> ConvertDateToElasticModel(DataTable dt)
        {
            List<ProductProductForFilesHistoryModel> items = new List<ProductProductForFilesHistoryModel>();

            foreach (DataRow row in dt.Rows)
            {
                ProductProductForFilesHistoryModel item = new ProductProductForFilesHistoryModel();



                if (row["pfh_p_id"] != DBNull.Value)
                    item.pfh_p_id = Convert.ToInt32(row["pfh_p_id"]);

                if (row["pfh_prf_id"] != DBNull.Value)
                    item.pfh_prf_id = Convert.ToInt32(row["pfh_prf_id"]);

                if (row["pfh_market_id"] != DBNull.Value)
                    item.pfh_market_id = Convert.ToInt32(row["pfh_market_id"]);

                if (row["pfh_market_location_id"] != DBNull.Value)
                    item.pfh_market_location_id = Convert.ToInt32(row["pfh_market_location_id"]);

                if (row["pfh_change_date"] != DBNull.Value)
                    item.pfh_change_date = Convert.ToDateTime(row["pfh_change_date"]);

                if (row["pfh_new_price"] != DBNull.Value)
                    item.pfh_new_price = Convert.ToDecimal(row["pfh_new_price"]);

                if (row["pfh_old_price"] != DBNull.Value)
                    item.pfh_old_price = Convert.ToDecimal(row["pfh_old_price"]);

                if (row["pfh_discount_price"] != DBNull.Value)
                    item.pfh_discount_price = Convert.ToDecimal(row["pfh_discount_price"]);


                items.Add(item);
            }

            return items;
        }

    }
}

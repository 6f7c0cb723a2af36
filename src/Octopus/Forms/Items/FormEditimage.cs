/*
 * Shows the images of one product in a checkable list, and turns the ticks and the primary choice
 * into database changes when the user saves. On load the form asks the service for the product and
 * its images, and FillImages builds one list item per readable image, keeping each view model in
 * that item's Tag. Choosing a primary changes only primaryImagePath and the item captions, and
 * nothing reaches the database until Save. Save walks the list items, queues insert, delete or
 * update commands, runs them together and then uploads the product's pending images. FindImageFile
 * is the shared lookup of a stored path on disk, used for display, zoom, file size and upload.
 */
using static ClsFenmevik;
using Octopus.BusinessLogic.Models.ProductLinkImage;
using Octopus.BusinessLogic.Services.ProductLinkImage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// The images of an excel product: the images of the pulled products linked to it and the
    /// ones already chosen for it (excelproducts_images). A ticked image belongs to the product;
    /// saving adds and removes the rows, sets the primary image and uploads the new images.
    /// </summary>
    public partial class FormEditimage : Form
    {
        private long ep_id;
        private ProductLinkImageService productLinkImageService = new ProductLinkImageService();
        /// <summary>
        /// Replaced on load. Each list item's Tag points at one of these objects, so save reads the
        /// images back from the items and not from this list.
        /// </summary>
        private List<ProductLinkImageViewModel> images = new List<ProductLinkImageViewModel>();
        // The image chosen as primary (its path); null keeps the stored choice.
        private string primaryImagePath;

        /// <summary>
        /// Stores the product id only; nothing is fetched until the Load event runs.
        /// </summary>
        public FormEditimage(long ep_id)
        {
            InitializeComponent();
            this.ep_id = ep_id;
        }

        /// <summary>
        /// The designer title is kept and the product name is appended after " : ". A failure in
        /// either service call is logged and reported, and the list stays empty.
        /// </summary>
        private async void FormEditimage_Load(object sender, EventArgs e)
        {
            try
            {
                ClsExcelproducts excelProduct = await productLinkImageService.GetProductInormation(ep_id);
                Text = Text + " : " + excelProduct.ep_arabicName;
                images = (await productLinkImageService.GetProductImages(ep_id)).ToList();
                FillImages();
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء تحميل صور السلعة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void FillImages()
        {
            // Both lists are rebuilt from scratch, so an item's image index is always the last
            // image added (Count - 1) and the two stay in step.
            lvImages.Items.Clear();
            imageListImages.Images.Clear();
            foreach (ProductLinkImageViewModel image in images)
            {
                ProductImageFromFtp read = null;
                // The local copy of the stored path is tried first. The original location is read
                // only when that copy is missing or unreadable.
                string localPath = FindImageFile(image.ImageUpoadedUrl);
                if (localPath != null)
                    read = CGlobal.GetImageFromUrl(localPath, false);
                if (read == null && !string.IsNullOrEmpty(image.ImageOriginalUrl))
                    read = CGlobal.GetImageFromUrl(image.ImageOriginalUrl, true);
                // An image that cannot be read gets no item, so it is not shown, not counted in
                // the label and not touched by save.
                if (read == null || read.Image == null)
                    continue;
                imageListImages.Images.Add(read.Image);
                ListViewItem item = new ListViewItem(ImageText(image), imageListImages.Images.Count - 1);
                item.Tag = image;
                // Linked images come back with an empty original path.
                item.Checked = string.IsNullOrEmpty(image.ImageOriginalUrl);
                lvImages.Items.Add(item);
            }
            lblCount.Text = lvImages.Items.Count.ToString();
        }

        private string ImageText(ProductLinkImageViewModel image)
        {
            // Until a primary is picked, the stored flag decides; after that, only the path match
            // does. With primaryImagePath set to "b.jpg", a stored primary "a.jpg" loses its mark
            // and "b.jpg" gains it.
            bool primary = primaryImagePath == null ? image.ImageIsPrimary : image.ImageUpoadedUrl == primaryImagePath;
            return (primary ? "رئيسية - " : "") + (string.IsNullOrEmpty(image.ImageOriginalUrl) ? "صورة السلعة" : "صورة سلعة مربوطة");
        }

        private void btnPrimary_Click(object sender, EventArgs e)
        {
            if (lvImages.SelectedItems.Count == 0)
            {
                MessageBox.Show("برجاء اختيار صورة", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            ListViewItem selected = lvImages.SelectedItems[0];
            primaryImagePath = ((ProductLinkImageViewModel)selected.Tag).ImageUpoadedUrl;
            // Ticking the chosen item makes save keep it, since an unticked image is never saved
            // as primary.
            selected.Checked = true;
            // Every caption is refreshed because the previous primary may be any item and must
            // lose its mark.
            foreach (ListViewItem item in lvImages.Items)
                item.Text = ImageText((ProductLinkImageViewModel)item.Tag);
        }

        private void lvImages_ItemActivate(object sender, EventArgs e)
        {
            ProductLinkImageViewModel image = (ProductLinkImageViewModel)lvImages.SelectedItems[0].Tag;
            // Nothing opens when the image has no local file, even if it was shown from its
            // original location.
            string localPath = FindImageFile(image.ImageUpoadedUrl);
            if (localPath == null)
                return;
            using (FormZoomImage formZoomImage = new FormZoomImage(localPath))
                formZoomImage.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList transactions = new ArrayList();
                ArrayList parameters = new ArrayList();
                DateTime now = CGlobal.GetServerDateTime();
                // Every row inserted by one save shares this id, built from the server time as
                // fourteen digits in the order year, month, day, hour, minute, second. A time of
                // 13:05:09 ends the number in 130509.
                long groupId = long.Parse(now.ToString("yyyyMMddHHmmss"));
                foreach (ListViewItem item in lvImages.Items)
                {
                    ProductLinkImageViewModel image = (ProductLinkImageViewModel)item.Tag;
                    bool linked = string.IsNullOrEmpty(image.ImageOriginalUrl);
                    bool primary = primaryImagePath == null ? image.ImageIsPrimary : image.ImageUpoadedUrl == primaryImagePath;
                    // A ticked image that is not yet linked is queued as a new row marked not
                    // uploaded, so the upload after saving picks it up.
                    if (item.Checked && !linked)
                    {
                        ClsExcelproducts_images newImage = new ClsExcelproducts_images();
                        newImage.ep_img_epid = ep_id;
                        newImage.ep_img_path = image.ImageUpoadedUrl;
                        newImage.ep_img_groupid = groupId;
                        string localPath = FindImageFile(image.ImageUpoadedUrl);
                        // Without a local file the size is left unset.
                        if (localPath != null)
                            newImage.ep_img_size = new FileInfo(localPath).Length;
                        newImage.ep_img_primary = (byte)(primary ? 1 : 0);
                        newImage.ep_img_uploaded = 0;
                        newImage.ep_img_updatedate = now;
                        newImage.AddSqlCommands(ref transactions, ref parameters);
                    }
                    else if (!item.Checked && linked)
                    {
                        // An unticked image that already belongs to the product has its row
                        // deleted. An unticked pulled image needs nothing.
                        ClsExcelproducts_images oldImage = new ClsExcelproducts_images(image.ImageId);
                        oldImage.DeleteSqlCommands(ref transactions, ref parameters);
                    }
                    else if (item.Checked && linked && primaryImagePath != null && primary != image.ImageIsPrimary)
                    {
                        // A kept image is rewritten only when a primary was picked in this session
                        // and its own primary state changed. The record is fetched before the flag
                        // and date are set.
                        ClsExcelproducts_images storedImage = new ClsExcelproducts_images(image.ImageId);
                        storedImage.GetRecord();
                        storedImage.ep_img_primary = (byte)(primary ? 1 : 0);
                        storedImage.ep_img_updatedate = now;
                        storedImage.UpdateSqlCommands(ref transactions, ref parameters);
                    }
                }
                // With nothing queued, the form closes without a database call or an upload.
                if (transactions.Count == 0)
                {
                    Close();
                    return;
                }
                if (DoTransactions(transactions, parameters))
                {
                    // Upload runs only after the commands succeed, and for every path of this
                    // product, so images left pending by earlier saves are tried again too.
                    GetNotUploadedImagesAndUploadedIt((int)ep_id, "");
                    MessageBox.Show("تم حفظ الصور", "تم", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show("لم يتم حفظ الصور", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء حفظ الصور", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Uploads to the FTP server the excel-product images not uploaded yet and marks them
        /// uploaded: those of one product (ep_id, 0 for all) and one path ("" for all). An image
        /// that is not in the image folder yet is copied there from the crawler's folder or the
        /// program's folder first.
        /// </summary>
        public static void GetNotUploadedImagesAndUploadedIt(int ep_id, string ep_img_path)
        {
            // A zero product id or an empty path turns that filter off. A null path is sent as
            // empty and so matches every path.
            DataTable notUploaded = ParameterizedQuery.Read(@"select ep_img_id from excelproducts_images
                                   where (ep_img_uploaded is null or ep_img_uploaded = 0)
                                   and (@ep_id = 0 or ep_img_epid = @ep_id)
                                   and (@path = '' or ep_img_path = @path)",
                new SqlParameter("@ep_id", ep_id), new SqlParameter("@path", ep_img_path ?? ""));
            foreach (DataRow row in notUploaded.Rows)
            {
                ClsExcelproducts_images image = new ClsExcelproducts_images(Convert.ToInt64(row["ep_img_id"]));
                // Rows whose record cannot be read, or which have no path, are skipped.
                if (!image.GetRecord() || string.IsNullOrEmpty(image.ep_img_path))
                    continue;
                string imageFolderPath = Path.Combine(CGlobal.ImageBasePath, image.ep_img_path);
                string foundPath = FindImageFile(image.ep_img_path);
                if (foundPath == null)
                {
                    LogError("The image " + image.ep_img_path + " of the excel product " + image.ep_img_epid + " was not found to upload");
                    continue;
                }
                // FindImageFile checks the image folder first with the same Path.Combine, so the
                // copy happens only for files found in the crawler or program folder. An existing
                // file at the target is overwritten.
                if (foundPath != imageFolderPath)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(imageFolderPath));
                    File.Copy(foundPath, imageFolderPath, true);
                }
                // No exception is caught here, so a failing upload ends the loop for the remaining
                // rows.
                CGlobal.Upload_image_ToFTB(image, true);
            }
        }

        /// <summary>
        /// The file of an image path: in the image folder, the crawler's image folder or the
        /// program's folder, in that order; null when it is in none of them.
        /// </summary>
        private static string FindImageFile(string imagePath)
        {
            // An empty path never resolves, so blank records do not match a folder itself.
            if (string.IsNullOrEmpty(imagePath))
                return null;
            string[] folders = { CGlobal.ImageBasePath, CGlobal.CrawlerImageBasePath, Path.GetDirectoryName(Application.ExecutablePath) };
            foreach (string folder in folders)
            {
                // Unset folder settings are skipped instead of being combined into a relative
                // path.
                if (string.IsNullOrEmpty(folder))
                    continue;
                // Path.Combine returns the second part unchanged when it is rooted, so an absolute
                // stored path is checked as it is.
                string path = Path.Combine(folder, imagePath);
                if (File.Exists(path))
                    return path;
            }
            return null;
        }
    }
}

/*
 * Lets the user view, choose and save the brand image of one product line. One constructor
 * previews a given image file and makes it the pending image. The other shows the stored image
 * from the saved relative path but leaves nothing pending, so Save warns until an image is chosen.
 * ShowImage is the only place that sets imagePath, and it does so only when the file reads as an
 * image. Saving copies the file under ImageBasePath, adds or updates the BrandsImage row in one
 * transaction, then tries the FTP upload and reports that result separately.
 */
using static ClsFenmevik;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// The brand image of a product line (BrandsImage): shows the stored one or the chosen one;
    /// saving copies the image under the image folder, stores its path and uploads it to the
    /// FTP server.
    /// </summary>
    public partial class FormProductLineImage : Form
    {
        /// <summary>
        /// Its pl_id names the saved file and keys the BrandsImage row.
        /// </summary>
        private ClsProductLines productLine;
        // The image file to save; null until one is found or chosen.
        private string imagePath;

        /// <summary>
        /// Opens on an image found for the product line (a copy in the temp folder).
        /// </summary>
        public FormProductLineImage(string path, ClsProductLines productLine, string filename)
        {
            InitializeComponent();
            this.productLine = productLine;
            // Shows both names, then the file name in parentheses, so the user sees which file was
            // found for this line.
            lblProductLine.Text = productLine.pl_name + " / " + productLine.pl_EnName + "   ( " + filename + " )";
            // If the file cannot be read as an image, imagePath stays null and Save keeps
            // refusing.
            ShowImage(path);
        }

        /// <summary>
        /// Opens on the stored brand image of the product line, if it has one.
        /// </summary>
        public FormProductLineImage(ClsProductLines productLine)
        {
            InitializeComponent();
            this.productLine = productLine;
            lblProductLine.Text = productLine.pl_name + " / " + productLine.pl_EnName;
            // Looks up the row by product-line id, and shows a picture only when a row exists and
            // has a non-empty URL.
            ClsBrandsImage brandImage = new ClsBrandsImage(productLine.pl_id);
            if (brandImage.GetRecord() && !string.IsNullOrEmpty(brandImage.br_img_imgurl))
            {
                // The stored URL is relative, so it is joined to ImageBasePath; when nothing is
                // returned the box stays empty.
                ProductImageFromFtp stored = CGlobal.GetImageFromUrl(Path.Combine(CGlobal.ImageBasePath, brandImage.br_img_imgurl), true);
                if (stored != null)
                    picBrandImage.Image = stored.Image;
            }
        }

        /// <summary>
        /// Makes the image at path both the shown picture and the file Save will store. When
        /// ReadChosenImage returns null, the earlier picture and imagePath are both kept.
        /// </summary>
        private void ShowImage(string path)
        {
            var image = CGlobal.ReadChosenImage(path);
            if (image == null)
                return;
            picBrandImage.Image = image;
            imagePath = path;
        }

        private void btnChooseImage_Click(object sender, EventArgs e)
        {
            // A null result means no file was picked, and the current image stays.
            string path = CGlobal.ChooseImageFile();
            if (path != null)
                ShowImage(path);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (imagePath == null)
            {
                MessageBox.Show("برجاء اختيار صورة", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            try
            {
                // Builds the relative URL from the id and the chosen file's extension. For pl_id
                // 42 and a chosen file ending in .png it gives BrandImage/brandimage42.png, and
                // that string is what goes into the row.
                string imageUrl = "BrandImage/brandimage" + productLine.pl_id + Path.GetExtension(imagePath);
                string savedPath = Path.Combine(CGlobal.ImageBasePath, imageUrl);
                // Creates the BrandImage folder on first use; when the folder already exists this
                // changes nothing.
                Directory.CreateDirectory(Path.GetDirectoryName(savedPath));
                // When the chosen file already is the saved file, the copy is skipped, because
                // copying a file onto itself would fail. Otherwise the copy overwrites an older
                // file of the same name.
                if (Path.GetFullPath(savedPath) != Path.GetFullPath(imagePath))
                    File.Copy(imagePath, savedPath, true);

                ClsBrandsImage brandImage = new ClsBrandsImage(productLine.pl_id);
                // The lookup result decides between update and insert. The upload flag is written
                // as 0, and the upload is tried only after the row is stored.
                bool exists = brandImage.GetRecord();
                brandImage.br_img_imgurl = imageUrl;
                brandImage.br_img_imguploaded = 0;
                ArrayList transactions = new ArrayList();
                ArrayList parameters = new ArrayList();
                if (exists)
                    brandImage.UpdateSqlCommands(ref transactions, ref parameters);
                else
                    brandImage.AddSqlCommands(ref transactions, ref parameters);
                // On failure the method returns before DialogResult is set, so the dialog stays
                // open.
                if (!DoTransactions(transactions, parameters))
                {
                    MessageBox.Show("لم يتم حفظ الصورة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                // A failed upload changes only the message. The local copy and the row are kept,
                // and DialogResult is still set.
                if (CGlobal.Upload_image_ToFTB(brandImage, true))
                    MessageBox.Show("تم حفظ الصورة", "تم", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show("تم حفظ الصورة ولم يتم رفعها على السيرفر", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // Setting DialogResult closes the form when it was opened with ShowDialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Errors from the file copy or the database are logged, and the form stays open so
                // the user can retry.
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء حفظ الصورة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}

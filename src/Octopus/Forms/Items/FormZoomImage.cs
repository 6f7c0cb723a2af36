/*
 * Shows images in a scrollable, right-to-left window: either every image the database lists for a
 * product, or a single image from a local path. For a product, image rows are read from the
 * database. Each image is fetched first by its local file name and then by its URL, and wrapped in
 * a PictureBox sized to the image. The boxes are then stacked in one column by height. An
 * exception while loading one image is logged and that image is skipped; a failure outside that
 * step shows the Arabic error box.
 */
using Octopus.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    public class FormZoomImage : Form
    {
        private System.ComponentModel.IContainer components = null;

        public FormZoomImage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Images load after InitializeComponent, so this.Width already holds the designer size
        /// when positions are computed.
        /// </summary>
        public FormZoomImage(ClsFenmevik.ClsProduct product)
        {
            InitializeComponent();
            LoadProductsImages(product);
        }
        public FormZoomImage(string localImagePath)
        {
            InitializeComponent();
            this.Controls.Add(AddImage(localImagePath));
        }
        /// <summary>
        /// Any exception from the query or the layout is logged and reported in a message box, and
        /// the form still opens, possibly empty.
        /// </summary>
        private void LoadProductsImages(ClsFenmevik.ClsProduct product)
        {
            try
            {
                LoadImages(GetImagePaths(product.p_id));
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(string.Format("Error while showing zoom image : {0}", ex));
                MessageBox.Show("خطأ اثناء عرض الصور", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
        private void LoadImages(List<ImagePath> paths)
        {
            // X is half the form width minus 50 for every image; the Y values set during loading
            // are provisional because SortImages repositions all of them.
            Point position = new Point(this.Width / 2 - 50, 0);

            List<PictureBox> productImages = new List<PictureBox>();
            foreach (ImagePath path in paths)
            {
                var pic = AddImage(path, position);
                if (pic != null)
                {
                    productImages.Add(pic);
                    position.Y += pic.Height;
                }
            }
            // SortImages moves these same PictureBox objects, so the height-sorted locations take
            // effect even though the controls are added in load order.
            SortImages(productImages);
            this.Controls.AddRange(productImages.ToArray());
        }
        private void SortImages(List<PictureBox> pics)
        {
            // Reassigning builds a new list, so the caller's list keeps its order; only the
            // Location of each shared PictureBox changes below.
            pics = pics.OrderByDescending(x => x.Height).ToList();
            // The tallest image is placed at the top, and the loop starts at 1 after it.
            // Each later image goes directly below the one before it in height order.
            if (pics.Count > 0)
                pics[0].Location = new Point(this.Width / 2 - 50, 0);
            for (int i = 1; i < pics.Count; i++)
            {
                // Example: heights 200, 500 and 300 sort to 500, 300, 200 and get Y values of 0,
                // 500 and 800.
                Point position = new Point(this.Width / 2 - 50, pics[i - 1].Location.Y);
                position.Y += pics[i - 1].Height;
                pics[i].Location = position;
            }
        }
        private PictureBox AddImage(ImagePath path, Point position)
        {
            try
            {
                PictureBox pic = null;
                // The URL is only tried when the local lookup returns null; a result whose Image
                // is null still yields no PictureBox.
                ProductImageFromFtp imgFromFtp = CGlobal.GetImageFromUrl(path.ImageLocalName, true);
                if(imgFromFtp == null)
                    imgFromFtp = CGlobal.GetImageFromUrl(path.ImageUrl, true);
                if (imgFromFtp != null && imgFromFtp.Image != null)
                {
                    Image img = imgFromFtp.Image;
                    pic = new PictureBox();
                    // The box matches the image size exactly, so CenterImage shows it unscaled and
                    // each stacking offset equals the image height.
                    pic.Width = img.Width;
                    pic.Height = img.Height;
                    pic.Location = position;
                    pic.SizeMode = PictureBoxSizeMode.CenterImage;
                    pic.Image = img;
                }
                return pic;
            }
            catch (Exception e)
            {
                ClsFenmevik.LogError(e);
                return null;
            }
        }
        /// <summary>
        /// Used by the path constructor: the image is placed at the top-left corner, and on an
        /// exception the error is logged and null is returned.
        /// </summary>
        private PictureBox AddImage(string localPath)
        {
            try
            {
                PictureBox pic = null;
                // Read as a copy (GetImageFromUrl): under Mono a JPEG from Image.FromFile is painted blank.
                Image img = CGlobal.GetImageFromUrl(localPath, false)?.Image;
                if (img != null)
                {
                    pic = new PictureBox();
                    pic.Width = img.Width;
                    pic.Height = img.Height;
                    pic.Location = new Point(0,0);
                    pic.SizeMode = PictureBoxSizeMode.CenterImage;
                    pic.Image = img;
                }
                return pic;
            }
            catch (Exception e)
            {
                ClsFenmevik.LogError(e);
                return null;
            }
        }
        /// <summary>
        /// Each row gives the remote URL and a file name joined to CGlobal.CrawlerImageBasePath
        /// with a backslash; no rows gives an empty list and an empty form.
        /// </summary>
        private List<ImagePath> GetImagePaths(long id)
        {
            string query = string.Format(@"select img.img_path as url , img.img_localName as path 
                           from image img where img.img_p_id = {0}", id);
            DataTable dt = new DataTable();
            ClsFenmevik.sqlEngine.ReadData(query, out dt);
            List<ImagePath> paths = new List<ImagePath>();
            foreach (DataRow dr in dt.Rows)
            {
                ImagePath path = new ImagePath();
                path.ImageLocalName = CGlobal.CrawlerImageBasePath + @"\" + dr["path"].ToString();
                path.ImageUrl = dr["url"].ToString();
                paths.Add(path);
            }
            return paths;
        }
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so normally only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScroll lets a stack taller than the 450-pixel client height be scrolled, and the
        /// right-to-left settings match the Arabic title.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormZoomImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "FormZoomImage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "عرض الصور";
            this.ResumeLayout(false);
        }
    }

}

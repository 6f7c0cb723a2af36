/*
 * Shows a product's images stacked down the form and, in the editable modes, lets the user tick
 * which images stay linked to an excel product record. Each constructor fills the parallel lists
 * lstlvImagesPath and lstlvImageMarket, either from a SQL query through fillImageList and
 * getImagList or from arguments. On Load, sortImages reorders both lists by image height, then
 * CheckedImages is built at the same indexes and pre-ticked from stored excelproducts_images rows,
 * and a picture box (plus a checkbox when editable) is added per image. The save button first
 * deletes stored rows for unticked images, then adds rows for ticked ones, records both in the
 * public lists and sets DialogResult to OK.
 */
using Octopus.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using static ClsFenmevik.ClsExcelproducts_images;
using System.Data.SqlClient;

namespace Octopus.Forms.Items
{
    public class FormProductImages : Form
    {
        /// <summary>
        /// Disposed in Dispose; InitializeComponent as shown adds nothing to it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True only in the web_id mode: Load then shows pictures alone, with no checkboxes, no
        /// CheckedImages list and no save button.
        /// </summary>
        bool img_notSave = false;
        /// <summary>
        /// Set at the end of fillImageList whether or not any image rows were found.
        /// </summary>
        public bool imgfound = false;
        private int _WebID;
        private long _excelproductid;
        /// <summary>
        /// Rebuilt on each save and holds only the rows newly added by that save.
        /// </summary>
        public List<ClsFenmevik.ClsExcelproducts_images> NewSelectedImages_lst;
        public List<ClsFenmevik.ClsExcelproducts_images> NewUnSelectedImages_lst;
        /// <summary>
        /// Index i of this list, lstlvImageMarket and CheckedImages all describe the same image;
        /// sortImages swaps the first two together and runs before CheckedImages is built, which
        /// keeps the three aligned.
        /// </summary>
        private List<string> lstlvImagesPath;
        private List<string> lstlvImageMarket;
        private List<bool> CheckedImages;
        bool formeditimage = false;
        /// <summary>
        /// Keeps the given lists by reference, so sortImages reorders the caller's lists in place;
        /// _excelproductid stays 0 here, so pre-ticking and saving work against id 0.
        /// </summary>
        public FormProductImages(List<string> lstlvImagesPath, List<System.String> lstlvImageMarket, ListViewItem lvi)
        {
            InitializeComponent();
            this.lstlvImagesPath = lstlvImagesPath;
            this.lstlvImageMarket = lstlvImageMarket;
        }
        /// <summary>
        /// Editable mode: images are loaded now for the excel product, and ticks and saving apply
        /// to that id.
        /// </summary>
        public FormProductImages(long excelproductid)
        {
            InitializeComponent();
            _excelproductid = excelproductid;
            NewSelectedImages_lst = new List<ClsFenmevik.ClsExcelproducts_images>();
            NewUnSelectedImages_lst = new List<ClsFenmevik.ClsExcelproducts_images>();
            fillImageList();
        }
        /// <summary>
        /// View-only mode for a product id; images come from the product query branch of
        /// fillImageList.
        /// </summary>
        public FormProductImages(int web_id)
        {
            InitializeComponent();
            _WebID = web_id;
            img_notSave = true;
            fillImageList(true);
        }
        /// <summary>
        /// Single-image view; the path is resolved against basePath and shown without a checkbox or
        /// save button.
        /// </summary>
        public FormProductImages(string path, bool _formeditimage, string basePath)
        {
            InitializeComponent();
            this.formeditimage = _formeditimage;
            lstlvImagesPath = new List<string>();
            // With basePath "C:\imgs" and path "a.png" this gives "C:\imgs\a.png"; an empty path
            // leaves basePath alone.
            path = !string.IsNullOrEmpty(path) ? basePath + "\\" + path : basePath;
            path = new Uri(path).ToString();
            lstlvImagesPath.Add(path);
            ImageList imageList = new ImageList();
            ProductImageFromFtp img = CGlobal.GetImageFromUrl(path, true);
            imageList.Images.Add(img.Image);
        }
        /// <summary>
        /// Only builds the designer layout; no image list is loaded.
        /// </summary>
        public FormProductImages(ClsFenmevik.ClsProduct product)
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Lays out images at x = 500, starting at y = 20, each next one at the previous y plus the
        /// previous height plus 50; heights 300 and 200 give y values 20 and 370. A missing file
        /// shows a message and is logged; any other error is only logged, leaving whatever controls
        /// were already added.
        /// </summary>
        private void FormProductImages_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before CheckedImages is built and pre-ticked, since both map by list
                // index.
                sortImages();
                Image img = null;
                int xPoint = 500;
                int yPoint = 20;

                PictureBox[] pictureboxs = new PictureBox[lstlvImagesPath.Count];
                System.Windows.Forms.CheckBox[] chk = new System.Windows.Forms.CheckBox[lstlvImagesPath.Count];
                if (!formeditimage)
                {
                    if (!img_notSave)
                    {
                        // Every image starts unticked; checkChoosedImages then ticks those already
                        // stored for this excel product.
                        CheckedImages = new List<bool>();
                        for (int i = 0; i < lstlvImagesPath.Count; i++)
                        {
                            CheckedImages.Add(false);
                        }
                        checkChoosedImages();
                    }
                }
                for (int x = 0; x < lstlvImagesPath.Count; x++)
                {
                    pictureboxs[x] = new PictureBox();
                    if (!img_notSave) chk[x] = new System.Windows.Forms.CheckBox();
                    if (x != 0)
                        yPoint += pictureboxs[x - 1].Size.Height + 50;
                    // Each image is fetched again here, after sortImages already fetched it to
                    // read its height.
                    img = CGlobal.GetImageFromUrl(lstlvImagesPath[x], true).Image;
                    pictureboxs[x].Location = new Point(xPoint, yPoint);
                    pictureboxs[x].Name = "pic" + x;
                    // Sizing the box to the image's own size means Zoom shows it without scaling.
                    pictureboxs[x].Size = new Size(img.Width, img.Height);
                    pictureboxs[x].SizeMode = PictureBoxSizeMode.Zoom;
                    pictureboxs[x].Image = img;
                    Bitmap p = (Bitmap)pictureboxs[x].Image;



                    pictureboxs[x].ImageLocation = lstlvImagesPath[x];
                    if (!formeditimage)
                    {
                        if (!img_notSave)
                        {
                            // The checkbox sits at the left, level with the middle of its image.
                            chk[x].Location = new Point(20, yPoint + img.Height / 2);
                            chk[x].Name = "chk" + x;
                            chk[x].Width = 150;
                            chk[x].Height = 30;
                            // Label is the value in lstlvImageMarket, a line break, then the size
                            // class that getImageSize derives from the path.
                            chk[x].Text = lstlvImageMarket[x] + "\n (" + getImageSize(lstlvImagesPath[x]) + ") ";
                            // The path in Tag is how chkboxes_CheckedChanged finds this image's
                            // index.
                            chk[x].Tag = lstlvImagesPath[x];
                            chk[x].CheckedChanged += new EventHandler(this.chkboxes_CheckedChanged);
                            // Set after the handler is attached, so a pre-ticked box raises
                            // CheckedChanged, which writes the same true value back.
                            chk[x].Checked = CheckedImages[x];
                        }
                        if (!img_notSave) this.Controls.Add(chk[x]);
                    }
                    this.Controls.Add(pictureboxs[x]);
                }
                if (!formeditimage)
                {
                    if (!img_notSave)
                    {
                        Button btn = new Button();
                        // Placed 50 pixels below the last image, using img from the final loop
                        // pass.
                        btn.Location = new Point(500, yPoint + img.Height + 50);
                        btn.Text = "حفظ";
                        btn.Width = 100;
                        btn.Click += new EventHandler(this.savebtn_Click);
                        this.Controls.Add(btn);
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show("لا يوجد صور علي جهازك");
                ClsFenmevik.LogError(ex);

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
            }
        }
        private void GetImage(string path)
        {
        }
        /// <summary>
        /// Builds the image query for the current mode, then fills both lists through getImagList;
        /// column 1 of the result goes to lstlvImageMarket and column 2 is the relative image path.
        /// </summary>
        private void fillImageList(bool IsNotExcelprod = false)
        {
            ClsFenmevik.ClsExcelproducts excelProduct;
            ClsFenmevik.ClsProduct clsProduct = new ClsFenmevik.ClsProduct();
            string sql = "";
            if (IsNotExcelprod)
            {
                // Product mode: loads the product by _WebID, then the excel product it points to.
                clsProduct.GetRecord(string.Format("p_id = {0}", _WebID), out clsProduct);
                excelProduct = new ClsFenmevik.ClsExcelproducts();
                excelProduct.GetRecord(string.Format("ep_id = {0}", clsProduct.p_excelproduct_id), out excelProduct);
                // Images of this product or any product with the same p_code, labelled with the
                // market name, plus excel product images matched by id or barcode that are not yet
                // in the Image table, labelled 'Uploaded'; single quotes are doubled to stay
                // inside the SQL string literals.
                sql = $@"select p.p_id, Market.market_name, i.img_localName, p.p_code 
                           FROM  Product p
                           -- inner join excelproducts ep on p.p_code = ep.ep_Barcode
                           -- inner join Category c on p.p_categ_id = c.categ_id
                           inner join Image i on i.img_p_id = p.p_id
                           inner join Market on market_id = p_market_id 
                           where p.p_id = " + (IsNotExcelprod ? clsProduct.p_id.ToString() + (string.IsNullOrEmpty(clsProduct.p_code) ? "" : " or p.p_code = '" + clsProduct.p_code.Replace("'", "''") + "'") + (excelProduct == null ? "" : @"
                           union all
                           select 0, 'Uploaded', epi.ep_img_path, ep.ep_Barcode
                           FROM  excelproducts ep
	                       inner join excelproducts_images epi on epi.ep_img_epid = ep.ep_id
                           where ( ep.ep_id = " + excelProduct.ep_id.ToString() + (string.IsNullOrEmpty(excelProduct.ep_Barcode) ? "" : " or ep.ep_Barcode = '" + excelProduct.ep_Barcode.Replace("'", "''") + "'") + @") 
                           and epi.ep_img_path not in (select img_localName from Image)") : _WebID.ToString());
            }
            else
            {

                // Excel mode: images of products tied to this excel product by id or barcode that
                // are not already its own image rows, unioned with its own rows, ordered by group
                // id; here column 1 is ep_img_size, so that is what lstlvImageMarket holds.
                excelProduct = new ClsFenmevik.ClsExcelproducts(_excelproductid);
                excelProduct.GetRecord();
                sql = @" select * from (select p_img.img_id, ep_img.ep_img_size , p_img.img_localName , ep_img_groupid from[Image] as p_img " + $@"inner join Product pr on pr.p_id = p_img.img_p_id and(p_excelproduct_id = {excelProduct.ep_id} OR p_code = '{excelProduct.ep_Barcode?.Replace("'", "''")}') " + $@"left join  excelproducts_images ep_img on ep_img_path = p_img.img_localName " + $@"left join excelproducts ep  on ep_img.ep_img_epid = ep.ep_id and(ep.ep_id = {excelProduct.ep_id}) " +
                                @"where img_localName not in (select excelproducts_images.ep_img_path  from excelproducts_images " + $@"where excelproducts_images.ep_img_epid = {excelProduct.ep_id} ) " + $@"union select excelproducts_images.ep_img_id , excelproducts_images.ep_img_size , excelproducts_images.ep_img_path , excelproducts_images.ep_img_groupid " + $@"from excelproducts_images where excelproducts_images.ep_img_epid = {excelProduct.ep_id})  images " + @"order by images.ep_img_groupid";
            }
            // Lists are replaced, not appended to, so each load starts empty.
            lstlvImagesPath = new List<string>();
            lstlvImageMarket = new List<string>();
            ImageList imagelist = new ImageList();
            // Thumbnails in this ImageList are scaled to 50 by 50.
            imagelist.ImageSize = new System.Drawing.Size(50, 50);
            getImagList(sql, imagelist);
            imgfound = true;
        }
        /// <summary>
        /// Reads each row's path from column 2, turns forward slashes into backslashes and prefixes
        /// CGlobal.ImageBasePath; "shop/big/1.jpg" becomes ImageBasePath\shop\big\1.jpg. Errors are
        /// logged, and the reader is closed in finally either way.
        /// </summary>
        private void getImagList(string sql3, ImageList imagelist)
        {
            SqlDataReader srd;
            ClsFenmevik.sqlEngine.ReadData(sql3, out srd);
            int index = 0;
            try
            {
                if (srd.HasRows)
                {
                    while (srd.Read())
                    {
                        string localImagePath = "";

                        localImagePath = Convert.ToString(srd[2]);
                        localImagePath = localImagePath.Replace("/", "\\");
                        localImagePath = CGlobal.ImageBasePath + "\\" + localImagePath;
                        FileInfo fileInfo = new FileInfo(localImagePath);
                        // A row whose file is missing on disk adds nothing to either list.
                        if (!fileInfo.Exists)
                        {
                            localImagePath = "ProductImages/NotFound.png";
                        }
                        else
                        {
                            lstlvImagesPath.Add(localImagePath);
                            lstlvImageMarket.Add(srd[1].ToString());
                            imagelist.Images.Add(CGlobal.GetImageFromUrl(localImagePath, true).Image);
                            index++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
            }
            finally
            {
                srd.Close();
            }
        }
        /// <summary>
        /// Case-insensitive substring test on the whole path, checked in the order big, medium,
        /// other, thumbnail, tiny; "...\thumbnail\big_1.jpg" gives "Big" because big is tested
        /// first.
        /// </summary>
        private string getImageSize(string path)
        {
            if (path.ToLower().Contains("big"))
                return "Big";
            else if (path.ToLower().Contains("medium"))
                return "Medium";
            else if (path.ToLower().Contains("other"))
                return "Other";
            else if (path.ToLower().Contains("thumbnail"))
                return "Thumbnail";
            else if (path.ToLower().Contains("tiny"))
                return "Tiny";
            else
                return "None";
        }
        /// <summary>
        /// Fetches the stored image rows for _excelproductid and ticks the index whose path equals
        /// each row's ep_img_path exactly; stored paths not in the list are ignored.
        /// </summary>
        private void checkChoosedImages()
        {

            ArrayList excelproducts_images = new ArrayList();
            string where = "";
            where = "ep_img_epid=" + _excelproductid;
            ClsFenmevik.ClsExcelproducts_images.Functions.GetRecords(where, out excelproducts_images);
            try
            {
                if (excelproducts_images != null)
                {
                    var product_image_lst = excelproducts_images.OfType<ClsFenmevik.ClsExcelproducts_images>().ToList();
                    foreach (var item in product_image_lst)
                    {
                        int pos = lstlvImagesPath.IndexOf(item.ep_img_path);
                        if (pos >= 0) CheckedImages[pos] = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
            }
        }

        /// <summary>
        /// Mirrors the checkbox state into CheckedImages at the index of its tagged path; with
        /// duplicate paths IndexOf always picks the first.
        /// </summary>
        private void chkboxes_CheckedChanged(object sender, EventArgs e)
        {
            int pos = -1;
            System.Windows.Forms.CheckBox ctrl = sender as System.Windows.Forms.CheckBox;
            if (ctrl.Checked)
            {
                pos = lstlvImagesPath.IndexOf(ctrl.Tag.ToString());
                CheckedImages[pos] = true;
            }
            else
            {
                pos = lstlvImagesPath.IndexOf(ctrl.Tag.ToString());
                CheckedImages[pos] = false;
            }
        }
        /// <summary>
        /// Deletion runs first so unticked rows are gone before ticked ones are added. DialogResult
        /// is set even after a logged error, which closes the form when shown modally.
        /// </summary>
        private void savebtn_Click(object sender, EventArgs e)
        {
            deleteUncheckedImages();
            try
            {
                NewSelectedImages_lst = new List<ClsFenmevik.ClsExcelproducts_images>();
                ClsFenmevik.ClsExcelproducts_images newProduct_image;
                for (int i = 0; i < lstlvImagesPath.Count; i++)
                {
                    if (CheckedImages[i])
                    {
                        // The lookup is by path alone, not by excel product, so a row already
                        // stored for this path under any excel product stops a new one being
                        // added.
                        string where = "ep_img_path like '" + lstlvImagesPath[i].Replace("'", "''") + "'";
                        ClsFenmevik.ClsExcelproducts_images.Functions.GetRecord(where, out newProduct_image);
                        if (newProduct_image == null)
                        {
                            newProduct_image = new ClsFenmevik.ClsExcelproducts_images();
                            newProduct_image.ep_img_path = lstlvImagesPath[i];
                            newProduct_image.ep_img_epid = _excelproductid;
                            newProduct_image.Add();
                            // Only rows created in this save are recorded; already-stored ticked
                            // images are left out.
                            NewSelectedImages_lst.Add(newProduct_image);
                        }
                    }
                }
                MessageBox.Show("تم الحفظ");
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex.Message);
            }
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// For each stored row of this excel product whose path is shown but unticked, deletes its
        /// file when the label is "Uploaded", then deletes the row by id. Stored rows for paths not
        /// shown are kept.
        /// </summary>
        private void deleteUncheckedImages()
        {
            ArrayList excelproducts_images = new ArrayList();
            string where = "";
            where = "ep_img_epid=" + _excelproductid;
            ClsFenmevik.ClsExcelproducts_images.Functions.GetRecords(where, out excelproducts_images);
            try
            {
                NewUnSelectedImages_lst = new List<ClsFenmevik.ClsExcelproducts_images>();

                if (excelproducts_images != null)
                {
                    ClsFenmevik.ClsExcelproducts_images product_image;
                    var product_image_lst = excelproducts_images.OfType<ClsFenmevik.ClsExcelproducts_images>().ToList();
                    foreach (var item in product_image_lst)
                    {
                        int pos = lstlvImagesPath.IndexOf(item.ep_img_path);
                        if (pos < 0) continue;
                        if (!CheckedImages[pos])
                        {
                            if (lstlvImageMarket[pos] == "Uploaded")
                            {
                                // The file path is the executable's folder plus the stored
                                // relative path.
                                File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "/" + item.ep_img_path);
                            }
                            product_image = new ClsFenmevik.ClsExcelproducts_images();
                            product_image.ep_img_id = item.ep_img_id;
                            product_image.ep_img_epid = _excelproductid;
                            product_image.ep_img_path = item.ep_img_path;
                            if (product_image.Delete())
                                MessageBox.Show("Unchecked Deleted");
                            // Recorded even when Delete returns false.
                            NewUnSelectedImages_lst.Add(product_image);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
            }
        }
        /// <summary>
        /// Exchange sort, tallest first, comparing every pair and swapping heights, paths and
        /// labels together. Heights [100, 300, 200]: pass one swaps the first two to [300, 100,
        /// 200]; pass two swaps the last two to [300, 200, 100].
        /// </summary>
        private void sortImages()
        {
            int[] heights = new int[lstlvImagesPath.Count];
            for (int i = 0; i < lstlvImagesPath.Count; i++)
            {
                heights[i] = CGlobal.GetImageFromUrl(lstlvImagesPath[i], true).Image.Height;
            }
            for (int i = 0; i < lstlvImagesPath.Count; i++)
            {
                for (int j = i + 1; j < lstlvImagesPath.Count; ++j)
                {
                    if (heights[i] < heights[j])
                    {
                        int tmp = heights[i];
                        heights[i] = heights[j];
                        heights[j] = tmp;

                        string temp = lstlvImagesPath[i];
                        lstlvImagesPath[i] = lstlvImagesPath[j];
                        lstlvImagesPath[j] = temp;

                        string market = lstlvImageMarket[i];
                        lstlvImageMarket[i] = lstlvImageMarket[j];
                        lstlvImageMarket[j] = market;
                    }
                }
            }
        }

        /// <summary>
        /// Escape closes the form; KeyPreview set in InitializeComponent lets the form see keys
        /// before the focused control.
        /// </summary>
        private void FormProductImages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormProductImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1028, 466);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormProductImages";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "عرض صورة سلعة";
            this.Load += new System.EventHandler(this.FormProductImages_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormProductImages_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

    }
}

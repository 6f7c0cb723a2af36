/*
 * Lets a product edit form manage two grids: one of products linked to the record being edited,
 * and one of search results that can be linked to it. Clicks in dgv_ProductItems are dispatched by
 * column. They toggle the suitable and link flags, remove a row and its id from MovedIds, show
 * images, a URL or locations, or start one background refresh held in singleProductThread. Clicks
 * in dgv_searchProductItems link the chosen product by setting its p_excelproduct_id. The
 * product-line combo either fills its child combo or clears and disables four value combos.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
 using Octopus.Classes;
using System.Data;
using static ClsFenmevik;
using System.Diagnostics;

namespace Octopus.Forms.Items
{
    public partial class FormEditProduct : Form
    {
        /// <summary>
        /// Id of the record being edited, kept as text. In Excel-product mode it is used as an
        /// ep_id. Otherwise the search-grid handler treats it as a p_id. It is parsed with
        /// long.TryParse or int.Parse, or pasted straight into record filters.
        /// </summary>
        private string ExelP_id_exist;
        /// <summary>
        /// Replaced with the dialog's selected and unselected image lists each time
        /// FormProductImages closes with OK.
        /// </summary>
        List<ClsExcelproducts_images> NewImages_lst,DeletedImages_lst;
        /// <summary>
        /// Only read in the upload handler: a value of 0 lets an image be inserted even when
        /// IsExcelproduct is false.
        /// </summary>
        public int Excelproductid = 0 ;
        /// <summary>
        /// Chooses the branch in dgv_searchProductItems_CellContentClick and is one of the two
        /// conditions Validateproduct needs.
        /// </summary>
        bool IsExcelproduct = false;
        /// <summary>
        /// Validateproduct returns false when this is set, just as when neither flag is set.
        /// </summary>
        bool ISproductforfile = false;
        /// <summary>
        /// While this field is non-null, the UpdateProduct column refuses to start another refresh.
        /// </summary>
        Thread singleProductThread;
        /// <summary>
        /// Grid columns below are matched by their Name in the click handlers, so renaming a column
        /// changes which branch a click reaches.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_pIDsearch;
        private System.Windows.Forms.DataGridViewButtonColumn dvg_col_add;
        private System.Windows.Forms.DataGridViewButtonColumn dgv_img;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv_col_chk_suitable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv_productlink;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_prodID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_product_type;
        private System.Windows.Forms.DataGridViewButtonColumn P_Url;
        private System.Windows.Forms.DataGridViewButtonColumn dgv_image;
        private System.Windows.Forms.DataGridViewButtonColumn dgv_btn_remove;
        private System.Windows.Forms.DataGridViewButtonColumn location;
        private System.Windows.Forms.DataGridViewButtonColumn UpdateProduct;

        /// <summary>
        /// Relative paths of images copied by the upload handler. The list is created on the first
        /// upload and only grows.
        /// </summary>
        List<string> ImgSubPath_lst;
        private DataGridView dgv_ProductItems;
        private TextBox txt_GTIN;
        private CheckBox chkMismatching;
        private CheckBox chkOutOfScope;
        private DataGridView dgv_searchProductItems;
        private Label resultNumlbl;
        private ComboBox cb_Similarity;
        private ComboBox cb_Productline;
        private ComboBox cb_SonProduct;
        private ComboBox cb_value1;
        private TextBox tb_itemType;
        private Label lb_value1;
        private ComboBox ItemTypes;
        private Label lb_value4;
        private ComboBox cb_value4;
        private Label lb_value2;
        private ComboBox cb_value2;
        private ComboBox cb_value3;
        private Label lb_value3;
        private TextBox txt_pl_sectype;
        private DataGridViewTextBoxColumn id;
        /// <summary>
        /// Product ids tracked for the linked grid. Removing a row with the remove button drops its
        /// id from here.
        /// </summary>
        private List<long> MovedIds;


        /// <summary>
        /// Soft-deletes a linked product and logs it. It marks p_code, clears the link and saves
        /// with Update. It then builds a log entry naming the Excel product the product was linked
        /// to. Returns true when the log commits, or when that Excel product no longer exists.
        /// Returns false if Update fails or the log transaction fails.
        /// </summary>
        private bool delete_recordfromgridview(ClsProduct deleted_product)
        {
            long oldExcel_Id = deleted_product.p_excelproduct_id?? 0;
           
        
            // The prefix check stops repeated deletes from stacking prefixes. For example, "123"
            // becomes "deleted 123", and a second delete leaves it unchanged. A null p_code is
            // left null.
            if (deleted_product.p_code != null && !deleted_product.p_code.ToString().StartsWith("deleted"))
                deleted_product.p_code = "deleted " + deleted_product.p_code;
            deleted_product.p_excelproduct_id = null;
            if (deleted_product.Update())
            {
                long excel_id = 0;
               // When ExelP_id_exist is not numeric, excel_id stays 0. It is cast to int for the
               // log call.
               long.TryParse(ExelP_id_exist, out excel_id);
                ClsExcelproducts ep = new ClsExcelproducts();
                ClsExcelproducts.Functions.GetRecord("ep_id = " + oldExcel_Id, out ep);
                ArrayList insertcommands = new ArrayList();
                ArrayList insert_args = new ArrayList();
                // The product update is already saved at this point, so a missing Excel product
                // still counts as a successful delete, just without a log.
                if (ep == null)
                {
                    return true;
                }
                // The Excel product is named by its Arabic name, then its English name, then an
                // empty string. The product is named by its Arabic title, then its English title,
                // then a fixed phrase.
                string MovedProductLog = "تم حذف  منتج من المنتجات المربوطة علي  " +
                                         (!string.IsNullOrEmpty(ep.ep_arabicName) ? ep.ep_arabicName
                                         : !string.IsNullOrEmpty(ep.ep_englishName) ? ep.ep_englishName : "") + " وهو " +
                                         (string.IsNullOrEmpty(deleted_product.p_title_ar) ?
                                         (string.IsNullOrEmpty(deleted_product.p_title_eng) ? " هذا المنتج " : deleted_product.p_title_eng) :
                                         deleted_product.p_title_ar);
 
                // UpdateProductLogs only appends commands and arguments to the lists. Nothing is
                // written until DoTransactions runs them together.
                UpdateProductLogs((int)excel_id, MovedProductLog, ref insertcommands, ref insert_args);
             
                if (ClsFenmevik.DoTransactions(insertcommands, insert_args))
                {
                    MessageBox.Show("تم الحذف");
                    return true;
                }
               
            }
            return false;
        }
        /// <summary>
        /// Reads the p_id from the row's dgv_col_prodID cell and loads the product. A linked
        /// product is deleted without asking. An unlinked one is deleted only after the user
        /// confirms. deleted stays false on cancel or failure. The grid row itself is not removed
        /// here.
        /// </summary>
        private void Deleteitem_fromGridview(int Rowindex, out bool deleted)
        {
          
            ClsProduct p_deleted = new ClsProduct();
            // int.Parse throws if the id cell is empty or not numeric.
            ClsProduct.Functions.GetRecord("p_id = " + int.Parse(dgv_ProductItems.Rows[Rowindex].Cells["dgv_col_prodID"].Value.ToString()).ToString(), out p_deleted);
            deleted = false;
            if (p_deleted.p_excelproduct_id.GetValueOrDefault() > 0)
            {
                deleted = delete_recordfromgridview(p_deleted);
            }
            else
            {
                var result = MessageBox.Show("هذا المنتج غير مربوط هل تريد الحذف؟", "", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    deleted = delete_recordfromgridview(p_deleted);
                }
                else
                    return;
            }
          

        }
        /// <summary>
        /// Dispatches a click on dgv_ProductItems by column. The first two checks are separate ifs;
        /// the remaining columns form one if/else-if chain.
        /// </summary>
        private void dgv_ProductItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           
            // Clicks on header cells arrive with index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (e.ColumnIndex == dgv_ProductItems.Columns[dgv_col_chk_suitable.Name].Index)
            {

                // The suitable flag is stored as the string "0" or "1", and a null cell counts as
                // "0". Setting it to "1" marks the item as wrong: it forces the link flag to "0"
                // and locks that cell.
                if ((dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_chk_suitable.Name].Value == null) || (dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_chk_suitable.Name].Value.ToString() == "0"))
                {
                    dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_chk_suitable.Name].Value = "1";
                    dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_productlink"].Value = "0";
                    dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_productlink"].ReadOnly = true;
                }
                else
                {
                    dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_chk_suitable.Name].Value = "0";
                    dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_productlink"].ReadOnly = false;

                }
                // The row colour records the flag: pale yellow when unchecked, gray when checked.
                // The link branch below relies on this gray to refuse linking.
                if (dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_chk_suitable.Name].Value.ToString() == "0")
                {
                    dgv_ProductItems.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(253, 253, 201);
                }
                else
                {
                    dgv_ProductItems.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Gray;
                }
                // The pending edit is committed only when the suitable column is the first column.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                    dgv_ProductItems.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }


            // The link column is read back from the row colour rather than the suitable cell. A
            // gray row cannot be linked.
            if (e.ColumnIndex == dgv_ProductItems.Columns[dgv_productlink.Name].Index)
            {
                if (dgv_ProductItems.Rows[e.RowIndex].DefaultCellStyle.BackColor == Color.Gray)
                {

                    dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_productlink.Name].ReadOnly = true;
                    MessageBox.Show("لا يمكنك ربط سلعة خاطئة", "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                }




                else
                {
                    // The cell must hold 0 or 1. XOR with 1 flips 0 to 1 and 1 to 0. An empty cell
                    // makes int.Parse throw.
                    var currentValue = int.Parse(dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_productlink.Name].Value.ToString());
                    // Toggle Value On CurrentValue
                    currentValue ^= 1;

                    dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_productlink.Name].Value = currentValue;
                    dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_productlink.Name].ReadOnly = false;
                }

            }

            // Removing a row only changes the grid and MovedIds. No database record is touched in
            // this branch.
            if (dgv_ProductItems.Columns[e.ColumnIndex].Name == dgv_btn_remove.Name)
            {

                var result = MessageBox.Show("هل تريد الحذف؟", "", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    long p_id = long.Parse(dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_prodID.Name].Value.ToString());

                    dgv_ProductItems.Rows.RemoveAt(e.RowIndex);
                    if (MovedIds.Contains(p_id))
                        MovedIds.Remove(p_id);
                }
            }

            else if (dgv_ProductItems.Columns[e.ColumnIndex].Name == dgv_image.Name)
            {
                // Rows whose type matches Producttype.file.Value come from files and have no
                // images, so the zoom view is not opened.
                object type = dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_product_type"].Value;
                if (type.ToString() == Producttype.file.Value)
                {
                    MessageBox.Show("هذه السلعة مسحوبة من الملفات وليس لها صور");
                    return;
                }
                ClsProduct p = new ClsProduct();
                // When the id is 0 or negative, the zoom form receives the blank ClsProduct
                // created above.
                if (int.Parse(dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_col_prodID"].Value.ToString()) > 0)
                {
                    ClsProduct.Functions.GetRecord(string.Format("p_id = {0}", dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_col_prodID"].Value), out p);
                }


                dgv_ProductItems.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;

                new FormZoomImage(p).ShowDialog();
            }


            else if (dgv_ProductItems.Columns[e.ColumnIndex].Name == P_Url.Name)
            {
                // A URL is offered only for rows with a positive id that are not file-sourced.
                // Every other row gets the "no link" message.
                if (int.Parse(dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_col_prodID"].Value.ToString()) > 0 &&
                    dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_product_type"].Value.ToString() != Producttype.file.Value)
                {
                    ClsProduct urlProduct;
                    object urlProductId = dgv_ProductItems.Rows[e.RowIndex].Cells["dgv_col_prodID"].Value;
                    ClsProduct.Functions.GetRecord(string.Format("p_id = {0}", urlProductId), out urlProduct);
                    // The stored URL is checked after ClsGlobal.toDbString2. A non-empty URL is
                    // copied to the clipboard and then opened through ClsGlobal.ToURL with the
                    // system shell.
                    if (string.IsNullOrEmpty(ClsGlobal.toDbString2(urlProduct.p_url)))
                    {
                        MessageBox.Show("لا يوجد رابط لهذه السلعة");
                    }
                    else
                    {
                        Clipboard.SetText(urlProduct.p_url);
                        Process.Start(ClsGlobal.ToURL(urlProduct.p_url));
                    }

                }

                else
                {
                    MessageBox.Show("لا يوجد رابط لهذه السلعة");
                }
            }
            else if (dgv_ProductItems.Columns[e.ColumnIndex].Name == location.Name)
            {

                // Parses the row's id and hands it to the location check, which opens a form only
                // when location prices exist.
                int productId = int.Parse(dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_prodID.Name].Value.ToString());

                ShowAllPriceInMultipleLocationToProduct(productId);

            }
            else if (dgv_ProductItems.Columns[e.ColumnIndex].Name == UpdateProduct.Name)
            {
                // Only one refresh runs at a time. The product is loaded on the UI thread before
                // the worker starts.
                if (singleProductThread == null)
                {
                    ClsProduct product = new ClsProduct();
                    ClsProduct.Functions.GetRecord("p_id = " + int.Parse(dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_col_prodID.Name].Value.ToString()).ToString(), out product);
                    // This compares the type cell with a literal Arabic string, not with
                    // Producttype.file.Value. Rows whose type text equals that literal are
                    // refused.
                    if (dgv_ProductItems.Rows[e.RowIndex].Cells[dgv_product_type.Name].Value.ToString() == "الملفات")
                    {
                        MessageBox.Show("لا يمكن سحب ملف مصدره الملفات","خطأ",MessageBoxButtons.OK);
                    }
                    else
                    {
                        // The lambda captures the row index and the loaded product.
                        // UpdateProductFromGrid then runs on the worker thread with true as its
                        // third argument.
                        singleProductThread = new Thread(() => UpdateProductFromGrid(e.RowIndex, product, true));
                        singleProductThread.Start();
                    }
                }
                else
                {
                    MessageBox.Show("لم يتم الانتهاء من المنتج الذي يتم سحبه حاليا", "تحذير", MessageBoxButtons.OK);
                }
            }

        }

        /// <summary>
        /// Counts the rows in multiple_price_instashop whose ClsMultiple_price_instashop mpi_p_id
        /// column equals the product id. It opens FormShowMultiplePriceInLocation only when the
        /// count is above zero; otherwise it shows a message.
        /// </summary>
        private void ShowAllPriceInMultipleLocationToProduct(int productId)
        {
            string condtion = string.Format("{0} = {1}",
                                ClsMultiple_price_instashop.Column_Names.mpi_p_id, productId);

            string sqlcommand = "select Count(*) from multiple_price_instashop where " + condtion;
            int count;
            sqlEngine.ReadInteger(sqlcommand, out count);
            if (count > 0)
            {
                new FormShowMultiplePriceInLocation(productId).ShowDialog();
            }
            else
            {
                MessageBox.Show("لا يوجد مواقع لهذا المنتج");
            }
        }

        /// <summary>
        /// Soft-deletes a ClsProduct_for_files row whose prf_id is taken from the grid. A linked
        /// record has "deleted" prepended to its barcode (no space) and its prf_product_sys_id
        /// cleared without asking. An unlinked record is only marked, after the user confirms.
        /// deleted becomes true only when the update transaction commits.
        /// </summary>
        private void Deleteproductforfilefromgridview(int rowIndex , out bool deleted)
        {
            ArrayList updatecommands = new ArrayList();
            ArrayList updateargs = new ArrayList();
            deleted = false;
            ClsProduct_for_files p_for_file_deleted = new ClsProduct_for_files();
            ClsProduct_for_files.Functions.GetRecord("prf_id = " + dgv_ProductItems.Rows[rowIndex].Cells["dgv_col_prodID"].Value.ToString() + " ", out p_for_file_deleted);
            if (p_for_file_deleted.prf_product_sys_id.HasValue)
            {
                // The prefix check keeps repeated deletes from stacking. For example, "555"
                // becomes "deleted555", and a second delete leaves it unchanged.
                if (!p_for_file_deleted.prf_barcode.StartsWith("deleted"))
                    p_for_file_deleted.prf_barcode = "deleted" + p_for_file_deleted.prf_barcode;
                p_for_file_deleted.prf_product_sys_id = null;
            }
            else
            {
                var result = MessageBox.Show("هذا المنتج غير مربوط هل تريد الحذف؟", "", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    if (!p_for_file_deleted.prf_barcode.StartsWith("deleted"))
                        p_for_file_deleted.prf_barcode = "deleted" + p_for_file_deleted.prf_barcode;
                }
                else
                    return;
            }
            // The update is queued as commands and arguments, then run as one transaction.
            p_for_file_deleted.UpdateSqlCommands(ref updatecommands, ref updateargs);
            if (ClsFenmevik.DoTransactions(updatecommands, updateargs))
            {
                MessageBox.Show("تم الحذف");
                deleted = true;
            }
        }

        /// <summary>
        /// Opens FormProductImages for the product. When brandDgv is true, productid itself is the
        /// id and index is ignored; otherwise the id comes from row index of dgv_ProductItems. On
        /// OK, p_url is set to a found or not-found marker on the in-memory product only, and the
        /// image lists are replaced with the dialog's.
        /// </summary>
        private void Showimage(int productid, int index, bool brandDgv = false)
        {
            ClsProduct product = new ClsProduct(productid);
            product.GetRecord();
            int row = brandDgv ? productid : int.Parse(dgv_ProductItems.Rows[index].Cells["dgv_col_prodID"].Value.ToString());
            using (FormProductImages co = new FormProductImages(row))
            {
                DialogResult result = co.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (co.imgfound)
                    {
                        product.p_url = "يوجد";
                    }
                    else
                    {
                        product.p_url = "لا يوجد";
                    }
                    NewImages_lst = new List<ClsExcelproducts_images>();
                    DeletedImages_lst = new List<ClsExcelproducts_images>();
                    NewImages_lst = co.NewSelectedImages_lst;
                    DeletedImages_lst = co.NewUnSelectedImages_lst;
                }
            }
        }
        private void txt_GTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Returns true only in Excel-product mode and only when ExelP_id_exist is non-empty. Every
        /// other combination returns false. The upload handler treats false as "not saved yet".
        /// </summary>
        private bool Validateproduct()
        {
            if (IsExcelproduct && !string.IsNullOrEmpty(ExelP_id_exist))
            {
                return true;
            }

            else if (ISproductforfile)
            {
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uploads one image for the Excel product being edited. It checks that the record is
        /// saved, picks a file, enforces a size limit from configuration, and copies the file under
        /// the executable's folder. It then inserts a ClsExcelproducts_images row pointing at the
        /// copy.
        /// </summary>
        private void btn_UploadImg_Click(object sender, EventArgs e)
        {
            if (!Validateproduct())
            {
                MessageBox.Show("احفظ اولا");
                return;
            }
            OpenFileDialog Findfile = new OpenFileDialog();
            Findfile.Title = "Select a Image";
            Findfile.Filter = "jpg files (*.jpg)|*.jpg|All files (*.*)|*.*";
            string subpath = "ProductImages/ExcelProduct/";
            // The folder sits beside the executable and is created on first use, so File.Copy has
            // a destination.
            string path = Path.GetDirectoryName(Application.ExecutablePath) + "/" + subpath;


            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            if (Findfile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A new GUID in front of the original name keeps two uploads of "photo.jpg"
                    // from colliding when copied.
                    string NewFile = Guid.NewGuid().ToString() + Findfile.SafeFileName;
                    string longFilePath = Findfile.FileName;
                    // The size limit is the BigImageSize setting record, looked up by that enum
                    // member's value after GetHashCode and byte.Parse.
                    ClsConfig_settings big_config_settings = new ClsConfig_settings(byte.Parse(ClsGlobal.Config_setting.BigImageSize.GetHashCode().ToString()));
                    big_config_settings.GetRecord();
                    StreamReader sr = new StreamReader(longFilePath);
                    long Filelength = sr.BaseStream.Length;
                    // The file's byte length is compared with ctsett_value. For example, with a
                    // limit of 102400, a 150000-byte file shows the message and returns before
                    // anything is copied.
                    if (Filelength > big_config_settings.ctsett_value)
                    {

                        MessageBox.Show("لا يمكن استخدام صورة اكبر من 100 KB", "معلومة", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return;
                    }
                    File.Copy(longFilePath, path + NewFile);
                    if (ImgSubPath_lst == null)
                        ImgSubPath_lst = new List<string>();

                    var image = Image.FromFile(path + NewFile);
                    Bitmap b = new Bitmap(image, new Size(100, 100));
                    // A relative path is stored, so the image row does not depend on where the
                    // executable is installed.
                    ImgSubPath_lst.Add(subpath + NewFile);

                    ClsExcelproducts_images eximg = new ClsExcelproducts_images();
                    eximg.ep_img_path = subpath + NewFile;
                    // ExelP_id_exist goes through int.Parse here. A non-numeric value throws and
                    // is reported by the catch below.
                    if (IsExcelproduct || Excelproductid == 0)
                    {
                        ClsExcelproducts p = new ClsExcelproducts(int.Parse(ExelP_id_exist));
                        p.GetRecord();
                        if (p != null)
                        {
                            eximg.ep_img_epid = p.ep_id;

                            ArrayList insertProductsCommands = new ArrayList();
                            ArrayList insertProductsArgs = new ArrayList();

                            eximg.AddSqlCommands(ref insertProductsCommands, ref insertProductsArgs);

                            // The image row is inserted by its own transaction, and the result is
                            // reported either way.
                            if (ClsFenmevik.DoTransactions(insertProductsCommands, insertProductsArgs))
                                MessageBox.Show("تم إضافة صورة جديد");
                            else
                                MessageBox.Show("لم يتم الحفظ");
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any failure in reading, copying, parsing or inserting ends up here as a
                    // message and is not rethrown.
                    MessageBox.Show("Unable to open file " + ex.Message);
                }
            }
            else
                Findfile.Dispose();
        }
        /// <summary>
        /// Escape closes the form. Ctrl+S calls SaveData.
        /// </summary>
        private void FormSelectDifferentItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.Control && e.KeyCode == Keys.S)
            {
                SaveData();

            }
        }
        /// <summary>
        /// Checking this box clears chkMismatching. Unchecking it does nothing, so both boxes may
        /// end up unchecked but never both checked.
        /// </summary>
        private void chkOutOfScope_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOutOfScope.Checked)
            {
                chkMismatching.Checked = false;
            }
        }
        /// <summary>
        /// Mirror of the handler above: checking this box clears chkOutOfScope.
        /// </summary>
        private void chkMismatching_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMismatching.Checked)
            {
                chkOutOfScope.Checked = false;
            }
        }
        private void bt_search_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Requires cb_Similarity to have text. It then drops and recreates two SQL Server scalar
        /// functions on each click. The similarity value itself is not used here beyond that check.
        /// </summary>
        private void btnProdectSimilarty_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cb_Similarity.Text))
            {
                // Dropping the function first, if it exists, lets the CREATE below run again on
                // later clicks without a duplicate-object error.
                string dropmatchtext = @" if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[MatchText]')

                                            and xtype in (N'FN', N'IF', N'TF'))
                                            drop function [dbo].[MatchText]

                                            ";
                // MatchText uppercases its input, strips A, E, I, O and U, then keeps only A-Z and
                // 0-9. Example: "Apple 2" becomes "APPLE 2", then "PPL 2", then "PPL2". Input is
                // limited to 50 characters.
                string MatchText = @"CREATE function MatchText (@InputString varchar (50))
                                            returns varchar (50)

                                            begin

                                            declare @TempString varchar (50)
                                            declare @OutputString varchar (50)
                                            declare @CharNum integer
                                            declare @TestChar CHAR(1)

                                            --Convert to uppercase and remove noise characters
                                            set @TempString = UPPER(@InputString)
                                            set @TempString = replace(@TempString, 'A', '')
                                            set @TempString = replace(@TempString, 'E', '')
                                            set @TempString = replace(@TempString, 'I', '')
                                            set @TempString = replace(@TempString, 'O', '')
                                            set @TempString = replace(@TempString, 'U', '')

                                            --Build @OutputString with only alphanumeric characters
                                            set @CharNum = 1
                                            set @OutputString = ''
                                            while @CharNum <= len(@TempString)
                                                begin
                                                    set @TestChar = substring(@TempString, @CharNum, 1)
                                                    if (@TestChar between 'A' and 'Z') OR (@TestChar between '0' and '9')

                                            set @OutputString = @OutputString + @TestChar
                                                    set @CharNum = @CharNum + 1
                                                end

                                            return @OutputString
                                            end";

                string dropcomparetext = @" if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[CompareText]')

                                            and xtype in (N'FN', N'IF', N'TF'))
                                            drop function [dbo].[CompareText]";

                // CompareText counts adjacent character pairs of each string that occur in the
                // other, then returns 100*hits/(len1+len2-2) with integer division. Example: "PPL"
                // against "PPL" finds "PL" and "PP" in both directions, so hits is 4 and possibles
                // is 3+3-2=4, giving 100.
                string CompareText = @"create function CompareText  (@String1 varchar (100), @String2 varchar (100))
                                            returns integer

                                            begin

                                            declare @Possibles integer
                                            declare @Hits integer
                                            declare @Counter integer

                                            set @Possibles = len(@String1) + len(@String2) - 2
                                            set @Hits = 0

                                            set @Counter = len(@String1)-1
                                            while @Counter > 0
                                                begin
                                                  if charindex(substring(@String1, @Counter, 2), @String2) > 0 set @Hits =

                                            @Hits + 1
                                                  set @Counter = @Counter - 1
                                                end

                                            set @Counter = len(@String2)-1
                                            while @Counter > 0
                                                begin
                                                  if charindex(substring(@String2, @Counter, 2), @String1) > 0 set @Hits =

                                            @Hits + 1
                                                  set @Counter = @Counter - 1
                                                end

                                            return (100*@Hits)/@Possibles
                                            end";

                // All four statements are run in order before any result is checked, so a failed
                // drop does not stop the create that follows.
                bool q1 = sqlEngine.NonQueryCommand(dropmatchtext);
                bool q2 = sqlEngine.NonQueryCommand(MatchText);
                bool q3 = sqlEngine.NonQueryCommand(dropcomparetext);
                bool q4 = sqlEngine.NonQueryCommand(CompareText);


                // The success branch is empty. Only failure produces a message.
                if (q1 & q2 & q3 & q4)
                {
                }
                else
                {
                    MessageBox.Show("حدث خطا");
                }
            }
            else
            {
                MessageBox.Show("ادخل نسبة التشابهة المراد البحث عنها ");
            }
        }

        /// <summary>
        /// Runs one database lookup per row, reading the id from the column that belongs to that
        /// grid. A product with no p_excelproduct_id gets a red background; a linked product gets
        /// white text.
        /// </summary>
        private void Recolor_gridview(DataGridView gridView)
        {
            ClsProduct p = null;
            foreach (DataGridViewRow row in gridView.Rows)
            {
                if (gridView == dgv_searchProductItems)
                {
                    p = new ClsProduct(int.Parse(row.Cells["dgv_col_pIDsearch"].Value.ToString()));
                    p.GetRecord();
                    if (!p.p_excelproduct_id.HasValue)
                    {
                        row.DefaultCellStyle.BackColor = Color.Red;
                    }
                    else
                    {
                        row.DefaultCellStyle.ForeColor = Color.White;
                    }
                }
                else
                {
                    p = new ClsProduct(int.Parse(row.Cells["dgv_col_prodID"].Value.ToString()));
                    p.GetRecord();
                    if (!p.p_excelproduct_id.HasValue)
                    {
                        row.DefaultCellStyle.BackColor = Color.Red;
                    }
                    else
                    {
                        row.DefaultCellStyle.ForeColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the add and image columns of the search grid. In Excel-product mode, add links
        /// the row's product to the ep_id held in ExelP_id_exist. Otherwise, ExelP_id_exist is a
        /// product id, and the chosen row inherits that product's p_excelproduct_id.
        /// </summary>
        private void dgv_searchProductItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (IsExcelproduct)
            {

                if (dgv_searchProductItems.Columns[e.ColumnIndex].Name == dvg_col_add.Name)
                {
                    ClsExcelproducts ep = new ClsExcelproducts();
                    // The record being edited must exist before anything can be linked to it. If
                    // it does not, the user is told to save first.
                    ClsExcelproducts.Functions.GetRecord("ep_id = " + ExelP_id_exist, out ep);
                    if (ep != null)
                    {
                        ClsProduct productchosen = new ClsProduct();
                        productchosen.p_id = int.Parse(dgv_searchProductItems.Rows[e.RowIndex].Cells[dgv_col_pIDsearch.Name].Value.ToString());
                        // The GTIN text box is filled from the chosen product's code only when the
                        // box is empty. The box value then becomes that product's p_code.
                        if (string.IsNullOrEmpty(txt_GTIN.Text) && !string.IsNullOrEmpty(productchosen.p_code))
                                                txt_GTIN.Text = productchosen.p_code;
                        productchosen.p_code = txt_GTIN.Text;

                        productchosen.p_excelproduct_id = ep.ep_id;
                        if (productchosen.Update())
                            MessageBox.Show("تم الإضافة السلعة بنجاح  ");

                        // The row is removed and the result counter decremented whether or not
                        // Update succeeded. resultNumlbl must hold an integer.
                        dgv_searchProductItems.Rows.RemoveAt(e.RowIndex);
                        resultNumlbl.Text = (int.Parse(resultNumlbl.Text) - 1).ToString();

                    }

                    else
                    {
                        MessageBox.Show("احفظ اولا");
                    }
                }

            }
            else
            {
                // Outside Excel-product mode, the id being edited names a product. Its link is
                // read so it can be shared with the chosen row.
                ClsProduct product_Chosen = new ClsProduct(int.Parse(ExelP_id_exist));
                product_Chosen.GetRecord();

                if (dgv_searchProductItems.Columns[e.ColumnIndex].Name == dvg_col_add.Name)
                {
                    int row_index = e.RowIndex;
                    // Example: if the edited product 15 is linked to ep 7, adding the row for
                    // product 42 sets 42's p_excelproduct_id to 7. If product 15 has no link, the
                    // user is told to save first.
                    if (product_Chosen.p_excelproduct_id.GetValueOrDefault() > 0)
                    {
                        
                        ClsProduct productchosen = new ClsProduct();
                        productchosen.p_id = int.Parse(dgv_searchProductItems.Rows[row_index].Cells[dgv_col_pIDsearch.Name].Value.ToString());
                        if (string.IsNullOrEmpty(txt_GTIN.Text) && !string.IsNullOrEmpty(productchosen.p_code))
                                                txt_GTIN.Text = productchosen.p_code;
                        productchosen.p_code = txt_GTIN.Text;

                        productchosen.p_excelproduct_id = product_Chosen.p_excelproduct_id;

                        productchosen.Update();

                        dgv_searchProductItems.Rows.RemoveAt(row_index);
                        resultNumlbl.Text = (int.Parse(resultNumlbl.Text) - 1).ToString();
                        MessageBox.Show("تم الإضافة السلعة بنجاح  ");

                    }
                    else
                    {
                        MessageBox.Show("احفظ اولا ");
                    }
                }
                else if (dgv_searchProductItems.Columns[e.ColumnIndex].Name == dgv_img.Name)
                {
                    // Same flow as Showimage, but for the search grid's row id. The not-found or
                    // found marker is set only on the in-memory product_Chosen.
                    using (FormProductImages co = new FormProductImages(int.Parse(dgv_searchProductItems.Rows[e.RowIndex].Cells[dgv_col_pIDsearch.Name].Value.ToString())))
                    {
                        DialogResult result = co.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            if (co.imgfound)
                            {
                                product_Chosen.p_url = "يوجد";
                            }
                            else
                            {
                                product_Chosen.p_url = "لا يوجد";
                            }
                            NewImages_lst = new List<ClsExcelproducts_images>();
                            DeletedImages_lst = new List<ClsExcelproducts_images>();
                            NewImages_lst = co.NewSelectedImages_lst;
                            DeletedImages_lst = co.NewUnSelectedImages_lst;
                        }
                    }
                }





            }

        }

        /// <summary>
        /// Loads the child product lines only when an item type is selected and the chosen line is
        /// not the -1 placeholder. Otherwise it empties the child combo, both type text boxes and
        /// all four value combos, and disables those combos and their labels. Errors are logged and
        /// rethrown.
        /// </summary>
        private void cb_Productline_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue must parse as an int. The -1 placeholder row that
                // LoadComboOfThirdLevelProductLines adds to its combo means "nothing chosen".
                if (ItemTypes.SelectedItem != null && cb_Productline.SelectedValue != null && int.Parse(cb_Productline.SelectedValue.ToString()) != -1)
                {
                    LoadComboOfThirdLevelProductLines();
                }
                else
                {
                    cb_SonProduct.DataSource = null;
                    cb_SonProduct.Items.Clear();
                    tb_itemType.Text = "";
                    txt_pl_sectype.Text = "";
                    cb_value1.SelectedText = "";
                    cb_value2.SelectedText = "";
                    cb_value3.SelectedText = "";
                    cb_value4.SelectedText = "";
                    cb_value1.DataSource = null;
                    cb_value1.Items.Clear();
                    cb_value2.DataSource = null;
                    cb_value2.Items.Clear();
                    cb_value3.DataSource = null;
                    cb_value3.Items.Clear();
                    cb_value4.DataSource = null;
                    cb_value4.Items.Clear();

                    cb_value1.Enabled = false;
                    cb_value2.Enabled = false;
                    cb_value3.Enabled = false;
                    cb_value4.Enabled = false;

                    lb_value1.Enabled = false;
                    lb_value2.Enabled = false;
                    lb_value3.Enabled = false;
                    lb_value4.Enabled = false;
                }

            }
            catch (Exception ex)
            {

                ClsFenmevik.LogError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Fills cb_SonProduct with distinct product lines that satisfy both conditions. Their
        /// parent must be the selected line. Their primary or secondary item type must have the
        /// selected ItemTypes entry as its parent type. Results are sorted by name.
        /// </summary>
        private void LoadComboOfThirdLevelProductLines()
        {
            string sqlcommand = string.Format(@"select distinct pl_id,pl_name  
                        from productLines plLevel3
                        inner join item_type it3 on ( plLevel3.pl_prim_type = it3.type_id or plLevel3.pl_sec_type = it3.type_id)
                        inner join item_type it2 on it2.type_id= it3.[Type_Parent] 
                        and plLevel3.pl_parent = {0} 
                        and it2.type_id = {1}
                        order by plLevel3.pl_name", cb_Productline.SelectedValue.ToString(), ItemTypes.SelectedValue);

            try
            {
                DataTable dt;
                sqlEngine.ReadData(sqlcommand, out dt);
                // Display and value members are set before DataSource, so binding uses pl_name for
                // the text and pl_id for the value.
                cb_SonProduct.DisplayMember = "pl_name";
                cb_SonProduct.ValueMember = "pl_id";
                // A blank row with id -1 is inserted at the top, so the combo starts empty. The
                // selection handlers treat -1 as "none chosen".
                DataRow drnew = dt.NewRow();
                drnew[0] = -1;
                drnew[1] = "";
                dt.Rows.InsertAt(drnew, 0);
                cb_SonProduct.DataSource = dt;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                throw ex;
            }
        }
    }
}

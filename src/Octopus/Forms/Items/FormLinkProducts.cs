/*
 * Links and unlinks products, taken either from files (product_for_files) or from sites (Product),
 * to one excel product. The form sets or clears the link column on each product row and adds a
 * ProductLogs row for each change. The chosen excel product is kept in excelProduct, which comes
 * from the constructor or from SetExcelProduct. Linking, unlinking, the log rows and the
 * linked-products grid all depend on that field. SearchProducts saves the source it searched in
 * dgvFound.Tag, and btnLink_Click reads that flag back. A search therefore has to fill the found
 * grid before anything can be linked from it.
 */
using static ClsFenmevik;
using Octopus.BusinessLogic;
using Octopus.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// Linking the products taken from files (product_for_files) and from the sites (Product) to
    /// an excel product, and unlinking them (Items module; FormEditProduct opens it for one excel
    /// product). From the menu the excel product is chosen first: a product line, then one of its
    /// excel products (BLinkedProducts).
    /// </summary>
    public partial class FormLinkProducts : Form
    {
        /// <summary>
        /// Stays null until an excel product is chosen. FillLinkedProducts and btnLink_Click check
        /// for null, while AddProductLog reads ep_id without a check.
        /// </summary>
        private ClsExcelproducts excelProduct;

        public FormLinkProducts()
        {
            InitializeComponent();
            dgvExcelProducts.AutoGenerateColumns = false;
            dgvFound.AutoGenerateColumns = false;
            dgvLinked.AutoGenerateColumns = false;
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.linkProducts_2, ClsGlobal.Dictionary.takenProductsFromFiles, false);
        }

        /// <summary>
        /// Chains to this(), so the grids and the title are set up first; the product itself is
        /// shown in FormLinkProducts_Load.
        /// </summary>
        public FormLinkProducts(ClsExcelproducts excelProduct) : this()
        {
            this.excelProduct = excelProduct;
        }

        private void FormLinkProducts_Load(object sender, EventArgs e)
        {
            try
            {
                if (excelProduct != null)
                {
                    // Opened for one excel product: it can't be changed here.
                    gbExcelProduct.Enabled = false;
                    // Shows the fields of the passed object as they are; unlike SetExcelProduct,
                    // it does not call GetRecord here.
                    ShowExcelProduct();
                }
                else
                {
                    FillProductLines();
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLinkProducts_Load");
                MessageBox.Show("حدث خطأ اثناء تحميل الشاشة برجاء المحاولة مرة اخري", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// The product lines that have excel products.
        /// </summary>
        void FillProductLines()
        {
            // The inner join drops product lines that have no excel product, and distinct lists
            // each remaining line once, however many excel products it has.
            DataTable productLines = ParameterizedQuery.Read(@"select distinct pl.pl_id, pl.pl_name from productLines pl
                               inner join excelproducts ep on ep.ep_productLine = pl.pl_id
                               order by pl.pl_name");
            // Setting DataSource and SelectedIndex both raise SelectedIndexChanged, so the handler
            // is detached while binding. With index -1, no line is selected and no excel products
            // load until the user picks one.
            cbProductLine.SelectedIndexChanged -= cbProductLine_SelectedIndexChanged;
            cbProductLine.DisplayMember = "pl_name";
            cbProductLine.ValueMember = "pl_id";
            cbProductLine.DataSource = productLines;
            cbProductLine.SelectedIndex = -1;
            cbProductLine.SelectedIndexChanged += cbProductLine_SelectedIndexChanged;
        }

        private void cbProductLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared first, so a cleared selection or a failed load leaves no
                // rows from the previous product line.
                dgvExcelProducts.DataSource = null;
                // SelectedValue is null when nothing is selected, for example after
                // FillProductLines sets the index to -1.
                if (cbProductLine.SelectedValue == null)
                    return;
                dgvExcelProducts.DataSource = BLinkedProducts.GetProducts(Convert.ToInt64(cbProductLine.SelectedValue));
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLinkProducts.cbProductLine_SelectedIndexChanged");
                MessageBox.Show("حدث خطأ اثناء تحميل سلع المنتج", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void dgvExcelProducts_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // When the form opens for a fixed excel product, the group box is disabled and
                // grid selections are ignored. CurrentRow is null when the grid has just been
                // cleared.
                if (!gbExcelProduct.Enabled || dgvExcelProducts.CurrentRow == null)
                    return;
                // The ep_id cell of the current row decides the excel product, which
                // SetExcelProduct then reloads from the database.
                SetExcelProduct(Convert.ToInt64(dgvExcelProducts.CurrentRow.Cells[col_ep_id.Name].Value));
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLinkProducts.dgvExcelProducts_SelectionChanged");
                MessageBox.Show("حدث خطأ اثناء تحميل السلعة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Makes the excel product the one that products are linked to.
        /// </summary>
        public void SetExcelProduct(long excelProductId)
        {
            // Replaces the field with a fresh object read by id, so links made after this call go
            // to the newly selected excel product.
            excelProduct = new ClsExcelproducts(excelProductId);
            excelProduct.GetRecord();
            ShowExcelProduct();
        }

        void ShowExcelProduct()
        {
            lblExcelProduct.Text = "السلعة : [ " + excelProduct.ep_id + " ] " + excelProduct.ep_arabicName + " / " + excelProduct.ep_englishName + "   الباركود : " + excelProduct.ep_Barcode;
            FillLinkedProducts();
        }

        /// <summary>
        /// The products from the files and the sites linked to the excel product.
        /// </summary>
        public void FillLinkedProducts()
        {
            // With no excel product chosen, the grid is cleared rather than left showing another
            // product's links.
            if (excelProduct == null)
            {
                dgvLinked.DataSource = null;
                return;
            }
            // Merges both sources into one list. The source column carries the Producttype value
            // that btnUnlink_Click compares against, because an id alone does not show which table
            // a row came from. The left join keeps products with no market, whose market_name is
            // null.
            dgvLinked.DataSource = ParameterizedQuery.Read(@"select @file as source, f.prf_id as id, f.prf_name_ar as name_ar, f.prf_name_en as name_en, f.prf_barcode as barcode, m.market_name
                        from product_for_files f left join Market m on m.market_id = f.prf_market_id
                        where f.prf_product_sys_id = @ep_id
                        union all
                        select @website as source, p.p_id as id, p.p_title_ar as name_ar, p.p_title_eng as name_en, p.p_code as barcode, m.market_name
                        from Product p left join Market m on m.market_id = p.p_market_id
                        where p.p_excelproduct_id = @ep_id",
                new SqlParameter("@ep_id", excelProduct.ep_id),
                new SqlParameter("@file", Producttype.file.Value),
                new SqlParameter("@website", Producttype.website.Value));
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string message;
            // The radio button picks the table to search; any failure reason comes back in message
            // and is shown as a warning.
            if (!SearchProducts(rbFiles.Checked, txtSearch.Text, out message))
                MessageBox.Show(message, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from reaching the text box, and the search
                // then runs as if the button had been clicked.
                e.SuppressKeyPress = true;
                btnSearch.PerformClick();
            }
        }

        /// <summary>
        /// Lists the products from the files (fromFiles) or the sites that are linked to no excel
        /// product and whose name or barcode holds the text. False, with the reason in message,
        /// when the text is empty, nothing matches or the read fails.
        /// </summary>
        public bool SearchProducts(bool fromFiles, string text, out string message)
        {
            message = "";
            try
            {
                // A null text is treated as empty; surrounding spaces are trimmed before the check
                // and before the pattern is built.
                text = text == null ? "" : text.Trim();
                // The grid is emptied before any check, so an empty text or a failed read leaves
                // no old results that could be linked.
                dgvFound.DataSource = null;
                if (text == "")
                {
                    message = "من فضلك ادخل اسم السلعة أو الباركود";
                    return false;
                }
                // Only rows whose link column is null are listed. The Arabic name is compared
                // after AdjustArabicText is applied to both sides, while the English name and the
                // barcode are compared as typed.
                string sql = fromFiles
                    ? @"select f.prf_id as id, f.prf_name_ar as name_ar, f.prf_name_en as name_en, f.prf_barcode as barcode, m.market_name
                        from product_for_files f left join Market m on m.market_id = f.prf_market_id
                        where f.prf_product_sys_id is null
                        and ([dbo].[AdjustArabicText](f.prf_name_ar) like [dbo].[AdjustArabicText](@text) or f.prf_name_en like @text or f.prf_barcode like @text)
                        order by f.prf_name_ar"
                    : @"select p.p_id as id, p.p_title_ar as name_ar, p.p_title_eng as name_en, p.p_code as barcode, m.market_name
                        from Product p left join Market m on m.market_id = p.p_market_id
                        where p.p_excelproduct_id is null
                        and ([dbo].[AdjustArabicText](p.p_title_ar) like [dbo].[AdjustArabicText](@text) or p.p_title_eng like @text or p.p_code like @text)
                        order by p.p_title_ar";
                // The text is wrapped for a contains match: "123" becomes "%123%" and matches any
                // barcode holding 123. Any % or _ the user types also acts as a LIKE wildcard.
                DataTable products = ParameterizedQuery.Read(sql, new SqlParameter("@text", "%" + text + "%"));
                // Records which table the listed ids belong to, so a later link uses that table
                // even if the radio button has changed since the search.
                dgvFound.Tag = fromFiles;
                dgvFound.DataSource = products;
                // An empty result is still bound, which gives an empty grid, and the call returns
                // false so the caller can warn the user.
                if (products.Rows.Count == 0)
                {
                    message = "لا توجد سلع غير مربوطة مطابقة للبحث";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLinkProducts.SearchProducts");
                message = "حدث خطأ أثناء البحث عن السلع";
                return false;
            }
        }

        private void btnLink_Click(object sender, EventArgs e)
        {
            if (excelProduct == null)
            {
                MessageBox.Show("من فضلك إختر السلعة التي سيتم الربط عليها", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // Commits a checkbox edit still in progress, so the box ticked last is counted.
            dgvFound.EndEdit();
            List<int> productIds = new List<int>();
            foreach (DataGridViewRow row in dgvFound.Rows)
            {
                // A checkbox cell that was never ticked holds null, and Convert.ToBoolean(null)
                // gives false, so that row is skipped.
                if (Convert.ToBoolean(row.Cells[col_found_check.Name].Value))
                    productIds.Add(Convert.ToInt32(row.Cells[col_found_id.Name].Value));
            }
            if (productIds.Count == 0)
            {
                MessageBox.Show("من فضلك إختر السلع المراد ربطها", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            string message;
            // The cast of Tag is reached only when rows were ticked, and rows exist only after
            // SearchProducts has set Tag.
            if (LinkProducts((bool)dgvFound.Tag, productIds, out message))
            {
                MessageBox.Show(message, "تم الحفظ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // Repeats the search so the just-linked rows, whose link column is no longer null,
                // drop out of the found grid; the message from this call is not shown.
                SearchProducts((bool)dgvFound.Tag, txtSearch.Text, out message);
                FillLinkedProducts();
            }
            else
            {
                MessageBox.Show(message, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnUnlink_Click(object sender, EventArgs e)
        {
            if (dgvLinked.CurrentRow == null)
            {
                MessageBox.Show("من فضلك إختر السلعة المراد فك ربطها", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // Compares against the same Producttype.file value that FillLinkedProducts writes into
            // the source column.
            bool fromFiles = dgvLinked.CurrentRow.Cells[col_linked_source.Name].Value.ToString() == Producttype.file.Value;
            // The id is read before the confirmation dialog; the dialog shows the Arabic name of
            // the current row.
            int productId = Convert.ToInt32(dgvLinked.CurrentRow.Cells[col_linked_id.Name].Value);
            DialogResult y = MessageBox.Show(" سوف يتم فك ربط السلعة [ " + dgvLinked.CurrentRow.Cells[col_linked_name_ar.Name].Value + " ] ", "هل انت متاكد",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            if (y != DialogResult.OK)
                return;
            string message;
            if (UnlinkProduct(fromFiles, productId, out message))
            {
                MessageBox.Show(message, "تم الحفظ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                FillLinkedProducts();
            }
            else
            {
                MessageBox.Show(message, CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Links the products (from the files when fromFiles, else from the sites) to the excel
        /// product, each with its ProductLogs entry, in one transaction.
        /// </summary>
        public bool LinkProducts(bool fromFiles, List<int> productIds, out string message)
        {
            message = "";
            try
            {
                // Parallel lists of SQL commands and their parameters. UpdateSqlCommands and
                // AddSqlCommands only append to them, and nothing is written until DoTransactions
                // runs them all.
                ArrayList trans = new ArrayList();
                ArrayList transparam = new ArrayList();
                foreach (int productId in productIds)
                {
                    string log;
                    if (fromFiles)
                    {
                        ClsProduct_for_files product = new ClsProduct_for_files(productId);
                        product.GetRecord();
                        // The files table stores the excel product id as int, so the long ep_id is
                        // narrowed here; the Product table takes it as it is.
                        product.prf_product_sys_id = (int)excelProduct.ep_id;
                        // prf_checkDifrentitem is reset to Similarproduct_or_App.Zero, and
                        // UnlinkProduct resets it the same way.
                        product.prf_checkDifrentitem = (byte)ClsGlobal.Similarproduct_or_App.Zero;
                        product.UpdateSqlCommands(ref trans, ref transparam);
                        // The log text uses the fields just read by GetRecord, so it names the
                        // product as stored before the change.
                        log = $"تم ربط السلعة ({product.prf_name_ar} | {product.prf_name_en}) , رقم السلعة ({product.prf_id}) ";
                    }
                    else
                    {
                        ClsProduct product = new ClsProduct(productId);
                        product.GetRecord();
                        product.p_excelproduct_id = excelProduct.ep_id;
                        // p_ChkDifferentItem is reset to "0", the same value UnlinkProduct sets.
                        product.p_ChkDifferentItem = "0";
                        product.UpdateSqlCommands(ref trans, ref transparam);
                        log = $"تم ربط السلعة ({product.p_title_ar} | {product.p_title_eng}) , رقم السلعة ({product.p_id}) , رابط السلعة ({product.p_url})";
                    }
                    // Adds one ProductLogs row per product, queued in the same lists as the
                    // product update.
                    AddProductLog(log, ref trans, ref transparam);
                    // The message collects one line per product. For three ticked products it
                    // holds three lines, shown together after a successful save.
                    message += log + Environment.NewLine;
                }
                // All updates and log rows are sent in a single call. On failure, a fixed prefix
                // is added to the collected lines, and the same text is shown as an error.
                if (!ClsFenmevik.DoTransactions(trans, transparam))
                {
                    message = " لم يتم " + message;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLinkProducts.LinkProducts");
                message = "حدث خطأ أثناء ربط السلع";
                return false;
            }
        }

        /// <summary>
        /// Unlinks a product (from the files when fromFiles, else from the sites) from the excel
        /// product, with its ProductLogs entry.
        /// </summary>
        public bool UnlinkProduct(bool fromFiles, int productId, out string message)
        {
            try
            {
                ArrayList trans = new ArrayList();
                ArrayList transparam = new ArrayList();
                if (fromFiles)
                {
                    ClsProduct_for_files product = new ClsProduct_for_files(productId);
                    product.GetRecord();
                    // Setting the link column to null lets the product appear again in
                    // SearchProducts results.
                    product.prf_product_sys_id = null;
                    product.prf_checkDifrentitem = (byte)ClsGlobal.Similarproduct_or_App.Zero;
                    product.UpdateSqlCommands(ref trans, ref transparam);
                    message = $"تم فك الربط للسلعة ({product.prf_name_ar} | {product.prf_name_en}) , رقم السلعة ({product.prf_id}) ";
                }
                else
                {
                    ClsProduct product = new ClsProduct(productId);
                    product.GetRecord();
                    product.p_excelproduct_id = null;
                    product.p_ChkDifferentItem = "0";
                    product.UpdateSqlCommands(ref trans, ref transparam);
                    message = $"تم فك الربط للسلعة ({product.p_title_ar} | {product.p_title_eng}) , رقم السلعة ({product.p_id}) , رابط السلعة ({product.p_url})";
                }
                // The success message doubles as the log description. The failure prefix is added
                // only afterwards, so the log text queued here does not include it.
                AddProductLog(message, ref trans, ref transparam);
                if (!ClsFenmevik.DoTransactions(trans, transparam))
                {
                    message = " لم يتم " + message;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLinkProducts.UnlinkProduct");
                message = "حدث خطأ أثناء فك ربط السلعة";
                return false;
            }
        }

        /// <summary>
        /// Queues one ProductLogs row tied to the current excel product and the current employee.
        /// The caller must have set excelProduct, and the row is written only when the caller runs
        /// DoTransactions.
        /// </summary>
        void AddProductLog(string description, ref ArrayList trans, ref ArrayList transparam)
        {
            ClsProductLogs productLog = new ClsProductLogs();
            // Each log row takes its id from CGlobal.GetNextId when it is queued, before the
            // transaction runs.
            productLog.plog_id = CGlobal.GetNextId(Table_Names.ProductLogs);
            productLog.plog_emp_id = ClsGlobal.SharedData.currentEmployee.emp_id;
            productLog.plog_desc = description;
            productLog.plog_ep_id = excelProduct.ep_id;
            productLog.AddSqlCommands(ref trans, ref transparam);
        }
    }
}

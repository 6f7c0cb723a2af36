namespace Octopus.Forms.Items
{
    partial class FormLinkProducts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.pnlHost = new System.Windows.Forms.Panel();
            this.gbExcelProduct = new System.Windows.Forms.GroupBox();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.gbLinked = new System.Windows.Forms.GroupBox();
            this.lblProductLine = new System.Windows.Forms.Label();
            this.cbProductLine = new System.Windows.Forms.ComboBox();
            this.rbFiles = new System.Windows.Forms.RadioButton();
            this.rbSite = new System.Windows.Forms.RadioButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnLink = new System.Windows.Forms.Button();
            this.btnUnlink = new System.Windows.Forms.Button();
            this.lblExcelProduct = new System.Windows.Forms.Label();
            this.dgvExcelProducts = new System.Windows.Forms.DataGridView();
            this.col_ep_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ep_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ep_name_ar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ep_name_en = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ep_imgcnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFound = new System.Windows.Forms.DataGridView();
            this.col_found_check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_found_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_found_name_ar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_found_name_en = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_found_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_found_market = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLinked = new System.Windows.Forms.DataGridView();
            this.col_linked_source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_linked_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_linked_name_ar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_linked_name_en = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_linked_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_linked_market = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHost.SuspendLayout();
            this.gbExcelProduct.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.gbLinked.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcelProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinked)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.Controls.Add(this.lblExcelProduct);
            this.pnlHost.Controls.Add(this.gbExcelProduct);
            this.pnlHost.Controls.Add(this.gbSearch);
            this.pnlHost.Controls.Add(this.gbLinked);
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHost.Font = new System.Drawing.Font("Tahoma", 10F);
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(760, 590);
            this.pnlHost.TabIndex = 0;
            // 
            // gbExcelProduct
            // 
            this.gbExcelProduct.Controls.Add(this.lblProductLine);
            this.gbExcelProduct.Controls.Add(this.cbProductLine);
            this.gbExcelProduct.Controls.Add(this.dgvExcelProducts);
            this.gbExcelProduct.Location = new System.Drawing.Point(10, 8);
            this.gbExcelProduct.Name = "gbExcelProduct";
            this.gbExcelProduct.Size = new System.Drawing.Size(740, 190);
            this.gbExcelProduct.TabIndex = 0;
            this.gbExcelProduct.TabStop = false;
            this.gbExcelProduct.Text = "السلعة التي سيتم الربط عليها";
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.rbFiles);
            this.gbSearch.Controls.Add(this.rbSite);
            this.gbSearch.Controls.Add(this.txtSearch);
            this.gbSearch.Controls.Add(this.btnSearch);
            this.gbSearch.Controls.Add(this.btnLink);
            this.gbSearch.Controls.Add(this.dgvFound);
            this.gbSearch.Location = new System.Drawing.Point(10, 231);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(365, 295);
            this.gbSearch.TabIndex = 2;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "السلع غير المربوطة";
            // 
            // gbLinked
            // 
            this.gbLinked.Controls.Add(this.btnUnlink);
            this.gbLinked.Controls.Add(this.dgvLinked);
            this.gbLinked.Location = new System.Drawing.Point(385, 231);
            this.gbLinked.Name = "gbLinked";
            this.gbLinked.Size = new System.Drawing.Size(365, 295);
            this.gbLinked.TabIndex = 3;
            this.gbLinked.TabStop = false;
            this.gbLinked.Text = "السلع المربوطة";
            // 
            // lblProductLine
            // 
            this.lblProductLine.Location = new System.Drawing.Point(10, 28);
            this.lblProductLine.Name = "lblProductLine";
            this.lblProductLine.Size = new System.Drawing.Size(70, 22);
            this.lblProductLine.TabIndex = 0;
            this.lblProductLine.Text = "المنتج";
            // 
            // cbProductLine
            // 
            this.cbProductLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductLine.SelectedIndexChanged += new System.EventHandler(this.cbProductLine_SelectedIndexChanged);
            this.cbProductLine.Location = new System.Drawing.Point(80, 25);
            this.cbProductLine.Name = "cbProductLine";
            this.cbProductLine.Size = new System.Drawing.Size(350, 24);
            this.cbProductLine.TabIndex = 1;
            // 
            // rbFiles
            // 
            this.rbFiles.Checked = true;
            this.rbFiles.Location = new System.Drawing.Point(10, 25);
            this.rbFiles.Name = "rbFiles";
            this.rbFiles.Size = new System.Drawing.Size(100, 24);
            this.rbFiles.TabIndex = 0;
            this.rbFiles.Text = "الملفات";
            // 
            // rbSite
            // 
            this.rbSite.Location = new System.Drawing.Point(120, 25);
            this.rbSite.Name = "rbSite";
            this.rbSite.Size = new System.Drawing.Size(100, 24);
            this.rbSite.TabIndex = 1;
            this.rbSite.Text = "المواقع";
            // 
            // txtSearch
            // 
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.Location = new System.Drawing.Point(10, 55);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(220, 24);
            this.txtSearch.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Location = new System.Drawing.Point(240, 51);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(115, 32);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "بحث";
            // 
            // btnLink
            // 
            this.btnLink.UseVisualStyleBackColor = true;
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            this.btnLink.Location = new System.Drawing.Point(10, 252);
            this.btnLink.Name = "btnLink";
            this.btnLink.Size = new System.Drawing.Size(120, 32);
            this.btnLink.TabIndex = 5;
            this.btnLink.Text = "ربط";
            // 
            // btnUnlink
            // 
            this.btnUnlink.UseVisualStyleBackColor = true;
            this.btnUnlink.Click += new System.EventHandler(this.btnUnlink_Click);
            this.btnUnlink.Location = new System.Drawing.Point(10, 252);
            this.btnUnlink.Name = "btnUnlink";
            this.btnUnlink.Size = new System.Drawing.Size(120, 32);
            this.btnUnlink.TabIndex = 1;
            this.btnUnlink.Text = "فك الربط";
            // 
            // lblExcelProduct
            // 
            this.lblExcelProduct.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblExcelProduct.Location = new System.Drawing.Point(10, 204);
            this.lblExcelProduct.Name = "lblExcelProduct";
            this.lblExcelProduct.Size = new System.Drawing.Size(740, 24);
            this.lblExcelProduct.TabIndex = 1;
            this.lblExcelProduct.Text = "السلعة : ";
            // 
            // dgvExcelProducts
            // 
            this.dgvExcelProducts.AllowUserToAddRows = false;
            this.dgvExcelProducts.AllowUserToDeleteRows = false;
            this.dgvExcelProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcelProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ep_id,
            this.col_ep_barcode,
            this.col_ep_name_ar,
            this.col_ep_name_en,
            this.col_ep_imgcnt});
            this.dgvExcelProducts.MultiSelect = false;
            this.dgvExcelProducts.SelectionChanged += new System.EventHandler(this.dgvExcelProducts_SelectionChanged);
            this.dgvExcelProducts.Location = new System.Drawing.Point(10, 58);
            this.dgvExcelProducts.Name = "dgvExcelProducts";
            this.dgvExcelProducts.ReadOnly = true;
            this.dgvExcelProducts.RowHeadersVisible = false;
            this.dgvExcelProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvExcelProducts.Size = new System.Drawing.Size(720, 125);
            this.dgvExcelProducts.TabIndex = 2;
            // 
            // col_ep_id
            // 
            this.col_ep_id.DataPropertyName = "Id";
            this.col_ep_id.HeaderText = "رقم السلعة";
            this.col_ep_id.Name = "col_ep_id";
            this.col_ep_id.Width = 70;
            // 
            // col_ep_barcode
            // 
            this.col_ep_barcode.DataPropertyName = "BarCode";
            this.col_ep_barcode.HeaderText = "الباركود";
            this.col_ep_barcode.Name = "col_ep_barcode";
            this.col_ep_barcode.Width = 110;
            // 
            // col_ep_name_ar
            // 
            this.col_ep_name_ar.DataPropertyName = "NameAr";
            this.col_ep_name_ar.HeaderText = "الاسم عربي";
            this.col_ep_name_ar.Name = "col_ep_name_ar";
            this.col_ep_name_ar.Width = 220;
            // 
            // col_ep_name_en
            // 
            this.col_ep_name_en.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_ep_name_en.DataPropertyName = "NameEn";
            this.col_ep_name_en.HeaderText = "الاسم انجليزي";
            this.col_ep_name_en.Name = "col_ep_name_en";
            // 
            // col_ep_imgcnt
            // 
            this.col_ep_imgcnt.DataPropertyName = "ImgCnt";
            this.col_ep_imgcnt.HeaderText = "عدد الصور";
            this.col_ep_imgcnt.Name = "col_ep_imgcnt";
            this.col_ep_imgcnt.Width = 80;
            // 
            // dgvFound
            // 
            this.dgvFound.AllowUserToAddRows = false;
            this.dgvFound.AllowUserToDeleteRows = false;
            this.dgvFound.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFound.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_found_check,
            this.col_found_id,
            this.col_found_name_ar,
            this.col_found_name_en,
            this.col_found_barcode,
            this.col_found_market});
            this.dgvFound.Location = new System.Drawing.Point(10, 90);
            this.dgvFound.Name = "dgvFound";
            this.dgvFound.RowHeadersVisible = false;
            this.dgvFound.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFound.Size = new System.Drawing.Size(345, 155);
            this.dgvFound.TabIndex = 3;
            // 
            // col_found_check
            // 
            this.col_found_check.HeaderText = "ربط";
            this.col_found_check.Name = "col_found_check";
            this.col_found_check.Width = 45;
            // 
            // col_found_id
            // 
            this.col_found_id.DataPropertyName = "id";
            this.col_found_id.HeaderText = "رقم السلعة";
            this.col_found_id.Name = "col_found_id";
            this.col_found_id.ReadOnly = true;
            this.col_found_id.Width = 70;
            // 
            // col_found_name_ar
            // 
            this.col_found_name_ar.DataPropertyName = "name_ar";
            this.col_found_name_ar.HeaderText = "الاسم عربي";
            this.col_found_name_ar.Name = "col_found_name_ar";
            this.col_found_name_ar.ReadOnly = true;
            this.col_found_name_ar.Width = 120;
            // 
            // col_found_name_en
            // 
            this.col_found_name_en.DataPropertyName = "name_en";
            this.col_found_name_en.HeaderText = "الاسم انجليزي";
            this.col_found_name_en.Name = "col_found_name_en";
            this.col_found_name_en.ReadOnly = true;
            this.col_found_name_en.Width = 100;
            // 
            // col_found_barcode
            // 
            this.col_found_barcode.DataPropertyName = "barcode";
            this.col_found_barcode.HeaderText = "الباركود";
            this.col_found_barcode.Name = "col_found_barcode";
            this.col_found_barcode.ReadOnly = true;
            this.col_found_barcode.Width = 110;
            // 
            // col_found_market
            // 
            this.col_found_market.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_found_market.DataPropertyName = "market_name";
            this.col_found_market.HeaderText = "المتجر";
            this.col_found_market.Name = "col_found_market";
            this.col_found_market.ReadOnly = true;
            // 
            // dgvLinked
            // 
            this.dgvLinked.AllowUserToAddRows = false;
            this.dgvLinked.AllowUserToDeleteRows = false;
            this.dgvLinked.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLinked.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_linked_source,
            this.col_linked_id,
            this.col_linked_name_ar,
            this.col_linked_name_en,
            this.col_linked_barcode,
            this.col_linked_market});
            this.dgvLinked.MultiSelect = false;
            this.dgvLinked.Location = new System.Drawing.Point(10, 25);
            this.dgvLinked.Name = "dgvLinked";
            this.dgvLinked.ReadOnly = true;
            this.dgvLinked.RowHeadersVisible = false;
            this.dgvLinked.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLinked.Size = new System.Drawing.Size(345, 220);
            this.dgvLinked.TabIndex = 0;
            // 
            // col_linked_source
            // 
            this.col_linked_source.DataPropertyName = "source";
            this.col_linked_source.HeaderText = "المصدر";
            this.col_linked_source.Name = "col_linked_source";
            this.col_linked_source.Width = 70;
            // 
            // col_linked_id
            // 
            this.col_linked_id.DataPropertyName = "id";
            this.col_linked_id.HeaderText = "رقم السلعة";
            this.col_linked_id.Name = "col_linked_id";
            this.col_linked_id.Width = 70;
            // 
            // col_linked_name_ar
            // 
            this.col_linked_name_ar.DataPropertyName = "name_ar";
            this.col_linked_name_ar.HeaderText = "الاسم عربي";
            this.col_linked_name_ar.Name = "col_linked_name_ar";
            this.col_linked_name_ar.Width = 120;
            // 
            // col_linked_name_en
            // 
            this.col_linked_name_en.DataPropertyName = "name_en";
            this.col_linked_name_en.HeaderText = "الاسم انجليزي";
            this.col_linked_name_en.Name = "col_linked_name_en";
            this.col_linked_name_en.Width = 100;
            // 
            // col_linked_barcode
            // 
            this.col_linked_barcode.DataPropertyName = "barcode";
            this.col_linked_barcode.HeaderText = "الباركود";
            this.col_linked_barcode.Name = "col_linked_barcode";
            this.col_linked_barcode.Width = 110;
            // 
            // col_linked_market
            // 
            this.col_linked_market.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_linked_market.DataPropertyName = "market_name";
            this.col_linked_market.HeaderText = "المتجر";
            this.col_linked_market.Name = "col_linked_market";
            // 
            // FormLinkProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 590);
            this.Controls.Add(this.pnlHost);
            this.Name = "FormLinkProducts";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ربط السلع المسحوبة من الملفات";
            this.Load += new System.EventHandler(this.FormLinkProducts_Load);
            this.pnlHost.ResumeLayout(false);
            this.gbExcelProduct.ResumeLayout(false);
            this.gbExcelProduct.PerformLayout();
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.gbLinked.ResumeLayout(false);
            this.gbLinked.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcelProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinked)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.GroupBox gbExcelProduct;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.GroupBox gbLinked;
        private System.Windows.Forms.Label lblProductLine;
        private System.Windows.Forms.ComboBox cbProductLine;
        private System.Windows.Forms.RadioButton rbFiles;
        private System.Windows.Forms.RadioButton rbSite;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnLink;
        private System.Windows.Forms.Button btnUnlink;
        private System.Windows.Forms.Label lblExcelProduct;
        private System.Windows.Forms.DataGridView dgvExcelProducts;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_name_ar;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_name_en;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_imgcnt;
        private System.Windows.Forms.DataGridView dgvFound;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_found_check;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_found_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_found_name_ar;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_found_name_en;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_found_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_found_market;
        private System.Windows.Forms.DataGridView dgvLinked;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_linked_source;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_linked_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_linked_name_ar;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_linked_name_en;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_linked_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_linked_market;
    }
}

namespace Octopus.Forms.Items
{
    partial class FormExtendedExcelProducts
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
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblGTIN = new System.Windows.Forms.Label();
            this.txtGTIN = new System.Windows.Forms.TextBox();
            this.lblProductLine = new System.Windows.Forms.Label();
            this.txtProductLine = new System.Windows.Forms.TextBox();
            this.search_btn = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.col_ep_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ep_arabicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ep_englishName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ep_Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_pl_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvValues = new System.Windows.Forms.DataGridView();
            this.col_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_value_en = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHost.SuspendLayout();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.Controls.Add(this.gbSearch);
            this.pnlHost.Controls.Add(this.dgvProducts);
            this.pnlHost.Controls.Add(this.dgvValues);
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(760, 520);
            this.pnlHost.TabIndex = 0;
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.lblName);
            this.gbSearch.Controls.Add(this.txtName);
            this.gbSearch.Controls.Add(this.lblGTIN);
            this.gbSearch.Controls.Add(this.txtGTIN);
            this.gbSearch.Controls.Add(this.lblProductLine);
            this.gbSearch.Controls.Add(this.txtProductLine);
            this.gbSearch.Controls.Add(this.search_btn);
            this.gbSearch.Controls.Add(this.btnOpen);
            this.gbSearch.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gbSearch.Location = new System.Drawing.Point(10, 8);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(740, 100);
            this.gbSearch.TabIndex = 0;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "البحث في السلع";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 28);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 22);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "اسم السلعة";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 26);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(160, 24);
            this.txtName.TabIndex = 1;
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // lblGTIN
            // 
            this.lblGTIN.Location = new System.Drawing.Point(260, 28);
            this.lblGTIN.Name = "lblGTIN";
            this.lblGTIN.Size = new System.Drawing.Size(55, 22);
            this.lblGTIN.TabIndex = 2;
            this.lblGTIN.Text = "الباركود";
            // 
            // txtGTIN
            // 
            this.txtGTIN.Location = new System.Drawing.Point(315, 26);
            this.txtGTIN.Name = "txtGTIN";
            this.txtGTIN.Size = new System.Drawing.Size(120, 24);
            this.txtGTIN.TabIndex = 3;
            this.txtGTIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // lblProductLine
            // 
            this.lblProductLine.Location = new System.Drawing.Point(445, 28);
            this.lblProductLine.Name = "lblProductLine";
            this.lblProductLine.Size = new System.Drawing.Size(50, 22);
            this.lblProductLine.TabIndex = 4;
            this.lblProductLine.Text = "المنتج";
            // 
            // txtProductLine
            // 
            this.txtProductLine.Location = new System.Drawing.Point(495, 26);
            this.txtProductLine.Name = "txtProductLine";
            this.txtProductLine.Size = new System.Drawing.Size(120, 24);
            this.txtProductLine.TabIndex = 5;
            this.txtProductLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // search_btn
            // 
            this.search_btn.Location = new System.Drawing.Point(625, 22);
            this.search_btn.Name = "search_btn";
            this.search_btn.Size = new System.Drawing.Size(105, 32);
            this.search_btn.TabIndex = 6;
            this.search_btn.Text = "بحث";
            this.search_btn.UseVisualStyleBackColor = true;
            this.search_btn.Click += new System.EventHandler(this.search_btn_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(625, 60);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(105, 32);
            this.btnOpen.TabIndex = 7;
            this.btnOpen.Text = "فتح السلعة";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ep_id,
            this.col_ep_arabicName,
            this.col_ep_englishName,
            this.col_ep_Barcode,
            this.col_pl_name});
            this.dgvProducts.Location = new System.Drawing.Point(10, 116);
            this.dgvProducts.MultiSelect = false;
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.ReadOnly = true;
            this.dgvProducts.RowHeadersVisible = false;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(500, 340);
            this.dgvProducts.TabIndex = 1;
            this.dgvProducts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProducts_CellDoubleClick);
            this.dgvProducts.SelectionChanged += new System.EventHandler(this.dgvProducts_SelectionChanged);
            // 
            // col_ep_id
            // 
            this.col_ep_id.DataPropertyName = "ep_id";
            this.col_ep_id.HeaderText = "رقم السلعة";
            this.col_ep_id.Name = "col_ep_id";
            this.col_ep_id.Width = 60;
            // 
            // col_ep_arabicName
            // 
            this.col_ep_arabicName.DataPropertyName = "ep_arabicName";
            this.col_ep_arabicName.HeaderText = "الاسم عربي";
            this.col_ep_arabicName.Name = "col_ep_arabicName";
            this.col_ep_arabicName.Width = 140;
            // 
            // col_ep_englishName
            // 
            this.col_ep_englishName.DataPropertyName = "ep_englishName";
            this.col_ep_englishName.HeaderText = "الاسم انجليزي";
            this.col_ep_englishName.Name = "col_ep_englishName";
            this.col_ep_englishName.Width = 120;
            // 
            // col_ep_Barcode
            // 
            this.col_ep_Barcode.DataPropertyName = "ep_Barcode";
            this.col_ep_Barcode.HeaderText = "الباركود";
            this.col_ep_Barcode.Name = "col_ep_Barcode";
            this.col_ep_Barcode.Width = 100;
            // 
            // col_pl_name
            // 
            this.col_pl_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_pl_name.DataPropertyName = "pl_name";
            this.col_pl_name.HeaderText = "المنتج";
            this.col_pl_name.Name = "col_pl_name";
            // 
            // dgvValues
            // 
            this.dgvValues.AllowUserToAddRows = false;
            this.dgvValues.AllowUserToDeleteRows = false;
            this.dgvValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_value,
            this.col_value_en});
            this.dgvValues.Location = new System.Drawing.Point(520, 116);
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.ReadOnly = true;
            this.dgvValues.RowHeadersVisible = false;
            this.dgvValues.Size = new System.Drawing.Size(230, 340);
            this.dgvValues.TabIndex = 2;
            // 
            // col_value
            // 
            this.col_value.DataPropertyName = "epv_pav_value";
            this.col_value.HeaderText = "المواصفة عربي";
            this.col_value.Name = "col_value";
            this.col_value.Width = 110;
            // 
            // col_value_en
            // 
            this.col_value_en.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_value_en.DataPropertyName = "epv_pav_value_en";
            this.col_value_en.HeaderText = "المواصفة انجليزي";
            this.col_value_en.Name = "col_value_en";
            // 
            // FormExtendedExcelProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.pnlHost);
            this.Name = "FormExtendedExcelProducts";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "السلع";
            this.pnlHost.ResumeLayout(false);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblGTIN;
        private System.Windows.Forms.TextBox txtGTIN;
        private System.Windows.Forms.Label lblProductLine;
        private System.Windows.Forms.TextBox txtProductLine;
        public System.Windows.Forms.Button search_btn;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_arabicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_englishName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ep_Barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_pl_name;
        private System.Windows.Forms.DataGridView dgvValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_value_en;
    }
}

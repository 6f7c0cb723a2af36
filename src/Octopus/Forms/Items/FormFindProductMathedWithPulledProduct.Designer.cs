namespace Octopus.Forms.Items
{
    partial class FormFindProductMathedWithPulledProduct
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle excelProductIdCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFindProductMathedWithPulledProduct));
            this.DGV_productmatched = new System.Windows.Forms.DataGridView();
            this.nameAr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameEn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.excelproductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Replace = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lbl_name = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.btn_newProduct = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_info = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_productmatched)).BeginInit();
            this.SuspendLayout();
            // 
            // DGV_productmatched
            // 
            this.DGV_productmatched.AllowUserToAddRows = false;
            this.DGV_productmatched.AllowUserToDeleteRows = false;
            this.DGV_productmatched.BackgroundColor = System.Drawing.Color.White;
            this.DGV_productmatched.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_productmatched.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameAr,
            this.nameEn,
            this.id,
            this.excelproductId,
            this.Replace});
            this.DGV_productmatched.Location = new System.Drawing.Point(31, 146);
            this.DGV_productmatched.Name = "DGV_productmatched";
            this.DGV_productmatched.ReadOnly = true;
            this.DGV_productmatched.Size = new System.Drawing.Size(712, 274);
            this.DGV_productmatched.TabIndex = 0;
            this.DGV_productmatched.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_productmatched_CellContentClick);
            this.DGV_productmatched.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGV_productmatched_CellPainting);
            // 
            // nameAr
            // 
            this.nameAr.DataPropertyName = "prf_name_ar";
            this.nameAr.HeaderText = "الإسم عربي";
            this.nameAr.Name = "nameAr";
            this.nameAr.ReadOnly = true;
            this.nameAr.Width = 300;
            // 
            // nameEn
            // 
            this.nameEn.DataPropertyName = "prf_name_en";
            this.nameEn.HeaderText = "الإسم انجليزي";
            this.nameEn.Name = "nameEn";
            this.nameEn.ReadOnly = true;
            this.nameEn.Width = 300;
            // 
            // id
            // 
            this.id.DataPropertyName = "prf_id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // excelproductId
            // 
            this.excelproductId.DataPropertyName = "prf_product_sys_id";
            excelProductIdCellStyle.NullValue = "null";
            this.excelproductId.DefaultCellStyle = excelProductIdCellStyle;
            this.excelproductId.HeaderText = "excelproductId";
            this.excelproductId.Name = "excelproductId";
            this.excelproductId.ReadOnly = true;
            this.excelproductId.Visible = false;
            // 
            // Replace
            // 
            this.Replace.HeaderText = "تحديث";
            this.Replace.Name = "Replace";
            this.Replace.ReadOnly = true;
            this.Replace.Width = 60;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(159, 123);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(0, 13);
            this.lbl_name.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "الإسم المراد البحث عنه : ";
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "delete16.ico");
            this.imageList16.Images.SetKeyName(1, "editImages24.ico");
            this.imageList16.Images.SetKeyName(2, "replace2.png");
            this.imageList16.Images.SetKeyName(3, "save.ico");
            this.imageList16.Images.SetKeyName(4, "find.png");
            this.imageList16.Images.SetKeyName(5, "new.png");
            // 
            // btn_newProduct
            // 
            this.btn_newProduct.ImageIndex = 5;
            this.btn_newProduct.ImageList = this.imageList16;
            this.btn_newProduct.Location = new System.Drawing.Point(639, 100);
            this.btn_newProduct.Name = "btn_newProduct";
            this.btn_newProduct.Size = new System.Drawing.Size(49, 41);
            this.btn_newProduct.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btn_newProduct, "سلعة جديدة");
            this.btn_newProduct.UseVisualStyleBackColor = true;
            this.btn_newProduct.Click += new System.EventHandler(this.btn_newProduct_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "prf_name_ar";
            this.dataGridViewTextBoxColumn1.HeaderText = "الأسم عربي";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 300;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "prf_name_en";
            this.dataGridViewTextBoxColumn2.HeaderText = "الاسم انجليزي";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 300;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "prf_id";
            this.dataGridViewTextBoxColumn3.HeaderText = "id";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "prf_product_sys_id";
            this.dataGridViewTextBoxColumn4.HeaderText = "excelproductId";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "تحديث";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Width = 60;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "سلعة جديدة";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Width = 60;
            // 
            // btn_info
            // 
            this.btn_info.ImageIndex = 37;
            this.btn_info.ImageList = this.imageList1;
            this.btn_info.Location = new System.Drawing.Point(694, 100);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new System.Drawing.Size(49, 41);
            this.btn_info.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btn_info, "معلومات عن الشاشة");
            this.btn_info.UseVisualStyleBackColor = true;
            this.btn_info.Click += new System.EventHandler(this.btn_info_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "delete.ico");
            this.imageList1.Images.SetKeyName(1, "first.ico");
            this.imageList1.Images.SetKeyName(2, "last.ico");
            this.imageList1.Images.SetKeyName(3, "new.ico");
            this.imageList1.Images.SetKeyName(4, "next.ico");
            this.imageList1.Images.SetKeyName(5, "previous.ico");
            this.imageList1.Images.SetKeyName(6, "save.ico");
            this.imageList1.Images.SetKeyName(7, "reload.png");
            this.imageList1.Images.SetKeyName(8, "close.ico");
            this.imageList1.Images.SetKeyName(9, "Cash_Add.png");
            this.imageList1.Images.SetKeyName(10, "moneybag.ico");
            this.imageList1.Images.SetKeyName(11, "edit.ico");
            this.imageList1.Images.SetKeyName(12, "delete.ico");
            this.imageList1.Images.SetKeyName(13, "add.ico");
            this.imageList1.Images.SetKeyName(14, "icons8-tax-321.png");
            this.imageList1.Images.SetKeyName(15, "iconfinder_Artboard_1_1790655.png");
            this.imageList1.Images.SetKeyName(16, "link.png");
            this.imageList1.Images.SetKeyName(17, "ReadPices_1.ico");
            this.imageList1.Images.SetKeyName(18, "offersico_1.ico");
            this.imageList1.Images.SetKeyName(19, "linkProducts_2.ico");
            this.imageList1.Images.SetKeyName(20, "EditImages_2.ico");
            this.imageList1.Images.SetKeyName(21, "EditPricesico_3.ico");
            this.imageList1.Images.SetKeyName(22, "info.ico");
            this.imageList1.Images.SetKeyName(23, "offersico_2.ico");
            this.imageList1.Images.SetKeyName(24, "sales.png");
            this.imageList1.Images.SetKeyName(25, "Prices32.ico");
            this.imageList1.Images.SetKeyName(26, "OffersEdit32.ico");
            this.imageList1.Images.SetKeyName(27, "offersAdd32.ico");
            this.imageList1.Images.SetKeyName(28, "offersAdd48.ico");
            this.imageList1.Images.SetKeyName(29, "link_add32.ico");
            this.imageList1.Images.SetKeyName(30, "Save32.ico");
            this.imageList1.Images.SetKeyName(31, "logs32.ico");
            this.imageList1.Images.SetKeyName(32, "OffersEditlRight32.ico");
            this.imageList1.Images.SetKeyName(33, "editImages32.ico");
            this.imageList1.Images.SetKeyName(34, "editImages24.ico");
            this.imageList1.Images.SetKeyName(35, "delete24.ico");
            this.imageList1.Images.SetKeyName(36, "delete32.ico");
            this.imageList1.Images.SetKeyName(37, "Info24.ico");
            this.imageList1.Images.SetKeyName(38, "linkScreen32.ico");
            this.imageList1.Images.SetKeyName(39, "delete16.ico");
            // 
            // FormFindProductMathedWithPulledProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 450);
            this.Controls.Add(this.btn_info);
            this.Controls.Add(this.btn_newProduct);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.DGV_productmatched);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormFindProductMathedWithPulledProduct";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "عرض الاسماء المشابهه";
            ((System.ComponentModel.ISupportInitialize)(this.DGV_productmatched)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView DGV_productmatched;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.Button btn_newProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameAr;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameEn;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn excelproductId;
        private System.Windows.Forms.DataGridViewButtonColumn Replace;
        private System.Windows.Forms.Button btn_info;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
    }
}

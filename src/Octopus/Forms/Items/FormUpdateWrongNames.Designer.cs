namespace Octopus.Forms.Items
{
    partial class FormUpdateWrongNames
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdateWrongNames));
            this.DGV_ProductName = new System.Windows.Forms.DataGridView();
            this.PulledName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameInDB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ep_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Find = new System.Windows.Forms.DataGridViewButtonColumn();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.btn_save = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ch_newproduct = new System.Windows.Forms.CheckBox();
            this.btn_info = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ProductName)).BeginInit();
            this.SuspendLayout();
            // 
            // DGV_ProductName
            // 
            this.DGV_ProductName.AllowUserToAddRows = false;
            this.DGV_ProductName.AllowUserToDeleteRows = false;
            this.DGV_ProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_ProductName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_ProductName.BackgroundColor = System.Drawing.Color.White;
            this.DGV_ProductName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_ProductName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PulledName,
            this.price,
            this.NameInDB,
            this.id,
            this.ep_id,
            this.Find});
            this.DGV_ProductName.Location = new System.Drawing.Point(31, 164);
            this.DGV_ProductName.Name = "DGV_ProductName";
            this.DGV_ProductName.ReadOnly = true;
            this.DGV_ProductName.Size = new System.Drawing.Size(903, 438);
            this.DGV_ProductName.TabIndex = 0;
            this.DGV_ProductName.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_ProductName_CellContentClick);
            this.DGV_ProductName.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGV_ProductName_CellPainting);
            // 
            // PulledName
            // 
            this.PulledName.DataPropertyName = "PulledName";
            this.PulledName.HeaderText = "إسم السلعة المسحوب من الملف";
            this.PulledName.Name = "PulledName";
            this.PulledName.ReadOnly = true;
            // 
            // price
            // 
            this.price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.price.DataPropertyName = "price";
            this.price.HeaderText = "السعر";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            // 
            // NameInDB
            // 
            this.NameInDB.DataPropertyName = "NameInDB";
            this.NameInDB.HeaderText = "إسم السلعة بعد التحديث / التعديل";
            this.NameInDB.Name = "NameInDB";
            this.NameInDB.ReadOnly = true;
            // 
            // id
            // 
            this.id.HeaderText = "Column1";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // ep_id
            // 
            this.ep_id.HeaderText = "Column1";
            this.ep_id.Name = "ep_id";
            this.ep_id.ReadOnly = true;
            this.ep_id.Visible = false;
            // 
            // Find
            // 
            this.Find.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Find.HeaderText = "بحث";
            this.Find.Name = "Find";
            this.Find.ReadOnly = true;
            this.Find.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Find.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Find.Width = 70;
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
            // 
            // btn_save
            // 
            this.btn_save.ImageIndex = 6;
            this.btn_save.ImageList = this.imageList1;
            this.btn_save.Location = new System.Drawing.Point(878, 608);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(56, 42);
            this.btn_save.TabIndex = 1;
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "PulledName";
            this.dataGridViewTextBoxColumn1.HeaderText = "الأسم المسحوب من الملف";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "NameInDB";
            this.dataGridViewTextBoxColumn2.HeaderText = "الأسم في قاعدة البيانات";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 250;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "NameInDB";
            this.dataGridViewTextBoxColumn3.HeaderText = "تحديث الاسم";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "تحديث الاسم";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn1.Width = 60;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "حفظ";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "حفظ";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // ch_newproduct
            // 
            this.ch_newproduct.AutoSize = true;
            this.ch_newproduct.Location = new System.Drawing.Point(31, 138);
            this.ch_newproduct.Name = "ch_newproduct";
            this.ch_newproduct.Size = new System.Drawing.Size(192, 17);
            this.ch_newproduct.TabIndex = 2;
            this.ch_newproduct.Text = "التعامل مع جميع السلع كسلع جديدة";
            this.ch_newproduct.UseVisualStyleBackColor = true;
            this.ch_newproduct.CheckedChanged += new System.EventHandler(this.ch_newproduct_CheckedChanged);
            // 
            // btn_info
            // 
            this.btn_info.ImageIndex = 37;
            this.btn_info.ImageList = this.imageList1;
            this.btn_info.Location = new System.Drawing.Point(878, 116);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new System.Drawing.Size(56, 42);
            this.btn_info.TabIndex = 3;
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
            // FormUpdateWrongNames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(982, 673);
            this.Controls.Add(this.btn_info);
            this.Controls.Add(this.ch_newproduct);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.DGV_ProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormUpdateWrongNames";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعديل / حفظ أسماء السلع المسحوبة";
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ProductName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView DGV_ProductName;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulledName;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameInDB;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ep_id;
        private System.Windows.Forms.DataGridViewButtonColumn Find;
        private System.Windows.Forms.CheckBox ch_newproduct;
        private System.Windows.Forms.Button btn_info;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
    }
}

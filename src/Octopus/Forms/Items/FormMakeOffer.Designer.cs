namespace Octopus.Forms.Items
{
    partial class FormMakeOffer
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
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cbProducts = new System.Windows.Forms.ComboBox();
            this.btnChooseBase = new System.Windows.Forms.Button();
            this.btnAddToBundle = new System.Windows.Forms.Button();
            this.rdNewSize = new System.Windows.Forms.RadioButton();
            this.rdBundle = new System.Windows.Forms.RadioButton();
            this.lblBaseTitle = new System.Windows.Forms.Label();
            this.lblBaseProduct = new System.Windows.Forms.Label();
            this.lblNameAr = new System.Windows.Forms.Label();
            this.txtNameAr = new System.Windows.Forms.TextBox();
            this.lblNameEn = new System.Windows.Forms.Label();
            this.txtNameEn = new System.Windows.Forms.TextBox();
            this.dgvAttributes = new System.Windows.Forms.DataGridView();
            this.colAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNewValue = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvBundle = new System.Windows.Forms.DataGridView();
            this.colChildId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveFromBundle = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBundle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(12, 15);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "بحث عن سلعة";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(100, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 20);
            this.txtSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(306, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 26);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "بحث";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbProducts
            // 
            this.cbProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProducts.FormattingEnabled = true;
            this.cbProducts.Location = new System.Drawing.Point(382, 12);
            this.cbProducts.Name = "cbProducts";
            this.cbProducts.Size = new System.Drawing.Size(280, 21);
            this.cbProducts.TabIndex = 2;
            // 
            // btnChooseBase
            // 
            this.btnChooseBase.Location = new System.Drawing.Point(668, 9);
            this.btnChooseBase.Name = "btnChooseBase";
            this.btnChooseBase.Size = new System.Drawing.Size(120, 26);
            this.btnChooseBase.TabIndex = 3;
            this.btnChooseBase.Text = "السلعة الأساسية";
            this.btnChooseBase.UseVisualStyleBackColor = true;
            this.btnChooseBase.Click += new System.EventHandler(this.btnChooseBase_Click);
            // 
            // btnAddToBundle
            // 
            this.btnAddToBundle.Location = new System.Drawing.Point(668, 9);
            this.btnAddToBundle.Name = "btnAddToBundle";
            this.btnAddToBundle.Size = new System.Drawing.Size(120, 26);
            this.btnAddToBundle.TabIndex = 4;
            this.btnAddToBundle.Text = "إضافة للحزمة";
            this.btnAddToBundle.UseVisualStyleBackColor = true;
            this.btnAddToBundle.Visible = false;
            this.btnAddToBundle.Click += new System.EventHandler(this.btnAddToBundle_Click);
            // 
            // rdNewSize
            // 
            this.rdNewSize.AutoSize = true;
            this.rdNewSize.Checked = true;
            this.rdNewSize.Location = new System.Drawing.Point(12, 45);
            this.rdNewSize.Name = "rdNewSize";
            this.rdNewSize.TabIndex = 5;
            this.rdNewSize.TabStop = true;
            this.rdNewSize.Text = "حجم جديد";
            this.rdNewSize.UseVisualStyleBackColor = true;
            this.rdNewSize.CheckedChanged += new System.EventHandler(this.rdNewSize_CheckedChanged);
            // 
            // rdBundle
            // 
            this.rdBundle.AutoSize = true;
            this.rdBundle.Location = new System.Drawing.Point(110, 45);
            this.rdBundle.Name = "rdBundle";
            this.rdBundle.TabIndex = 6;
            this.rdBundle.Text = "حزمة";
            this.rdBundle.UseVisualStyleBackColor = true;
            // 
            // lblBaseTitle
            // 
            this.lblBaseTitle.AutoSize = true;
            this.lblBaseTitle.Location = new System.Drawing.Point(250, 47);
            this.lblBaseTitle.Name = "lblBaseTitle";
            this.lblBaseTitle.Text = "السلعة الأساسية :";
            // 
            // lblBaseProduct
            // 
            this.lblBaseProduct.AutoSize = true;
            this.lblBaseProduct.Location = new System.Drawing.Point(360, 47);
            this.lblBaseProduct.Name = "lblBaseProduct";
            this.lblBaseProduct.Text = "";
            // 
            // lblNameAr
            // 
            this.lblNameAr.AutoSize = true;
            this.lblNameAr.Location = new System.Drawing.Point(12, 80);
            this.lblNameAr.Name = "lblNameAr";
            this.lblNameAr.Text = "اسم العرض";
            // 
            // txtNameAr
            // 
            this.txtNameAr.Location = new System.Drawing.Point(100, 77);
            this.txtNameAr.Name = "txtNameAr";
            this.txtNameAr.Size = new System.Drawing.Size(280, 20);
            this.txtNameAr.TabIndex = 7;
            // 
            // lblNameEn
            // 
            this.lblNameEn.AutoSize = true;
            this.lblNameEn.Location = new System.Drawing.Point(400, 80);
            this.lblNameEn.Name = "lblNameEn";
            this.lblNameEn.Text = "الاسم الانجليزي";
            // 
            // txtNameEn
            // 
            this.txtNameEn.Location = new System.Drawing.Point(508, 77);
            this.txtNameEn.Name = "txtNameEn";
            this.txtNameEn.Size = new System.Drawing.Size(280, 20);
            this.txtNameEn.TabIndex = 8;
            // 
            // dgvAttributes
            // 
            this.dgvAttributes.AllowUserToAddRows = false;
            this.dgvAttributes.AllowUserToDeleteRows = false;
            this.dgvAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAttribute,
            this.colValue,
            this.colNewValue});
            this.dgvAttributes.Location = new System.Drawing.Point(12, 110);
            this.dgvAttributes.Name = "dgvAttributes";
            this.dgvAttributes.RowHeadersVisible = false;
            this.dgvAttributes.Size = new System.Drawing.Size(776, 280);
            this.dgvAttributes.TabIndex = 9;
            // 
            // colAttribute
            // 
            this.colAttribute.HeaderText = "المواصفة";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.ReadOnly = true;
            this.colAttribute.Width = 180;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "القيمة";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Width = 250;
            // 
            // colNewValue
            // 
            this.colNewValue.HeaderText = "القيمة الجديدة";
            this.colNewValue.Name = "colNewValue";
            this.colNewValue.Width = 300;
            // 
            // dgvBundle
            // 
            this.dgvBundle.AllowUserToAddRows = false;
            this.dgvBundle.AllowUserToDeleteRows = false;
            this.dgvBundle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBundle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChildId,
            this.colChildName,
            this.colQuantity});
            this.dgvBundle.Location = new System.Drawing.Point(12, 110);
            this.dgvBundle.Name = "dgvBundle";
            this.dgvBundle.RowHeadersVisible = false;
            this.dgvBundle.Size = new System.Drawing.Size(776, 280);
            this.dgvBundle.TabIndex = 10;
            this.dgvBundle.Visible = false;
            // 
            // colChildId
            // 
            this.colChildId.HeaderText = "رقم السلعة";
            this.colChildId.Name = "colChildId";
            this.colChildId.ReadOnly = true;
            // 
            // colChildName
            // 
            this.colChildName.HeaderText = "السلعة";
            this.colChildName.Name = "colChildName";
            this.colChildName.ReadOnly = true;
            this.colChildName.Width = 450;
            // 
            // colQuantity
            // 
            this.colQuantity.HeaderText = "الكمية";
            this.colQuantity.Name = "colQuantity";
            // 
            // btnRemoveFromBundle
            // 
            this.btnRemoveFromBundle.Location = new System.Drawing.Point(12, 400);
            this.btnRemoveFromBundle.Name = "btnRemoveFromBundle";
            this.btnRemoveFromBundle.Size = new System.Drawing.Size(120, 30);
            this.btnRemoveFromBundle.TabIndex = 11;
            this.btnRemoveFromBundle.Text = "حذف من الحزمة";
            this.btnRemoveFromBundle.UseVisualStyleBackColor = true;
            this.btnRemoveFromBundle.Visible = false;
            this.btnRemoveFromBundle.Click += new System.EventHandler(this.btnRemoveFromBundle_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(668, 400);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "حفظ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormMakeOffer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 442);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRemoveFromBundle);
            this.Controls.Add(this.dgvBundle);
            this.Controls.Add(this.dgvAttributes);
            this.Controls.Add(this.txtNameEn);
            this.Controls.Add(this.lblNameEn);
            this.Controls.Add(this.txtNameAr);
            this.Controls.Add(this.lblNameAr);
            this.Controls.Add(this.lblBaseProduct);
            this.Controls.Add(this.lblBaseTitle);
            this.Controls.Add(this.rdBundle);
            this.Controls.Add(this.rdNewSize);
            this.Controls.Add(this.btnAddToBundle);
            this.Controls.Add(this.btnChooseBase);
            this.Controls.Add(this.cbProducts);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMakeOffer";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "العروض";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBundle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cbProducts;
        private System.Windows.Forms.Button btnChooseBase;
        private System.Windows.Forms.Button btnAddToBundle;
        private System.Windows.Forms.RadioButton rdNewSize;
        private System.Windows.Forms.RadioButton rdBundle;
        private System.Windows.Forms.Label lblBaseTitle;
        private System.Windows.Forms.Label lblBaseProduct;
        private System.Windows.Forms.Label lblNameAr;
        private System.Windows.Forms.TextBox txtNameAr;
        private System.Windows.Forms.Label lblNameEn;
        private System.Windows.Forms.TextBox txtNameEn;
        private System.Windows.Forms.DataGridView dgvAttributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttribute;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn colNewValue;
        private System.Windows.Forms.DataGridView dgvBundle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.Button btnRemoveFromBundle;
        private System.Windows.Forms.Button btnSave;
    }
}

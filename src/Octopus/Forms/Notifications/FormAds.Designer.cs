namespace Octopus.Forms.Notifications
{
    partial class FormAds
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
            this.lblMsgAr = new System.Windows.Forms.Label();
            this.txtMsgAr = new System.Windows.Forms.TextBox();
            this.lblMsgEn = new System.Windows.Forms.Label();
            this.txtMsgEn = new System.Windows.Forms.TextBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblExpire = new System.Windows.Forms.Label();
            this.dtpExpire = new System.Windows.Forms.DateTimePicker();
            this.chkOfferOnly = new System.Windows.Forms.CheckBox();
            this.lblLinkKind = new System.Windows.Forms.Label();
            this.cmbLinkKind = new System.Windows.Forms.ComboBox();
            this.lblLinkTarget = new System.Windows.Forms.Label();
            this.cmbLinkTarget = new System.Windows.Forms.ComboBox();
            this.numLinkProduct = new System.Windows.Forms.NumericUpDown();
            this.lblImage = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnChooseImage = new System.Windows.Forms.Button();
            this.lblPlaceKind = new System.Windows.Forms.Label();
            this.cmbPlaceKind = new System.Windows.Forms.ComboBox();
            this.lblPlaceTarget = new System.Windows.Forms.Label();
            this.cmbPlaceTarget = new System.Windows.Forms.ComboBox();
            this.numPlaceProduct = new System.Windows.Forms.NumericUpDown();
            this.btnAddPlace = new System.Windows.Forms.Button();
            this.btnRemovePlace = new System.Windows.Forms.Button();
            this.dgvPlaces = new System.Windows.Forms.DataGridView();
            this.colPlaceKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLinkProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlaceProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlaces)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsgAr
            // 
            this.lblMsgAr.AutoSize = true;
            this.lblMsgAr.Location = new System.Drawing.Point(10, 71);
            this.lblMsgAr.Name = "lblMsgAr";
            this.lblMsgAr.Text = "نص الإعلان بالعربية";
            // 
            // txtMsgAr
            // 
            this.txtMsgAr.Location = new System.Drawing.Point(130, 68);
            this.txtMsgAr.Name = "txtMsgAr";
            this.txtMsgAr.Size = new System.Drawing.Size(230, 50);
            this.txtMsgAr.TabIndex = 0;
            this.txtMsgAr.Multiline = true;
            // 
            // lblMsgEn
            // 
            this.lblMsgEn.AutoSize = true;
            this.lblMsgEn.Location = new System.Drawing.Point(10, 126);
            this.lblMsgEn.Name = "lblMsgEn";
            this.lblMsgEn.Text = "نص الإعلان بالإنجليزية";
            // 
            // txtMsgEn
            // 
            this.txtMsgEn.Location = new System.Drawing.Point(130, 123);
            this.txtMsgEn.Name = "txtMsgEn";
            this.txtMsgEn.Size = new System.Drawing.Size(230, 50);
            this.txtMsgEn.TabIndex = 1;
            this.txtMsgEn.Multiline = true;
            this.txtMsgEn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(10, 181);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "بداية الإعلان";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(130, 178);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(230, 20);
            this.dtpStart.TabIndex = 2;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblExpire
            // 
            this.lblExpire.AutoSize = true;
            this.lblExpire.Location = new System.Drawing.Point(10, 211);
            this.lblExpire.Name = "lblExpire";
            this.lblExpire.Text = "انتهاء الإعلان";
            // 
            // dtpExpire
            // 
            this.dtpExpire.Location = new System.Drawing.Point(130, 208);
            this.dtpExpire.Name = "dtpExpire";
            this.dtpExpire.Size = new System.Drawing.Size(230, 20);
            this.dtpExpire.TabIndex = 3;
            this.dtpExpire.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // chkOfferOnly
            // 
            this.chkOfferOnly.Location = new System.Drawing.Point(130, 238);
            this.chkOfferOnly.Name = "chkOfferOnly";
            this.chkOfferOnly.Size = new System.Drawing.Size(230, 20);
            this.chkOfferOnly.TabIndex = 4;
            this.chkOfferOnly.Text = "للعروض فقط";
            // 
            // lblLinkKind
            // 
            this.lblLinkKind.AutoSize = true;
            this.lblLinkKind.Location = new System.Drawing.Point(10, 271);
            this.lblLinkKind.Name = "lblLinkKind";
            this.lblLinkKind.Text = "يفتح الإعلان على";
            // 
            // cmbLinkKind
            // 
            this.cmbLinkKind.Location = new System.Drawing.Point(130, 268);
            this.cmbLinkKind.Name = "cmbLinkKind";
            this.cmbLinkKind.Size = new System.Drawing.Size(230, 21);
            this.cmbLinkKind.TabIndex = 5;
            this.cmbLinkKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkKind.SelectedIndexChanged += new System.EventHandler(this.cmbLinkKind_SelectedIndexChanged);
            // 
            // lblLinkTarget
            // 
            this.lblLinkTarget.AutoSize = true;
            this.lblLinkTarget.Location = new System.Drawing.Point(10, 301);
            this.lblLinkTarget.Name = "lblLinkTarget";
            this.lblLinkTarget.Text = "الاسم / رقم السلعة";
            // 
            // cmbLinkTarget
            // 
            this.cmbLinkTarget.Location = new System.Drawing.Point(130, 298);
            this.cmbLinkTarget.Name = "cmbLinkTarget";
            this.cmbLinkTarget.Size = new System.Drawing.Size(230, 21);
            this.cmbLinkTarget.TabIndex = 6;
            this.cmbLinkTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // numLinkProduct
            // 
            this.numLinkProduct.Location = new System.Drawing.Point(130, 298);
            this.numLinkProduct.Name = "numLinkProduct";
            this.numLinkProduct.Size = new System.Drawing.Size(130, 20);
            this.numLinkProduct.TabIndex = 7;
            this.numLinkProduct.Maximum = new decimal(new int[] { -727379969, 232, 0, 0 });
            this.numLinkProduct.Visible = false;
            this.numLinkProduct.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(10, 333);
            this.lblImage.Name = "lblImage";
            this.lblImage.Text = "صورة الإعلان";
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(130, 330);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(150, 90);
            this.picImage.TabIndex = 8;
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabStop = false;
            // 
            // btnChooseImage
            // 
            this.btnChooseImage.Location = new System.Drawing.Point(285, 330);
            this.btnChooseImage.Name = "btnChooseImage";
            this.btnChooseImage.Size = new System.Drawing.Size(75, 28);
            this.btnChooseImage.TabIndex = 9;
            this.btnChooseImage.Text = "اختيار صورة";
            this.btnChooseImage.UseVisualStyleBackColor = true;
            this.btnChooseImage.Click += new System.EventHandler(this.btnChooseImage_Click);
            // 
            // lblPlaceKind
            // 
            this.lblPlaceKind.AutoSize = true;
            this.lblPlaceKind.Location = new System.Drawing.Point(380, 71);
            this.lblPlaceKind.Name = "lblPlaceKind";
            this.lblPlaceKind.Text = "مكان الظهور";
            // 
            // cmbPlaceKind
            // 
            this.cmbPlaceKind.Location = new System.Drawing.Point(500, 68);
            this.cmbPlaceKind.Name = "cmbPlaceKind";
            this.cmbPlaceKind.Size = new System.Drawing.Size(240, 21);
            this.cmbPlaceKind.TabIndex = 10;
            this.cmbPlaceKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlaceKind.SelectedIndexChanged += new System.EventHandler(this.cmbPlaceKind_SelectedIndexChanged);
            // 
            // lblPlaceTarget
            // 
            this.lblPlaceTarget.AutoSize = true;
            this.lblPlaceTarget.Location = new System.Drawing.Point(380, 101);
            this.lblPlaceTarget.Name = "lblPlaceTarget";
            this.lblPlaceTarget.Text = "الاسم / رقم السلعة";
            // 
            // cmbPlaceTarget
            // 
            this.cmbPlaceTarget.Location = new System.Drawing.Point(500, 98);
            this.cmbPlaceTarget.Name = "cmbPlaceTarget";
            this.cmbPlaceTarget.Size = new System.Drawing.Size(240, 21);
            this.cmbPlaceTarget.TabIndex = 11;
            this.cmbPlaceTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // numPlaceProduct
            // 
            this.numPlaceProduct.Location = new System.Drawing.Point(500, 98);
            this.numPlaceProduct.Name = "numPlaceProduct";
            this.numPlaceProduct.Size = new System.Drawing.Size(130, 20);
            this.numPlaceProduct.TabIndex = 12;
            this.numPlaceProduct.Maximum = new decimal(new int[] { -727379969, 232, 0, 0 });
            this.numPlaceProduct.Visible = false;
            this.numPlaceProduct.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // btnAddPlace
            // 
            this.btnAddPlace.Location = new System.Drawing.Point(500, 128);
            this.btnAddPlace.Name = "btnAddPlace";
            this.btnAddPlace.Size = new System.Drawing.Size(115, 28);
            this.btnAddPlace.TabIndex = 13;
            this.btnAddPlace.Text = "إضافة المكان";
            this.btnAddPlace.UseVisualStyleBackColor = true;
            this.btnAddPlace.Click += new System.EventHandler(this.btnAddPlace_Click);
            // 
            // btnRemovePlace
            // 
            this.btnRemovePlace.Location = new System.Drawing.Point(625, 128);
            this.btnRemovePlace.Name = "btnRemovePlace";
            this.btnRemovePlace.Size = new System.Drawing.Size(115, 28);
            this.btnRemovePlace.TabIndex = 14;
            this.btnRemovePlace.Text = "حذف المكان";
            this.btnRemovePlace.UseVisualStyleBackColor = true;
            this.btnRemovePlace.Click += new System.EventHandler(this.btnRemovePlace_Click);
            // 
            // dgvPlaces
            // 
            this.dgvPlaces.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPlaceKind,
            this.colPlaceName});
            this.dgvPlaces.Location = new System.Drawing.Point(380, 163);
            this.dgvPlaces.Name = "dgvPlaces";
            this.dgvPlaces.Size = new System.Drawing.Size(360, 280);
            this.dgvPlaces.TabIndex = 15;
            this.dgvPlaces.AllowUserToAddRows = false;
            this.dgvPlaces.AllowUserToDeleteRows = false;
            this.dgvPlaces.ReadOnly = true;
            this.dgvPlaces.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPlaces.MultiSelect = false;
            this.dgvPlaces.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            // 
            // colPlaceKind
            // 
            this.colPlaceKind.HeaderText = "المكان";
            this.colPlaceKind.Name = "colPlaceKind";
            this.colPlaceKind.ReadOnly = true;
            // 
            // colPlaceName
            // 
            this.colPlaceName.HeaderText = "الاسم";
            this.colPlaceName.Name = "colPlaceName";
            this.colPlaceName.ReadOnly = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 470);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "حفظ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(250, 470);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(110, 30);
            this.btnNew.TabIndex = 17;
            this.btnNew.Text = "إعلان جديد";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(370, 470);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 30);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "حذف الإعلان";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FormAds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvPlaces);
            this.Controls.Add(this.btnRemovePlace);
            this.Controls.Add(this.btnAddPlace);
            this.Controls.Add(this.numPlaceProduct);
            this.Controls.Add(this.cmbPlaceTarget);
            this.Controls.Add(this.lblPlaceTarget);
            this.Controls.Add(this.cmbPlaceKind);
            this.Controls.Add(this.lblPlaceKind);
            this.Controls.Add(this.btnChooseImage);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.numLinkProduct);
            this.Controls.Add(this.cmbLinkTarget);
            this.Controls.Add(this.lblLinkTarget);
            this.Controls.Add(this.cmbLinkKind);
            this.Controls.Add(this.lblLinkKind);
            this.Controls.Add(this.chkOfferOnly);
            this.Controls.Add(this.dtpExpire);
            this.Controls.Add(this.lblExpire);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.txtMsgEn);
            this.Controls.Add(this.lblMsgEn);
            this.Controls.Add(this.txtMsgAr);
            this.Controls.Add(this.lblMsgAr);
            this.Name = "FormAds";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "الإعلانات";
            ((System.ComponentModel.ISupportInitialize)(this.numLinkProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlaceProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlaces)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMsgAr;
        private System.Windows.Forms.TextBox txtMsgAr;
        private System.Windows.Forms.Label lblMsgEn;
        private System.Windows.Forms.TextBox txtMsgEn;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblExpire;
        private System.Windows.Forms.DateTimePicker dtpExpire;
        private System.Windows.Forms.CheckBox chkOfferOnly;
        private System.Windows.Forms.Label lblLinkKind;
        private System.Windows.Forms.ComboBox cmbLinkKind;
        private System.Windows.Forms.Label lblLinkTarget;
        private System.Windows.Forms.ComboBox cmbLinkTarget;
        private System.Windows.Forms.NumericUpDown numLinkProduct;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Button btnChooseImage;
        private System.Windows.Forms.Label lblPlaceKind;
        private System.Windows.Forms.ComboBox cmbPlaceKind;
        private System.Windows.Forms.Label lblPlaceTarget;
        private System.Windows.Forms.ComboBox cmbPlaceTarget;
        private System.Windows.Forms.NumericUpDown numPlaceProduct;
        private System.Windows.Forms.Button btnAddPlace;
        private System.Windows.Forms.Button btnRemovePlace;
        private System.Windows.Forms.DataGridView dgvPlaces;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlaceKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlaceName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
    }
}

namespace Octopus.Forms.Notifications
{
    partial class FormNotification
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
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblMsgAr = new System.Windows.Forms.Label();
            this.txtMsgAr = new System.Windows.Forms.TextBox();
            this.lblMsgEn = new System.Windows.Forms.Label();
            this.txtMsgEn = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblUsersGroup = new System.Windows.Forms.Label();
            this.cmbUsersGroup = new System.Windows.Forms.ComboBox();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.numPercentage = new System.Windows.Forms.NumericUpDown();
            this.lblImage = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnChooseImage = new System.Windows.Forms.Button();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.lblFrequencyRange = new System.Windows.Forms.Label();
            this.cmbFrequencyRange = new System.Windows.Forms.ComboBox();
            this.lblMaxLimit = new System.Windows.Forms.Label();
            this.numMaxLimit = new System.Windows.Forms.NumericUpDown();
            this.lblOffersType = new System.Windows.Forms.Label();
            this.cmbOffersType = new System.Windows.Forms.ComboBox();
            this.lblOffersFrom = new System.Windows.Forms.Label();
            this.cmbOffersFrom = new System.Windows.Forms.ComboBox();
            this.lblScreens = new System.Windows.Forms.Label();
            this.clbScreens = new System.Windows.Forms.CheckedListBox();
            this.lblLocations = new System.Windows.Forms.Label();
            this.clbLocations = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(10, 71);
            this.lblType.Name = "lblType";
            this.lblType.Text = "نوع الإشعار";
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(130, 68);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(230, 21);
            this.cmbType.TabIndex = 0;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblMsgAr
            // 
            this.lblMsgAr.AutoSize = true;
            this.lblMsgAr.Location = new System.Drawing.Point(10, 101);
            this.lblMsgAr.Name = "lblMsgAr";
            this.lblMsgAr.Text = "نص الإشعار بالعربية";
            // 
            // txtMsgAr
            // 
            this.txtMsgAr.Location = new System.Drawing.Point(130, 98);
            this.txtMsgAr.Name = "txtMsgAr";
            this.txtMsgAr.Size = new System.Drawing.Size(230, 50);
            this.txtMsgAr.TabIndex = 1;
            this.txtMsgAr.Multiline = true;
            // 
            // lblMsgEn
            // 
            this.lblMsgEn.AutoSize = true;
            this.lblMsgEn.Location = new System.Drawing.Point(10, 156);
            this.lblMsgEn.Name = "lblMsgEn";
            this.lblMsgEn.Text = "نص الإشعار بالإنجليزية";
            // 
            // txtMsgEn
            // 
            this.txtMsgEn.Location = new System.Drawing.Point(130, 153);
            this.txtMsgEn.Name = "txtMsgEn";
            this.txtMsgEn.Size = new System.Drawing.Size(230, 50);
            this.txtMsgEn.TabIndex = 2;
            this.txtMsgEn.Multiline = true;
            this.txtMsgEn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(10, 211);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Text = "الرابط";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(130, 208);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(230, 20);
            this.txtUrl.TabIndex = 3;
            this.txtUrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(10, 241);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "بداية الإشعار";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(130, 238);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(230, 20);
            this.dtpStart.TabIndex = 4;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(10, 271);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Text = "نهاية الإشعار";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(130, 268);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(230, 20);
            this.dtpEnd.TabIndex = 5;
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblUsersGroup
            // 
            this.lblUsersGroup.AutoSize = true;
            this.lblUsersGroup.Location = new System.Drawing.Point(10, 301);
            this.lblUsersGroup.Name = "lblUsersGroup";
            this.lblUsersGroup.Text = "فئة المستخدمين";
            // 
            // cmbUsersGroup
            // 
            this.cmbUsersGroup.Location = new System.Drawing.Point(130, 298);
            this.cmbUsersGroup.Name = "cmbUsersGroup";
            this.cmbUsersGroup.Size = new System.Drawing.Size(230, 21);
            this.cmbUsersGroup.TabIndex = 6;
            this.cmbUsersGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUsersGroup.SelectedIndexChanged += new System.EventHandler(this.cmbUsersGroup_SelectedIndexChanged);
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Location = new System.Drawing.Point(10, 331);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Text = "نسبة المستخدمين %";
            // 
            // numPercentage
            // 
            this.numPercentage.Location = new System.Drawing.Point(130, 328);
            this.numPercentage.Name = "numPercentage";
            this.numPercentage.Size = new System.Drawing.Size(80, 20);
            this.numPercentage.TabIndex = 7;
            this.numPercentage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(10, 361);
            this.lblImage.Name = "lblImage";
            this.lblImage.Text = "صورة الإشعار";
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(130, 358);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(150, 90);
            this.picImage.TabIndex = 8;
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabStop = false;
            // 
            // btnChooseImage
            // 
            this.btnChooseImage.Location = new System.Drawing.Point(285, 358);
            this.btnChooseImage.Name = "btnChooseImage";
            this.btnChooseImage.Size = new System.Drawing.Size(75, 28);
            this.btnChooseImage.TabIndex = 9;
            this.btnChooseImage.Text = "اختيار صورة";
            this.btnChooseImage.UseVisualStyleBackColor = true;
            this.btnChooseImage.Click += new System.EventHandler(this.btnChooseImage_Click);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(380, 71);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Text = "تكرار الإشعار";
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.Location = new System.Drawing.Point(500, 68);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(240, 21);
            this.cmbFrequency.TabIndex = 10;
            this.cmbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbFrequency_SelectedIndexChanged);
            // 
            // lblFrequencyRange
            // 
            this.lblFrequencyRange.AutoSize = true;
            this.lblFrequencyRange.Location = new System.Drawing.Point(380, 101);
            this.lblFrequencyRange.Name = "lblFrequencyRange";
            this.lblFrequencyRange.Text = "فترة التكرار";
            // 
            // cmbFrequencyRange
            // 
            this.cmbFrequencyRange.Location = new System.Drawing.Point(500, 98);
            this.cmbFrequencyRange.Name = "cmbFrequencyRange";
            this.cmbFrequencyRange.Size = new System.Drawing.Size(240, 21);
            this.cmbFrequencyRange.TabIndex = 11;
            this.cmbFrequencyRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMaxLimit
            // 
            this.lblMaxLimit.AutoSize = true;
            this.lblMaxLimit.Location = new System.Drawing.Point(380, 131);
            this.lblMaxLimit.Name = "lblMaxLimit";
            this.lblMaxLimit.Text = "أقصى عدد مرات الظهور";
            // 
            // numMaxLimit
            // 
            this.numMaxLimit.Location = new System.Drawing.Point(500, 128);
            this.numMaxLimit.Name = "numMaxLimit";
            this.numMaxLimit.Size = new System.Drawing.Size(80, 20);
            this.numMaxLimit.TabIndex = 12;
            this.numMaxLimit.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numMaxLimit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblOffersType
            // 
            this.lblOffersType.AutoSize = true;
            this.lblOffersType.Location = new System.Drawing.Point(380, 161);
            this.lblOffersType.Name = "lblOffersType";
            this.lblOffersType.Text = "نوع العرض";
            // 
            // cmbOffersType
            // 
            this.cmbOffersType.Location = new System.Drawing.Point(500, 158);
            this.cmbOffersType.Name = "cmbOffersType";
            this.cmbOffersType.Size = new System.Drawing.Size(240, 21);
            this.cmbOffersType.TabIndex = 13;
            this.cmbOffersType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffersType.SelectedIndexChanged += new System.EventHandler(this.cmbOffersType_SelectedIndexChanged);
            // 
            // lblOffersFrom
            // 
            this.lblOffersFrom.AutoSize = true;
            this.lblOffersFrom.Location = new System.Drawing.Point(380, 191);
            this.lblOffersFrom.Name = "lblOffersFrom";
            this.lblOffersFrom.Text = "العرض من";
            // 
            // cmbOffersFrom
            // 
            this.cmbOffersFrom.Location = new System.Drawing.Point(500, 188);
            this.cmbOffersFrom.Name = "cmbOffersFrom";
            this.cmbOffersFrom.Size = new System.Drawing.Size(240, 21);
            this.cmbOffersFrom.TabIndex = 14;
            this.cmbOffersFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblScreens
            // 
            this.lblScreens.AutoSize = true;
            this.lblScreens.Location = new System.Drawing.Point(380, 221);
            this.lblScreens.Name = "lblScreens";
            this.lblScreens.Text = "أماكن الظهور";
            // 
            // clbScreens
            // 
            this.clbScreens.Location = new System.Drawing.Point(500, 218);
            this.clbScreens.Name = "clbScreens";
            this.clbScreens.Size = new System.Drawing.Size(240, 50);
            this.clbScreens.TabIndex = 15;
            this.clbScreens.CheckOnClick = true;
            this.clbScreens.DisplayMember = "ns_name_ar";
            // 
            // lblLocations
            // 
            this.lblLocations.AutoSize = true;
            this.lblLocations.Location = new System.Drawing.Point(380, 281);
            this.lblLocations.Name = "lblLocations";
            this.lblLocations.Text = "المناطق";
            // 
            // clbLocations
            // 
            this.clbLocations.Location = new System.Drawing.Point(500, 278);
            this.clbLocations.Name = "clbLocations";
            this.clbLocations.Size = new System.Drawing.Size(240, 90);
            this.clbLocations.TabIndex = 16;
            this.clbLocations.CheckOnClick = true;
            this.clbLocations.DisplayMember = "luv_name";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 470);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "حفظ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(250, 470);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(110, 30);
            this.btnNew.TabIndex = 18;
            this.btnNew.Text = "إشعار جديد";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // FormNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.clbLocations);
            this.Controls.Add(this.lblLocations);
            this.Controls.Add(this.clbScreens);
            this.Controls.Add(this.lblScreens);
            this.Controls.Add(this.cmbOffersFrom);
            this.Controls.Add(this.lblOffersFrom);
            this.Controls.Add(this.cmbOffersType);
            this.Controls.Add(this.lblOffersType);
            this.Controls.Add(this.numMaxLimit);
            this.Controls.Add(this.lblMaxLimit);
            this.Controls.Add(this.cmbFrequencyRange);
            this.Controls.Add(this.lblFrequencyRange);
            this.Controls.Add(this.cmbFrequency);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.btnChooseImage);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.numPercentage);
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.cmbUsersGroup);
            this.Controls.Add(this.lblUsersGroup);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtMsgEn);
            this.Controls.Add(this.lblMsgEn);
            this.Controls.Add(this.txtMsgAr);
            this.Controls.Add(this.lblMsgAr);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblType);
            this.Name = "FormNotification";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "الإشعارات";
            ((System.ComponentModel.ISupportInitialize)(this.numPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblMsgAr;
        private System.Windows.Forms.TextBox txtMsgAr;
        private System.Windows.Forms.Label lblMsgEn;
        private System.Windows.Forms.TextBox txtMsgEn;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblUsersGroup;
        private System.Windows.Forms.ComboBox cmbUsersGroup;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.NumericUpDown numPercentage;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Button btnChooseImage;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox cmbFrequency;
        private System.Windows.Forms.Label lblFrequencyRange;
        private System.Windows.Forms.ComboBox cmbFrequencyRange;
        private System.Windows.Forms.Label lblMaxLimit;
        private System.Windows.Forms.NumericUpDown numMaxLimit;
        private System.Windows.Forms.Label lblOffersType;
        private System.Windows.Forms.ComboBox cmbOffersType;
        private System.Windows.Forms.Label lblOffersFrom;
        private System.Windows.Forms.ComboBox cmbOffersFrom;
        private System.Windows.Forms.Label lblScreens;
        private System.Windows.Forms.CheckedListBox clbScreens;
        private System.Windows.Forms.Label lblLocations;
        private System.Windows.Forms.CheckedListBox clbLocations;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
    }
}

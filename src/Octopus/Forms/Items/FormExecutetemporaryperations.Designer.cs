namespace Octopus.Forms.Items
{
    partial class FormExecutetemporaryperations
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExecutetemporaryperations));
            this.btn_splitename = new System.Windows.Forms.Button();
            this.btn_updateexprireprice = new System.Windows.Forms.Button();
            this.copyimageitemtype = new System.Windows.Forms.Button();
            this.uploadimagetoftp = new System.Windows.Forms.Button();
            this.CountGTINBtn = new System.Windows.Forms.Button();
            this.TotalGtinLbl = new System.Windows.Forms.Label();
            this.TotalGtinCount = new System.Windows.Forms.Label();
            this.ValidGtinLbl = new System.Windows.Forms.Label();
            this.ValidGtinCount = new System.Windows.Forms.Label();
            this.InvalidGtinLbl = new System.Windows.Forms.Label();
            this.InvalidGtinCount = new System.Windows.Forms.Label();
            this.btn_description = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TextboxOfValidGtins = new System.Windows.Forms.RichTextBox();
            this.lb_textValidGTINs = new System.Windows.Forms.Label();
            this.SaveGtinStatusBtn = new System.Windows.Forms.Button();
            this.btnEncryption = new System.Windows.Forms.Button();
            this.btnDecryption = new System.Windows.Forms.Button();
            this.txtToEncrypt = new System.Windows.Forms.TextBox();
            this.txtToDecrypt = new System.Windows.Forms.TextBox();
            this.ImportToElasticbtn = new System.Windows.Forms.Button();
            this.ImportEpToElastic = new System.Windows.Forms.Button();
            this.downloadUpdates = new System.Windows.Forms.Button();
            this.pushUpdates = new System.Windows.Forms.Button();
            this.btn_updateAllPrice = new System.Windows.Forms.Button();
            this.btn_ImportHistory = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_splitename
            // 
            this.btn_splitename.Location = new System.Drawing.Point(39, 115);
            this.btn_splitename.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_splitename.Name = "btn_splitename";
            this.btn_splitename.Size = new System.Drawing.Size(407, 32);
            this.btn_splitename.TabIndex = 0;
            this.btn_splitename.Text = "تقسيم الكلمات في الشركات وانواع السلع والسلع للبحث في تطبيق الهاتف";
            this.btn_splitename.UseVisualStyleBackColor = true;
            this.btn_splitename.Click += new System.EventHandler(this.btn_splitename_Click);
            // 
            // btn_updateexprireprice
            // 
            this.btn_updateexprireprice.Location = new System.Drawing.Point(39, 163);
            this.btn_updateexprireprice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_updateexprireprice.Name = "btn_updateexprireprice";
            this.btn_updateexprireprice.Size = new System.Drawing.Size(407, 32);
            this.btn_updateexprireprice.TabIndex = 1;
            this.btn_updateexprireprice.Text = "تحديث الاسعار التي تم انتهاء تاريخ تخفيضها";
            this.btn_updateexprireprice.UseVisualStyleBackColor = true;
            this.btn_updateexprireprice.Click += new System.EventHandler(this.btn_updateexprireprice_Click);
            // 
            // copyimageitemtype
            // 
            this.copyimageitemtype.Location = new System.Drawing.Point(39, 212);
            this.copyimageitemtype.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.copyimageitemtype.Name = "copyimageitemtype";
            this.copyimageitemtype.Size = new System.Drawing.Size(407, 32);
            this.copyimageitemtype.TabIndex = 2;
            this.copyimageitemtype.Text = "نسخ صور انواع السلع ";
            this.copyimageitemtype.UseVisualStyleBackColor = true;
            this.copyimageitemtype.Click += new System.EventHandler(this.copyimageitemtype_Click);
            // 
            // uploadimagetoftp
            // 
            this.uploadimagetoftp.Location = new System.Drawing.Point(39, 261);
            this.uploadimagetoftp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uploadimagetoftp.Name = "uploadimagetoftp";
            this.uploadimagetoftp.Size = new System.Drawing.Size(407, 32);
            this.uploadimagetoftp.TabIndex = 3;
            this.uploadimagetoftp.Text = "رفع الصور علي FTP SERVER";
            this.uploadimagetoftp.UseVisualStyleBackColor = true;
            this.uploadimagetoftp.Click += new System.EventHandler(this.uploadimagetoftp_Click);
            // 
            // CountGTINBtn
            // 
            this.CountGTINBtn.Location = new System.Drawing.Point(39, 312);
            this.CountGTINBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CountGTINBtn.Name = "CountGTINBtn";
            this.CountGTINBtn.Size = new System.Drawing.Size(407, 32);
            this.CountGTINBtn.TabIndex = 4;
            this.CountGTINBtn.Text = "تحقق من عدد ال GTIN";
            this.CountGTINBtn.UseVisualStyleBackColor = true;
            this.CountGTINBtn.Visible = false;
            this.CountGTINBtn.Click += new System.EventHandler(this.button1_Click);
            // 
            // TotalGtinLbl
            // 
            this.TotalGtinLbl.AutoSize = true;
            this.TotalGtinLbl.Location = new System.Drawing.Point(75, 430);
            this.TotalGtinLbl.Name = "TotalGtinLbl";
            this.TotalGtinLbl.Size = new System.Drawing.Size(101, 13);
            this.TotalGtinLbl.TabIndex = 5;
            this.TotalGtinLbl.Text = "العدد الكلي لل GTIN";
            this.TotalGtinLbl.Visible = false;
            // 
            // TotalGtinCount
            // 
            this.TotalGtinCount.AutoSize = true;
            this.TotalGtinCount.Location = new System.Drawing.Point(301, 430);
            this.TotalGtinCount.Name = "TotalGtinCount";
            this.TotalGtinCount.Size = new System.Drawing.Size(0, 13);
            this.TotalGtinCount.TabIndex = 6;
            // 
            // ValidGtinLbl
            // 
            this.ValidGtinLbl.AutoSize = true;
            this.ValidGtinLbl.Location = new System.Drawing.Point(75, 470);
            this.ValidGtinLbl.Name = "ValidGtinLbl";
            this.ValidGtinLbl.Size = new System.Drawing.Size(107, 13);
            this.ValidGtinLbl.TabIndex = 7;
            this.ValidGtinLbl.Text = "عدد ال GTIN الصحيحة";
            this.ValidGtinLbl.Visible = false;
            // 
            // ValidGtinCount
            // 
            this.ValidGtinCount.AutoSize = true;
            this.ValidGtinCount.Location = new System.Drawing.Point(301, 470);
            this.ValidGtinCount.Name = "ValidGtinCount";
            this.ValidGtinCount.Size = new System.Drawing.Size(0, 13);
            this.ValidGtinCount.TabIndex = 8;
            // 
            // InvalidGtinLbl
            // 
            this.InvalidGtinLbl.AutoSize = true;
            this.InvalidGtinLbl.Location = new System.Drawing.Point(75, 511);
            this.InvalidGtinLbl.Name = "InvalidGtinLbl";
            this.InvalidGtinLbl.Size = new System.Drawing.Size(125, 13);
            this.InvalidGtinLbl.TabIndex = 9;
            this.InvalidGtinLbl.Text = "عدد ال GTIN الغير صحيحة";
            this.InvalidGtinLbl.Visible = false;
            // 
            // InvalidGtinCount
            // 
            this.InvalidGtinCount.AutoSize = true;
            this.InvalidGtinCount.Location = new System.Drawing.Point(301, 511);
            this.InvalidGtinCount.Name = "InvalidGtinCount";
            this.InvalidGtinCount.Size = new System.Drawing.Size(0, 13);
            this.InvalidGtinCount.TabIndex = 10;
            // 
            // btn_description
            // 
            this.btn_description.ImageIndex = 0;
            this.btn_description.ImageList = this.imageList1;
            this.btn_description.Location = new System.Drawing.Point(821, 112);
            this.btn_description.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_description.Name = "btn_description";
            this.btn_description.Size = new System.Drawing.Size(41, 39);
            this.btn_description.TabIndex = 4;
            this.btn_description.UseVisualStyleBackColor = true;
            this.btn_description.Click += new System.EventHandler(this.btn_description_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Info24.ico");
            this.imageList1.Images.SetKeyName(1, "Save32.ico");
            this.imageList1.Images.SetKeyName(2, "PriceHistory32.ico");
            this.imageList1.Images.SetKeyName(3, "PricesRefresh.ico");
            // 
            // TextboxOfValidGtins
            // 
            this.TextboxOfValidGtins.Location = new System.Drawing.Point(438, 418);
            this.TextboxOfValidGtins.Name = "TextboxOfValidGtins";
            this.TextboxOfValidGtins.Size = new System.Drawing.Size(359, 96);
            this.TextboxOfValidGtins.TabIndex = 11;
            this.TextboxOfValidGtins.Text = "";
            // 
            // lb_textValidGTINs
            // 
            this.lb_textValidGTINs.AutoSize = true;
            this.lb_textValidGTINs.Location = new System.Drawing.Point(325, 422);
            this.lb_textValidGTINs.Name = "lb_textValidGTINs";
            this.lb_textValidGTINs.Size = new System.Drawing.Size(89, 13);
            this.lb_textValidGTINs.TabIndex = 12;
            this.lb_textValidGTINs.Text = " ال GTIN الصحيحة";
            this.lb_textValidGTINs.Visible = false;
            // 
            // SaveGtinStatusBtn
            // 
            this.SaveGtinStatusBtn.Location = new System.Drawing.Point(39, 366);
            this.SaveGtinStatusBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SaveGtinStatusBtn.Name = "SaveGtinStatusBtn";
            this.SaveGtinStatusBtn.Size = new System.Drawing.Size(407, 32);
            this.SaveGtinStatusBtn.TabIndex = 13;
            this.SaveGtinStatusBtn.Text = "تحديث حالة ال GTIN";
            this.SaveGtinStatusBtn.UseVisualStyleBackColor = true;
            this.SaveGtinStatusBtn.Visible = false;
            this.SaveGtinStatusBtn.Click += new System.EventHandler(this.SaveGtinStatusBtn_Click);
            // 
            // btnEncryption
            // 
            this.btnEncryption.Location = new System.Drawing.Point(452, 118);
            this.btnEncryption.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnEncryption.Name = "btnEncryption";
            this.btnEncryption.Size = new System.Drawing.Size(98, 32);
            this.btnEncryption.TabIndex = 14;
            this.btnEncryption.Text = "تشفير الكلمة";
            this.btnEncryption.UseVisualStyleBackColor = true;
            this.btnEncryption.Click += new System.EventHandler(this.btnEncryption_Click);
            // 
            // btnDecryption
            // 
            this.btnDecryption.Location = new System.Drawing.Point(452, 163);
            this.btnDecryption.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDecryption.Name = "btnDecryption";
            this.btnDecryption.Size = new System.Drawing.Size(98, 32);
            this.btnDecryption.TabIndex = 15;
            this.btnDecryption.Text = "فك تشفير الكلمة";
            this.btnDecryption.UseVisualStyleBackColor = true;
            this.btnDecryption.Click += new System.EventHandler(this.btnDecryption_Click);
            // 
            // txtToEncrypt
            // 
            this.txtToEncrypt.Location = new System.Drawing.Point(556, 120);
            this.txtToEncrypt.Name = "txtToEncrypt";
            this.txtToEncrypt.Size = new System.Drawing.Size(259, 20);
            this.txtToEncrypt.TabIndex = 16;
            // 
            // txtToDecrypt
            // 
            this.txtToDecrypt.Location = new System.Drawing.Point(556, 163);
            this.txtToDecrypt.Name = "txtToDecrypt";
            this.txtToDecrypt.Size = new System.Drawing.Size(259, 20);
            this.txtToDecrypt.TabIndex = 17;
            // 
            // ImportToElasticbtn
            // 
            this.ImportToElasticbtn.Location = new System.Drawing.Point(452, 212);
            this.ImportToElasticbtn.Name = "ImportToElasticbtn";
            this.ImportToElasticbtn.Size = new System.Drawing.Size(363, 31);
            this.ImportToElasticbtn.TabIndex = 18;
            this.ImportToElasticbtn.Text = "سحب السلع الي Elastic Search Engine";
            this.ImportToElasticbtn.UseVisualStyleBackColor = true;
            this.ImportToElasticbtn.Click += new System.EventHandler(this.ImportProductBtn_Click);
            // 
            // ImportEpToElastic
            // 
            this.ImportEpToElastic.Location = new System.Drawing.Point(452, 261);
            this.ImportEpToElastic.Name = "ImportEpToElastic";
            this.ImportEpToElastic.Size = new System.Drawing.Size(363, 32);
            this.ImportEpToElastic.TabIndex = 19;
            this.ImportEpToElastic.Text = "سحب السلع المربوطة الي Elastic Search Engine";
            this.ImportEpToElastic.UseVisualStyleBackColor = true;
            this.ImportEpToElastic.Click += new System.EventHandler(this.ImportProductLineBtn_Click);
            // 
            // downloadUpdates
            // 
            this.downloadUpdates.Location = new System.Drawing.Point(691, 312);
            this.downloadUpdates.Name = "downloadUpdates";
            this.downloadUpdates.Size = new System.Drawing.Size(124, 23);
            this.downloadUpdates.TabIndex = 20;
            this.downloadUpdates.Text = "Downlaod Updates";
            this.downloadUpdates.UseVisualStyleBackColor = true;
            this.downloadUpdates.Click += new System.EventHandler(this.downloadUpdates_Click);
            // 
            // pushUpdates
            // 
            this.pushUpdates.Location = new System.Drawing.Point(691, 346);
            this.pushUpdates.Name = "pushUpdates";
            this.pushUpdates.Size = new System.Drawing.Size(124, 23);
            this.pushUpdates.TabIndex = 21;
            this.pushUpdates.Text = "Push Updates";
            this.pushUpdates.UseVisualStyleBackColor = true;
            // 
            // btn_updateAllPrice
            // 
            this.btn_updateAllPrice.Location = new System.Drawing.Point(691, 380);
            this.btn_updateAllPrice.Name = "btn_updateAllPrice";
            this.btn_updateAllPrice.Size = new System.Drawing.Size(124, 23);
            this.btn_updateAllPrice.TabIndex = 23;
            this.btn_updateAllPrice.Text = "Update Price";
            this.btn_updateAllPrice.UseVisualStyleBackColor = true;
            this.btn_updateAllPrice.Click += new System.EventHandler(this.btn_updateAllPrice_Click);
            // 
            // btn_ImportHistory
            // 
            this.btn_ImportHistory.Location = new System.Drawing.Point(452, 312);
            this.btn_ImportHistory.Name = "btn_ImportHistory";
            this.btn_ImportHistory.Size = new System.Drawing.Size(233, 32);
            this.btn_ImportHistory.TabIndex = 24;
            this.btn_ImportHistory.Text = "Import History Product";
            this.btn_ImportHistory.UseVisualStyleBackColor = true;
            this.btn_ImportHistory.Click += new System.EventHandler(this.btn_ImportHistory_Click);
            // 
            // FormExecutetemporaryperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 549);
            this.Controls.Add(this.btn_ImportHistory);
            this.Controls.Add(this.btn_updateAllPrice);
            this.Controls.Add(this.pushUpdates);
            this.Controls.Add(this.downloadUpdates);
            this.Controls.Add(this.ImportEpToElastic);
            this.Controls.Add(this.ImportToElasticbtn);
            this.Controls.Add(this.txtToDecrypt);
            this.Controls.Add(this.txtToEncrypt);
            this.Controls.Add(this.btnDecryption);
            this.Controls.Add(this.btnEncryption);
            this.Controls.Add(this.SaveGtinStatusBtn);
            this.Controls.Add(this.lb_textValidGTINs);
            this.Controls.Add(this.TextboxOfValidGtins);
            this.Controls.Add(this.InvalidGtinCount);
            this.Controls.Add(this.InvalidGtinLbl);
            this.Controls.Add(this.ValidGtinCount);
            this.Controls.Add(this.ValidGtinLbl);
            this.Controls.Add(this.TotalGtinCount);
            this.Controls.Add(this.TotalGtinLbl);
            this.Controls.Add(this.CountGTINBtn);
            this.Controls.Add(this.btn_description);
            this.Controls.Add(this.uploadimagetoftp);
            this.Controls.Add(this.copyimageitemtype);
            this.Controls.Add(this.btn_updateexprireprice);
            this.Controls.Add(this.btn_splitename);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FormExecutetemporaryperations";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "تنفيذ عمليات مؤقتة";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

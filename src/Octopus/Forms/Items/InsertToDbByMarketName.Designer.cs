namespace Octopus.Forms.Items
{
    partial class InsertToDbByMarketName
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
            this.lblMarket = new System.Windows.Forms.Label();
            this.cmbMarket = new System.Windows.Forms.ComboBox();
            this.chkMultipleMarkets = new System.Windows.Forms.CheckBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.lblSheets = new System.Windows.Forms.Label();
            this.clbSheets = new System.Windows.Forms.CheckedListBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblNameColumn = new System.Windows.Forms.Label();
            this.cmbNameColumn = new System.Windows.Forms.ComboBox();
            this.lblPriceColumn = new System.Windows.Forms.Label();
            this.cmbPriceColumn = new System.Windows.Forms.ComboBox();
            this.btnWrongNames = new System.Windows.Forms.Button();
            this.rtbResult = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblMarket
            // 
            this.lblMarket.AutoSize = true;
            this.lblMarket.Location = new System.Drawing.Point(20, 75);
            this.lblMarket.Name = "lblMarket";
            this.lblMarket.Text = "المتجر ونموذج الملف";
            // 
            // cmbMarket
            // 
            this.cmbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarket.Location = new System.Drawing.Point(150, 72);
            this.cmbMarket.Name = "cmbMarket";
            this.cmbMarket.Size = new System.Drawing.Size(300, 21);
            this.cmbMarket.TabIndex = 0;
            // 
            // chkMultipleMarkets
            // 
            this.chkMultipleMarkets.AutoSize = true;
            this.chkMultipleMarkets.Location = new System.Drawing.Point(470, 74);
            this.chkMultipleMarkets.Name = "chkMultipleMarkets";
            this.chkMultipleMarkets.TabIndex = 1;
            this.chkMultipleMarkets.Text = "ملف أسواق متعددة";
            this.chkMultipleMarkets.CheckedChanged += new System.EventHandler(this.chkMultipleMarkets_CheckedChanged);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(20, 108);
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "ملف الأسعار";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(150, 105);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(450, 20);
            this.txtFilePath.TabIndex = 2;
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Location = new System.Drawing.Point(610, 103);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(120, 24);
            this.btnChooseFile.TabIndex = 3;
            this.btnChooseFile.Text = "اختيار الملف";
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler(this.btnChooseFile_Click);
            // 
            // lblSheets
            // 
            this.lblSheets.AutoSize = true;
            this.lblSheets.Location = new System.Drawing.Point(20, 140);
            this.lblSheets.Name = "lblSheets";
            this.lblSheets.Text = "أوراق العمل";
            // 
            // clbSheets
            // 
            this.clbSheets.CheckOnClick = true;
            this.clbSheets.Location = new System.Drawing.Point(150, 140);
            this.clbSheets.Name = "clbSheets";
            this.clbSheets.Size = new System.Drawing.Size(300, 124);
            this.clbSheets.TabIndex = 4;
            this.clbSheets.SelectedIndexChanged += new System.EventHandler(this.clbSheets_SelectedIndexChanged);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(470, 140);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(260, 32);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "سحب أسعار أوراق العمل المختارة";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblNameColumn
            // 
            this.lblNameColumn.AutoSize = true;
            this.lblNameColumn.Location = new System.Drawing.Point(20, 280);
            this.lblNameColumn.Name = "lblNameColumn";
            this.lblNameColumn.Text = "عمود الاسم";
            // 
            // cmbNameColumn
            // 
            this.cmbNameColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNameColumn.Location = new System.Drawing.Point(150, 277);
            this.cmbNameColumn.Name = "cmbNameColumn";
            this.cmbNameColumn.Size = new System.Drawing.Size(180, 21);
            this.cmbNameColumn.TabIndex = 6;
            // 
            // lblPriceColumn
            // 
            this.lblPriceColumn.AutoSize = true;
            this.lblPriceColumn.Location = new System.Drawing.Point(345, 280);
            this.lblPriceColumn.Name = "lblPriceColumn";
            this.lblPriceColumn.Text = "عمود السعر";
            // 
            // cmbPriceColumn
            // 
            this.cmbPriceColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceColumn.Location = new System.Drawing.Point(420, 277);
            this.cmbPriceColumn.Name = "cmbPriceColumn";
            this.cmbPriceColumn.Size = new System.Drawing.Size(180, 21);
            this.cmbPriceColumn.TabIndex = 7;
            // 
            // btnWrongNames
            // 
            this.btnWrongNames.Location = new System.Drawing.Point(610, 272);
            this.btnWrongNames.Name = "btnWrongNames";
            this.btnWrongNames.Size = new System.Drawing.Size(200, 30);
            this.btnWrongNames.TabIndex = 8;
            this.btnWrongNames.Text = "الأسماء غير المطابقة";
            this.btnWrongNames.UseVisualStyleBackColor = true;
            this.btnWrongNames.Click += new System.EventHandler(this.btnWrongNames_Click);
            // 
            // rtbResult
            // 
            this.rtbResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbResult.Location = new System.Drawing.Point(20, 315);
            this.rtbResult.Name = "rtbResult";
            this.rtbResult.ReadOnly = true;
            this.rtbResult.Size = new System.Drawing.Size(834, 220);
            this.rtbResult.TabIndex = 9;
            this.rtbResult.Text = "";
            // 
            // InsertToDbByMarketName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 549);
            this.Controls.Add(this.rtbResult);
            this.Controls.Add(this.btnWrongNames);
            this.Controls.Add(this.cmbPriceColumn);
            this.Controls.Add(this.lblPriceColumn);
            this.Controls.Add(this.cmbNameColumn);
            this.Controls.Add(this.lblNameColumn);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.clbSheets);
            this.Controls.Add(this.lblSheets);
            this.Controls.Add(this.btnChooseFile);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.chkMultipleMarkets);
            this.Controls.Add(this.cmbMarket);
            this.Controls.Add(this.lblMarket);
            this.Name = "InsertToDbByMarketName";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "حفظ ملف أسعار متجر";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMarket;
        private System.Windows.Forms.ComboBox cmbMarket;
        private System.Windows.Forms.CheckBox chkMultipleMarkets;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnChooseFile;
        private System.Windows.Forms.Label lblSheets;
        private System.Windows.Forms.CheckedListBox clbSheets;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblNameColumn;
        private System.Windows.Forms.ComboBox cmbNameColumn;
        private System.Windows.Forms.Label lblPriceColumn;
        private System.Windows.Forms.ComboBox cmbPriceColumn;
        private System.Windows.Forms.Button btnWrongNames;
        private System.Windows.Forms.RichTextBox rtbResult;
    }
}

namespace Octopus.Forms.Slider
{
    partial class FormSlider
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
            this.lblSlider = new System.Windows.Forms.Label();
            this.cmbSlider = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAddImage = new System.Windows.Forms.Button();
            this.btnDeleteImage = new System.Windows.Forms.Button();
            this.dgvImages = new System.Windows.Forms.DataGridView();
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSlider
            // 
            this.lblSlider.AutoSize = true;
            this.lblSlider.Location = new System.Drawing.Point(30, 80);
            this.lblSlider.Text = "شريحة العرض";
            this.lblSlider.Name = "lblSlider";
            this.lblSlider.TabIndex = 0;
            // 
            // cmbSlider
            // 
            this.cmbSlider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSlider.Location = new System.Drawing.Point(130, 77);
            this.cmbSlider.Size = new System.Drawing.Size(200, 21);
            this.cmbSlider.Name = "cmbSlider";
            this.cmbSlider.TabIndex = 1;
            // 
            // btnShow
            // 
            this.btnShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShow.Location = new System.Drawing.Point(345, 72);
            this.btnShow.Size = new System.Drawing.Size(100, 30);
            this.btnShow.Text = "عرض";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Name = "btnShow";
            this.btnShow.TabIndex = 2;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(455, 72);
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.Text = "حفظ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAddImage
            // 
            this.btnAddImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddImage.Location = new System.Drawing.Point(30, 115);
            this.btnAddImage.Size = new System.Drawing.Size(100, 30);
            this.btnAddImage.Text = "إضافة صورة";
            this.btnAddImage.UseVisualStyleBackColor = true;
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.TabIndex = 4;
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // btnDeleteImage
            // 
            this.btnDeleteImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteImage.Location = new System.Drawing.Point(140, 115);
            this.btnDeleteImage.Size = new System.Drawing.Size(100, 30);
            this.btnDeleteImage.Text = "حذف صورة";
            this.btnDeleteImage.UseVisualStyleBackColor = true;
            this.btnDeleteImage.Name = "btnDeleteImage";
            this.btnDeleteImage.TabIndex = 5;
            this.btnDeleteImage.Click += new System.EventHandler(this.btnDeleteImage_Click);
            // 
            // dgvImages
            // 
            this.dgvImages.AllowUserToAddRows = false;
            this.dgvImages.AllowUserToDeleteRows = false;
            this.dgvImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvImages.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvImages.BackgroundColor = System.Drawing.Color.FromArgb(240, 250, 255);
            this.dgvImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImages.Location = new System.Drawing.Point(0, 160);
            this.dgvImages.ReadOnly = false;
            this.dgvImages.Size = new System.Drawing.Size(400, 390);
            this.dgvImages.Name = "dgvImages";
            this.dgvImages.TabIndex = 6;
            this.dgvImages.SelectionChanged += new System.EventHandler(this.dgvImages_SelectionChanged);
            this.dgvImages.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvImages_DataError);
            // 
            // picImage
            // 
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.Location = new System.Drawing.Point(410, 160);
            this.picImage.Size = new System.Drawing.Size(220, 220);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.Name = "picImage";
            this.picImage.TabIndex = 7;
            // 
            // FormSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(841, 550);
            this.Controls.Add(this.lblSlider);
            this.Controls.Add(this.cmbSlider);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAddImage);
            this.Controls.Add(this.btnDeleteImage);
            this.Controls.Add(this.dgvImages);
            this.Controls.Add(this.picImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSlider";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "شرائح العرض";
            this.Load += new System.EventHandler(this.FormSlider_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSlider;
        private System.Windows.Forms.ComboBox cmbSlider;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAddImage;
        private System.Windows.Forms.Button btnDeleteImage;
        private System.Windows.Forms.DataGridView dgvImages;
        private System.Windows.Forms.PictureBox picImage;
    }
}

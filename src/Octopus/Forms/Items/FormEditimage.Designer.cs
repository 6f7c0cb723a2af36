namespace Octopus.Forms.Items
{
    partial class FormEditimage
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
            this.components = new System.ComponentModel.Container();
            this.lvImages = new System.Windows.Forms.ListView();
            this.imageListImages = new System.Windows.Forms.ImageList(this.components);
            this.btnPrimary = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvImages
            // 
            this.lvImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvImages.CheckBoxes = true;
            this.lvImages.HideSelection = false;
            this.lvImages.LargeImageList = this.imageListImages;
            this.lvImages.Location = new System.Drawing.Point(12, 12);
            this.lvImages.MultiSelect = false;
            this.lvImages.Name = "lvImages";
            this.lvImages.Size = new System.Drawing.Size(776, 380);
            this.lvImages.TabIndex = 0;
            this.lvImages.UseCompatibleStateImageBehavior = false;
            this.lvImages.ItemActivate += new System.EventHandler(this.lvImages_ItemActivate);
            // 
            // imageListImages
            // 
            this.imageListImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListImages.ImageSize = new System.Drawing.Size(100, 100);
            this.imageListImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnPrimary
            // 
            this.btnPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrimary.Location = new System.Drawing.Point(12, 402);
            this.btnPrimary.Name = "btnPrimary";
            this.btnPrimary.Size = new System.Drawing.Size(140, 30);
            this.btnPrimary.TabIndex = 1;
            this.btnPrimary.Text = "صورة رئيسية";
            this.btnPrimary.UseVisualStyleBackColor = true;
            this.btnPrimary.Click += new System.EventHandler(this.btnPrimary_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(162, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "حفظ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblCountTitle
            // 
            this.lblCountTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountTitle.AutoSize = true;
            this.lblCountTitle.Location = new System.Drawing.Point(640, 410);
            this.lblCountTitle.Name = "lblCountTitle";
            this.lblCountTitle.Text = "عدد الصور :";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(720, 410);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "0";
            // 
            // FormEditimage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 444);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblCountTitle);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrimary);
            this.Controls.Add(this.lvImages);
            this.MinimizeBox = false;
            this.Name = "FormEditimage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "صور السلعة";
            this.Load += new System.EventHandler(this.FormEditimage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvImages;
        private System.Windows.Forms.ImageList imageListImages;
        private System.Windows.Forms.Button btnPrimary;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblCountTitle;
        private System.Windows.Forms.Label lblCount;
    }
}

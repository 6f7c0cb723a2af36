namespace Octopus.Forms
{
    partial class FormUrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUrl));
            this.txt_Links = new System.Windows.Forms.TextBox();
            this.lbl_Link = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // txt_Links
            // 
            this.txt_Links.Location = new System.Drawing.Point(43, 33);
            this.txt_Links.Multiline = true;
            this.txt_Links.Name = "txt_Links";
            this.txt_Links.ReadOnly = true;
            this.txt_Links.Size = new System.Drawing.Size(763, 95);
            this.txt_Links.TabIndex = 0;
            // 
            // lbl_Link
            // 
            this.lbl_Link.AutoSize = true;
            this.lbl_Link.Location = new System.Drawing.Point(812, 55);
            this.lbl_Link.Name = "lbl_Link";
            this.lbl_Link.Size = new System.Drawing.Size(64, 13);
            this.lbl_Link.TabIndex = 1;
            this.lbl_Link.Text = "روابط السلع ";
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
            // FormUrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 170);
            this.Controls.Add(this.lbl_Link);
            this.Controls.Add(this.txt_Links);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(100, 50);
            this.MaximizeBox = false;
            this.Name = "FormUrl";
            this.Text = "روابط السلع";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txt_Links;
        private System.Windows.Forms.Label lbl_Link;
        private System.Windows.Forms.ImageList imageList1;
    }
}

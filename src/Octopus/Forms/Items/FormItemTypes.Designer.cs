namespace Octopus.Forms.Items
{
    partial class FormItemTypes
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
            this.pnlHost = new System.Windows.Forms.Panel();
            this.treeViewItemTypes = new System.Windows.Forms.TreeView();
            this.gbItemType = new System.Windows.Forms.GroupBox();
            this.lblArName = new System.Windows.Forms.Label();
            this.txtArName = new System.Windows.Forms.TextBox();
            this.lblEnName = new System.Windows.Forms.Label();
            this.txtEnName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlHost.SuspendLayout();
            this.gbItemType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.Controls.Add(this.gbItemType);
            this.pnlHost.Controls.Add(this.treeViewItemTypes);
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(760, 520);
            this.pnlHost.TabIndex = 0;
            // 
            // treeViewItemTypes
            // 
            this.treeViewItemTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewItemTypes.BackColor = System.Drawing.Color.PaleTurquoise;
            this.treeViewItemTypes.Font = new System.Drawing.Font("Tahoma", 10F);
            this.treeViewItemTypes.HideSelection = false;
            this.treeViewItemTypes.Location = new System.Drawing.Point(10, 14);
            this.treeViewItemTypes.Name = "treeViewItemTypes";
            this.treeViewItemTypes.Size = new System.Drawing.Size(320, 440);
            this.treeViewItemTypes.TabIndex = 0;
            this.treeViewItemTypes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewItemTypes_AfterSelect);
            // 
            // gbItemType
            // 
            this.gbItemType.Controls.Add(this.lblArName);
            this.gbItemType.Controls.Add(this.txtArName);
            this.gbItemType.Controls.Add(this.lblEnName);
            this.gbItemType.Controls.Add(this.txtEnName);
            this.gbItemType.Controls.Add(this.btnAdd);
            this.gbItemType.Controls.Add(this.btnRename);
            this.gbItemType.Controls.Add(this.btnDelete);
            this.gbItemType.Controls.Add(this.btnRefresh);
            this.gbItemType.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gbItemType.Location = new System.Drawing.Point(340, 14);
            this.gbItemType.Name = "gbItemType";
            this.gbItemType.Size = new System.Drawing.Size(410, 160);
            this.gbItemType.TabIndex = 1;
            this.gbItemType.TabStop = false;
            this.gbItemType.Text = "نوع السلعة";
            // 
            // lblArName
            // 
            this.lblArName.Location = new System.Drawing.Point(10, 30);
            this.lblArName.Name = "lblArName";
            this.lblArName.Size = new System.Drawing.Size(110, 22);
            this.lblArName.TabIndex = 0;
            this.lblArName.Text = "الإسم عربي";
            // 
            // txtArName
            // 
            this.txtArName.Location = new System.Drawing.Point(120, 28);
            this.txtArName.Name = "txtArName";
            this.txtArName.Size = new System.Drawing.Size(275, 24);
            this.txtArName.TabIndex = 1;
            // 
            // lblEnName
            // 
            this.lblEnName.Location = new System.Drawing.Point(10, 65);
            this.lblEnName.Name = "lblEnName";
            this.lblEnName.Size = new System.Drawing.Size(110, 22);
            this.lblEnName.TabIndex = 2;
            this.lblEnName.Text = "الإسم إنجليزي";
            // 
            // txtEnName
            // 
            this.txtEnName.Location = new System.Drawing.Point(120, 63);
            this.txtEnName.Name = "txtEnName";
            this.txtEnName.Size = new System.Drawing.Size(275, 24);
            this.txtEnName.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(10, 110);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(92, 32);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "إضافة";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(108, 110);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(92, 32);
            this.btnRename.TabIndex = 5;
            this.btnRename.Text = "حفظ الإسم";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(206, 110);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 32);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "حذف";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(304, 110);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(92, 32);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "تحديث";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormItemTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.pnlHost);
            this.Name = "FormItemTypes";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "أنواع السلع";
            this.Load += new System.EventHandler(this.FormItemTypes_Load);
            this.pnlHost.ResumeLayout(false);
            this.gbItemType.ResumeLayout(false);
            this.gbItemType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.TreeView treeViewItemTypes;
        private System.Windows.Forms.GroupBox gbItemType;
        private System.Windows.Forms.Label lblArName;
        private System.Windows.Forms.TextBox txtArName;
        private System.Windows.Forms.Label lblEnName;
        private System.Windows.Forms.TextBox txtEnName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnRefresh;
    }
}

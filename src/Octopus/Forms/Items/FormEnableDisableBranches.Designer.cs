namespace Octopus.Forms.Items
{
    partial class FormEnableDisableBranches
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
            this.dgvBranches = new System.Windows.Forms.DataGridView();
            this.col_br_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_br_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_sent_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_acknowledgement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_acknowledgement_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDisable = new System.Windows.Forms.Button();
            this.btnEnable = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBranches)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.Controls.Add(this.dgvBranches);
            this.pnlHost.Controls.Add(this.btnDisable);
            this.pnlHost.Controls.Add(this.btnEnable);
            this.pnlHost.Controls.Add(this.btnRefresh);
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHost.Font = new System.Drawing.Font("Tahoma", 10F);
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(760, 520);
            this.pnlHost.TabIndex = 0;
            // 
            // dgvBranches
            // 
            this.dgvBranches.AllowUserToAddRows = false;
            this.dgvBranches.AllowUserToDeleteRows = false;
            this.dgvBranches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBranches.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBranches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_br_id,
            this.col_br_name,
            this.col_state,
            this.col_sent_date,
            this.col_acknowledgement,
            this.col_acknowledgement_date});
            this.dgvBranches.Location = new System.Drawing.Point(10, 54);
            this.dgvBranches.MultiSelect = false;
            this.dgvBranches.Name = "dgvBranches";
            this.dgvBranches.ReadOnly = true;
            this.dgvBranches.RowHeadersVisible = false;
            this.dgvBranches.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBranches.Size = new System.Drawing.Size(740, 400);
            this.dgvBranches.TabIndex = 3;
            // 
            // col_br_id
            // 
            this.col_br_id.DataPropertyName = "br_id";
            this.col_br_id.HeaderText = "رقم الفرع";
            this.col_br_id.Name = "col_br_id";
            this.col_br_id.Width = 80;
            // 
            // col_br_name
            // 
            this.col_br_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_br_name.DataPropertyName = "br_name";
            this.col_br_name.HeaderText = "الفرع";
            this.col_br_name.Name = "col_br_name";
            // 
            // col_state
            // 
            this.col_state.DataPropertyName = "state";
            this.col_state.HeaderText = "الحالة";
            this.col_state.Name = "col_state";
            this.col_state.Width = 90;
            // 
            // col_sent_date
            // 
            this.col_sent_date.DataPropertyName = "brendis_status_sent_date";
            this.col_sent_date.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            this.col_sent_date.HeaderText = "تاريخ الإرسال";
            this.col_sent_date.Name = "col_sent_date";
            this.col_sent_date.Width = 130;
            // 
            // col_acknowledgement
            // 
            this.col_acknowledgement.DataPropertyName = "acknowledgement";
            this.col_acknowledgement.HeaderText = "استلام الفرع";
            this.col_acknowledgement.Name = "col_acknowledgement";
            this.col_acknowledgement.Width = 110;
            // 
            // col_acknowledgement_date
            // 
            this.col_acknowledgement_date.DataPropertyName = "brendis_acknowledgement_date";
            this.col_acknowledgement_date.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            this.col_acknowledgement_date.HeaderText = "تاريخ الاستلام";
            this.col_acknowledgement_date.Name = "col_acknowledgement_date";
            this.col_acknowledgement_date.Width = 130;
            // 
            // btnDisable
            // 
            this.btnDisable.Location = new System.Drawing.Point(10, 12);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(120, 32);
            this.btnDisable.TabIndex = 0;
            this.btnDisable.Text = "تعطيل الفرع";
            this.btnDisable.UseVisualStyleBackColor = true;
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.Location = new System.Drawing.Point(140, 12);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(120, 32);
            this.btnEnable.TabIndex = 1;
            this.btnEnable.Text = "تفعيل الفرع";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(270, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(120, 32);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "تحديث";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormEnableDisableBranches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.pnlHost);
            this.Name = "FormEnableDisableBranches";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "تفعيل وتعطيل الفروع";
            this.Load += new System.EventHandler(this.FormEnableDisableBranches_Load);
            this.pnlHost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBranches)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.DataGridView dgvBranches;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_br_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_br_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_state;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sent_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_acknowledgement;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_acknowledgement_date;
        private System.Windows.Forms.Button btnDisable;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.Button btnRefresh;
    }
}

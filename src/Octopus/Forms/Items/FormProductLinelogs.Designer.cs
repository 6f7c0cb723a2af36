namespace Octopus.Forms.Items
{
    partial class FormProductLinelogs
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
            this.dgvLogs = new System.Windows.Forms.DataGridView();
            this.col_logdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_employee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLogs
            // 
            this.dgvLogs.AllowUserToAddRows = false;
            this.dgvLogs.AllowUserToDeleteRows = false;
            this.dgvLogs.AutoGenerateColumns = false;
            this.dgvLogs.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLogs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_logdate,
            this.col_employee,
            this.col_desc});
            this.dgvLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogs.Location = new System.Drawing.Point(0, 0);
            this.dgvLogs.Name = "dgvLogs";
            this.dgvLogs.ReadOnly = true;
            this.dgvLogs.RowHeadersVisible = false;
            this.dgvLogs.Size = new System.Drawing.Size(900, 500);
            this.dgvLogs.TabIndex = 0;
            // 
            // col_logdate
            // 
            this.col_logdate.DataPropertyName = "pllog_logdate";
            this.col_logdate.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            this.col_logdate.HeaderText = "التاريخ";
            this.col_logdate.Name = "col_logdate";
            this.col_logdate.Width = 130;
            // 
            // col_employee
            // 
            this.col_employee.DataPropertyName = "emp_name";
            this.col_employee.HeaderText = "الموظف";
            this.col_employee.Name = "col_employee";
            this.col_employee.Width = 150;
            // 
            // col_desc
            // 
            this.col_desc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_desc.DataPropertyName = "pllog_desc";
            this.col_desc.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.col_desc.HeaderText = "التغيير";
            this.col_desc.Name = "col_desc";
            // 
            // FormProductLinelogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgvLogs);
            this.MinimizeBox = false;
            this.Name = "FormProductLinelogs";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سجل تغييرات الشركة / المنتج";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvLogs;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_logdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_employee;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_desc;
    }
}

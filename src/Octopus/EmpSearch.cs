/*
 * Employee search screen. On construction it loads the shared employee and branch tables of
 * CGlobal.tiffdb and binds the grid to an empty result that only carries the column layout.
 * Pressing search first brings the cached employee table in line with the database: it drops rows
 * gone from the server, adds new ones and overwrites changed ones. It then queries employees whose
 * title is at or above the current user's and narrows them by name with a LIKE filter. filterCols
 * runs after each rebinding, because a new DataSource gives the grid fresh columns that carry the
 * raw database names.
 */
using GenericDBEngine;
using GenericGUI;
using System;
using System.Data;
using System.Windows.Forms;


namespace Octopus
{
    public class EmpSearch : Form
    {
        /// <summary>
        /// View over the current result set; btnSearch_Click rebuilds it and FillMyTable copies it
        /// into MyTable.
        /// </summary>
        private DataView dv;
        /// <summary>
        /// Table bound to the grid; replaced on every search rather than refilled.
        /// </summary>
        private DataTable MyTable;
        /// <summary>
        /// Static, so the flag set in EmpSearch_Load is shared by every instance of the form.
        /// </summary>
        private static bool _loadedSearch;
        private static bool _changed;
        private RadioButton rbIn;
        private RadioButton rbBegin;
        private DataGridView dgSupp;
        private TextBox txtsupp_name;
        private Label supp_nameLabel;
        private ImageList imageList1;
        private ToolTip toolTip1;
        public Button btnSearch;
        private System.ComponentModel.IContainer components = null;

        public EmpSearch()
        {
            // Controls must exist before the grid is bound below.
            this.InitializeComponent();
            Octopus.TiffDBTableAdapters.employeeTableAdapter emp = new TiffDBTableAdapters.employeeTableAdapter();
            emp.Fill(CGlobal.tiffdb.employee, true);
            Octopus.TiffDBTableAdapters.branchTableAdapter br = new TiffDBTableAdapters.branchTableAdapter();
            br.Fill(CGlobal.tiffdb.branch, true);
            // Placeholder view; the first search replaces it with a view over the query result.
            this.dv = new DataView(CGlobal.tiffdb.employee, "emp_id=0", "emp_name", DataViewRowState.Unchanged);
            DataSet ds = new DataSet();
            // The condition 1=2 matches no row, so the result holds only the column schema and the
            // grid opens empty but with its columns in place.
            CGlobal.CheckExistence(@"select emp_name, title_name, br_name, emp_homePhone, emp_mobile, 
emp_address, emp_login, emp_email from employee join titles on emp_title = title_id 
join branch on emp_worksin = br_id where 1=2", out ds);
            this.MyTable = ds.Tables[0];
            this.dgSupp.DataSource = this.MyTable;
            this.filterCols();
        }

        /// <summary>
        /// Runs each time the form gets focus: it keeps the grid 200 pixels from the top and
        /// stretched over the rest of the form, then reapplies captions.
        /// </summary>
        private void EmpSearch_Activated(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.dgSupp.Location = new System.Drawing.Point(0, 200);
            this.dgSupp.Size = new System.Drawing.Size(this.Width, this.Height - 200);
            this.filterCols();
        }

        /// <summary>
        /// Sets Arabic captions and hides internal columns. A column that is not in the current
        /// grid makes its line throw, the empty catch swallows it, and all lines after it are
        /// skipped. The constructor's query has no emp_id, so there the hiding lines have no
        /// effect.
        /// </summary>
        private void filterCols()
        {
            try
            {
                this.dgSupp.Columns["emp_name"].HeaderText = "إسم الموظف";
                this.dgSupp.Columns["title_name"].HeaderText = "الوظيفة";
                this.dgSupp.Columns["br_name"].HeaderText = "المتجر";
                this.dgSupp.Columns["emp_homePhone"].HeaderText = "هاتف المنزل";
                this.dgSupp.Columns["emp_mobile"].HeaderText = "المحمول";
                this.dgSupp.Columns["emp_address"].HeaderText = "العنوان";
                this.dgSupp.Columns["emp_login"].HeaderText = "إسم الدخول";
                this.dgSupp.Columns["emp_email"].HeaderText = "البريد الإلكتروني";
                this.dgSupp.Columns["emp_id"].Visible = false;
                this.dgSupp.Columns["emp_worksin"].Visible = false;
                this.dgSupp.Columns["emp_birthdate"].Visible = false;
            }
            catch { }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

            DataSet ds = new DataSet();
            // Full server copy of the employee table, used to reconcile the local cache.
            CGlobal.CheckExistence("select * from employee", out ds);
            ds.Tables[0].TableName = "employee";
            // Drops the column at position 10 so the remaining columns line up by position with
            // the cached table for the comparison below.
            ds.Tables[0].Columns.RemoveAt(10);
            // Pass 1: remove cached rows whose emp_id no longer exists on the server.
            for (int i = 0; i < CGlobal.tiffdb.employee.Rows.Count; i++)
            {
                DataSet d2 = new DataSet();
                if (!CGlobal.CheckExistence("select * from employee where emp_id=" + CGlobal.tiffdb.employee.Rows[i]["emp_id"].ToString(), out d2))
                {
                    _changed = true;
                    CGlobal.tiffdb.employee.Rows[i].Delete();
                    // Delete followed by AcceptChanges takes the row out of Rows, so the next row
                    // shifts into index i; the i-- makes the loop check it instead of skipping it.
                    CGlobal.tiffdb.employee.Rows[i].AcceptChanges();
                    i--;
                }
            }
            // Pass 2: add server rows missing from the cache and overwrite cached rows that
            // differ.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow row = ds.Tables[0].Rows[i];
                DataRow[] found = CGlobal.tiffdb.employee.Select("emp_id=" + ds.Tables[0].Rows[i]["emp_id"].ToString());
                if (found.Length == 0)
                {
                    _changed = true;
                    TiffDB.employeeRow empr = (TiffDB.employeeRow)(CGlobal.tiffdb.employee.NewRow());
                    empr.emp_address = ds.Tables[0].Rows[i]["emp_address"].ToString();
                    empr.emp_email = ds.Tables[0].Rows[i]["emp_email"].ToString();
                    empr.emp_homePhone = ds.Tables[0].Rows[i]["emp_homePhone"].ToString();
                    empr.emp_id = long.Parse(ds.Tables[0].Rows[i]["emp_id"].ToString());
                    empr.emp_login = ds.Tables[0].Rows[i]["emp_login"].ToString();
                    empr.emp_mobile = ds.Tables[0].Rows[i]["emp_mobile"].ToString();
                    empr.emp_name = ds.Tables[0].Rows[i]["emp_name"].ToString();
                    empr.emp_pwd = ds.Tables[0].Rows[i]["emp_pwd"].ToString();
                    empr.emp_title = (int)ds.Tables[0].Rows[i]["emp_title"];
                    empr.emp_worksin = long.Parse(ds.Tables[0].Rows[i]["emp_worksin"].ToString());
                    CGlobal.tiffdb.employee.Rows.Add(empr);
                    // Accepting the new row leaves it Unchanged, so a view filtered on that state
                    // includes it.
                    CGlobal.tiffdb.employee.Rows[CGlobal.tiffdb.employee.Rows.Count - 1].AcceptChanges();
                    continue;
                }
                else
                {
                    // Columns are compared by position as strings; the first mismatch copies every
                    // field from the server and stops the scan.
                    for (int j = 0; j < row.ItemArray.Length; j++)
                    {
                        if (!row.ItemArray.GetValue(j).ToString().Equals(found[0].ItemArray.GetValue(j).ToString()))
                        {
                            _changed = true;
                            TiffDB.employeeRow empr =
                 CGlobal.tiffdb.employee.FindByemp_id(long.Parse(ds.Tables[0].Rows[i]["emp_id"].ToString()));
                            empr.emp_address = ds.Tables[0].Rows[i]["emp_address"].ToString();
                            empr.emp_email = ds.Tables[0].Rows[i]["emp_email"].ToString();
                            empr.emp_homePhone = ds.Tables[0].Rows[i]["emp_homePhone"].ToString();
                            empr.emp_login = ds.Tables[0].Rows[i]["emp_login"].ToString();
                            empr.emp_mobile = ds.Tables[0].Rows[i]["emp_mobile"].ToString();
                            empr.emp_name = ds.Tables[0].Rows[i]["emp_name"].ToString();
                            empr.emp_pwd = ds.Tables[0].Rows[i]["emp_pwd"].ToString();
                            empr.emp_title = (int)ds.Tables[0].Rows[i]["emp_title"];
                            empr.emp_worksin = long.Parse(ds.Tables[0].Rows[i]["emp_worksin"].ToString());
                            found[0].AcceptChanges();
                            break;
                        }
                    }
                }
            }
            // _changed is set whenever the loops above changed the local table, and it is cleared
            // here. It is static, so every instance of this form shares it.
            if (_changed) { CGlobal.tiffdb.employee.AcceptChanges(); _changed = false; }
            DataSet d1 = new DataSet();
            // Only employees whose title value is greater than or equal to the logged-in user's
            // are listed; emp_id is included so the double-click handler can read it.
            CGlobal.CheckExistence(@"select emp_name, title_name, br_name, emp_homePhone, emp_mobile, 
emp_address, emp_login, emp_email, emp_id from employee join titles on emp_title = title_id 
join branch on emp_worksin = br_id where emp_title >= " + CGlobal.emp.emp_title.ToString(), out d1);

            // Reset clears rows and columns; FillMyTable then swaps in a new table anyway.
            this.MyTable.Reset();
            this.dv = new DataView(d1.Tables[0], "", "emp_name", DataViewRowState.Unchanged);
            filter = "";
            // With an empty box the filter stays empty and every queried row is shown.
            if (this.txtsupp_name.Text != "")
            {
                string name = EscapeLikeValue(this.txtsupp_name.Text);
                // rbBegin gives a prefix match, rbIn a substring match. With the text Al they give
                // emp_name like 'Al%' and emp_name like '%Al%' respectively.
                if (this.rbBegin.Checked)
                {
                    filter = "emp_name like '" + name + "%'";
                }
                else
                    filter = "emp_name like '%" + name + "%'";
            }
            this.dv.RowFilter = filter;
            // Must follow setting RowFilter, since ToTable copies only the rows the view currently
            // passes.
            this.FillMyTable();
            this.filterCols();
        }

        /// <summary>
        /// Makes user text literal inside a single-quoted LIKE pattern of a DataView filter. A
        /// quote is doubled, and [, ], * and % are wrapped in brackets. For example, O'Neil becomes
        /// O''Neil and 50% becomes 50[%].
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\'':
                        sb.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Marks for deletion each grid row whose emp_id query on the server reports no row.
        /// </summary>
        private void UpdateGrid()
        {
            for (int i = 0; i < this.MyTable.Rows.Count; i++)
            {
                DataSet ds = new DataSet();
                if (!CGlobal.CheckExistence("select * from employee where emp_id=" + this.MyTable.Rows[i]["emp_id"].ToString(), out ds))
                {
                    this.MyTable.Rows[i].Delete();
                }
            }
        }

        private void FillMyTable()
        {
            // ToTable copies the view's filtered rows in emp_name order into a new table, which
            // becomes the grid's source.
            this.MyTable = this.dv.ToTable();
            this.dgSupp.DataSource = this.MyTable;
            this.MyTable.Columns["emp_login"].MaxLength = 100;
        }

        /// <summary>
        /// LIKE filter built by btnSearch_Click; empty means no filtering.
        /// </summary>
        string filter = "";


        private void dgSupp_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }



        private void dgSupp_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }



        /// <summary>
        /// Refreshes the cached copy of the double-clicked employee from the server.
        /// </summary>
        private void dgSupp_DoubleClick(object sender, EventArgs e)
        {
            // Full-row selection makes SelectedRows[0] the row the user picked; with none selected
            // there is nothing to refresh.
            if (this.dgSupp.SelectedRows.Count < 1) return;
            DataSet ds = new DataSet();
            DataRow view = CGlobal.tiffdb.employee.FindByemp_id(long.Parse(this.dgSupp.SelectedRows[0].Cells["emp_id"].Value.ToString()));
            if (!CGlobal.CheckExistence("select * from employee where emp_id=" + this.dgSupp.SelectedRows[0].Cells["emp_id"].Value.ToString(), out ds))
            { MessageBox.Show("لا يمكن عرض الموظف لأنه تم حذفه"); this.btnSearch.PerformClick(); return; }
            for (int i = 0; i < view.ItemArray.Length; i++)
            {
                // Positional string comparison of the cached row with the full server row; the
                // first difference triggers a full copy of the server fields.
                if (!view.ItemArray.GetValue(i).ToString().Equals(ds.Tables[0].Rows[0].ItemArray.GetValue(i).ToString()))
                {
                    TiffDB.employeeRow empr =
            CGlobal.tiffdb.employee.FindByemp_id(long.Parse(ds.Tables[0].Rows[0]["emp_id"].ToString()));
                    empr.emp_address = ds.Tables[0].Rows[0]["emp_address"].ToString();
                    empr.emp_email = ds.Tables[0].Rows[0]["emp_email"].ToString();
                    empr.emp_homePhone = ds.Tables[0].Rows[0]["emp_homePhone"].ToString();
                    empr.emp_login = ds.Tables[0].Rows[0]["emp_login"].ToString();
                    empr.emp_mobile = ds.Tables[0].Rows[0]["emp_mobile"].ToString();
                    empr.emp_name = ds.Tables[0].Rows[0]["emp_name"].ToString();
                    empr.emp_pwd = ds.Tables[0].Rows[0]["emp_pwd"].ToString();
                    empr.emp_title = (int)ds.Tables[0].Rows[0]["emp_title"];
                    empr.emp_worksin = long.Parse(ds.Tables[0].Rows[0]["emp_worksin"].ToString());
                    CGlobal.tiffdb.employee.FindByemp_id(long.Parse(this.dgSupp.SelectedRows[0].Cells["emp_id"].Value.ToString())).AcceptChanges();
                    CGlobal.tiffdb.employee.AcceptChanges();
                    break;
                }
            }
        }

        private void EmpSearch_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            _loadedSearch = true;
        }

        private void EmpSearch_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Every key typed in the name box goes through CGlobal.CheckSafeSQL, which may alter or
        /// cancel the key through the event args.
        /// </summary>
        private void CheckSQL(object sender, KeyPressEventArgs e)
        {
            CGlobal.CheckSafeSQL(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. rbBegin starts checked, so prefix matching is the default.
        /// btnSearch is the AcceptButton, so Enter runs a search. The grid is read-only with
        /// full-row selection, and the form is maximized with right-to-left layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmpSearch));
            this.rbIn = new System.Windows.Forms.RadioButton();
            this.rbBegin = new System.Windows.Forms.RadioButton();
            this.dgSupp = new System.Windows.Forms.DataGridView();
            this.txtsupp_name = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSearch = new System.Windows.Forms.Button();
            this.supp_nameLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgSupp)).BeginInit();
            this.SuspendLayout();
            // 
            // supp_nameLabel
            // 
            this.supp_nameLabel.AutoSize = true;
            this.supp_nameLabel.Location = new System.Drawing.Point(17, 67);
            this.supp_nameLabel.Name = "supp_nameLabel";
            this.supp_nameLabel.Size = new System.Drawing.Size(67, 13);
            this.supp_nameLabel.TabIndex = 70;
            this.supp_nameLabel.Text = "إسم الموظف";
            // 
            // rbIn
            // 
            this.rbIn.AutoSize = true;
            this.rbIn.Location = new System.Drawing.Point(386, 67);
            this.rbIn.Name = "rbIn";
            this.rbIn.Size = new System.Drawing.Size(49, 17);
            this.rbIn.TabIndex = 75;
            this.rbIn.Text = "خلاله";
            // 
            // rbBegin
            // 
            this.rbBegin.AutoSize = true;
            this.rbBegin.Checked = true;
            this.rbBegin.Location = new System.Drawing.Point(312, 67);
            this.rbBegin.Name = "rbBegin";
            this.rbBegin.Size = new System.Drawing.Size(72, 17);
            this.rbBegin.TabIndex = 74;
            this.rbBegin.TabStop = true;
            this.rbBegin.Text = "اول الإسم";
            // 
            // dgSupp
            // 
            this.dgSupp.AllowUserToAddRows = false;
            this.dgSupp.AllowUserToDeleteRows = false;
            this.dgSupp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgSupp.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgSupp.BackgroundColor = System.Drawing.Color.FromArgb(240, 250, 255);
            this.dgSupp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgSupp.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgSupp.Location = new System.Drawing.Point(0, 116);
            this.dgSupp.Name = "dgSupp";
            this.dgSupp.ReadOnly = true;
            this.dgSupp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSupp.ShowRowErrors = false;
            this.dgSupp.Size = new System.Drawing.Size(841, 434);
            this.dgSupp.TabIndex = 72;
            this.dgSupp.Text = "dataGridView1";
            this.dgSupp.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgSupp_ColumnHeaderMouseClick);
            this.dgSupp.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgSupp_DataBindingComplete);
            this.dgSupp.DoubleClick += new System.EventHandler(this.dgSupp_DoubleClick);
            // 
            // txtsupp_name
            // 
            this.txtsupp_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtsupp_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtsupp_name.Location = new System.Drawing.Point(99, 64);
            this.txtsupp_name.Name = "txtsupp_name";
            this.txtsupp_name.Size = new System.Drawing.Size(191, 20);
            this.txtsupp_name.TabIndex = 71;
            this.txtsupp_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckSQL);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico5237.ico");
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.ImageIndex = 0;
            this.btnSearch.ImageList = this.imageList1;
            this.btnSearch.Location = new System.Drawing.Point(471, 49);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 48);
            this.btnSearch.TabIndex = 73;
            this.toolTip1.SetToolTip(this.btnSearch, "بحث");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // EmpSearch
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(841, 550);
            this.Controls.Add(this.rbIn);
            this.Controls.Add(this.rbBegin);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgSupp);
            this.Controls.Add(this.supp_nameLabel);
            this.Controls.Add(this.txtsupp_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EmpSearch";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EmpSearch_Paint);
            this.Activated += new System.EventHandler(this.EmpSearch_Activated);
            this.Load += new System.EventHandler(this.EmpSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSupp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }



    }
}

/*
 * Creates or edits a single employee record. On load, the title and branch lists are bound first,
 * and then ShowEmployee copies the held employee, or blanks and defaults, into the controls.
 * SaveEmployee validates the entries, fills a ClsEmployee and calls Add or Update. The employee
 * field is the shared state: null means new, and after a successful add it holds the saved record,
 * so a second save updates it.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections;
using System.Windows.Forms;

namespace Octopus.Forms
{
    /// <summary>
    /// New employee and editing an employee (Employees module). The screen starts empty for a new
    /// employee; SetEmployee loads one to edit. Saving adds the row (id from the id registry) or
    /// updates the loaded one.
    /// </summary>
    public partial class FormEmployee : Form
    {
        private ClsEmployee employee;

        public FormEmployee()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.Employees, ClsGlobal.Dictionary.Employees, false);
        }

        private void FormEmployee_Load(object sender, EventArgs e)
        {
            try
            {
                ArrayList titles;
                // The filter 1=1 selects every row, and ordering by id fixes the list order that
                // ShowEmployee relies on when it picks a default title.
                new ClsTitles().GetRecords("1=1 ORDER BY title_id", out titles);
                cmbTitle.DisplayMember = "title_name";
                cmbTitle.ValueMember = "title_id";
                // DataSource is set after the member names, so binding uses them straight away.
                cmbTitle.DataSource = titles;

                ArrayList branches;
                new ClsBranch().GetRecords("1=1 ORDER BY br_id", out branches);
                cmbBranch.DisplayMember = "br_name";
                cmbBranch.ValueMember = "br_id";
                cmbBranch.DataSource = branches;

                // This runs only once both lists are bound, because it sets SelectedValue on them;
                // an employee passed in before load is shown here.
                ShowEmployee();
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormEmployee_Load");
                MessageBox.Show("حدث خطا اثناء تحميل الوظائف والفروع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Loads an employee to edit; null empties the screen for a new employee.
        /// </summary>
        public void SetEmployee(ClsEmployee employee)
        {
            this.employee = employee;
            // Until the handle exists, the combos are not yet bound, so the employee is only
            // stored.
            if (IsHandleCreated)
                ShowEmployee();
        }

        private void ShowEmployee()
        {
            txtName.Text = employee?.emp_name ?? "";
            txtLogin.Text = employee?.emp_login ?? "";
            txtPassword.Text = employee?.emp_pwd ?? "";
            txtHomePhone.Text = employee?.emp_homePhone ?? "";
            txtMobile.Text = employee?.emp_mobile ?? "";
            txtAddress.Text = employee?.emp_address ?? "";
            txtEmail.Text = employee?.emp_email ?? "";
            if (employee != null)
            {
                cmbTitle.SelectedValue = employee.emp_title;
                // A null branch leaves the branch combo on its previous selection.
                if (employee.emp_worksin != null)
                    cmbBranch.SelectedValue = employee.emp_worksin.Value;
            }
            else
            {
                // A new employee defaults to the last title by id; with title ids 1, 2 and 3, id 3
                // is selected.
                if (cmbTitle.Items.Count > 0) cmbTitle.SelectedIndex = cmbTitle.Items.Count - 1;
                cmbBranch.SelectedValue = ClsGlobal.SharedData.currentBranch != null ? ClsGlobal.SharedData.currentBranch.br_id : CGlobal.ThisBranch;
            }
            // An unchecked box means no birthdate, and today is only a placeholder value.
            dtpBirthdate.Checked = employee?.emp_birthdate != null;
            dtpBirthdate.Value = employee?.emp_birthdate ?? DateTime.Today;
        }

        /// <summary>
        /// Checks the entries and saves the employee. On failure message says why.
        /// </summary>
        public bool SaveEmployee(out string message)
        {
            message = null;
            // The checks run in order (name, login, title), and the first one that fails gives the
            // message.
            if (txtName.Text.Trim() == "")
            {
                message = "من فضلك ادخل اسم الموظف";
                return false;
            }
            if (txtLogin.Text.Trim() == "")
            {
                message = "من فضلك ادخل اسم الدخول";
                return false;
            }
            if (cmbTitle.SelectedValue == null)
            {
                message = "من فضلك اختر الوظيفة";
                return false;
            }

            bool isNew = employee == null;
            ClsEmployee emp = employee ?? new ClsEmployee();
            if (isNew)
            {
                long id;
                // The id is fetched only for a new employee; if that fails, nothing has been
                // changed.
                if (!CGlobal.GetNewId(Table_Names.employee, out id))
                {
                    message = "تعذر الحصول على رقم للموظف";
                    return false;
                }
                emp.emp_id = id;
            }
            emp.emp_name = txtName.Text.Trim();
            // Unboxing requires title_id to be int and br_id to be long.
            emp.emp_title = (int)cmbTitle.SelectedValue;
            emp.emp_login = txtLogin.Text.Trim();
            // The password keeps its spaces, while the name and login are trimmed.
            emp.emp_pwd = txtPassword.Text;
            emp.emp_homePhone = txtHomePhone.Text;
            emp.emp_mobile = txtMobile.Text;
            emp.emp_address = txtAddress.Text;
            emp.emp_email = txtEmail.Text;
            emp.emp_worksin = cmbBranch.SelectedValue == null ? (long?)null : (long)cmbBranch.SelectedValue;
            // Date drops the time of day.
            emp.emp_birthdate = dtpBirthdate.Checked ? dtpBirthdate.Value.Date : (DateTime?)null;

            // When editing, emp is the held employee itself, so its fields hold the edits even if
            // Update fails.
            if (!(isNew ? emp.Add() : emp.Update()))
            {
                message = "حدث خطا اثناء حفظ الموظف";
                return false;
            }
            employee = emp;
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string message;
            if (SaveEmployee(out message))
                MessageBox.Show("تم حفظ الموظف", ClsGlobal.InterfaceSettings.applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                MessageBox.Show(message, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing the held employee blanks the screen, and the next save adds a new record.
            SetEmployee(null);
        }
    }
}

using static ClsFenmevik;
using System;
using System.Windows.Forms;

namespace Octopus.Forms
{
    /// <summary>
    /// Finding an employee (Employees module): the employee search (EmpSearch) whose double-click,
    /// after the search has refreshed the row, opens the employee in the employee screen.
    /// </summary>
    public class FormEmployeeFind : EmpSearch
    {
        private FormEmployee formEmployee;
        private DataGridView dgSupp;

        public FormEmployeeFind()
        {
            dgSupp = (DataGridView)Controls["dgSupp"];
            dgSupp.DoubleClick += new EventHandler(dgSupp_DoubleClick);
        }

        /// <summary>
        /// The employee screen that opens a found employee.
        /// </summary>
        public void setFormEmployee(FormEmployee formEmployee)
        {
            this.formEmployee = formEmployee;
        }

        private void dgSupp_DoubleClick(object sender, EventArgs e)
        {
            if (dgSupp.SelectedRows.Count < 1) return;
            OpenEmployee(long.Parse(dgSupp.SelectedRows[0].Cells["emp_id"].Value.ToString()));
        }

        /// <summary>
        /// Reads the employee and shows it in the employee screen; false when the row is gone.
        /// </summary>
        public bool OpenEmployee(long empId)
        {
            ClsEmployee employee = new ClsEmployee(empId);
            if (!employee.GetRecord())
                return false;
            formEmployee.SetEmployee(employee);
            formEmployee.Show();
            formEmployee.BringToFront();
            formEmployee.Focus();
            return true;
        }
    }
}

/*
 * Drives the employee screen and the employee find screen against the test database, and checks
 * what each save leaves in the employee table. The constructor connects and makes employee 1 and
 * branch 1 the current user and branch, which the saves then use. The tests that save give the
 * employee a name with a Guid suffix, so Read can find the row by exact name without clashing with
 * rows from earlier runs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// Employees module: the employee screen adds and edits an employee, the find screen
    /// (EmpSearch) finds it and opens it in the employee screen.
    /// </summary>
    [Collection("database")]
    public class EmployeeTests
    {
        public EmployeeTests()
        {
            TestDatabase.Connect();
            var admin = new ClsFenmevik.ClsEmployee(1);
            admin.GetRecord();
            // Kept in shared global state, so it stays set for later tests in the collection
            // unless one of them changes it.
            ClsGlobal.SharedData.currentEmployee = admin;
            var branch = new ClsFenmevik.ClsBranch(1);
            branch.GetRecord();
            // The added employee is expected to work in branch 1, the id of the branch made
            // current here.
            ClsGlobal.SharedData.currentBranch = branch;
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name matches no control or more than
        /// one.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static ClsFenmevik.ClsEmployee Read(string name)
        {
            ClsFenmevik.ClsEmployee employee;
            // Looks the employee up by its exact stored name, so each test must give its employee
            // a name no other row has.
            new ClsFenmevik.ClsEmployee().GetRecord("emp_name=N'" + name + "'", out employee);
            return employee;
        }

        /// <summary>The employee screen, shown, with a new employee's required fields filled.</summary>
        static FormEmployee NewEmployeeForm(string name)
        {
            var form = new FormEmployee();
            // Shown before the fields are set, so the data-bound combo box has its list when
            // SelectedValue is assigned.
            form.Show();
            Find<TextBox>(form, "txtName").Text = name;
            Find<TextBox>(form, "txtLogin").Text = name;
            Find<TextBox>(form, "txtPassword").Text = "secret";
            // Title 3 is read back as emp_title after the first save.
            Find<ComboBox>(form, "cmbTitle").SelectedValue = 3;
            return form;
        }

        [Fact]
        public void AddThenEditEmployee()
        {
            // Eight hex characters of a new Guid keep the name unique across runs.
            string name = "موظف " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var form = NewEmployeeForm(name))
            {
                // The first save must insert; the message is printed only if it fails.
                Assert.True(form.SaveEmployee(out string message), message);

                var added = Read(name);
                Assert.NotNull(added);
                Assert.Equal(3, added.emp_title);
                Assert.Equal(1L, added.emp_worksin);

                Find<TextBox>(form, "txtMobile").Text = "0100";
                // A second save on the same open form must update the row rather than add one:
                // Read by name finds an employee with the same emp_id and the new mobile.
                Assert.True(form.SaveEmployee(out message), message);
                var edited = Read(name);
                Assert.Equal(added.emp_id, edited.emp_id);
                Assert.Equal("0100", edited.emp_mobile);
            }
        }

        [Fact]
        public void NewEmployeeKeepsHisBirthDateWhateverTheCulture()
        {
            // Under en-GB, 5 December is 05/12/1990, which the server reads as 12 May.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                string name = "موظف " + Guid.NewGuid().ToString("N").Substring(0, 8);
                using (var form = NewEmployeeForm(name))
                {
                    var birthdate = Find<DateTimePicker>(form, "dtpBirthdate");
                    // The picker is ticked so the form has a birth date to save.
                    birthdate.Checked = true;
                    birthdate.Value = new DateTime(1990, 12, 5);
                    Assert.True(form.SaveEmployee(out string message), message);
                }
                // Read back after the form is disposed, so only what reached the database is
                // compared.
                Assert.Equal(new DateTime(1990, 12, 5), Read(name).emp_birthdate);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void EmptyNameIsRefused()
        {
            using (var form = new FormEmployee())
            {
                form.Show();
                // A unique login leaves the empty name as the only thing missing, so the refusal
                // must come from it.
                Find<TextBox>(form, "txtLogin").Text = "nobody-" + Guid.NewGuid().ToString("N");
                Assert.False(form.SaveEmployee(out string message));
                // A refusal must come with a reason for the user.
                Assert.False(string.IsNullOrEmpty(message));
            }
        }

        [Fact]
        public void FindEmployeeAndOpenIt()
        {
            string name = "مطلوب " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Added straight through the data class with the next id from CGlobal, so the find
            // screen is tested on a row it did not save itself.
            var employee = new ClsFenmevik.ClsEmployee { emp_id = CGlobal.GetNextId("employee"), emp_name = name, emp_title = 2, emp_login = name, emp_worksin = 1 };
            Assert.True(employee.Add());

            using (var edit = new FormEmployee())
            using (var find = new FormEmployeeFind())
            {
                // Ties the find screen to this employee screen, the one OpenEmployee fills.
                find.setFormEmployee(edit);
                find.Show();
                Find<TextBox>(find, "txtsupp_name").Text = name;
                find.btnSearch.PerformClick();
                var grid = Find<DataGridView>(find, "dgSupp");
                // The unique name must give exactly one grid row, and its emp_name cell must hold
                // that name.
                Assert.Equal(name, Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["emp_name"].Value);

                // Opening by id must load the record into the tied employee screen's fields.
                Assert.True(find.OpenEmployee(employee.emp_id));
                Assert.Equal(name, Find<TextBox>(edit, "txtName").Text);
            }
        }
    }
}

/*
 * Tests the program's start against the test database: logging in through FormLogin, FormParent's
 * construction with its own login and the module buttons it shows, the private tick handlers of
 * its timers called through reflection, the id registry conflict check and GetNextId. Each test
 * makes its own employees, permissions, branches and registry rows under unique names, so they do
 * not collide with rows already in the database. Login screens are modal, so each is filled in
 * through MessageBoxes.Answer's onDialog while the code under test waits for it. The start test
 * changes ClsGlobal.SharedData and puts the former employee, title and branch back in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Octopus.Classes;
using Octopus.Forms;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// The program's start: FormLogin, FormParent with the modules of the employee, the login log,
    /// the id registry check and ids from the registry.
    /// </summary>
    [Collection("database")]
    public class StartTests
    {
        /// <summary>
        /// An employee of title 3 is shown with the title "مدخل بيانات". The module numbers go into
        /// permission rows, and the start test checks which toolstrip buttons they give.
        /// </summary>
        const int DataEntry = 3;
        const short NotificationModule = 2, ReportsModule = 5, SliderModule = 6;

        public StartTests() { TestDatabase.Connect(); }

        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static string Unique(string text)
        {
            // Format "N" gives 32 hex digits without hyphens; the first 8 are kept, so "user"
            // becomes a 12-character login.
            return text + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>An employee with the login and password "pwd-" + login, and these desktop modules.</summary>
        static ClsFenmevik.ClsEmployee NewEmployee(int title, params short[] modules)
        {
            string login = Unique("user");
            // emp_worksin is 1, the branch that the start test expects to see as "الفرع الرئيسي".
            var employee = new ClsFenmevik.ClsEmployee { emp_id = CGlobal.GetNextId("employee"), emp_name = "موظف " + login, emp_title = title, emp_login = login, emp_pwd = "pwd-" + login, emp_worksin = 1 };
            Assert.True(employee.Add());
            // One permission row of type 1 for each module; with no modules the employee has none.
            foreach (short module in modules)
                Assert.True(new ClsFenmevik.ClsDesktopEmployeePermission { perm_emp_id = employee.emp_id, perm_module = module, perm_type = 1 }.Add());
            return employee;
        }

        static void LogIn(Form login, string name, string password)
        {
            Find<TextBox>(login, "txtLogin").Text = name;
            Find<TextBox>(login, "txtPassword").Text = password;
            // Clicking OK runs the login check while the dialog is still open, so the caller can
            // look at the dialog after a refused login.
            Find<Button>(login, "btnOK").PerformClick();
        }

        static void Register(string table, long branch, long start, long end, long spareStart = 0, long spareEnd = 0)
        {
            // The branch is cast to short, so the branch ids passed here must fit in a short; the
            // tests pass 1 and ids below 5000.
            Assert.True(new ClsFenmevik.ClsIdregistery { table_name = table, branch_id = (short)branch, start_id = start, end_id = end, spare_start = spareStart, spare_end = spareEnd }.Add());
        }

        static void Unregister(params string[] tables)
        {
            // Deletes every registry row of each table, whatever its branch.
            foreach (string table in tables)
                ClsFenmevik.sqlEngine.NonQueryCommand("DELETE FROM idregistery WHERE table_name = @table", new ArrayList { new SqlParameter("@table", table) });
        }

        /// <summary>
        /// The wrong password leaves the dialog open with no employee id and an emptied password
        /// box; the right one ends ShowDialog with OK. Exactly one box, the refusal, is shown
        /// across both tries.
        /// </summary>
        [Fact]
        public void LoginRefusesWrongPasswordThenAcceptsRightOne()
        {
            var employee = NewEmployee(DataEntry);
            using (var form = new FormLogin())
            {
                DialogResult result = DialogResult.None;
                var shown = MessageBoxes.Answer(() => result = form.ShowDialog(), login =>
                {
                    LogIn(login, employee.emp_login, "wrong");
                    Assert.True(login.Visible);
                    Assert.Equal(0, ((FormLogin)login).employeeId);
                    Assert.Equal("", Find<TextBox>(login, "txtPassword").Text);
                    LogIn(login, employee.emp_login, employee.emp_pwd);
                });

                Assert.Equal(new[] { "اسم المستخدم أو كلمة المرور غير صحيحة" }, shown);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(employee.emp_id, form.employeeId);
            }
        }

        [Fact]
        public void StartShowsTheEmployeeWithOnlyHisPermittedModulesAndLogOutClosesHisScreens()
        {
            // Reports is permitted but only a general manager sees it; Items is not permitted.
            var employee = NewEmployee(DataEntry, NotificationModule, ReportsModule, SliderModule);
            // FormParent changes these shared values, so they are saved here and restored in
            // finally for the tests that follow.
            var (formerEmployee, formerTitle, formerBranch) = (ClsGlobal.SharedData.currentEmployee, ClsGlobal.SharedData.employeeTitle, ClsGlobal.SharedData.currentBranch);
            FormParent parent = null;
            // A login that fails leaves FormLogin open (the test hangs); a cancelled one ends the program.
            var shown = MessageBoxes.Answer(() => parent = new FormParent(), login => LogIn(login, employee.emp_login, employee.emp_pwd));

            try
            {
                // A successful start shows no message box at all.
                Assert.Empty(shown);
                Assert.Equal(employee.emp_id, ClsGlobal.SharedData.currentEmployee.emp_id);
                Assert.Equal("مدخل بيانات", ClsGlobal.SharedData.employeeTitle);
                Assert.Equal(employee.emp_name, Find<Label>(parent, "lblUserName").Text);
                Assert.Equal("الفرع الرئيسي", Find<Label>(parent, "lblBranch").Text);
                // Only Available buttons count, so the list names what this employee can use, in
                // toolstrip order.
                var modules = Find<ToolStrip>(parent, "toolStripModules").Items.OfType<ToolStripButton>()
                    .Where(item => item.Available).Select(item => item.ToolTipText);
                Assert.Equal(new[] { ClsGlobal.Dictionary.Notification, ClsGlobal.Dictionary.Slider, ClsGlobal.Dictionary.LogOut, ClsGlobal.Dictionary.Exit }, modules);

                // The daily check of expired discounts runs on its timer; a tick updates the prices and records the day for the branch.
                var discounts = (Timer)typeof(FormParent).GetField("Check_pricediscount", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(parent);
                Assert.True(discounts.Enabled);
                typeof(FormParent).GetMethod("Check_pricediscount_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(parent, new object[] { null, EventArgs.Empty });
                // After one tick there is exactly one row for the current branch.
                Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM update_expired_dicouts_log WHERE uedl_br_id = @br", ("@br", ClsGlobal.SharedData.currentBranch.br_id))));

                // Logging out and in as another employee closes the first one's screens.
                var other = NewEmployee(DataEntry);
                // The employee's screens are the forms hosted in this panel; they are kept to
                // check that none of them survives the change of employee.
                var host = Find<Panel>(parent, "pnlFormHost");
                var screens = host.Controls.OfType<Form>().ToList();
                Assert.NotEmpty(screens);
                var logOut = Find<ToolStrip>(parent, "toolStripModules").Items.OfType<ToolStripItem>().Single(item => item.ToolTipText == ClsGlobal.Dictionary.LogOut);
                MessageBoxes.Answer(() => logOut.PerformClick(), login => LogIn(login, other.emp_login, other.emp_pwd));
                Assert.Equal(other.emp_id, ClsGlobal.SharedData.currentEmployee.emp_id);
                Assert.Empty(host.Controls.OfType<Form>().Intersect(screens));

                // Each login is recorded from this machine (here dated 30 s back); each check moves its last-active on.
                // Another machine's newer login logs this one out and closes its screens; the login again is recorded and stays.
                string hostName = FormParent.GetHostName(), mac = parent.GetMacAddress() ?? hostName;
                Func<string, object> mine = column => TestDatabase.Scalar($"SELECT {column} FROM login_logs WHERE emplog_emp_id = @id AND emplog_mac_address = @mac AND emplog_host_name = @host",
                    ("@id", other.emp_id), ("@mac", mac), ("@host", hostName));
                var isLogged = typeof(FormParent).GetMethod("isLogged_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<Action<Form>, List<string>> checkLogin = onLogin => MessageBoxes.Answer(() => isLogged.Invoke(parent, new object[] { null, EventArgs.Empty }), onLogin);
                Assert.Equal(1, Convert.ToInt32(mine("COUNT(*)")));
                var before = DateTime.Now.AddSeconds(-30);
                // Moves both dates of the other employee's login 30 seconds back. The row from
                // another machine is then dated 20 seconds after that, 10 seconds before now, so
                // it is the newer login.
                TestDatabase.Scalar("UPDATE login_logs SET emplog_log_date = @at, emplog_last_active = @at WHERE emplog_emp_id = @id", ("@at", before.ToString()), ("@id", other.emp_id));
                Assert.Empty(checkLogin(null));
                // A check with no newer login shows nothing and moves last-active past the
                // backdated time.
                Assert.True((DateTime)mine("emplog_last_active") > before);
                Assert.True(new ClsFenmevik.ClsLogin_logs { emplog_emp_id = other.emp_id, emplog_mac_address = "0A1B2C3D4E5F", emplog_host_name = "other-machine", emplog_log_date = before.AddSeconds(20), emplog_last_active = before.AddSeconds(20) }.Add());
                Assert.NotEmpty(screens = host.Controls.OfType<Form>().ToList());
                // The newer login from the other machine makes the check show the notice, close
                // the hosted screens and ask for a login; that login adds a second row from this
                // machine, and the next check shows nothing.
                Assert.Equal(new[] { "تم فتح الجلسة مرة أخرى من جهاز آخر " }, checkLogin(login => LogIn(login, other.emp_login, other.emp_pwd)));
                Assert.Empty(host.Controls.OfType<Form>().Intersect(screens));
                Assert.Equal(2, Convert.ToInt32(mine("COUNT(*)")));
                Assert.Empty(checkLogin(null));
                Assert.Equal(other.emp_id, ClsGlobal.SharedData.currentEmployee.emp_id);

                // A branch's disable and re-enable each give one notice, on the tick that acknowledges
                // (the next tick locks or unlocks); a dialog over the enabled branch's form gives none.
                long branch = 1000000 + new Random().Next(0, 900000);
                Assert.True(new ClsFenmevik.ClsBranch(branch) { br_name = "فرع " + branch, br_reposit = 0, br_active = 1, br_Seed = 1 }.Add());
                ClsGlobal.SharedData.currentBranch = new ClsFenmevik.ClsBranch(branch);
                // Shown here, as the existing comment says, so that the modal dialog below
                // disables this form.
                parent.Show(); // as Application.Run does: Mono's modal dialog disables the form only once it is shown
                var check = typeof(FormParent).GetMethod("CheckifBranchesEnabledOrDisabled", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<List<string>> tick = () => MessageBoxes.Answer(() => check.Invoke(parent, null));
                // With true the next check shows the disable notice, and with false the re-enable
                // notice; the message out value explains a false result.
                Assert.True(parent.formEnableDisableBranches.SetBranchState(branch, true, out string message), message);
                Assert.Equal(new[] { "تم تعطيل الفرع " }, tick());
                // The tick after a notice shows nothing.
                Assert.Empty(tick());
                Assert.True(parent.formEnableDisableBranches.SetBranchState(branch, false, out message), message);
                Assert.Equal(new[] { "تم اعادة تفعيل الفرع " }, tick());
                Assert.Empty(tick());
                // While a modal dialog is open over the form, the check run inside it shows no
                // box.
                using (var dialog = new Form())
                    Assert.Empty(MessageBoxes.Answer(() => dialog.ShowDialog(), shown => { check.Invoke(parent, null); shown.Close(); }));
            }
            finally
            {
                // Disposing the parent stops its timers and closes its hosted screens before the
                // shared values are put back.
                parent.Dispose();
                (ClsGlobal.SharedData.currentEmployee, ClsGlobal.SharedData.employeeTitle, ClsGlobal.SharedData.currentBranch) = (formerEmployee, formerTitle, formerBranch);
            }
        }

        [Fact]
        public void IdRegistryConflictIsFoundOnlyWhereRangesOverlap()
        {
            // A new branch from 1000 to 4999, which fits in the short that Register casts to.
            long branch = 1000 + new Random().Next(0, 4000);
            Assert.True(new ClsFenmevik.ClsBranch(branch) { br_name = "فرع " + branch, br_reposit = 0, br_active = 1, br_Seed = 1 }.Add());
            string apart = Unique("apart"), overlapping = Unique("overlap");
            try
            {
                // 1000–1999 and 2000–2999 share no id, so the check finds no conflict; it returns
                // true when it runs at all and reports conflicts as rows of the reader.
                Register(apart, 1, 1000, 1999);
                Register(apart, branch, 2000, 2999);
                Assert.True(ClsGlobal.CheckIdRegisteryConflict(out SqlDataReader none, out string error), error);
                using (none)
                    Assert.False(none.HasRows);

                Register(overlapping, 1, 1000, 1999);
                // 1999 lies in both ranges, so both branches of that table are reported, the main
                // branch first.
                Register(overlapping, branch, 1999, 2999);
                Assert.True(ClsGlobal.CheckIdRegisteryConflict(out SqlDataReader reader, out error), error);
                var conflicts = new List<string>();
                using (reader)
                    while (reader.Read())
                        conflicts.Add(reader["tablename"] + " " + reader["br_id"] + " " + reader["br_name"]);
                Assert.Equal(new[] { overlapping + " 1 الفرع الرئيسي", overlapping + " " + branch + " فرع " + branch }, conflicts);
            }
            finally
            {
                // A conflict left behind would make FormParent's start exit the program.
                Unregister(apart, overlapping);
            }
        }

        [Fact]
        public void GetNextIdGivesIncreasingIdsThroughTheSpareRangeAndARangeFromTheServer()
        {
            // A registered local range of 10–11, a spare range of 500–501 and a server row that
            // starts a new range at 7000.
            string table = Unique("ids");
            Register(table, 1, 10, 11, 500, 501);
            Assert.True(new ClsValdaren_db1_server.ClsIdregistery { table_name = table, new_start = 7000, range = 100 }.Add());

            // Five calls use up 10 and 11, move to the spare range for 500 and 501, then take 7000
            // from the server.
            Assert.Equal(new long[] { 10, 11, 500, 501, 7000 }, new[] { 1, 2, 3, 4, 5 }.Select(_ => CGlobal.GetNextId(table)).ToArray());
            // A table with no registry row makes GetNextId throw rather than return an id.
            Assert.ThrowsAny<Exception>(() => CGlobal.GetNextId(Unique("unregistered")));
        }
    }
}

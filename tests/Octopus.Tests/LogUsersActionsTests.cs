/*
 * Tests the web users' action log screen, filtering by one user and by a From to To day range.
 * Users and actions are inserted with plain SQL through TestDatabase; the screen is then shown,
 * its check boxes turn each filter on, and SearchActions returns the matching rows, or null with a
 * message when the input is refused.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Octopus.Forms;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// The log of the web users' actions, filtered by user and by a date range.
    /// </summary>
    [Collection("database")]
    public class LogUsersActionsTests
    {
        public LogUsersActionsTests() { TestDatabase.Connect(); }

        static long AddUser(string name) =>
            Convert.ToInt64(TestDatabase.Scalar("INSERT INTO web_users (w_user_full_name, w_user_registration_type_luv_id, w_user_registration_type_title_id) VALUES (@n, 1, 1); SELECT @@IDENTITY", ("@n", name)));

        static void AddAction(long user, DateTime date, string word) =>
            TestDatabase.Scalar("INSERT INTO LogUsersActions (lua_w_user_id, lua_luv_id, lua_title_id, lua_date, lua_search_word) VALUES (@u, 31, 5, @d, @w)", ("@u", user), ("@d", date), ("@w", word));

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void ActionsOfOneUserInTheRange()
        {
            long user = AddUser("زائر " + Guid.NewGuid().ToString("N").Substring(0, 6));
            long other = AddUser("زائر آخر " + Guid.NewGuid().ToString("N").Substring(0, 6));
            // Four actions test the edges of the range: one inside it, one late on the To day, one
            // a second past the To day, and one from another user.
            AddAction(user, new DateTime(2023, 3, 10, 9, 0, 0), "in-range");
            AddAction(user, new DateTime(2023, 3, 11, 23, 30, 0), "last-day");
            AddAction(user, new DateTime(2023, 3, 12, 0, 0, 1), "after");
            AddAction(other, new DateTime(2023, 3, 10, 9, 0, 0), "other-user");

            using (var form = new FormLogUsersActions())
            {
                form.Show();
                Find<CheckBox>(form, "chkUser").Checked = true;
                // Set after Show, so the combo box's list is bound when the user id is selected.
                Find<ComboBox>(form, "cmbUsers").SelectedValue = user;
                Find<CheckBox>(form, "chkDate").Checked = true;
                Find<DateTimePicker>(form, "dtpFrom").Value = new DateTime(2023, 3, 10);
                // The range is given as whole days, and the To day counts up to its end.
                Find<DateTimePicker>(form, "dtpTo").Value = new DateTime(2023, 3, 11);

                DataTable actions = form.SearchActions(out string message);
                Assert.Null(message);
                // Two rows come back, newest first: 23:30 on the To day is kept, 00:00:01 on the
                // next day is not, and the other user's action is dropped.
                Assert.Equal(new[] { "last-day", "in-range" }, actions.Rows.Cast<DataRow>().Select(r => (string)r["lua_search_word"]));
                // Each row also carries a luv_name column, checked against the expected text.
                Assert.Equal("عام", actions.Rows[0]["luv_name"]);
            }
        }

        [Fact]
        public void EndBeforeStartIsRefused()
        {
            using (var form = new FormLogUsersActions())
            {
                form.Show();
                Find<CheckBox>(form, "chkDate").Checked = true;
                Find<DateTimePicker>(form, "dtpFrom").Value = new DateTime(2023, 3, 11);
                Find<DateTimePicker>(form, "dtpTo").Value = new DateTime(2023, 3, 10);
                // A To day before the From day gives no table, only a message.
                Assert.Null(form.SearchActions(out string message));
                Assert.False(string.IsNullOrEmpty(message));
            }
        }
    }
}

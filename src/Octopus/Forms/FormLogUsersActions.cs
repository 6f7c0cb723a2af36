/*
 * Lists the logged actions of the users in a grid, optionally filtered by one user and by a range
 * of whole days. On load, the user list is filled from web_users and every filter is reset. The
 * search button, which is also the form's accept button, asks SearchActions to turn the checked
 * filters into query parameters, then binds the returned table and renames its column headers. A
 * filter that is not checked is sent as DBNull, so its WHERE test holds for every row.
 */
using Octopus.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms
{
    /// <summary>
    /// The log of the users' actions (LogUserActions module): the LogUsersActions rows of the web
    /// site's users, with the user's name and the action's lookup name, filtered by user and by a
    /// date range when those filters are checked.
    /// </summary>
    public partial class FormLogUsersActions : Form
    {
        private const string ActionsQuery = @"SELECT w.w_user_full_name, v.luv_name, l.lua_date, l.lua_search_word, l.lua_scan_gtin,
l.lua_ep_id, l.lua_market_id, l.lua_w_user_id
FROM LogUsersActions l
LEFT JOIN web_users w ON w.w_user_id = l.lua_w_user_id
LEFT JOIN lookup_values v ON v.luv_id = l.lua_luv_id AND v.luv_title_id = l.lua_title_id
WHERE (@userId IS NULL OR l.lua_w_user_id = @userId)
AND (@dateFrom IS NULL OR l.lua_date >= @dateFrom)
AND (@dateTo IS NULL OR l.lua_date < @dateTo)
ORDER BY l.lua_date DESC";

        public FormLogUsersActions()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.LogUsersActions, ClsGlobal.Dictionary.LogUserActions, false);
        }

        private void FormLogUsersActions_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable users;
                ClsFenmevik.sqlEngine.ReadData("SELECT w_user_id, w_user_full_name FROM web_users ORDER BY w_user_full_name", out users);
                cmbUsers.DisplayMember = "w_user_full_name";
                cmbUsers.ValueMember = "w_user_id";
                // DisplayMember and ValueMember are set before DataSource, so that once the list
                // is bound, SelectedValue yields w_user_id.
                cmbUsers.DataSource = users;
                // Binding selects the first user, so the filters are cleared after binding. This
                // leaves no user selected and both checkboxes off.
                ClearSelectedOrCheckedControllers();
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLogUsersActions_Load");
                MessageBox.Show("حدث خطا اثناء تحميل المستخدمين", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Clears the selected and checked filters before the screen is shown again.
        /// </summary>
        public void ClearSelectedOrCheckedControllers()
        {
            chkUser.Checked = false;
            chkDate.Checked = false;
            // An index of -1 makes SelectedValue null. SearchActions reports that as a missing
            // user when the user filter is checked.
            cmbUsers.SelectedIndex = -1;
            dtpFrom.Value = DateTime.Today;
            dtpTo.Value = DateTime.Today;
            dgvActions.DataSource = null;
        }

        /// <summary>
        /// The actions that match the checked filters, newest first; null with a message when the
        /// filters are wrong. The date range takes whole days, from the first to the last.
        /// </summary>
        public DataTable SearchActions(out string message)
        {
            message = null;
            // Filters that are not checked stay DBNull.Value, which the query's IS NULL tests
            // treat as no filter.
            object userId = DBNull.Value, dateFrom = DBNull.Value, dateTo = DBNull.Value;
            if (chkUser.Checked)
            {
                if (cmbUsers.SelectedValue == null)
                {
                    message = "من فضلك اختر المستخدم";
                    return null;
                }
                userId = Convert.ToInt64(cmbUsers.SelectedValue);
            }
            if (chkDate.Checked)
            {
                // Only the date parts are compared, so a range that starts and ends on the same
                // day passes even when the two pickers hold different times.
                if (dtpTo.Value.Date < dtpFrom.Value.Date)
                {
                    message = "تاريخ النهاية قبل تاريخ البداية";
                    return null;
                }
                dateFrom = dtpFrom.Value.Date;
                // The upper bound is midnight after the last day and is used with "<". For
                // example, From = To = day D gives D 00:00 ≤ lua_date < (D+1) 00:00, which is all
                // of day D.
                dateTo = dtpTo.Value.Date.AddDays(1);
            }

            // Each parameter is given an explicit SQL type because a DBNull value carries no type
            // of its own.
            return Items.ParameterizedQuery.Read(ActionsQuery,
                new SqlParameter("@userId", SqlDbType.BigInt) { Value = userId },
                new SqlParameter("@dateFrom", SqlDbType.DateTime) { Value = dateFrom },
                new SqlParameter("@dateTo", SqlDbType.DateTime) { Value = dateTo });
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string message;
                DataTable actions = SearchActions(out message);
                // Null here means the filters failed validation, and message says why. Exceptions
                // from the query are handled by the catch below instead.
                if (actions == null)
                {
                    MessageBox.Show(message, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                dgvActions.DataSource = actions;
                // The grid builds its columns from the returned table, so the headers are renamed
                // after each binding. lua_w_user_id stays in the data but is hidden.
                dgvActions.Columns["w_user_full_name"].HeaderText = "المستخدم";
                dgvActions.Columns["luv_name"].HeaderText = "العملية";
                dgvActions.Columns["lua_date"].HeaderText = "التاريخ";
                dgvActions.Columns["lua_search_word"].HeaderText = "كلمة البحث";
                dgvActions.Columns["lua_scan_gtin"].HeaderText = "الباركود";
                dgvActions.Columns["lua_ep_id"].HeaderText = "رقم المنتج";
                dgvActions.Columns["lua_market_id"].HeaderText = "رقم المتجر";
                dgvActions.Columns["lua_w_user_id"].Visible = false;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormLogUsersActions.btnSearch_Click");
                MessageBox.Show("حدث خطا اثناء البحث", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}

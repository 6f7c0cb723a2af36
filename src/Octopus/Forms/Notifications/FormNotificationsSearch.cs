using Octopus.Classes;
using System;
using System.Data;
using System.Windows.Forms;

namespace Octopus.Forms.Notifications
{
    /// <summary>
    /// Searching the notifications (Notification module) by type and dates through
    /// NotificationsLogic.NotificaionSearch; a found notification opens in the notification screen.
    /// </summary>
    public partial class FormNotificationsSearch : Form
    {
        private FormNotification formNotification;

        public FormNotificationsSearch() : this(ClsGlobal.Dictionary.NotificationSearch)
        {
        }

        protected FormNotificationsSearch(string title)
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.Notifications, title, false);
            NotificationsLogic.LoadLookupsForComboBOX(ref cmbType, (int)NotificationLookups.TypesTitle);
        }

        /// <summary>
        /// The notification screen that opens a found notification.
        /// </summary>
        public void setFormNotification(FormNotification formNotification)
        {
            this.formNotification = formNotification;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            dtpFrom.Enabled = chkDate.Checked;
            dtpTo.Enabled = chkDate.Checked;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Lists the notifications of the chosen type and dates, each once (the search gives one row
        /// per screen of a notification).
        /// </summary>
        protected void Search()
        {
            DataTable dt = null;
            NotificationsLogic.NotificaionSearch(ref dt, ref cmbType, ref dtpFrom, ref dtpTo, ref chkDate);
            dgvNotifications.DataSource = dt == null ? null : dt.DefaultView.ToTable(true);
            if (dt == null)
                return;
            string[,] headers = { { "notif_id", "رقم الإشعار" }, { "notif_type", "النوع" }, { "not_msg_ar", "النص بالعربية" }, { "not_msg_en", "النص بالإنجليزية" },
                { "not_duration_start_date", "البداية" }, { "not_duration_end_date", "النهاية" }, { "notif_target_user", "المستخدمون" }, { "notif_frequency", "التكرار" } };
            for (int i = 0; i < headers.GetLength(0); i++)
                if (dgvNotifications.Columns.Contains(headers[i, 0]))
                    dgvNotifications.Columns[headers[i, 0]].HeaderText = headers[i, 1];
        }

        private void dgvNotifications_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                OpenNotification(Convert.ToInt64(dgvNotifications.Rows[e.RowIndex].Cells["notif_id"].Value));
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dgvNotifications.CurrentRow != null)
                OpenNotification(Convert.ToInt64(dgvNotifications.CurrentRow.Cells["notif_id"].Value));
        }

        /// <summary>
        /// Shows the notification in the notification screen for editing.
        /// </summary>
        protected virtual void OpenNotification(long notId)
        {
            formNotification.LoadNotification(notId);
            formNotification.Show();
            formNotification.BringToFront();
        }
    }
}

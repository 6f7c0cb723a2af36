/*
 * Lists the ads whose Arabic or English text contains the typed words, optionally only those lying
 * wholly inside a date range, newest start first, in a grid with Arabic headers. A double-click on
 * a row or the open button passes that row's ads_id to the ad screen given through
 * setFormsearchAds, which must be set before an ad is opened because OpenAd uses it directly. A
 * failed search is logged and shown as a message, and the grid keeps what it held.
 */
using Octopus.Classes;
using Octopus.Forms.Items;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms.Notifications
{
    /// <summary>
    /// Searching the ads (Notification module) by their text and dates; a found ad opens in the ad
    /// screen.
    /// </summary>
    public partial class FormAdsSearch : Form
    {
        /// <summary>
        /// Set only through setFormsearchAds; OpenAd loads and shows the found ad on this screen.
        /// </summary>
        private FormAds formAds;

        public FormAdsSearch()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.adssearch, ClsGlobal.Dictionary.AdsSearch, false);
        }

        /// <summary>
        /// The ad screen that opens a found ad.
        /// </summary>
        public void setFormsearchAds(FormAds formAds)
        {
            this.formAds = formAds;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers only take part in the query when the box is checked, so they are greyed
            // out otherwise.
            dtpFrom.Enabled = chkDate.Checked;
            dtpTo.Enabled = chkDate.Checked;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is looked for in both texts; the dates keep the ads lying wholly inside them.
                string sql = @"SELECT ads_id, ads_msg_ar, ads_msg_en, ads_startdate, ads_expiredate, ads_offeronly FROM [Ads]
                               WHERE (ads_msg_ar LIKE @text OR ads_msg_en LIKE @text)";
                SqlParameter[] parameters;
                if (chkDate.Checked)
                {
                    // @to is the day after the chosen To date at midnight, so with To set to day D
                    // an ad expiring at any time on D passes and one expiring on D+1 does not.
                    sql += " AND ads_startdate >= @from AND ads_expiredate < @to";
                    // The text is wrapped for LIKE: "sale" becomes "%sale%"; an empty box gives
                    // "%%", which matches every ad with a non-null text.
                    parameters = new[] { new SqlParameter("@text", "%" + txtSearch.Text.Trim() + "%"),
                        new SqlParameter("@from", dtpFrom.Value.Date), new SqlParameter("@to", dtpTo.Value.Date.AddDays(1)) };
                }
                else
                    parameters = new[] { new SqlParameter("@text", "%" + txtSearch.Text.Trim() + "%") };
                sql += " ORDER BY ads_startdate DESC";
                // The headers are renamed after binding, looked up by the query's column names, so
                // they must match the SELECT list.
                dgvAds.DataSource = ParameterizedQuery.Read(sql, parameters);
                string[,] headers = { { "ads_id", "رقم الإعلان" }, { "ads_msg_ar", "النص بالعربية" }, { "ads_msg_en", "النص بالإنجليزية" },
                    { "ads_startdate", "البداية" }, { "ads_expiredate", "النهاية" }, { "ads_offeronly", "عروض فقط" } };
                // Walks the six name and header pairs of the first dimension.
                for (int i = 0; i < headers.GetLength(0); i++)
                    dgvAds.Columns[headers[i, 0]].HeaderText = headers[i, 1];
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                MessageBox.Show("حدث خطأ أثناء البحث", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void dgvAds_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which holds no ad.
            if (e.RowIndex >= 0)
                OpenAd(Convert.ToInt64(dgvAds.Rows[e.RowIndex].Cells["ads_id"].Value));
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid is empty, as before the first search.
            if (dgvAds.CurrentRow != null)
                OpenAd(Convert.ToInt64(dgvAds.CurrentRow.Cells["ads_id"].Value));
        }

        private void OpenAd(long adId)
        {
            formAds.LoadAd(adId);
            formAds.Show();
            formAds.BringToFront();
        }
    }
}

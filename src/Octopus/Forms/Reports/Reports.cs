/*
 * Lets the user pick one of three reports and shows its rows in one grid. The combo holds
 * KeyValuePair<ButtonType, string> items, and the selection handler turns on only the filters that
 * report uses. On Show, GetMetadata checks the filters and packs them into a MetadataModel. The
 * price-difference report is then built here from direct database reads, one read per product per
 * market. The rating and contact reports come from the shared contactReports instance. Grid
 * headers are renamed after each binding, so the column names here must match the data.
 */
using Octopus.BusinessLogic.Models;
using Octopus.BusinessLogic.Requests;
using Octopus.BusinessLogic.Services;
using Octopus.Classes;
using Octopus.Models;
using Octopus.Models.Report;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Reports
{
    /// <summary>
    /// The reports (Reports module): the products with the highest price difference between
    /// markets (each market's price chosen by PriceQueries), and the web site's ratings statistics
    /// and contact-us messages of a date range (ContactReports).
    /// </summary>
    public partial class Reports : Form
    {
        /// <summary>
        /// One ContactReports instance is created with the form and used by every Show click.
        /// </summary>
        private readonly ContactReports contactReports = new ContactReports();

        public Reports()
        {
            InitializeComponent();
            // Only the construction of TitleSection is used; the object is not stored.
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.Reports, ClsGlobal.Dictionary.Reports, false);
            // DisplayMember and ValueMember are set before DataSource so each pair binds by its
            // Key and Value; the selection handler and GetMetadata both cast SelectedItem back to
            // this pair type.
            cmbReportType.DisplayMember = "Value";
            cmbReportType.ValueMember = "Key";
            cmbReportType.DataSource = new[] { ButtonType.DiffrancePrice, ButtonType.RateReport, ButtonType.ContactReport }
                .Select(x => new KeyValuePair<ButtonType, string>(x, DisplayName(x))).ToList();
            // The filter labels take their text from the Display attributes of the Filter members,
            // like the report names.
            lblFrom.Text = DisplayName(Filter.StartDate);
            lblTo.Text = DisplayName(Filter.EndDate);
            lblRows.Text = DisplayName(Filter.RowsCount);
        }

        private void Reports_Load(object sender, EventArgs e)
        {
            // Applies the rows/dates enabled state for the item selected when the form first
            // shows.
            cmbReportType_SelectedIndexChanged(cmbReportType, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the DisplayAttribute on the enum member's field by reflection, and falls back to
        /// the member's identifier when it has none.
        /// </summary>
        static string DisplayName(Enum value)
        {
            DisplayAttribute display = (DisplayAttribute)value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DisplayAttribute), false).FirstOrDefault();
            return display != null ? display.Name : value.ToString();
        }

        private void cmbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When SelectedItem is null or of another type, the pattern match fails, so the date
            // pickers are enabled and the rows box is disabled.
            bool diffPrice = cmbReportType.SelectedItem is KeyValuePair<ButtonType, string> type && type.Key == ButtonType.DiffrancePrice;
            // Only the price-difference report uses the rows count; only the other two use the
            // date range.
            nudRows.Enabled = diffPrice;
            dtpFrom.Enabled = !diffPrice;
            dtpTo.Enabled = !diffPrice;
        }

        /// <summary>
        /// The products whose prices differ most between markets, largest difference first: for each
        /// excel product that has prices, each market's price as PriceQueries picks it, then the
        /// highest less the lowest. Products priced in fewer than two markets are left out.
        /// </summary>
        public DataTable GetProductsWithHighestDiffPrice(int rowsCount)
        {
            DataTable products, markets;
            // Only excel products referenced from Product or from product_for_files are priced;
            // the others never appear in the report.
            ClsFenmevik.sqlEngine.ReadData(@"SELECT ep_id, ep_arabicName FROM excelproducts ep
WHERE EXISTS (SELECT 1 FROM Product WHERE p_excelproduct_id = ep.ep_id)
OR EXISTS (SELECT 1 FROM product_for_files WHERE prf_product_sys_id = ep.ep_id)", out products);
            ClsFenmevik.sqlEngine.ReadData("SELECT market_id, market_name FROM Market", out markets);
            // Maps market_id to market_name for the max_market and min_market columns;
            // ToDictionary throws on a repeated market_id.
            Dictionary<int, string> marketNames = markets.AsEnumerable().ToDictionary(r => Convert.ToInt32(r["market_id"]), r => r["market_name"].ToString());

            // These column names are what btnShow_Click renames as headers, so a change here needs
            // the same change there.
            DataTable report = new DataTable();
            report.Columns.Add("ep_id", typeof(long));
            report.Columns.Add("ep_arabicName", typeof(string));
            report.Columns.Add("max_price", typeof(decimal));
            report.Columns.Add("max_market", typeof(string));
            report.Columns.Add("min_price", typeof(decimal));
            report.Columns.Add("min_market", typeof(string));
            report.Columns.Add("diff_price", typeof(decimal));

            PriceQueries priceQueries = new PriceQueries();
            foreach (DataRow product in products.Rows)
            {
                long epId = Convert.ToInt64(product["ep_id"]);
                List<(int market, decimal price)> prices = new List<(int, decimal)>();
                foreach (var market in priceQueries.MarketFunction)
                {
                    // The same id is sent to the price query and later looked up in marketNames.
                    int marketId = market.Item1.GetHashCode();
                    DataTable price;
                    // A failed read skips only that market, as do an empty result and a null
                    // price, so one bad market does not drop the product.
                    if (!ClsFenmevik.sqlEngine.ReadData(priceQueries.GetProductPriceQuery(epId, marketId), out price))
                        continue;
                    if (price.Rows.Count > 0 && price.Rows[0]["price"] != DBNull.Value)
                        prices.Add((marketId, Convert.ToDecimal(price.Rows[0]["price"])));
                }
                // A difference needs two prices, e.g. 10 in market 1, 14 in market 2 and 12 in
                // market 3 gives max 14 (market 2), min 10 (market 1) and diff_price 4.
                if (prices.Count < 2)
                    continue;
                // Both sorts are stable, so on tied prices the market met first in MarketFunction
                // is chosen.
                var max = prices.OrderByDescending(x => x.price).First();
                var min = prices.OrderBy(x => x.price).First();
                report.Rows.Add(epId, product["ep_arabicName"], max.price, MarketName(marketNames, max.market),
                    min.price, MarketName(marketNames, min.market), max.price - min.price);
            }

            // Clone copies the columns without rows; Take returns every row when fewer than
            // rowsCount exist, and nudRows keeps rowsCount between 1 and 10000.
            DataTable top = report.Clone();
            foreach (DataRow row in report.AsEnumerable().OrderByDescending(r => r.Field<decimal>("diff_price")).Take(rowsCount))
                top.ImportRow(row);
            return top;
        }

        static string MarketName(Dictionary<int, string> marketNames, int marketId)
        {
            string name;
            // A market id missing from the Market table is shown as the number itself.
            return marketNames.TryGetValue(marketId, out name) ? name : marketId.ToString();
        }

        /// <summary>
        /// The filters of the screen; null with a message when the end date is before the start.
        /// </summary>
        public MetadataModel GetMetadata(out string message)
        {
            message = null;
            // Only the date parts are compared, so the time of day in either picker is ignored.
            if (dtpTo.Value.Date < dtpFrom.Value.Date)
            {
                message = "تاريخ النهاية قبل تاريخ البداية";
                return null;
            }
            // EndDate becomes the last millisecond of the chosen day (day D becomes D
            // 23:59:59.999), so the whole end day is included; the unboxing cast of SelectedItem
            // needs an item to be selected.
            return new MetadataModel()
            {
                ReportType = ((KeyValuePair<ButtonType, string>)cmbReportType.SelectedItem).Key,
                StartDate = dtpFrom.Value.Date,
                EndDate = dtpTo.Value.Date.AddDays(1).AddMilliseconds(-1),
                RowsCount = (int)nudRows.Value
            };
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Any exception, including from the database reads, is logged and shown as one general
            // error message.
            try
            {
                string message;
                MetadataModel metadata = GetMetadata(out message);
                if (metadata == null)
                {
                    MessageBox.Show(message, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                // The old results are cleared first, so a report that stops early leaves an empty
                // grid instead of the previous one.
                lblAverage.Text = "";
                dgvReport.DataSource = null;
                // Built for every report type, though only the rating and contact reports read it.
                DateTimeFilter filter = new DateTimeFilter() { DateFrom = metadata.StartDate, DateTo = metadata.EndDate };
                switch (metadata.ReportType)
                {
                    case ButtonType.DiffrancePrice:
                        // Headers can be renamed only after binding, since the grid creates its
                        // columns from the data source.
                        dgvReport.DataSource = GetProductsWithHighestDiffPrice(metadata.RowsCount);
                        dgvReport.Columns["ep_id"].HeaderText = "رقم المنتج";
                        dgvReport.Columns["ep_arabicName"].HeaderText = "المنتج";
                        dgvReport.Columns["max_price"].HeaderText = "أعلى سعر";
                        dgvReport.Columns["max_market"].HeaderText = "متجر أعلى سعر";
                        dgvReport.Columns["min_price"].HeaderText = "أقل سعر";
                        dgvReport.Columns["min_market"].HeaderText = "متجر أقل سعر";
                        dgvReport.Columns["diff_price"].HeaderText = "الفرق";
                        break;
                    case ButtonType.RateReport:
                        RatingStatisitcsModel rates = contactReports.RateReport(filter);
                        // A null result leaves the grid empty with no message.
                        if (rates == null) break;
                        dgvReport.DataSource = rates.Rates;
                        // The "0.##" format gives at most two decimals, e.g. 3.456 shows as 3.46
                        // and 4 as 4.
                        lblAverage.Text = "متوسط التقييم: " + rates.AverageRate.ToString("0.##");
                        // The id columns stay bound but are hidden.
                        dgvReport.Columns["RateId"].Visible = false;
                        dgvReport.Columns["RateUserId"].Visible = false;
                        dgvReport.Columns["RateUserFullName"].HeaderText = "المستخدم";
                        dgvReport.Columns["RateValue"].HeaderText = "التقييم";
                        dgvReport.Columns["RateComment"].HeaderText = "التعليق";
                        dgvReport.Columns["RateDate"].HeaderText = "التاريخ";
                        break;
                    case ButtonType.ContactReport:
                        ContactUsReportModel contacts = contactReports.ContactReport(filter);
                        // No ContactReport list leaves the grid empty.
                        if (contacts.ContactReport == null) break;
                        dgvReport.DataSource = contacts.ContactReport;
                        dgvReport.Columns["ContactId"].Visible = false;
                        dgvReport.Columns["ContactName"].HeaderText = "الاسم";
                        dgvReport.Columns["ContactEmail"].HeaderText = "البريد الإلكتروني";
                        dgvReport.Columns["ContactPhone"].HeaderText = "الهاتف";
                        dgvReport.Columns["ContactMessage"].HeaderText = "الرسالة";
                        dgvReport.Columns["ContactDate"].HeaderText = "التاريخ";
                        break;
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in Reports.btnShow_Click");
                MessageBox.Show("حدث خطا اثناء عرض التقرير", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}

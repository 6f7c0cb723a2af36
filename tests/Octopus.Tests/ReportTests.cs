/*
 * Seeds rows straight into the shared database and then checks three report paths. The first is
 * the Reports form's price-difference query. The second is the ContactReports rating and contact
 * queries over a date range. The third is the form's refusal of a range whose end comes before its
 * start. Each test adds rows with fresh ids, names or days and narrows the results to its own
 * rows, because the database keeps rows from other tests and earlier runs. The "database"
 * collection keeps these tests from running in parallel with the other classes of that collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Octopus.BusinessLogic.Requests;
using Octopus.BusinessLogic.Services;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// Reports: the products with the highest price difference between markets (prices as
    /// PriceQueries picks them), and the ratings and contact-us reports of the web API.
    /// </summary>
    [Collection("database")]
    public class ReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test connects before it seeds or
        /// reads anything.
        /// </summary>
        public ReportTests() { TestDatabase.Connect(); }

        /// <summary>
        /// Takes the next excelproducts id from CGlobal and inserts a row with only that id and the
        /// Arabic name, so that price rows of either kind can point at it through the returned id.
        /// </summary>
        static long AddExcelProduct(string name)
        {
            long id = CGlobal.GetNextId("excelproducts");
            TestDatabase.Scalar("INSERT INTO excelproducts (ep_id, ep_arabicName) VALUES (@id, @n)", ("@id", id), ("@n", name));
            return id;
        }

        // a Metro web-site price (market 13)
        static void AddMetroPrice(long ep, decimal price) =>
            TestDatabase.Scalar("INSERT INTO Product (p_title_ar, p_price, p_url, p_market_id, p_excelproduct_id) VALUES (N'منتج', @p, 'https://www.metro-markets.com/p', 13, @ep)", ("@p", price), ("@ep", ep));

        // a Khair Zaman file price (market 14)
        static void AddKhairZamanFilePrice(long ep, decimal price) =>
            TestDatabase.Scalar("INSERT INTO product_for_files (prf_id, prf_market_id, prf_price, prf_product_sys_id) VALUES (@id, 14, @p, @ep)", ("@id", CGlobal.GetNextId("product_for_files")), ("@p", price), ("@ep", ep));

        static long AddWebUser(string name) =>
            Convert.ToInt64(TestDatabase.Scalar("INSERT INTO web_users (w_user_full_name, w_user_registration_type_luv_id, w_user_registration_type_title_id) VALUES (@n, 1, 1); SELECT @@IDENTITY", ("@n", name)));

        [Fact]
        public void HighestDiffPriceFirst()
        {
            // Worked case: wide is priced 10 and 25, a difference of 15. Narrow is priced 50 and
            // 53, a difference of 3. Single has a price in one market only and must not appear at
            // all.
            long wide = AddExcelProduct("فرق كبير");
            AddMetroPrice(wide, 10m);
            AddKhairZamanFilePrice(wide, 25m);
            long narrow = AddExcelProduct("فرق صغير");
            AddMetroPrice(narrow, 50m);
            AddKhairZamanFilePrice(narrow, 53m);
            long single = AddExcelProduct("متجر واحد");
            AddMetroPrice(single, 99m);

            using (var form = new Forms.Reports.Reports())
            {
                // 1000 is the row limit given to the query, and the last check shows that a limit
                // of 1 yields exactly one row.
                var rows = form.GetProductsWithHighestDiffPrice(1000).Rows.Cast<DataRow>().ToList();
                // Filtering keeps the query's own order, so finding wide before narrow shows the
                // rows are sorted by difference.
                var mine = rows.Where(r => new[] { wide, narrow, single }.Contains((long)r["ep_id"])).ToList();
                Assert.Equal(new[] { wide, narrow }, mine.Select(r => (long)r["ep_id"]));
                Assert.Equal(15m, (decimal)mine[0]["diff_price"]);
                Assert.Equal(25m, (decimal)mine[0]["max_price"]);
                Assert.Equal(10m, (decimal)mine[0]["min_price"]);
                Assert.Equal(3m, (decimal)mine[1]["diff_price"]);
                // Every adjacent pair of rows, this test's or not, must be non-increasing in
                // diff_price.
                Assert.True(rows.Zip(rows.Skip(1), (a, b) => (decimal)a["diff_price"] >= (decimal)b["diff_price"]).All(x => x));
                Assert.Single(form.GetProductsWithHighestDiffPrice(1).Rows.Cast<DataRow>());
            }
        }

        [Fact]
        public void RatingsAndContactsOfTheRange()
        {
            // a day of its own, so that rows of earlier runs stay out of the range
            DateTime day = new DateTime(1950, 1, 1).AddDays(new Random().Next(0, 30000));
            // The six-character random suffix keeps the name distinct, while the fixed prefix is
            // what the name check below looks for.
            long user = AddWebUser("مقيم " + Guid.NewGuid().ToString("N").Substring(0, 6));
            // Only the first two ratings and the first contact fall inside the range. The third
            // rating comes one second after the second day ends, and the second contact comes half
            // a day before the range starts.
            TestDatabase.Scalar("INSERT INTO RateUs (ru_w_user_id, ru_rate, ru_comment, ru_date) VALUES (@u, 4, N'جيد', @d)", ("@u", user), ("@d", day.AddHours(10)));
            TestDatabase.Scalar("INSERT INTO RateUs (ru_w_user_id, ru_rate, ru_comment, ru_date) VALUES (@u, 1, N'سيء', @d)", ("@u", user), ("@d", day.AddDays(1).AddHours(23)));
            TestDatabase.Scalar("INSERT INTO RateUs (ru_w_user_id, ru_rate, ru_comment, ru_date) VALUES (@u, 5, N'خارج', @d)", ("@u", user), ("@d", day.AddDays(2).AddSeconds(1)));
            TestDatabase.Scalar("INSERT INTO ContactUs (cu_w_user_id, cu_name, cu_message, cu_date) VALUES (@u, N'سائل', N'سؤال', @d)", ("@u", user), ("@d", day.AddDays(1).AddHours(12)));
            TestDatabase.Scalar("INSERT INTO ContactUs (cu_w_user_id, cu_name, cu_message, cu_date) VALUES (@u, N'سائل', N'قديم', @d)", ("@u", user), ("@d", day.AddHours(-12)));

            // DateTo stops one millisecond before the third day, so the range covers exactly two
            // days and leaves out a row stamped a second later.
            var filter = new DateTimeFilter { DateFrom = day, DateTo = day.AddDays(2).AddMilliseconds(-1) };
            var reports = new ContactReports();
            var rates = reports.RateReport(filter);
            // The ratings come back in date order, 4 before 1, and their average is (4 + 1) / 2 =
            // 2.5.
            Assert.Equal(new[] { 4, 1 }, rates.Rates.Select(r => r.RateValue));
            Assert.Equal(2.5, rates.AverageRate);
            Assert.All(rates.Rates, r => Assert.StartsWith("مقيم", r.RateUserFullName));

            var contacts = reports.ContactReport(filter);
            Assert.Equal("سؤال", Assert.Single(contacts.ContactReport).ContactMessage);
        }

        [Fact]
        public void EndBeforeStartIsRefused()
        {
            // Controls.Find searches the whole control tree, so the pickers are found whatever
            // container holds them.
            using (var form = new Forms.Reports.Reports())
            {
                ((DateTimePicker)form.Controls.Find("dtpFrom", true).Single()).Value = new DateTime(2022, 2, 2);
                ((DateTimePicker)form.Controls.Find("dtpTo", true).Single()).Value = new DateTime(2022, 2, 1);
                // With the end a day before the start, GetMetadata returns null and sets a
                // non-empty message instead.
                Assert.Null(form.GetMetadata(out string message));
                Assert.False(string.IsNullOrEmpty(message));
            }
        }
    }
}

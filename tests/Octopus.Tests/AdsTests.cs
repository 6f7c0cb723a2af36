/*
 * Drives FormAds and FormAdsSearch by setting their named controls, fetched with Find, and
 * clicking their buttons, then checks the rows saved in the test database through ClsAds and
 * ClsAdsPlaces. Each click that shows messages runs inside MessageBoxes.Answer, whose returned
 * texts the tests compare in order. The helpers add their test data directly through the record
 * classes, and every record they add takes its id from CGlobal.GetNextId before Add. The
 * Collection attribute keeps these tests from running in parallel with the other tests of the
 * database collection, which share the same database.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Octopus.Forms.Notifications;
using Xunit;
using static ClsFenmevik;
using static Octopus.Tests.NotificationTests;

namespace Octopus.Tests
{
    /// <summary>
    /// The ad screens (FormAds, FormAdsSearch) with the ads and their places, driven through their
    /// controls as a user would.
    /// </summary>
    [Collection("database")]
    public class AdsTests
    {
        // Markets of db/Valdaren_db1.data.sql.
        const int Metro = 13, KhairZaman = 14;
        // Indexes of the kind lists: market, product line, product.
        const int Market = 1, ProductLine = 2, Product = 3;

        /// <summary>
        /// xUnit builds a new instance for each test, so the connection and the image folder under
        /// the temp path are set before every test.
        /// </summary>
        public AdsTests()
        {
            TestDatabase.Connect();
            CGlobal.ImageBasePath = Path.Combine(Path.GetTempPath(), "octopus-test-images");
        }

        /// <summary>
        /// A company: a product line with a parent and a child (the ad screens list only those).
        /// </summary>
        static long MakeProductLine(string name)
        {
            // Because parent is 0 until the first row is added, only the first level gets no
            // pl_parent, and each later level hangs under the row before it. With ids 500, 501 and
            // 502, the result is 501, whose parent is 500 and whose child is 502.
            long parent = 0, company = 0;
            foreach (string level in new[] { "قسم", name, "منتج" })
            {
                var productLine = new ClsProductLines { pl_id = CGlobal.GetNextId(Table_Names.productLines), pl_name = level };
                if (parent != 0)
                    productLine.pl_parent = parent;
                Assert.True(productLine.Add());
                if (level == name)
                    company = productLine.pl_id;
                parent = productLine.pl_id;
            }
            return company;
        }

        static long MakeProduct(string name)
        {
            var product = new ClsExcelproducts { ep_id = CGlobal.GetNextId(Table_Names.excelproducts), ep_arabicName = name };
            Assert.True(product.Add());
            return product.ep_id;
        }

        /// <summary>
        /// An ad of the dates with a place in a market and one in a product line.
        /// </summary>
        static long MakeAd(string text, DateTime start, DateTime end, long productLine)
        {
            var ad = new ClsAds { ads_id = CGlobal.GetNextId(Table_Names.Ads), ads_msg_ar = text, ads_startdate = start, ads_expiredate = end, ads_status = 1 };
            Assert.True(ad.Add());
            // The first place fills only adsplace_market_id and the second only adsplace_pl_id, so
            // the tests can tell the two apart by these fields.
            Assert.True(new ClsAdsPlaces { adsplace_id = CGlobal.GetNextId(Table_Names.AdsPlaces), adsplace_ads_id = ad.ads_id, adsplace_market_id = Metro, adsplace_status = 1 }.Add());
            Assert.True(new ClsAdsPlaces { adsplace_id = CGlobal.GetNextId(Table_Names.AdsPlaces), adsplace_ads_id = ad.ads_id, adsplace_pl_id = productLine, adsplace_status = 1 }.Add());
            return ad.ads_id;
        }

        static ClsAdsPlaces[] PlacesOf(long adId)
        {
            // The id is a long, so it goes into the filter without quotes. The filter selects
            // every place of the ad, whatever its target.
            Assert.True(ClsAdsPlaces.Functions.GetRecords("adsplace_ads_id = " + adId, out ArrayList places));
            return places.Cast<ClsAdsPlaces>().ToArray();
        }

        /// <summary>
        /// The market id is cast to int because ComboBox finds SelectedValue with Equals, and a
        /// boxed long 13 never equals a boxed int 13. Product line ids are left as long.
        /// </summary>
        static void AddPlace(FormAds form, int kind, long id)
        {
            Find<ComboBox>(form, "cmbPlaceKind").SelectedIndex = kind;
            // A product is entered by its number; markets and product lines are picked from
            // cmbPlaceTarget by value.
            if (kind == Product)
                Find<NumericUpDown>(form, "numPlaceProduct").Value = id;
            else if (kind == Market)
                Find<ComboBox>(form, "cmbPlaceTarget").SelectedValue = (int)id;
            else
                Find<ComboBox>(form, "cmbPlaceTarget").SelectedValue = id;
            // This is not checked here: a refused place leaves the grid as it was, which the last
            // test counts.
            Find<Button>(form, "btnAddPlace").PerformClick();
        }

        [Fact]
        public void NewAdIsSavedWithItsPlacesLinkAndImage()
        {
            long productLine = MakeProductLine(Unique("شركة الإعلان"));
            string text = Unique("إعلان جديد");
            using (var form = new FormAds())
            {
                form.Show();
                Find<TextBox>(form, "txtMsgAr").Text = text;
                Find<DateTimePicker>(form, "dtpExpire").Value = DateTime.Today.AddDays(7);
                Find<ComboBox>(form, "cmbLinkKind").SelectedIndex = Market;
                Find<ComboBox>(form, "cmbLinkTarget").SelectedValue = KhairZaman;
                // Setting the image is what makes ads_imgUploaded equal 1 below.
                form.SetImage(MakeImageFile());

                // Only the place adds and the save run inside Answer, so any extra message from
                // adding a place would break the equality with the single save message.
                var shown = MessageBoxes.Answer(() =>
                {
                    AddPlace(form, Market, Metro);
                    AddPlace(form, ProductLine, productLine);
                    // Checks the adds before saving, so a missing place fails here rather than as
                    // a wrong count after the save.
                    Assert.Equal(2, Find<DataGridView>(form, "dgvPlaces").Rows.Count);
                    Find<Button>(form, "btnSave").PerformClick();
                });

                Assert.Equal(new[] { "تم حفظ الإعلان بنجاح" }, shown);
                Assert.Equal("", Find<TextBox>(form, "txtMsgAr").Text);
            }
            // The text goes into the SQL literal as it is, with N for Unicode, so it must hold no
            // single quote. The edit test, whose text has one, reads its ad by id.
            Assert.True(ClsAds.Functions.GetRecords("ads_msg_ar = N'" + text + "'", out ArrayList ads));
            var ad = Assert.Single(ads.Cast<ClsAds>());
            // KhairZaman is only the link target and Metro only a place, so these checks can't
            // confuse the two markets.
            Assert.Equal(KhairZaman, ad.ads_linketo_market_id);
            // DateTime.Today has no time part, so this also checks that the saved expire date
            // carries none.
            Assert.Equal(DateTime.Today.AddDays(7), ad.ads_expiredate);
            Assert.Equal((byte?)1, ad.ads_imgUploaded);
            var places = PlacesOf(ad.ads_id);
            Assert.Equal(2, places.Length);
            Assert.Contains(places, p => p.adsplace_market_id == Metro);
            Assert.Contains(places, p => p.adsplace_pl_id == productLine);
        }

        [Fact]
        public void NewAdKeepsItsDatesWhateverTheCulture()
        {
            // Under en-GB, 5 December is 05/12/2033, which the server reads as 12 May.
            var culture = Thread.CurrentThread.CurrentCulture;
            // The culture changes for the whole thread and is restored in finally, so tests that
            // run later on this thread keep the previous culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                long productLine = MakeProductLine(Unique("شركة الإعلان"));
                string text = Unique("إعلان بتاريخ");
                using (var form = new FormAds())
                {
                    form.Show();
                    Find<TextBox>(form, "txtMsgAr").Text = text;
                    // Both days are 12 or less, so a day-month swap still gives a valid date (12
                    // May, 12 June). A swap therefore shows up as a wrong stored value, not as a
                    // failed save.
                    Find<DateTimePicker>(form, "dtpStart").Value = new DateTime(2033, 12, 5);
                    Find<DateTimePicker>(form, "dtpExpire").Value = new DateTime(2033, 12, 6);
                    var shown = MessageBoxes.Answer(() =>
                    {
                        AddPlace(form, ProductLine, productLine);
                        Find<Button>(form, "btnSave").PerformClick();
                    });
                    Assert.Equal(new[] { "تم حفظ الإعلان بنجاح" }, shown);
                }
                Assert.True(ClsAds.Functions.GetRecords("ads_msg_ar = N'" + text + "'", out ArrayList ads));
                var ad = Assert.Single(ads.Cast<ClsAds>());
                Assert.Equal(new DateTime(2033, 12, 5), ad.ads_startdate);
                Assert.Equal(new DateTime(2033, 12, 6), ad.ads_expiredate);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void EditedAdKeepsItsChangedPlaces()
        {
            long productLine = MakeProductLine(Unique("شركة"));
            long product = MakeProduct(Unique("سلعة"));
            long id = MakeAd(Unique("إعلان للتعديل"), DateTime.Today, DateTime.Today.AddDays(1), productLine);
            // The quote checks that saving copes with it; the ad is read back by id below.
            string edited = Unique("إعلان 'معدل'");
            using (var form = new FormAds())
            {
                form.Show();
                form.LoadAd(id);
                var grid = Find<DataGridView>(form, "dgvPlaces");
                Assert.Equal(2, grid.Rows.Count);
                Find<TextBox>(form, "txtMsgAr").Text = edited;
                // Each row carries its ClsAdsPlaces in Tag. Making a cell of the Metro row current
                // tells btnRemovePlace which row to drop.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((ClsAdsPlaces)r.Tag).adsplace_market_id == Metro).Cells[0];
                Find<Button>(form, "btnRemovePlace").PerformClick();

                var shown = MessageBoxes.Answer(() =>
                {
                    AddPlace(form, Product, product);
                    Find<Button>(form, "btnSave").PerformClick();
                });

                Assert.Equal(new[] { "تم تعديل الإعلان بنجاح" }, shown);
            }
            var ad = new ClsAds(id);
            Assert.True(ad.GetRecord());
            Assert.Equal(edited, ad.ads_msg_ar);
            var places = PlacesOf(id);
            // The count is two: the Metro place removed, the product line place kept and the
            // product place added (2 − 1 + 1).
            Assert.Equal(2, places.Length);
            Assert.DoesNotContain(places, p => p.adsplace_market_id == Metro);
            Assert.Contains(places, p => p.adsplace_pl_id == productLine);
            Assert.Contains(places, p => p.adsplace_ep_id == product);
        }

        [Fact]
        public void DeletedAdGoesWithItsPlaces()
        {
            long id = MakeAd(Unique("إعلان للحذف"), DateTime.Today, DateTime.Today, MakeProductLine(Unique("شركة")));
            using (var form = new FormAds())
            {
                form.Show();
                form.LoadAd(id);

                // One click shows both the question and the result. The checks below prove the
                // delete went ahead after the question.
                var shown = MessageBoxes.Answer(() => Find<Button>(form, "btnDelete").PerformClick());

                Assert.Equal(new[] { "هل تريد حذف هذا الإعلان؟", "تم حذف الإعلان" }, shown);
            }
            Assert.True(ClsAds.Functions.GetRecords("ads_id = " + id, out ArrayList ads));
            Assert.Empty(ads);
            // The places go with the ad, so PlacesOf finds none for the old id.
            Assert.Empty(PlacesOf(id));
        }

        [Fact]
        public void SearchFindsAdsByTextAndDatesAndOpensOne()
        {
            string text = Unique("إعلان للبحث");
            long id = MakeAd(text, new DateTime(2033, 1, 10), new DateTime(2033, 1, 20), MakeProductLine(Unique("شركة")));
            using (var formAds = new FormAds())
            using (var search = new FormAdsSearch())
            {
                // Links the search form to formAds, which btnOpen fills later.
                search.setFormsearchAds(formAds);
                search.Show();
                var grid = Find<DataGridView>(search, "dgvAds");
                // Only the last eight characters are typed, so the search must match part of the
                // text.
                Find<TextBox>(search, "txtSearch").Text = text.Substring(text.Length - 8);
                Find<CheckBox>(search, "chkDate").Checked = true;
                Find<DateTimePicker>(search, "dtpFrom").Value = new DateTime(2033, 1, 10);
                Find<DateTimePicker>(search, "dtpTo").Value = new DateTime(2033, 1, 20);
                Find<Button>(search, "btnSearch").PerformClick();
                Assert.Equal(new[] { id }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt64(r.Cells["ads_id"].Value)));

                // One day before the expire date (20 January) the ad is no longer found, although
                // its 10–20 January span still overlaps 10–19 January. So the date filter needs
                // more than an overlap.
                Find<DateTimePicker>(search, "dtpTo").Value = new DateTime(2033, 1, 19);
                Find<Button>(search, "btnSearch").PerformClick();
                Assert.Equal(0, grid.Rows.Count);

                // With the date filter off, the text search alone runs. The first row is opened,
                // and the checks below identify it by its text and its two places.
                Find<CheckBox>(search, "chkDate").Checked = false;
                Find<Button>(search, "btnSearch").PerformClick();
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Find<Button>(search, "btnOpen").PerformClick();
                Assert.Equal(text, Find<TextBox>(formAds, "txtMsgAr").Text);
                Assert.Equal(2, Find<DataGridView>(formAds, "dgvPlaces").Rows.Count);
            }
        }

        [Fact]
        public void AdWithoutTextOrWithAnUnknownProductIsRefused()
        {
            using (var form = new FormAds())
            {
                form.Show();
                var shown = MessageBoxes.Answer(() =>
                {
                    // Product 999999999 is refused with the first message and adds no row, while
                    // the Metro place is added, leaving one row. The save is then refused for the
                    // empty txtMsgAr, which shows the second message.
                    AddPlace(form, Product, 999999999);
                    AddPlace(form, Market, Metro);
                    Find<Button>(form, "btnSave").PerformClick();
                });

                Assert.Equal(new[] { "لا توجد سلعة بهذا الرقم", "برجاء كتابة نص الإعلان بالعربية" }, shown);
                Assert.Equal(1, Find<DataGridView>(form, "dgvPlaces").Rows.Count);
            }
        }
    }
}

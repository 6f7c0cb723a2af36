/*
 * Drives the notification screens through their controls as a user would, and checks what each
 * save leaves in the notification tables: the notification itself, a row per screen with status 1
 * or 0, its locations and its image. MessageBoxes.Answer answers and collects the message boxes
 * shown during a click, so the tests compare the exact texts shown; the edit screen's modal window
 * is driven through its onDialog callback. MakeNotification writes test data in one transaction
 * with DoTransactions, and the last test calls NotificationsLogic's save by reflection to check
 * that a failing location rolls back the notification and its screen rows. Texts carry a Guid
 * suffix so lookups by message find only this run's row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Octopus.Forms.Notifications;
using Xunit;
using static ClsFenmevik;

namespace Octopus.Tests
{
    /// <summary>
    /// The notification screens (FormNotification, FormNotificationsSearch, FormNotificationsEdit)
    /// and NotificationsLogic, driven through their controls as a user would.
    /// </summary>
    [Collection("database")]
    public class NotificationTests
    {
        /// <summary>
        /// The ns_id of the home screen and of the pop-up screen.
        /// </summary>
        const long Home = 1, PopUp = 2;

        public NotificationTests()
        {
            TestDatabase.Connect();
            // Images the screen saves go to a folder under the temp path.
            CGlobal.ImageBasePath = Path.Combine(Path.GetTempPath(), "octopus-test-images");
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls and takes the first match; it throws if there is none.
            return (T)form.Controls.Find(name, true)[0];
        }

        internal static string Unique(string text)
        {
            return text + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        internal static string MakeImageFile()
        {
            // A new Guid file name in the temp folder, so repeated calls never overwrite each
            // other.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // An 8 by 8 blank bitmap is enough to give the form an image file.
            using (Bitmap bitmap = new Bitmap(8, 8))
                bitmap.Save(path, ImageFormat.Png);
            return path;
        }

        static void Check(CheckedListBox list, Func<object, bool> which, bool value)
        {
            // Sets or clears each item the predicate picks and leaves the others as they were.
            for (int i = 0; i < list.Items.Count; i++)
                if (which(list.Items[i]))
                    list.SetItemChecked(i, value);
        }

        /// <summary>
        /// A notification of the type and dates, shown in the home screen and not in the pop-up.
        /// </summary>
        static long MakeNotification(string text, long type, DateTime start, DateTime end)
        {
            // Built in code rather than on the screen, so the edit and search tests start from
            // known values.
            var notification = new ClsNotifications
            {
                not_id = CGlobal.GetNextId(Table_Names.Notifications), not_type_id_luv_id = type, not_type_id_title_id = 5,
                not_msg_ar = text, not_duration_start_date = start, not_duration_end_date = end,
                not_frequency_status_luv_id = 41, not_frequency_status_title_id = 6, not_users_group = 51, not_status = 1
            };
            var transactions = new ArrayList();
            var parameters = new ArrayList();
            // Each AddSqlCommands call appends its commands and parameters to the same two lists,
            // so the notification and its two screen rows are saved together by DoTransactions.
            notification.AddSqlCommands(ref transactions, ref parameters);
            new ClsNotification_in_screens(notification.not_id, (byte)Home) { nis_status = 1 }.AddSqlCommands(ref transactions, ref parameters);
            // The pop-up row is stored with status 0, so the notification is on the home screen
            // only.
            new ClsNotification_in_screens(notification.not_id, (byte)PopUp) { nis_status = 0 }.AddSqlCommands(ref transactions, ref parameters);
            Assert.True(DoTransactions(transactions, parameters));
            return notification.not_id;
        }

        static Dictionary<long, byte?> ScreensOf(long notId)
        {
            Assert.True(ClsNotification_in_screens.Functions.GetRecords("nis_not_id = " + notId, out ArrayList rows));
            // Maps each screen id to its stored status; an unchecked screen is expected as a row
            // with status 0, not as a missing row.
            return rows.Cast<ClsNotification_in_screens>().ToDictionary(r => (long)r.nis_ns_id, r => r.nis_status);
        }

        [Fact]
        public void NewNotificationIsSavedWithItsFrequencyScreensLocationsAndImage()
        {
            // The location is added before the form is created, so the location list can offer it.
            Assert.True(new ClsLookup_values { luv_id = 9101, luv_title_id = 9, luv_name = "موقع 9101", luv_status = 1 }.Add());
            string text = Unique("إشعار جديد");
            using (var form = new FormNotification())
            {
                form.Show();
                Find<ComboBox>(form, "cmbType").SelectedValue = 31L;
                Find<TextBox>(form, "txtMsgAr").Text = text;
                Find<ComboBox>(form, "cmbFrequency").SelectedValue = 42L;
                // The frequency range combo takes a plain int value, while the other combos take
                // long ids.
                Find<ComboBox>(form, "cmbFrequencyRange").SelectedValue = 2;
                Find<NumericUpDown>(form, "numMaxLimit").Value = 3;
                Find<ComboBox>(form, "cmbUsersGroup").SelectedValue = 52L;
                Find<NumericUpDown>(form, "numPercentage").Value = 30;
                Check(Find<CheckedListBox>(form, "clbScreens"), s => ((ClsNotification_screens)s).ns_id == Home, true);
                Check(Find<CheckedListBox>(form, "clbLocations"), l => ((ClsLookup_values)l).luv_id == 9101, true);
                // Sets the image from a file, as the screen's image picker would.
                form.SetImage(MakeImageFile());

                // Clicks save and collects the text of every message box shown meanwhile.
                var shown = MessageBoxes.Answer(() => Find<Button>(form, "btnSave").PerformClick());

                // Exactly one message box must appear, with the save message.
                Assert.Equal(new[] { "تم حفظ الإشعار بنجاح" }, shown);
                // A successful save clears the form for the next notification.
                Assert.Equal("", Find<TextBox>(form, "txtMsgAr").Text);
            }
            Assert.True(ClsNotifications.Functions.GetRecord("not_msg_ar = N'" + text + "'", out ClsNotifications saved));
            Assert.Equal(31, saved.not_type_id_luv_id);
            Assert.Equal(42, saved.not_frequency_status_luv_id);
            Assert.Equal((byte?)2, saved.not_frequency_range);
            Assert.Equal(3, saved.not_frequency_maximum_limit);
            Assert.Equal(52, saved.not_users_group);
            Assert.Equal(30, saved.not_user_group_percentage);
            // Only Home was checked, yet both screens have a row: PopUp's status is 0.
            Assert.Equal(new Dictionary<long, byte?> { { Home, 1 }, { PopUp, 0 } }, ScreensOf(saved.not_id));
            Assert.True(ClsNotifications_locations.Functions.GetRecord("not_id = " + saved.not_id + " AND not_location_luv_id = 9101", out ClsNotifications_locations location));
            Assert.Equal(1, location.status);
            Assert.True(ClsNotification_Image.Functions.GetRecord("not_img_notid = " + saved.not_id, out ClsNotification_Image image));
            Assert.Equal(saved.not_image_path, image.not_img_path);
            // The image row holds the same path as the notification and is marked uploaded.
            Assert.Equal((byte?)1, image.not_img_uploaded);
        }

        [Fact]
        public void TheNextNotificationKeepsNoLimitTypedInTheSavedOne()
        {
            // Two notifications are saved one after the other on the same form.
            string first = Unique("إشعار بحد"), second = Unique("إشعار بعده");
            using (var form = new FormNotification())
            {
                form.Show();
                foreach (string text in new[] { first, second })
                {
                    Find<ComboBox>(form, "cmbType").SelectedValue = 31L;
                    Find<TextBox>(form, "txtMsgAr").Text = text;
                    Find<ComboBox>(form, "cmbFrequency").SelectedValue = 41L;
                    Find<ComboBox>(form, "cmbUsersGroup").SelectedValue = 52L;
                    Check(Find<CheckedListBox>(form, "clbScreens"), s => true, true);
                    // For the first notification, digits go only into each NumericUpDown's inner
                    // text box, so its Value is not yet committed when save is clicked.
                    if (text == first)
                        foreach (var (box, typed) in new[] { ("numMaxLimit", "5"), ("numPercentage", "7") })
                            Find<NumericUpDown>(form, box).Controls.OfType<TextBox>().Single().Text = typed; // typed as one key
                    // Each save's message box is answered but not checked.
                    MessageBoxes.Answer(() => Find<Button>(form, "btnSave").PerformClick());
                }
            }
            Assert.True(ClsNotifications.Functions.GetRecord("not_msg_ar = N'" + first + "'", out ClsNotifications saved));
            // The typed digits must still be saved: limit 5 and percentage 7.
            Assert.Equal<(long?, long?)>((5, 7), (saved.not_frequency_maximum_limit, saved.not_user_group_percentage));
            Assert.True(ClsNotifications.Functions.GetRecord("not_msg_ar = N'" + second + "'", out saved));
            // After the form resets, the second save has no limit and a percentage of 0, not the
            // values typed for the first.
            Assert.Equal<(long?, long?)>((null, 0), (saved.not_frequency_maximum_limit, saved.not_user_group_percentage));
        }

        [Fact]
        public void EditedNotificationIsUpdatedWithItsScreens()
        {
            string text = Unique("إشعار للتعديل");
            long id = MakeNotification(text, 31, DateTime.Today, DateTime.Today.AddDays(3));
            // The apostrophes check that quoted text is stored as typed.
            string edited = Unique("إشعار 'معدل'");
            using (var form = new FormNotification())
            {
                form.Show();
                // Loads the saved notification into the form, filling its text and checking only
                // the screens with status 1.
                form.LoadNotification(id);
                Assert.Equal(text, Find<TextBox>(form, "txtMsgAr").Text);
                Assert.Equal(new object[] { Home }, Find<CheckedListBox>(form, "clbScreens").CheckedItems.Cast<ClsNotification_screens>().Select(s => (object)(long)s.ns_id).ToArray());
                Find<TextBox>(form, "txtMsgAr").Text = edited;
                // Home is unchecked and PopUp checked, so the update must flip both stored
                // statuses.
                Check(Find<CheckedListBox>(form, "clbScreens"), s => ((ClsNotification_screens)s).ns_id == Home, false);
                Check(Find<CheckedListBox>(form, "clbScreens"), s => ((ClsNotification_screens)s).ns_id == PopUp, true);

                var shown = MessageBoxes.Answer(() => Find<Button>(form, "btnSave").PerformClick());

                Assert.Equal(new[] { "تم تعديل الإشعار بنجاح" }, shown);
            }
            var read = new ClsNotifications(id);
            Assert.True(read.GetRecord());
            Assert.Equal(edited, read.not_msg_ar);
            // Both rows are kept, with the statuses swapped.
            Assert.Equal(new Dictionary<long, byte?> { { Home, 0 }, { PopUp, 1 } }, ScreensOf(id));
        }

        [Fact]
        public void EditedNotificationKeepsItsDatesWhateverTheCulture()
        {
            long id = MakeNotification(Unique("إشعار بتاريخ"), 31, DateTime.Today, DateTime.Today.AddDays(3));
            // Day 5 and month 12 are both at most 12, so swapping them still gives a valid date;
            // only comparing the stored value shows the swap.
            var start = new DateTime(DateTime.Today.Year + 1, 12, 5);
            // Under en-GB, 5 December is 05/12, which the server reads as 12 May.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                using (var form = new FormNotification())
                {
                    form.Show();
                    form.LoadNotification(id);
                    Find<DateTimePicker>(form, "dtpStart").Value = start;
                    // The end stays one day after the start.
                    Find<DateTimePicker>(form, "dtpEnd").Value = start.AddDays(1);

                    var shown = MessageBoxes.Answer(() => Find<Button>(form, "btnSave").PerformClick());

                    Assert.Equal(new[] { "تم تعديل الإشعار بنجاح" }, shown);
                }
                var read = new ClsNotifications(id);
                Assert.True(read.GetRecord());
                // The start read back must equal the one set in the picker.
                Assert.Equal(start, read.not_duration_start_date);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void NotificationWithoutTextIsRefused()
        {
            using (var form = new FormNotification())
            {
                form.Show();
                Find<ComboBox>(form, "cmbType").SelectedValue = 31L;
                Find<ComboBox>(form, "cmbFrequency").SelectedValue = 41L;
                Find<ComboBox>(form, "cmbUsersGroup").SelectedValue = 51L;
                Check(Find<CheckedListBox>(form, "clbScreens"), s => true, true);
                // Counts the notifications before the save, to show the refused save added none.
                int before = Convert.ToInt32(sqlEngine.ExecuteScalar("SELECT COUNT(*) FROM [Notifications]"));

                var shown = MessageBoxes.Answer(() => Find<Button>(form, "btnSave").PerformClick());

                // The one message shown is the prompt for the missing Arabic text.
                Assert.Equal(new[] { "برجاء كتابة نص الإشعار بالعربية" }, shown);
                Assert.Equal(before, Convert.ToInt32(sqlEngine.ExecuteScalar("SELECT COUNT(*) FROM [Notifications]")));
            }
        }

        [Fact]
        public void SearchFindsNotificationsByTypeAndDatesAndOpensOne()
        {
            string text = Unique("إشعار عروض");
            // Type 32, with a duration that starts and ends on the days the search range uses.
            long id = MakeNotification(text, 32, new DateTime(2031, 3, 1), new DateTime(2031, 3, 10));
            using (var formNotification = new FormNotification())
            using (var search = new FormNotificationsSearch())
            {
                search.setFormNotification(formNotification);
                search.Show();
                Find<ComboBox>(search, "cmbType").SelectedValue = 32L;
                Find<CheckBox>(search, "chkDate").Checked = true;
                Find<DateTimePicker>(search, "dtpFrom").Value = new DateTime(2031, 3, 1);
                Find<DateTimePicker>(search, "dtpTo").Value = new DateTime(2031, 3, 10);
                var grid = Find<DataGridView>(search, "dgvNotifications");
                Find<Button>(search, "btnSearch").PerformClick();
                // With the range equal to the duration, the notification is in the result exactly
                // once.
                Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt64(r.Cells["notif_id"].Value) == id);

                // Moving To one day before the notification's end drops it: its whole duration
                // must fall inside the range.
                Find<DateTimePicker>(search, "dtpTo").Value = new DateTime(2031, 3, 9);
                Find<Button>(search, "btnSearch").PerformClick();
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt64(r.Cells["notif_id"].Value) == id);

                Find<DateTimePicker>(search, "dtpTo").Value = new DateTime(2031, 3, 10);
                Find<Button>(search, "btnSearch").PerformClick();
                // Selects the notification's row, so Open acts on it.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt64(r.Cells["notif_id"].Value) == id).Cells[0];
                Find<Button>(search, "btnOpen").PerformClick();
                // Open loads the notification into the screen tied to the search screen by
                // setFormNotification.
                Assert.Equal(text, Find<TextBox>(formNotification, "txtMsgAr").Text);
            }
        }

        [Fact]
        public void EditScreenEditsAFoundNotificationInItsOwnWindow()
        {
            string text = Unique("إشعار في شاشة التعديل");
            long id = MakeNotification(text, 31, new DateTime(2032, 5, 1), new DateTime(2032, 5, 2));
            string edited = Unique("نص جديد");
            using (var edit = new FormNotificationsEdit())
            {
                edit.Show();
                Find<ComboBox>(edit, "cmbType").SelectedValue = 31L;
                // Searching by type fills the edit screen's grid.
                Find<Button>(edit, "btnSearch").PerformClick();
                var grid = Find<DataGridView>(edit, "dgvNotifications");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt64(r.Cells["notif_id"].Value) == id).Cells[0];

                // Open shows the notification in a modal window; Answer hands that window to the
                // callback, which edits, saves and closes it, and the message box the save shows
                // is collected too.
                var shown = MessageBoxes.Answer(() => Find<Button>(edit, "btnOpen").PerformClick(), dialog =>
                {
                    Assert.Equal(text, Find<TextBox>(dialog, "txtMsgAr").Text);
                    Find<TextBox>(dialog, "txtMsgAr").Text = edited;
                    Find<Button>(dialog, "btnSave").PerformClick();
                    dialog.Close();
                });

                Assert.Equal(new[] { "تم تعديل الإشعار بنجاح" }, shown);
                // After the window closes, the edit screen's grid shows the edited text.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["not_msg_ar"].Value == edited);
            }
        }

        [Fact]
        public void NotificationScreensAndLocationsAreSavedInOneTransaction()
        {
            string text = Unique("إشعار لا يحفظ");
            var notification = new ClsNotifications
            {
                not_id = CGlobal.GetNextId(Table_Names.Notifications), not_type_id_luv_id = 31, not_type_id_title_id = 5, not_msg_ar = text,
                not_frequency_status_luv_id = 42, not_frequency_status_title_id = 6, not_frequency_range = 1, not_users_group = 51, not_status = 1
            };
            // One screen row, for Home, with status 1.
            var screens = new List<ClsNotification_in_screens> { new ClsNotification_in_screens(notification.not_id, (byte)Home) { nis_status = 1 } };
            // The same location twice: the second row breaks the key, so nothing may be kept.
            var locations = new List<ClsNotifications_locations>
            {
                new ClsNotifications_locations(notification.not_id, 9102) { not_location_luv_title_id = 9, status = 1 },
                new ClsNotifications_locations(notification.not_id, 9102) { not_location_luv_title_id = 9, status = 1 }
            };
            // Starts true, so the assertion below passes only if the save really returns false.
            bool saved = true;

            // NotificationsLogic is internal to the program, so its save is reached by reflection.
            var save = typeof(FormNotification).Assembly.GetType("Octopus.Classes.NotificationsLogic").GetMethod("Add_Upodate_NotificationInDB");

            // Invoked with a null target as a static method, with the notification, its screens, a
            // false flag and its locations.
            var shown = MessageBoxes.Answer(() => saved = (bool)save.Invoke(null, new object[] { notification, screens, false, locations }));

            Assert.False(saved);
            // The failed save shows the error message once.
            Assert.Equal(new[] { "حدث خطأ الرجاء المحاولة من جديد" }, shown);
            // GetRecord succeeds with no matching row and leaves the out value null, so the null
            // shows the notification row was not kept.
            Assert.True(ClsNotifications.Functions.GetRecord("not_id = " + notification.not_id, out ClsNotifications none));
            Assert.Null(none);
            // No screen row is left either, though only the locations broke the key.
            Assert.Empty(ScreensOf(notification.not_id));
        }
    }
}

/*
 * Adds or edits one notification together with one status row per screen, one per location and an
 * optional image. clearSelectedItems, run by the constructor, the new button and every successful
 * save, reloads the lists and resets the fields with notificationId 0; LoadNotification runs it
 * first and then fills the fields and the loaded screen and location rows from the database.
 * Choice handlers chain the dependent lists: type fills offer types, offer type fills offer
 * sources, frequency enables the range and users group enables the percentage. Saving checks the
 * inputs, builds the record and its rows, stores them in one call, and only then records and
 * uploads the image.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Octopus.Forms.Notifications
{
    /// <summary>
    /// Ids of the lookups the notification screens read by fixed id (db/Valdaren_db1.data.sql).
    /// </summary>
    internal enum NotificationLookups : long
    {
        // lookup_titles
        TypesTitle = 5,
        FrequencyTitle = 6,
        UsersGroupsTitle = 7,
        OffersTypesTitle = 8,
        LocationsTitle = 9,
        // lookup_values
        OffersType = 32,
        /// <summary>
        /// OffersType is the only type that fills the offer type list, RandomFrequency the only
        /// frequency that enables the range list, and PartOfUsers the only users group that enables
        /// the percentage box.
        /// </summary>
        RandomFrequency = 42,
        PartOfUsers = 52
    }

    /// <summary>
    /// New notification and editing a notification (Notification module): its type, texts, dates,
    /// frequency, users group, offer, the screens and locations it shows in and its image. The
    /// notification, its screens and its locations are saved in one transaction through
    /// NotificationsLogic.Add_Upodate_NotificationInDB; the image goes to the FTP server after.
    /// </summary>
    public partial class FormNotification : Form
    {
        // The notification being edited; 0 for a new one.
        private long notificationId;
        // The image file chosen for the notification; null when none was chosen.
        private string imagePath;
        // The screen and location rows of the notification being edited.
        private List<ClsNotification_in_screens> loadedScreens = new List<ClsNotification_in_screens>();
        /// <summary>
        /// When editing, SaveNotification updates only rows found in these two lists; a screen or
        /// location with no loaded row is left out of the save.
        /// </summary>
        private List<ClsNotifications_locations> loadedLocations = new List<ClsNotifications_locations>();

        public FormNotification()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.Notifications, ClsGlobal.Dictionary.NotificationEdit, false);
            // Fills the lists and resets every field, so the screen opens ready for a new
            // notification.
            clearSelectedItems();
        }

        /// <summary>
        /// Each list is cleared before being filled so repeated calls do not add items twice; the
        /// checked lists hold the record objects themselves, which load and save cast back to read
        /// their ids.
        /// </summary>
        private void LoadLists()
        {
            NotificationsLogic.LoadLookupsForComboBOX(ref cmbType, (int)NotificationLookups.TypesTitle);
            NotificationsLogic.LoadLookupsForComboBOX(ref cmbFrequency, (int)NotificationLookups.FrequencyTitle);
            NotificationsLogic.LoadFrequencyRangeCombBox(ref cmbFrequencyRange);
            NotificationsLogic.LoadLookupsForComboBOX(ref cmbUsersGroup, (int)NotificationLookups.UsersGroupsTitle);

            ArrayList screens;
            clbScreens.Items.Clear();
            if (ClsNotification_screens.Functions.GetAll(out screens))
                foreach (ClsNotification_screens screen in screens)
                    clbScreens.Items.Add(screen);

            ArrayList locations;
            clbLocations.Items.Clear();
            // Locations are the lookup values under the locations title; if the read fails the
            // list stays empty.
            if (ClsLookup_values.Functions.GetRecords(string.Format(" luv_title_id = {0} ", (int)NotificationLookups.LocationsTitle), out locations))
                foreach (ClsLookup_values location in locations)
                    clbLocations.Items.Add(location);
        }

        /// <summary>
        /// Clears the selections before the screen is shown again: the lists are read again and the
        /// screen is ready for a new notification.
        /// </summary>
        public void clearSelectedItems()
        {
            LoadLists();
            notificationId = 0;
            imagePath = null;
            loadedScreens.Clear();
            loadedLocations.Clear();
            // CheckInputs rejects index 0, so resetting to it leaves the choice to be made again.
            if (cmbType.Items.Count > 0) cmbType.SelectedIndex = 0;
            txtMsgAr.Text = "";
            txtMsgEn.Text = "";
            txtUrl.Text = "";
            // Both dates set to today pass the end-before-start check.
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today;
            if (cmbFrequency.Items.Count > 0) cmbFrequency.SelectedIndex = 0;
            if (cmbFrequencyRange.Items.Count > 0) cmbFrequencyRange.SelectedIndex = 0;
            numMaxLimit.Value = 0;
            // Under Mono, Value = 0 keeps the text of a one-key edit that Value missed, and the next
            // save reads that text (TypedValue): the text is cleared too.
            numMaxLimit.Text = "0";
            if (cmbUsersGroup.Items.Count > 0) cmbUsersGroup.SelectedIndex = 0;
            numPercentage.Value = 0;
            numPercentage.Text = "0"; // (Mono) as numMaxLimit
            for (int i = 0; i < clbScreens.Items.Count; i++) clbScreens.SetItemChecked(i, false);
            for (int i = 0; i < clbLocations.Items.Count; i++) clbLocations.SetItemChecked(i, false);
            picImage.Image = null;
            // The button gets back its text for a new notification, which LoadNotification swaps
            // for its edit text.
            btnSave.Text = "حفظ";
        }

        /// <summary>
        /// Shows a saved notification for editing.
        /// </summary>
        public void LoadNotification(long notId)
        {
            // Clearing first means a record that cannot be read leaves a blank screen with
            // notificationId 0, so a save then adds a new notification.
            clearSelectedItems();
            ClsNotifications notification = new ClsNotifications(notId);
            if (!notification.GetRecord())
                return;
            notificationId = notId;
            btnSave.Text = "حفظ التعديل";

            // The type is set before the offer type because selecting it runs
            // cmbType_SelectedIndexChanged, which fills cmbOffersType; selecting the offer type in
            // turn fills cmbOffersFrom before its value is chosen.
            cmbType.SelectedValue = notification.not_type_id_luv_id;
            txtMsgAr.Text = notification.not_msg_ar;
            txtMsgEn.Text = notification.not_msg_en;
            txtUrl.Text = notification.not_url;
            // A notification without dates shows today in the pickers, and saving stores those
            // dates.
            dtpStart.Value = notification.not_duration_start_date ?? DateTime.Today;
            dtpEnd.Value = notification.not_duration_end_date ?? DateTime.Today;
            cmbFrequency.SelectedValue = notification.not_frequency_status_luv_id;
            if (notification.not_frequency_range != null)
                cmbFrequencyRange.SelectedValue = (int)notification.not_frequency_range.Value;
            // A missing maximum shows as 0, which SaveNotification turns back into null.
            numMaxLimit.Value = notification.not_frequency_maximum_limit ?? 0;
            cmbUsersGroup.SelectedValue = notification.not_users_group;
            numPercentage.Value = notification.not_user_group_percentage ?? 0;
            if (notification.not_offers_type_id_luv_id != null)
            {
                cmbOffersType.SelectedValue = notification.not_offers_type_id_luv_id.Value;
                if (notification.not_offers_from_market_or_company != null)
                {
                    // Markets are listed by their int id, product lines by their long id.
                    if (cmbOffersType.SelectedIndex == 1)
                        cmbOffersFrom.SelectedValue = (int)notification.not_offers_from_market_or_company.Value;
                    else
                        cmbOffersFrom.SelectedValue = notification.not_offers_from_market_or_company.Value;
                }
            }

            ArrayList rows;
            // Every stored screen row is kept, checked or not, so an unchecked screen (status 0)
            // can be switched back to 1 by updating its row.
            if (ClsNotification_in_screens.Functions.GetRecords("nis_not_id = " + notId, out rows))
                foreach (ClsNotification_in_screens row in rows)
                    loadedScreens.Add(row);
            for (int i = 0; i < clbScreens.Items.Count; i++)
            {
                // A screen is checked only when its row exists with status 1.
                ClsNotification_in_screens row = loadedScreens.Find(s => s.nis_ns_id == ((ClsNotification_screens)clbScreens.Items[i]).ns_id);
                clbScreens.SetItemChecked(i, row != null && row.nis_status == 1);
            }

            if (ClsNotifications_locations.Functions.GetRecords("not_id = " + notId, out rows))
                foreach (ClsNotifications_locations row in rows)
                    loadedLocations.Add(row);
            for (int i = 0; i < clbLocations.Items.Count; i++)
            {
                ClsNotifications_locations row = loadedLocations.Find(l => l.not_location_luv_id == ((ClsLookup_values)clbLocations.Items[i]).luv_id);
                clbLocations.SetItemChecked(i, row != null && row.status == 1);
            }

            ClsNotification_Image image;
            // The picture is fetched only when an image record with a non-empty path exists; if
            // fetching returns null the box stays empty.
            if (ClsNotification_Image.Functions.GetRecord("not_img_notid = " + notId, out image) && image != null && !string.IsNullOrEmpty(image.not_img_path))
            {
                ProductImageFromFtp stored = CGlobal.GetImageFromUrl(Path.Combine(CGlobal.ImageBasePath, image.not_img_path), true);
                if (stored != null)
                    picImage.Image = stored.Image;
            }
        }

        /// <summary>
        /// The number shown in the box. Mono's NumericUpDown can leave Value behind a one-key edit,
        /// so the text the user typed is read.
        /// </summary>
        internal static decimal TypedValue(NumericUpDown box)
        {
            // Text "250" gives 250, text "200000" in numMaxLimit is clamped to its maximum 100000,
            // and text that is not a number falls back to Value.
            decimal value;
            if (!decimal.TryParse(box.Text, out value))
                return box.Value;
            return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        /// <summary>
        /// Returns -1 when nothing is selected or the value is neither long nor int; -1 matches
        /// none of the lookup ids it is compared with.
        /// </summary>
        private static long SelectedId(ComboBox comb)
        {
            object value = comb.SelectedValue;
            return value is long || value is int ? Convert.ToInt64(value) : -1;
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an offers notification has an offer type; the list stays empty for the others.
            if (SelectedId(cmbType) == (long)NotificationLookups.OffersType)
                NotificationsLogic.LoadLookupsForComboBOX(ref cmbOffersType, (int)NotificationLookups.OffersTypesTitle);
            else
                NotificationsLogic.LoadLookupsForComboBOX(ref cmbOffersType);
            // A list with one item offers nothing past index 0, which saving treats as no offer
            // type.
            cmbOffersType.Enabled = cmbOffersType.Items.Count > 1;
        }

        private void cmbOffersType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first offer type lists the markets, the second the companies (product lines).
            NotificationsLogic.LoadMarketComboBox(ref cmbOffersFrom, "--إخــتــر--", cmbOffersType.SelectedIndex);
            // The source list is usable only once an offer type other than index 0 is chosen.
            cmbOffersFrom.Enabled = cmbOffersType.SelectedIndex > 0;
        }

        private void cmbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any other frequency disables the range and resets it to index 0; CheckInputs then
            // skips the range and saving stores null.
            cmbFrequencyRange.Enabled = SelectedId(cmbFrequency) == (long)NotificationLookups.RandomFrequency;
            if (!cmbFrequencyRange.Enabled && cmbFrequencyRange.Items.Count > 0)
                cmbFrequencyRange.SelectedIndex = 0;
        }

        private void cmbUsersGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            numPercentage.Enabled = SelectedId(cmbUsersGroup) == (long)NotificationLookups.PartOfUsers;
            // The percentage is reset to 0 when disabled, and saving stores null for it.
            if (!numPercentage.Enabled)
                numPercentage.Value = 0;
        }

        private void btnChooseImage_Click(object sender, EventArgs e)
        {
            string path = CGlobal.ChooseImageFile();
            // A null path means no file was chosen, so the current image stays.
            if (path != null)
                SetImage(path);
        }

        /// <summary>
        /// Shows the image file and keeps it to be saved with the notification.
        /// </summary>
        public void SetImage(string path)
        {
            // An image that cannot be read leaves both the picture and the kept path unchanged.
            var image = CGlobal.ReadChosenImage(path);
            if (image == null)
                return;
            picImage.Image = image;
            // SaveNotification copies the file at this path into the image folder.
            imagePath = path;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            clearSelectedItems();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = CheckInputs();
            if (error != null)
            {
                MessageBox.Show(error, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // The screen is reset only after a successful save; on failure the inputs stay for
            // another try.
            if (SaveNotification())
                clearSelectedItems();
        }

        /// <summary>
        /// The first missing or wrong input, or null when the notification can be saved.
        /// </summary>
        private string CheckInputs()
        {
            // Checks run in screen order and the first failure is returned; the offer fields and
            // locations are not required.
            if (cmbType.SelectedIndex <= 0)
                return "برجاء اختيار نوع الإشعار";
            if (txtMsgAr.Text.Trim() == "")
                return "برجاء كتابة نص الإشعار بالعربية";
            // Only the dates are compared, so a notification may start and end on the same day.
            if (dtpEnd.Value.Date < dtpStart.Value.Date)
                return "تاريخ نهاية الإشعار قبل تاريخ بدايته";
            if (cmbFrequency.SelectedIndex <= 0)
                return "برجاء اختيار تكرار الإشعار";
            if (cmbFrequencyRange.Enabled && cmbFrequencyRange.SelectedIndex <= 0)
                return "برجاء اختيار فترة التكرار";
            if (cmbUsersGroup.SelectedIndex <= 0)
                return "برجاء اختيار فئة المستخدمين";
            if (clbScreens.CheckedItems.Count == 0)
                return "برجاء اختيار مكان ظهور الإشعار";
            return null;
        }

        /// <summary>
        /// Saves the notification shown, with one screen row per screen and one location row per
        /// location (status 1 when checked), then its image. A new notification gets its rows
        /// here; an edited one updates the rows it has.
        /// </summary>
        private bool SaveNotification()
        {
            try
            {
                // A non-zero id means LoadNotification filled the screen from a saved
                // notification.
                bool editing = notificationId != 0;
                ClsNotifications notification;
                if (editing)
                {
                    notification = new ClsNotifications(notificationId);
                    // A notification that can no longer be read fails the save without a message.
                    if (!notification.GetRecord())
                        return false;
                }
                else
                {
                    notification = new ClsNotifications();
                    // A new notification gets the next id and status 1; its screen and location
                    // rows use this id.
                    notification.not_id = CGlobal.GetNextId(Table_Names.Notifications);
                    notification.not_status = 1;
                }

                notification.not_type_id_luv_id = SelectedId(cmbType);
                notification.not_type_id_title_id = (long)NotificationLookups.TypesTitle;
                notification.not_msg_ar = txtMsgAr.Text.Trim();
                notification.not_msg_en = txtMsgEn.Text.Trim();
                notification.not_url = txtUrl.Text.Trim();
                notification.not_duration_start_date = dtpStart.Value.Date;
                notification.not_duration_end_date = dtpEnd.Value.Date;
                notification.not_frequency_status_luv_id = SelectedId(cmbFrequency);
                notification.not_frequency_status_title_id = (long)NotificationLookups.FrequencyTitle;
                // Zero means no limit and is stored as null; the cast to long drops any fraction.
                notification.not_frequency_maximum_limit = TypedValue(numMaxLimit) > 0 ? (long?)TypedValue(numMaxLimit) : null;
                notification.not_frequency_range = cmbFrequencyRange.Enabled ? (byte?)Convert.ToByte(cmbFrequencyRange.SelectedValue) : null;
                notification.not_users_group = SelectedId(cmbUsersGroup);
                notification.not_user_group_percentage = numPercentage.Enabled ? (long?)TypedValue(numPercentage) : null;
                // Index 0 means no offer type, so all three offer fields are cleared, removing the
                // old offer from an edited notification.
                if (cmbOffersType.SelectedIndex > 0)
                {
                    notification.not_offers_type_id_luv_id = SelectedId(cmbOffersType);
                    notification.not_offers_type_id_title_id = (long)NotificationLookups.OffersTypesTitle;
                    notification.not_offers_from_market_or_company = cmbOffersFrom.SelectedIndex > 0 ? (long?)SelectedId(cmbOffersFrom) : null;
                }
                else
                {
                    notification.not_offers_type_id_luv_id = null;
                    notification.not_offers_type_id_title_id = null;
                    notification.not_offers_from_market_or_company = null;
                }

                // The image is kept under the image folder by the notification's id.
                string imageUrl = null;
                if (imagePath != null)
                {
                    // For notification 15 and a chosen file a.png this gives
                    // "NotificationImages/notification15.png"; the extension keeps its dot.
                    imageUrl = "NotificationImages/notification" + notification.not_id + Path.GetExtension(imagePath);
                    string savedPath = Path.Combine(CGlobal.ImageBasePath, imageUrl);
                    // Creates the image folder if it does not exist yet.
                    Directory.CreateDirectory(Path.GetDirectoryName(savedPath));
                    // A file chosen from the target place itself is not copied onto itself.
                    if (Path.GetFullPath(savedPath) != Path.GetFullPath(imagePath))
                        File.Copy(imagePath, savedPath, true);
                    notification.not_image_path = imageUrl;
                }

                List<ClsNotification_in_screens> screens = new List<ClsNotification_in_screens>();
                for (int i = 0; i < clbScreens.Items.Count; i++)
                {
                    byte screenId = ((ClsNotification_screens)clbScreens.Items[i]).ns_id;
                    // A new notification gets a row for every screen: with three screens and one
                    // checked, three rows with statuses 1, 0 and 0 are saved.
                    ClsNotification_in_screens row = editing ? loadedScreens.Find(s => s.nis_ns_id == screenId) : new ClsNotification_in_screens(notification.not_id, screenId);
                    if (row == null)
                        continue;
                    row.nis_status = (byte)(clbScreens.GetItemChecked(i) ? 1 : 0);
                    screens.Add(row);
                }

                List<ClsNotifications_locations> locations = new List<ClsNotifications_locations>();
                for (int i = 0; i < clbLocations.Items.Count; i++)
                {
                    long locationId = ((ClsLookup_values)clbLocations.Items[i]).luv_id;
                    ClsNotifications_locations row = editing ? loadedLocations.Find(l => l.not_location_luv_id == locationId) : new ClsNotifications_locations(notification.not_id, locationId);
                    if (row == null)
                        continue;
                    // The locations title is set on every row, loaded ones included.
                    row.not_location_luv_title_id = (long)NotificationLookups.LocationsTitle;
                    row.status = (byte)(clbLocations.GetItemChecked(i) ? 1 : 0);
                    locations.Add(row);
                }

                // When the database save fails the image is neither recorded nor uploaded.
                if (!NotificationsLogic.Add_Upodate_NotificationInDB(notification, screens, editing, locations))
                    return false;

                // Only an image chosen since the screen was last cleared is saved; otherwise the
                // stored image record is left as it is.
                if (imageUrl != null)
                    SaveImage(notification.not_id, imageUrl);
                return true;
            }
            catch (Exception ex)
            {
                // An exception from SaveImage also lands here, so the method returns false and the
                // screen keeps its inputs even though the notification itself was already stored.
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء حفظ الإشعار", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
        }

        /// <summary>
        /// Records the notification's image (Notification_Image) and uploads it to the FTP server;
        /// an image that could not be uploaded stays marked as not uploaded.
        /// </summary>
        private void SaveImage(long notId, string imageUrl)
        {
            ClsNotification_Image image;
            // The notification's image record is reused when one exists; otherwise a new one is
            // made with the next id.
            bool exists = ClsNotification_Image.Functions.GetRecord("not_img_notid = " + notId, out image) && image != null;
            if (!exists)
            {
                image = new ClsNotification_Image();
                image.not_img_id = CGlobal.GetNextId(Table_Names.Notification_Image);
                image.not_img_notid = notId;
                image.not_img_status = 1;
            }
            image.not_img_path = imageUrl;
            image.not_img_uploaded = 0;
            // A failed write throws, which SaveNotification catches and reports.
            if (!(exists ? image.Update() : image.Add()))
                throw new Exception("The image of notification " + notId + " was not saved");
            // A failed upload only warns; the save still counts as done.
            if (!CGlobal.Upload_image_ToFTB(image, true))
                MessageBox.Show("تم حفظ الصورة ولم يتم رفعها على السيرفر", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}

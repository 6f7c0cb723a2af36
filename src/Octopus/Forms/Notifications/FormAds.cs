/*
 * Edits one ad on a form: LoadAd fills the controls from a stored ad and its places, the user
 * changes texts, dates, link and places, and btnSave_Click writes everything back. Two kind lists
 * hold the same four items, so their indexes match the Kind constants, and FillTargets,
 * ChosenTarget and PlaceName turn a kind plus a list choice or typed number into a stored id. Each
 * grid row carries its place object in Tag: rows whose adsplace_id is 0 are new and are inserted
 * on save, while saved rows taken off the grid wait in removedPlaces to be deleted. Saving builds
 * one list of SQL commands for the ad, the removed places and the new places, runs it with
 * DoTransactions, and then uploads a newly chosen image. ClearAd resets all of this state after a
 * save, after a delete and on New.
 */
using static ClsFenmevik;
using Octopus.Classes;
using Octopus.Forms.Items;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Octopus.Forms.Notifications
{
    /// <summary>
    /// New ad and editing an ad (Notification module): its texts, dates, image, what it opens on
    /// (a market, a product line or a product) and the places it shows in (AdsPlaces). The ad and
    /// its places are saved or deleted in one transaction; the image goes to the FTP server after.
    /// </summary>
    public partial class FormAds : Form
    {
        // Index of a kind in the kind lists: 0 none, 1 market, 2 product line, 3 product.
        private const int KindMarket = 1, KindProductLine = 2, KindProduct = 3;

        // The ad being edited; 0 for a new one.
        private long adId;
        // The image file chosen for the ad; null when none was chosen.
        private string imagePath;
        // The saved places of the ad that were removed from the list.
        private ArrayList removedPlaces = new ArrayList();

        public FormAds()
        {
            InitializeComponent();
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.Ads, ClsGlobal.Dictionary.Ads, false);
            // Both lists get the same items in the same order. Index 0 is a prompt item, and
            // indexes 1 to 3 match KindMarket, KindProductLine and KindProduct, so one index means
            // the same kind in either list.
            foreach (ComboBox kinds in new[] { cmbLinkKind, cmbPlaceKind })
            {
                kinds.Items.Add("--إخــتــر--");
                kinds.Items.Add(AdsPlaces.Market.Value);
                kinds.Items.Add(AdsPlaces.Productlines.Value);
                kinds.Items.Add(AdsPlaces.Product.Value);
            }
            // ClearAd runs after the items exist, because it selects index 0 in both kind lists.
            ClearAd();
        }

        /// <summary>
        /// Empties the screen for a new ad.
        /// </summary>
        public void ClearAd()
        {
            // adId 0 marks the screen as a new ad: btnSave_Click then inserts instead of updating,
            // and btnDelete_Click does nothing.
            adId = 0;
            imagePath = null;
            removedPlaces.Clear();
            txtMsgAr.Text = "";
            txtMsgEn.Text = "";
            dtpStart.Value = DateTime.Today;
            dtpExpire.Value = DateTime.Today;
            chkOfferOnly.Checked = false;
            // Selecting index 0 means no link, and CheckInputs accepts that. If the change
            // handlers are hooked to these lists, this also runs FillTargets, which leaves each
            // target list disabled and hides the product number box.
            cmbLinkKind.SelectedIndex = 0;
            cmbPlaceKind.SelectedIndex = 0;
            dgvPlaces.Rows.Clear();
            picImage.Image = null;
            btnDelete.Enabled = false;
        }

        /// <summary>
        /// Shows a saved ad for editing.
        /// </summary>
        public void LoadAd(long id)
        {
            // The screen is cleared first, so if the ad is not found it stays as an empty new ad
            // with adId 0.
            ClearAd();
            ClsAds ad = new ClsAds(id);
            if (!ad.GetRecord())
                return;
            adId = id;
            btnDelete.Enabled = true;
            txtMsgAr.Text = ad.ads_msg_ar;
            txtMsgEn.Text = ad.ads_msg_en;
            // A stored ad with no dates shows today's date, and saving it then writes today's
            // date.
            dtpStart.Value = ad.ads_startdate ?? DateTime.Today;
            dtpExpire.Value = ad.ads_expiredate ?? DateTime.Today;
            chkOfferOnly.Checked = ad.ads_offeronly == 1;
            // Only one link is shown, chosen in this order: market first, then product line, then
            // product.
            if (ad.ads_linketo_market_id != null)
                SetTarget(cmbLinkKind, cmbLinkTarget, numLinkProduct, KindMarket, ad.ads_linketo_market_id.Value);
            else if (ad.ads_linketo_pl_id != null)
                SetTarget(cmbLinkKind, cmbLinkTarget, numLinkProduct, KindProductLine, ad.ads_linketo_pl_id.Value);
            else if (ad.ads_linketo_ep_id != null)
                SetTarget(cmbLinkKind, cmbLinkTarget, numLinkProduct, KindProduct, ad.ads_linketo_ep_id.Value);

            ArrayList places;
            // Every saved place becomes a grid row whose Tag holds its nonzero adsplace_id, so
            // btnSave_Click skips it unless it is removed.
            if (ClsAdsPlaces.Functions.GetRecords("adsplace_ads_id = " + id, out places))
                foreach (ClsAdsPlaces place in places)
                    AddPlaceRow(place);

            // Only the picture box is set here; imagePath stays null. Saving without choosing a
            // new image therefore keeps the ads_imgurl read from the record.
            if (!string.IsNullOrEmpty(ad.ads_imgurl))
            {
                ProductImageFromFtp stored = CGlobal.GetImageFromUrl(Path.Combine(CGlobal.ImageBasePath, ad.ads_imgurl), true);
                if (stored != null)
                    picImage.Image = stored.Image;
            }
        }

        /// <summary>
        /// Sets a kind list and its target to a stored id. For a market the value is cast to int,
        /// so the combo's value can match it.
        /// </summary>
        private void SetTarget(ComboBox kind, ComboBox target, NumericUpDown product, int kindIndex, long id)
        {
            // The kind is set before the value. Its change handler runs FillTargets, which refills
            // the target list and sets the product number to 0, and that would wipe a value set
            // earlier.
            kind.SelectedIndex = kindIndex;
            if (kindIndex == KindMarket)
                target.SelectedValue = (int)id;
            else if (kindIndex == KindProductLine)
                target.SelectedValue = id;
            else
                product.Value = id;
        }

        /// <summary>
        /// Fills the target list of the chosen kind: the markets or the product lines; a product is
        /// given by its number.
        /// </summary>
        private static void FillTargets(ComboBox kind, ComboBox target, NumericUpDown product)
        {
            // Passes the kind index only for a market (1) or a product line (2), and 0 for the
            // prompt or a product.
            NotificationsLogic.LoadMarketComboBox(ref target, "--إخــتــر--", kind.SelectedIndex == KindMarket || kind.SelectedIndex == KindProductLine ? kind.SelectedIndex : 0);
            // With the prompt chosen, the list stays visible but disabled. With a product chosen,
            // it is hidden and the number box is shown in its place.
            target.Enabled = kind.SelectedIndex == KindMarket || kind.SelectedIndex == KindProductLine;
            target.Visible = kind.SelectedIndex != KindProduct;
            product.Visible = kind.SelectedIndex == KindProduct;
            product.Value = 0;
        }

        private void cmbLinkKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillTargets(cmbLinkKind, cmbLinkTarget, numLinkProduct);
        }

        private void cmbPlaceKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillTargets(cmbPlaceKind, cmbPlaceTarget, numPlaceProduct);
        }

        /// <summary>
        /// The id chosen for the kind (a market, product line or product id), or null when none.
        /// </summary>
        private static long? ChosenTarget(ComboBox kind, ComboBox target, NumericUpDown product)
        {
            // For a product, a typed number of 0 counts as no choice. For example, kind 3 with 0
            // typed gives null, and with 57 typed gives 57.
            if (kind.SelectedIndex == KindProduct)
                return FormNotification.TypedValue(product) > 0 ? (long?)FormNotification.TypedValue(product) : null;
            // Index 0 of a target list is taken as the prompt, so only a later item gives an id.
            if (target.SelectedIndex > 0)
                return Convert.ToInt64(target.SelectedValue);
            return null;
        }

        /// <summary>
        /// The name of the market, product line or product the place shows in; null when there is
        /// no such row.
        /// </summary>
        private static string PlaceName(int kindIndex, long id)
        {
            // A kind other than market or product line reads the products table. The id is passed
            // as a parameter, not joined into the text.
            string sql = kindIndex == KindMarket ? "SELECT market_name AS name FROM [Market] WHERE market_id = @id"
                : kindIndex == KindProductLine ? "SELECT pl_name AS name FROM [productLines] WHERE pl_id = @id"
                : "SELECT ep_arabicName AS name FROM [excelproducts] WHERE ep_id = @id";
            DataTable rows = ParameterizedQuery.Read(sql, new SqlParameter("@id", id));
            return rows.Rows.Count == 0 ? null : rows.Rows[0]["name"].ToString();
        }

        private void AddPlaceRow(ClsAdsPlaces place)
        {
            // The kind comes from whichever id the place has set, checked as market, then product
            // line, then product. A place with none falls to product with id 0, and its name is
            // then null when no row has that id.
            int kindIndex = place.adsplace_market_id != null ? KindMarket : place.adsplace_pl_id != null ? KindProductLine : KindProduct;
            long id = place.adsplace_market_id ?? place.adsplace_pl_id ?? place.adsplace_ep_id ?? 0;
            // The first cell shows the kind's text from the place kind list, and the second shows
            // the name read from the database.
            int row = dgvPlaces.Rows.Add(cmbPlaceKind.Items[kindIndex], PlaceName(kindIndex, id));
            // Save and remove read the place back from Tag, so each row must keep its place
            // object.
            dgvPlaces.Rows[row].Tag = place;
        }

        private void btnAddPlace_Click(object sender, EventArgs e)
        {
            long? id = ChosenTarget(cmbPlaceKind, cmbPlaceTarget, numPlaceProduct);
            if (id == null)
            {
                MessageBox.Show("برجاء اختيار مكان ظهور الإعلان", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // Checks that the chosen id exists in its table before adding a row. A typed product
            // number with no matching product is refused here.
            if (PlaceName(cmbPlaceKind.SelectedIndex, id.Value) == null)
            {
                MessageBox.Show("لا توجد سلعة بهذا الرقم", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // A place not saved yet has no id; it gets one when the ad is saved.
            ClsAdsPlaces place = new ClsAdsPlaces();
            // Only one of the three ids is set, matching the chosen kind. AddPlaceRow and the save
            // loop both rely on this to tell the kind.
            if (cmbPlaceKind.SelectedIndex == KindMarket)
                place.adsplace_market_id = (int)id.Value;
            else if (cmbPlaceKind.SelectedIndex == KindProductLine)
                place.adsplace_pl_id = id;
            else
                place.adsplace_ep_id = id;
            // The same place chosen twice is added as two rows, and both are inserted on save.
            AddPlaceRow(place);
            // Resetting the kind also resets the target choice through FillTargets, ready for the
            // next place.
            cmbPlaceKind.SelectedIndex = 0;
        }

        private void btnRemovePlace_Click(object sender, EventArgs e)
        {
            if (dgvPlaces.CurrentRow == null)
                return;
            ClsAdsPlaces place = (ClsAdsPlaces)dgvPlaces.CurrentRow.Tag;
            // Places not yet saved just leave the grid. Saved ones are kept so their delete
            // commands go into the next save.
            if (place.adsplace_id != 0)
                removedPlaces.Add(place);
            dgvPlaces.Rows.Remove(dgvPlaces.CurrentRow);
        }

        private void btnChooseImage_Click(object sender, EventArgs e)
        {
            string path = CGlobal.ChooseImageFile();
            if (path != null)
                SetImage(path);
        }

        /// <summary>
        /// Shows the image file and keeps it to be saved with the ad.
        /// </summary>
        public void SetImage(string path)
        {
            var image = CGlobal.ReadChosenImage(path);
            // An image that could not be read leaves both the picture and the earlier chosen path
            // unchanged.
            if (image == null)
                return;
            picImage.Image = image;
            imagePath = path;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ClearAd();
        }

        /// <summary>
        /// The first missing or wrong input, or null when the ad can be saved.
        /// </summary>
        private string CheckInputs()
        {
            // Only the Arabic text is required; the English text may be empty.
            if (txtMsgAr.Text.Trim() == "")
                return "برجاء كتابة نص الإعلان بالعربية";
            if (dtpExpire.Value.Date < dtpStart.Value.Date)
                return "تاريخ انتهاء الإعلان قبل تاريخ بدايته";
            // A link is optional. When a kind is chosen, though, it must also have a target or
            // product number.
            if (cmbLinkKind.SelectedIndex > 0 && ChosenTarget(cmbLinkKind, cmbLinkTarget, numLinkProduct) == null)
                return "برجاء اختيار ما يفتح عليه الإعلان";
            if (dgvPlaces.Rows.Count == 0)
                return "برجاء إضافة مكان ظهور الإعلان";
            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = CheckInputs();
            if (error != null)
            {
                MessageBox.Show(error, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            try
            {
                // When editing, the stored record is read again and only the screen's fields are
                // overwritten, so columns the form does not show keep their stored values.
                bool editing = adId != 0;
                ClsAds ad;
                if (editing)
                {
                    ad = new ClsAds(adId);
                    if (!ad.GetRecord())
                        throw new Exception("Ad " + adId + " was not found");
                }
                else
                {
                    ad = new ClsAds();
                    // A new ad takes its id here, before the commands are built, because the image
                    // name and each new place use it.
                    ad.ads_id = CGlobal.GetNextId(Table_Names.Ads);
                    ad.ads_status = 1;
                }
                ad.ads_msg_ar = txtMsgAr.Text.Trim();
                ad.ads_msg_en = txtMsgEn.Text.Trim();
                ad.ads_startdate = dtpStart.Value.Date;
                ad.ads_expiredate = dtpExpire.Value.Date;
                ad.ads_offeronly = (byte)(chkOfferOnly.Checked ? 1 : 0);
                long? link = ChosenTarget(cmbLinkKind, cmbLinkTarget, numLinkProduct);
                // Only the column of the chosen kind gets the link; the other two are set to null.
                // Changing the kind therefore drops the old link, and the prompt clears all three.
                ad.ads_linketo_market_id = cmbLinkKind.SelectedIndex == KindMarket ? (int?)link : null;
                ad.ads_linketo_pl_id = cmbLinkKind.SelectedIndex == KindProductLine ? link : null;
                ad.ads_linketo_ep_id = cmbLinkKind.SelectedIndex == KindProduct ? link : null;

                // The image is kept under the image folder by the ad's id.
                if (imagePath != null)
                {
                    // The name is built from the ad id and the chosen file's extension. For
                    // example, ad 42 with a chosen file a.png gives Ads/ads42.png.
                    string imageUrl = "Ads/ads" + ad.ads_id + Path.GetExtension(imagePath);
                    string savedPath = Path.Combine(CGlobal.ImageBasePath, imageUrl);
                    Directory.CreateDirectory(Path.GetDirectoryName(savedPath));
                    // Copying a file onto itself throws, so the copy is skipped when the chosen
                    // file is already the saved one.
                    if (Path.GetFullPath(savedPath) != Path.GetFullPath(imagePath))
                        File.Copy(imagePath, savedPath, true);
                    ad.ads_imgurl = imageUrl;
                    // The flag is reset to 0 whenever a new image is stored.
                    ad.ads_imgUploaded = 0;
                }

                ArrayList transactions = new ArrayList();
                ArrayList parameters = new ArrayList();
                // The ad command comes first in the list. A new ad is then inserted before the
                // places that point to it.
                if (editing)
                    ad.UpdateSqlCommands(ref transactions, ref parameters);
                else
                    ad.AddSqlCommands(ref transactions, ref parameters);
                foreach (ClsAdsPlaces place in removedPlaces)
                    place.DeleteSqlCommands(ref transactions, ref parameters);
                foreach (DataGridViewRow row in dgvPlaces.Rows)
                {
                    ClsAdsPlaces shown = (ClsAdsPlaces)row.Tag;
                    // Rows with an id were loaded from the database and are already stored, so
                    // only new rows are inserted.
                    if (shown.adsplace_id != 0)
                        continue;
                    // A fresh place object is built with its own id and the ad's id. The row's Tag
                    // object keeps adsplace_id 0.
                    ClsAdsPlaces place = new ClsAdsPlaces();
                    place.adsplace_id = CGlobal.GetNextId(Table_Names.AdsPlaces);
                    place.adsplace_ads_id = ad.ads_id;
                    place.adsplace_market_id = shown.adsplace_market_id;
                    place.adsplace_pl_id = shown.adsplace_pl_id;
                    place.adsplace_ep_id = shown.adsplace_ep_id;
                    place.adsplace_status = 1;
                    place.AddSqlCommands(ref transactions, ref parameters);
                }
                // Nothing is cleared on failure, so the user can correct the inputs and save
                // again.
                if (!DoTransactions(transactions, parameters))
                {
                    MessageBox.Show("لم يتم حفظ الإعلان", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                // The upload runs only after the commands succeed and only for a newly chosen
                // image. If it fails, the ad is still saved, and the warning says so.
                if (imagePath != null && !CGlobal.Upload_image_ToFTB(ad, true))
                    MessageBox.Show("تم حفظ الإعلان ولم يتم رفع صورته على السيرفر", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(editing ? "تم تعديل الإعلان بنجاح" : "تم حفظ الإعلان بنجاح", "تم", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // Runs after either message, so the form returns to a new, empty ad.
                ClearAd();
            }
            catch (Exception ex)
            {
                // The form is not cleared after an error, so the inputs stay for another try.
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء حفظ الإعلان", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (adId == 0)
                return;
            if (MessageBox.Show("هل تريد حذف هذا الإعلان؟", CGlobal.ErrorMessages.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.Yes)
                return;
            try
            {
                ArrayList transactions = new ArrayList();
                ArrayList parameters = new ArrayList();
                ArrayList places;
                // The places are read from the database, not from the grid. Places added on screen
                // but not saved play no part, and saved places already removed from the grid are
                // still deleted.
                if (ClsAdsPlaces.Functions.GetRecords("adsplace_ads_id = " + adId, out places))
                    foreach (ClsAdsPlaces place in places)
                        place.DeleteSqlCommands(ref transactions, ref parameters);
                // The place delete commands go into the list before the ad's, so the places are
                // gone before the ad they point to.
                ClsAds ad = new ClsAds(adId);
                if (!ad.GetRecord())
                    throw new Exception("Ad " + adId + " was not found");
                ad.DeleteSqlCommands(ref transactions, ref parameters);
                if (!DoTransactions(transactions, parameters))
                {
                    MessageBox.Show("لم يتم حذف الإعلان", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                MessageBox.Show("تم حذف الإعلان", "تم", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // After the ad is deleted, ClearAd sets adId back to 0, which also disables the
                // delete button.
                ClearAd();
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء حذف الإعلان", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}

/*
 * Loads a catalog product's product line and attribute values into the edit form's combo boxes and
 * switches the form between a scraped product's own fields and the record it is linked to. It also
 * paints icon cells and fixes the column order in the product grids, lists products marked
 * deleted, and opens the image, offer and link dialogs. Several handlers share form state: the id
 * in ExelP_id_exist, the IsExcelproduct flag, and the OnLoadFrist flag, which is raised only while
 * grids reload. Deletion runs in two stages: ValidateDeleteProduct checks blockers and queues
 * unlink commands into the caller's lists, then btn_deleteproduct_Click adds the log and delete
 * commands and runs the whole list once the user confirms.
 */
using Octopus.Classes;
using static ClsFenmevik;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    public partial class FormEditProduct : Form
    {

        // Fill the combo boxes With Out SetAttributeOrders
        // Just Fill the combo boxes of the excelProduct itself.
        public void Fill_combo_of_Excelproduct(long product_id)
        {
            // Any exception from the lookups, queries or combo assignments below ends in the
            // catch, which logs it and shows a load-error message instead of leaving the form
            // half-filled without notice.
            try
            {
                ClsExcelproducts get_exc = new ClsExcelproducts();
                // Reads the catalog product by its id; every later lookup is keyed from this
                // record's product line and id.
                ClsExcelproducts.Functions.GetRecord(string.Format("ep_id = {0} ", product_id), out get_exc);
                // A product with no product line has no attribute combos to fill, so only the
                // item-type combo is loaded (else branch).
                if (get_exc.ep_productLine != null)
                {

                    // The product line supplies three keys used below: pl_prim_type for the item
                    // type, pl_parent for the parent line combo, and pl_id for the line combo
                    // itself.
                    ClsProductLines get_productline = new ClsProductLines();
                    ClsProductLines.Functions.GetRecord(string.Format(" pl_id = {0}", get_exc.ep_productLine), out get_productline);
                    FillItemtype_Combo();

                    ClsItem_Type get_item_type = new ClsItem_Type();
                    // The parent of the line's primary item type is what ItemTypes shows, so the
                    // item-type lookup must follow FillItemtype_Combo, which loads that combo
                    // first.
                    ClsItem_Type.Functions.GetRecord(string.Format("type_id = {0}", get_productline.pl_prim_type), out get_item_type);
                    // Selections go from item type to parent line to line; each is set only when
                    // the stored key is present, except the line itself, which is always selected.
                    if (get_item_type?.Type_Parent != null)
                        ItemTypes.SelectedValue = get_item_type.Type_Parent;
                    if (get_productline.pl_parent != null)
                        cb_Productline.SelectedValue = get_productline.pl_parent;
                    // The attribute query below reads cb_SonProduct.SelectedValue rather than
                    // pl_id, so it depends on this selection taking effect, which requires the
                    // line to be among the combo's items.
                    cb_SonProduct.SelectedValue = get_productline.pl_id;
                    // Joins the line's attributes to their lookup values, keeps only lookups under
                    // the attributes title, and orders them by lookup name before they are
                    // re-ordered below.
                    string query = "select * from productAttributes pr \n" +
                    " inner join lookup_values look on look.luv_title_id = pr.pa_title_id \n" +
                    " and look.luv_id = pr.pa_luv_id \n " +
                    $"where pa_pl_id = {cb_SonProduct.SelectedValue} and look.luv_title_id = {ClsGlobal.LookUpTitles.attributes.GetHashCode()} \n" +
                    " order by look.luv_name";

                    DataTable dataTable = new DataTable();
                    sqlEngine.ReadData(query, out dataTable);

                    // The position of each attribute in this ordered list decides which of
                    // cb_value1..cb_value9 receives its value.
                    List<ClsProductAttributes> productAttributes = Getorderingproductattributelist(dataTable);
                    // Counter is the 1-based slot number; it advances for every attribute, even
                    // one with no stored value, so slots stay aligned with attribute order.
                    int Counter = 1;

                    foreach (var item in productAttributes)
                    {
                        ClsExcelProductValues productValue = new ClsExcelProductValues();
                        // GetHashCode on these enum members is compared as their numeric value,
                        // which holds for int-backed enums. Offers of the new-size kind and
                        // bundles read the value with no status filter.
                        if (get_exc.ep_isOffer == Octopus.Classes.ClsGlobal.OfferType.NewSize.GetHashCode() || get_exc.ep_isBundle == Octopus.Classes.ClsGlobal.OfferType.Bundle.GetHashCode())
                        {

                            ClsExcelProductValues.Functions.GetRecord(string.Format(" epv_ep_id = {0} AND ", get_exc.ep_id) +
                                                          string.Format("epv_pav_pl_id = {0} and epv_pav_luv_id = {1}  "
                                    , get_exc.ep_productLine, item.pa_luv_id), out productValue);
                        }
                        else
                        {
                            // Ordinary products read only value rows whose status is null or
                            // IsNotOffer.
                            ClsExcelProductValues.Functions.GetRecord(string.Format(" epv_ep_id = {0} AND ", get_exc.ep_id) +
                                           string.Format("epv_pav_pl_id = {0} and epv_pav_luv_id = {1} "
                                    , get_exc.ep_productLine, item.pa_luv_id) +
                                             string.Format(" and ([status] is null or [status] = {0}) ",
                                                           (int)ClsGlobal.offerStatus.IsNotOffer), out productValue);
                        }
                        // With no value row, the slot's combo keeps whatever it held. For example,
                        // with ordered attributes [A, B, C] and a value stored only for B, only
                        // cb_value2 and old_ex_val.val2 change.
                        if (productValue != null)
                        {
                            switch (Counter)
                            {
                                case 1:
                                    {
                                        // Slots 1 to 4 also record the loaded value in old_ex_val,
                                        // so those four starting values remain available after the
                                        // user edits the combos.
                                        cb_value1.SelectedValue = productValue.epv_pav_value;
                                        old_ex_val.val1 = productValue.epv_pav_value;

                                    }
                                    break;

                                case 2:
                                    {
                                        cb_value2.SelectedValue = productValue.epv_pav_value;
                                        old_ex_val.val2 = productValue.epv_pav_value;

                                    }
                                    break;

                                case 3:
                                    {
                                        cb_value3.SelectedValue = productValue.epv_pav_value;
                                        old_ex_val.val3 = productValue.epv_pav_value;

                                    }
                                    break;

                                case 4:
                                    {
                                        cb_value4.SelectedValue = productValue.epv_pav_value;
                                        old_ex_val.val4 = productValue.epv_pav_value;

                                    }
                                    break;
                                // Slots 5 to 9 set the combo only. Attributes past the ninth fall
                                // through the switch and are not shown.
                                case 5:
                                    {
                                        cb_value5.SelectedValue = productValue.epv_pav_value;

                                    }
                                    break;
                                case 6:
                                    {
                                        cb_value6.SelectedValue = productValue.epv_pav_value;

                                    }
                                    break;
                                case 7:
                                    {
                                        cb_value7.SelectedValue = productValue.epv_pav_value;

                                    }
                                    break;
                                case 8:
                                    {
                                        cb_value8.SelectedValue = productValue.epv_pav_value;
                                    }
                                    break;
                                case 9:
                                    {
                                        cb_value9.SelectedValue = productValue.epv_pav_value;
                                    }
                                    break;
                            }
                        }
                        // Incrementing outside the null check keeps an attribute with no stored
                        // value from shifting later values into the wrong slot.
                        Counter++;
                    }
                }
                else
                {
                    // With no product line, the item-type combo is still loaded so the user can
                    // choose a type from scratch.
                    FillItemtype_Combo();
                }

            }
            catch (Exception ex)
            {
                // The exception is logged before the user sees the generic message, so the detail
                // is kept even though the message carries none.
                LogError(ex);
                MessageBox.Show("حدث خطأ اثناء تحميل بيانات السلعة");
            }
        }
        private void rd_excelproduct_CheckedChanged(object sender, EventArgs e)
        {
            // The scraped product id comes from the text box; int.Parse throws FormatException on
            // empty or non-numeric text and OverflowException on values beyond int range.
            ClsProduct product = new ClsProduct(int.Parse(txt_prdid_fromproduct.Text));
            product.GetRecord();
            // CheckedChanged fires both when the radio button becomes checked and when it becomes
            // unchecked; the checked state shows the linked catalog record and the unchecked state
            // restores the scraped product's own data.
            if (rd_excelproduct.Checked)
            {
                if (product.p_excelproduct_id != null)
                {
                    if (product.p_excelproduct_id != null)
                    {
                        // The linked catalog record supplies the id, both names and the barcode
                        // shown in place of the scraped product's fields.
                        ClsExcelproducts ep = new ClsExcelproducts();
                        ClsExcelproducts.Functions.GetRecord(string.Format("ep_id = {0}", product.p_excelproduct_id), out ep);
                        if (ep != null)
                        {
                            txt_productid.Text = ep.ep_id.ToString();
                            txtnameAR.Text = ep.ep_arabicName;
                            txtnameEN.Text = ep.ep_englishName;
                            txt_GTIN.Text = ep.ep_Barcode;

                            if (ep.ep_productLine != null)
                            {
                                // fill the combo boxes with the data of the excelproduct.

                                Fill_combo_of_Excelproduct(ep.ep_id);
                                loadcombo_attributevalue();

                                // This second pass assigns values in the same attribute order and
                                // with the same status rule as Fill_combo_of_Excelproduct.
                                // There is no case for cb_value9.
                                ArrayList arrayList = new ArrayList();
                                // The filter covers the whole product line, so one GetRecords call
                                // returns the values for all attributes, which are then matched in
                                // memory.
                                string valuesFilter = string.Format(" epv_ep_id = {0} and epv_pav_pl_id = {1} ", ep.ep_id, ep.ep_productLine);
                                if (!(ep.ep_isOffer == Octopus.Classes.ClsGlobal.OfferType.NewSize.GetHashCode() || ep.ep_isBundle == Octopus.Classes.ClsGlobal.OfferType.Bundle.GetHashCode()))
                                    valuesFilter += string.Format(" and ([status] is null or [status] = {0}) ", (int)ClsGlobal.offerStatus.IsNotOffer);
                                ClsExcelProductValues.Functions.GetRecords(valuesFilter, out arrayList);

                                // The ArrayList from GetRecords is cast element by element; a
                                // non-ClsExcelProductValues element would throw
                                // InvalidCastException here.
                                List<ClsExcelProductValues> list = arrayList.Cast<ClsExcelProductValues>().ToList();

                                // The out value of OrderedAttributesOfLine is discarded; only the
                                // ordered attribute list is used to number the slots.
                                List<ClsProductAttributes> orderedAttributes = OrderedAttributesOfLine(ep.ep_productLine.Value, out _);

                                int counter = 1;
                                foreach (var attribute in orderedAttributes)
                                {
                                    // Values are matched to attributes by lookup id; if two value
                                    // rows share a lookup id, the first in the list wins.
                                    var item = list.FirstOrDefault(v => v.epv_pav_luv_id == attribute.pa_luv_id);
                                    if (item != null)
                                    switch (counter)
                                    {
                                        case 1:
                                            {
                                                cb_value1.SelectedValue = item.epv_pav_value;


                                            }
                                            break;
                                        case 2:
                                            {
                                                cb_value2.SelectedValue = item.epv_pav_value;
                                            }
                                            break;
                                        case 3:
                                            {
                                                cb_value3.SelectedValue = item.epv_pav_value;

                                            }
                                            break;
                                        case 4:
                                            {
                                                cb_value4.SelectedValue = item.epv_pav_value;

                                            }
                                            break;
                                        case 5:
                                            {
                                                cb_value5.SelectedValue = item.epv_pav_value;

                                            }
                                            break;
                                        case 6:
                                            {
                                                cb_value6.SelectedValue = item.epv_pav_value;

                                            }
                                            break;
                                        case 7:
                                            {
                                                cb_value7.SelectedValue = item.epv_pav_value;

                                            }
                                            break;
                                        case 8:

                                            {
                                                cb_value8.SelectedValue = item.epv_pav_value;
                                            }
                                            break;
                                    }
                                    counter++;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("هذا السلعة غير مربوط برجاء الحفظ اولا");
                    }

                }
            }

            else
            {
                // Unchecking restores the form only for a product that is linked; an unlinked
                // product leaves the form as it is.
                if (product.p_excelproduct_id != null)
                {
                    if (product != null)
                    {
                        // The scraped product's own titles and code replace the catalog values put
                        // into these boxes when the button was checked.
                        txtnameAR.Text = product.p_title_ar;
                        txtnameEN.Text = product.p_title_eng;
                        txt_GTIN.Text = product.p_code;
                        FillItemtype_Combo();
                        ItemTypes.Enabled = true;
                        cb_Productline.Enabled = true;
                        // Clearing DataSource before Items.Clear is needed because WinForms does
                        // not allow the item collection of a data-bound combo to be changed; both
                        // line combos are left empty for the user to choose again.
                        cb_Productline.DataSource = null;
                        cb_Productline.Items.Clear();
                        cb_SonProduct.Enabled = true;
                        cb_SonProduct.DataSource = null;
                        cb_SonProduct.Items.Clear();
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a one-row table holding the row at index from dt, returned as object; an index
        /// outside dt.Rows throws from the indexer.
        /// </summary>
        private object GetDataTableFromDataRow(DataTable dt, int index)
        {
            // The table is copied with schema and rows so that clearing rows below does not touch
            // the caller's table.
            DataTable newdt = new DataTable();
            newdt = dt.Copy();
            DataRow dr = newdt.Rows[index];
            newdt.Rows.Clear();
            newdt.Rows.Add(dr);
            return newdt; ;
        }

        private void CheckBox_checked_ofExcelproductButton1_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Image editing needs a saved catalog product; every other case shows the same save-first
        /// message.
        /// </summary>
        private void btn_editimage_Click(object sender, EventArgs e)
        {
            if (IsExcelproduct && !string.IsNullOrEmpty(ExelP_id_exist))
            {
                ClsExcelproducts excelProducts = new ClsExcelproducts();
                // The id text is concatenated straight into the filter, so ExelP_id_exist must
                // hold a plain numeric id.
                excelProducts.GetRecord("ep_id = " + ExelP_id_exist, out excelProducts);
                if (excelProducts != null)
                {
                    new FormEditimage(excelProducts.ep_id).ShowDialog();
                    // The modal dialog has closed by this point, and the small image is reloaded
                    // with OnLoadFrist raised only for the length of the reload.
                    OnLoadFrist = true;
                    Loadsmallimageforexcelproduct(excelProducts.ep_id);
                    OnLoadFrist = false;
                }
                else
                    MessageBox.Show("من فضلك احفظ السلعة اولا");
            }
            else if (ISproductforfile)
            {
                MessageBox.Show("من فضلك احفظ السلعة اولا");
            }
            else
            {
                MessageBox.Show("من فضلك احفظ السلعة اولا");
            }
        }
        private void lb_value9_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the offer dialog with no product, so an offer is started from scratch rather than
        /// from the current product.
        /// </summary>
        private void btn_makeoffer_Click(object sender, EventArgs e)
        {
            new FormMakeOffer().ShowDialog();
        }
        private void btn_makeoffer_Click_1(object sender, EventArgs e)
        {

        }
        private void btn_EditPrice_Click(object sender, EventArgs e)
        {

        }
        private void chb_market_ex_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void chb_cat_ex_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void label19_Click(object sender, EventArgs e)
        {

        }

        // Set The Custom Image in This Event

        #region dgv_ProductItems_CellPainting ---EVENT


        private void dgv_ProductItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // Header cells have RowIndex -1; they fall back to default painting and also skip the
            // column reordering at the end of this handler.
            if (e.RowIndex < 0) return;



            // Displaying the Image Columns
            if (e.ColumnIndex == dgv_ProductItems.Columns["dgv_image"].Index)
            {

                // Painting all default parts first draws the cell's background, border and
                // selection, so the icon drawn next sits on top of a normal-looking cell.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                Image img = imageList16.Images[1];
                // Get the image dimensions
                var imgWidth = img.Width;
                var imgHeight = img.Height;

                // Calculate the position to center-align the image
                int x = e.CellBounds.Left + (e.CellBounds.Width - imgWidth) / 2;
                // Centering example: a 100x30 cell with a 16x16 icon gives x = Left + 42 and y =
                // Top + 7. An icon larger than the cell gives a negative offset and overhangs the
                // cell.
                int y = e.CellBounds.Top + (e.CellBounds.Height - imgHeight) / 2;

                // Draw the image to the cell
                e.Graphics.DrawImage(img, new Rectangle(x, y, imgWidth, imgHeight));

                // Handled stops the grid's own painting, which would otherwise draw over the icon.
                e.Handled = true;

            }

            // Displaying the Remove Column
            if (e.ColumnIndex == dgv_ProductItems.Columns["dgv_btn_remove"].Index)
            {


                // The remove column follows the same steps as the image column but uses the first
                // icon of imageList16.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                Image img = imageList16.Images[0];
                // Get the image dimensions
                var imgWidth = img.Width;
                var imgHeight = img.Height;

                // Calculate the position to center-align the image
                int x = e.CellBounds.Left + (e.CellBounds.Width - imgWidth) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - imgHeight) / 2;

                // Draw the image to the cell
                e.Graphics.DrawImage(img, new Rectangle(x, y, imgWidth, imgHeight));

                e.Handled = true;
            }

            // Displaying the P_URL Column image.
            if (e.ColumnIndex == dgv_ProductItems.Columns["P_Url"].Index)
            {


                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                // The size is taken from imageList16 while the image drawn is
                // imageList1.Images[38], so that image is scaled into a box the size of the
                // imageList16 icon.
                Image img = imageList16.Images[1];
                // Get the image dimensions
                var imgWidth = img.Width;
                var imgHeight = img.Height;

                // Calculate the position to center-align the image
                int x = e.CellBounds.Left + (e.CellBounds.Width - imgWidth) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - imgHeight) / 2;

                // Draw the image to the cell
                e.Graphics.DrawImage(imageList1.Images[38], new Rectangle(x, y, imgWidth, imgHeight));

                e.Handled = true;
            }

            if (e.ColumnIndex == dgv_ProductItems.Columns["location"].Index)
            {
                // The location and update columns use the shared helper, each with its own image
                // list and icon index.
                PaintImageButton_Columns(e, imageList3, 25);
            }
            if (e.ColumnIndex == dgv_ProductItems.Columns[UpdateProduct.Name].Index)
            {
                PaintImageButton_Columns(e, imageListIcons, 16);
            }

            #region Change Column Order
            // This Region will switch the Column Order so The Image column will be displayed in the end.
            dgv_ProductItems.Columns["dgv_productlink"].DisplayIndex = 1;
            // These assignments run for every painted data cell, not once, so the display order is
            // reapplied after any reordering. Columns["name"] returns null for a missing column,
            // which would throw here.
            dgv_ProductItems.Columns["dgv_col_nameAR"].DisplayIndex = 2;
            dgv_ProductItems.Columns["dgv_col_nameEN"].DisplayIndex = 3;
            dgv_ProductItems.Columns["dgv_col_market"].DisplayIndex = 4;
            dgv_ProductItems.Columns["dgv_col_p_price"].DisplayIndex = 5;
            dgv_ProductItems.Columns["dgv_col_brand"].DisplayIndex = 6;
            dgv_ProductItems.Columns["dgv_col_pcode"].DisplayIndex = 7;
            dgv_ProductItems.Columns["updatedate"].DisplayIndex = 8;
            dgv_ProductItems.Columns["dgv_product_type"].DisplayIndex = 9;
            dgv_ProductItems.Columns["Is_shiped"].DisplayIndex = 10;
            dgv_ProductItems.Columns["Isdisc"].DisplayIndex = 11;
            dgv_ProductItems.Columns["stock"].DisplayIndex = 12;
            dgv_ProductItems.Columns["P_Url"].DisplayIndex = 13;
            dgv_ProductItems.Columns["dgv_image"].DisplayIndex = 14;
            dgv_ProductItems.Columns["dgv_btn_remove"].DisplayIndex = 15;
            #endregion
        }


        #endregion

        #region Paint IMage Button_Columns --Function  ()
        /// <summary>
        /// Paints the cell normally, then draws the image at index in imageList centered in the
        /// cell, and marks the paint as handled.
        /// </summary>
        private void PaintImageButton_Columns(DataGridViewCellPaintingEventArgs e, System.Windows.Forms.ImageList imageList, int index)
        {

            // The helper repeats the header guard so that it stays correct for any caller that
            // passes header cells.
            if (e.RowIndex < 0)
                return;

            e.Paint(e.CellBounds, DataGridViewPaintParts.All);

            // An index beyond the list's image count throws ArgumentOutOfRangeException from the
            // ImageList indexer.
            Image img = imageList.Images[index];
            // Get the image dimensions
            var imgWidth = img.Width;
            var imgHeight = img.Height;

            // Calculate the position to center-align the image
            int x = e.CellBounds.Left + (e.CellBounds.Width - imgWidth) / 2;
            int y = e.CellBounds.Top + (e.CellBounds.Height - imgHeight) / 2;

            // Draw the image to the cell
            e.Graphics.DrawImage(img, new Rectangle(x, y, imgWidth, imgHeight));

            // Without Handled the grid would repaint the cell's default content over the drawn
            // image.
            e.Handled = true;
        }

        #endregion


        #region dgv_searchProductItems_CellPainting  ---EVENT


        /// <summary>
        /// Reorders only two columns, putting the add column after the image column; this runs on
        /// every paint, header cells included.
        /// </summary>
        private void dgv_searchProductItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            #region Change Column Order
            // This Region will switch the Column Order so The Image column will be displayed in the end.
            dgv_searchProductItems.Columns["dvg_col_add"].DisplayIndex = 11;
            dgv_searchProductItems.Columns["dgv_img"].DisplayIndex = 10;
            #endregion
        }
        #endregion

        private void BTN_Edite_Offer_Click(object sender, EventArgs e)
        {
            // Passing true asks FormMakeOffer to open the current record as a parent offer.
            bool ParentOffer = true;

            // Only null is rejected; an empty or non-numeric id passes this check and makes
            // long.Parse throw FormatException.
            if (ExelP_id_exist != null)
            {
                long ep_id = long.Parse(ExelP_id_exist);

                new FormMakeOffer(ep_id, ParentOffer).ShowDialog();

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(" يجب اختيار العرض اولا !!");
            }

        }

        private void resultlbl_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }


        private void label5_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// this is the Method used to show the Products That was Marked as Deleted or as dublicated Item through the process using the GUI
        /// </summary>
        private void btn_showremoveditem_Click(object sender, EventArgs e)
        {

            // Deleted products carry their code as the prefix "deleted " plus the barcode; single
            // quotes in the barcode are doubled so the SQL literal stays intact. chk_suitable is
            // '0' only when p_ChkDifferentItem equals '0', and '1' when it is null or any other
            // value.
            string query = @"select p_title_ar, p_title_eng, categ_name_eng, Market.market_name AS 'marketname', p_price, p_brand_en, p_seller_en , (CASE WHEN p_ChkDifferentItem != '0' or p_ChkDifferentItem is null THEN '1' ELSE '0' END) AS 'chk_suitable', p_id ,p_code from " + Table_Names.Product + " left join Category on categ_id = p_categ_id left join Market on market_id = categ_market_id where p_code = 'deleted " + txt_GTIN.Text.Replace("'", "''") + "'";
            DataTable dataTable = new DataTable();
            // ReadData fills the table through its out parameter; the row count then decides
            // between binding the grid and showing the no-deleted-products message.
            sqlEngine.ReadData(query, out dataTable);

            // Check if the DataTable has any rows
            if (dataTable.Rows.Count > 0)
            {
                // Set the data source of the DataGridView
                dgv_searchProductItems.DataSource = dataTable;

                // Change the background color of each row to red
                foreach (DataGridViewRow row in dgv_searchProductItems.Rows)
                {
                    // The grid creates its rows when DataSource is set, so coloring can only
                    // follow the binding; every matching row is painted red to mark it as deleted.
                    row.DefaultCellStyle.BackColor = Color.Red;
                }
            }
            else
            {
                // With no matches, the grid keeps its previous contents.
                MessageBox.Show("لا يوجد منتجات محذوفة ");
            }

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void btn_linkproduct_Click(object sender, EventArgs e)
        {

            // The save check is whether a catalog record exists for ExelP_id_exist; the link
            // dialog receives that record.
            ClsExcelproducts excelProducts = new ClsExcelproducts();
            ClsExcelproducts.Functions.GetRecord("ep_id=" + ExelP_id_exist, out excelProducts);
            if (excelProducts != null)
            {
                FormLinkProducts frmlinkproduct = new FormLinkProducts(excelProducts);
                // A fixed-dialog border stops the user from resizing the link form while it is
                // modal.
                frmlinkproduct.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmlinkproduct.ShowDialog();

                // After linking, the GTIN label and the linked-items grid are reloaded for the
                // same barcode and id, with OnLoadFrist raised only during the reload.
                OnLoadFrist = true;
                LoadGtinproductlabelifexist(txt_GTIN.Text, excelProducts.ep_id);
                Fill_dgv_ProductItems_fromproduct(txt_GTIN.Text, excelProducts.ep_id);
                OnLoadFrist = false;
            }
            else
            {
                MessageBox.Show("يجب أن تكون السلعة محفوظه مسبقا "
                                , "تنبيه "
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Exclamation
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
            }
        }

        private void dgv_ProductItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


        private void Delete_Linkedproductwithexcelproductitem(long Ex_productid, ArrayList transaction, ArrayList parameters)
        {
        }

        #region ValidateDeleteProduct  ---Function ()
        /// <summary>
        /// Returns false and shows the reason at the first blocker found; otherwise queues the
        /// unlink and bundle-delete commands into the caller's lists and returns true. Nothing is
        /// executed here, and commands queued before a later cancel are dropped, because the caller
        /// returns without running them.
        /// </summary>
        private bool ValidateDeleteProduct(long productID, ref ArrayList transaction, ref ArrayList parameters)
        {
            // Hard blockers come first and are checked in order: ads, stored user actions, use as
            // an offer's child, use as a bundle child, cart entries and favorites.
            DataTable dtblProductInAds = CheckIfProductInAds(productID);
            if (dtblProductInAds.Rows.Count > 0)
            {
                MessageBox.Show("لا يمكن حذف هذه السلعة لوجود اعلان عليها"
                             , "معلومة"
                             , MessageBoxButtons.OK
                             , MessageBoxIcon.Exclamation
                             , MessageBoxDefaultButton.Button1
                             , MessageBoxOptions.RightAlign);
                return false;
            }
            ArrayList result_check = new ArrayList();
            // Any logged user action for the product blocks the delete.
            ClsLogUsersActions.Functions.GetRecords(string.Format("lua_ep_id = {0}", productID), out result_check);
            if (result_check.Count > 0)
            {
                MessageBox.Show("لا يمكن حذف هذه السلعة لوجود بيانات مخزنة عليها"
                            , "معلومة"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);
                return false;
            }
            // The record is loaded by the passed id; its ep_id is the key for every later check.
            ClsExcelproducts excelproducts_checkifoffer = new ClsExcelproducts(productID);
            excelproducts_checkifoffer.GetRecord();
            ClsExcelproducts checkifproductisinoffer = new ClsExcelproducts();
            // A record whose ep_parentID points at this product means the product is part of an
            // offer.
            ClsExcelproducts.Functions.GetRecord(string.Format("ep_parentID = {0}", excelproducts_checkifoffer.ep_id), out checkifproductisinoffer);
            if (checkifproductisinoffer != null)
            {
                DialogResult result = MessageBox.Show(@" هذه السلعة مستخدمة كسلعة في عرض ولا يمكن حذفها"
                        , @"خطأ"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand
                        , MessageBoxDefaultButton.Button1
                        , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                                   );
                return false;
            }
            ClsProductBundle checkifproductisinbundle = new ClsProductBundle();
            // A bundle row with this product as pb_childid means it is a member of a bundle.
            ClsProductBundle.Functions.GetRecord(string.Format("pb_childid = {0}", excelproducts_checkifoffer.ep_id), out checkifproductisinbundle);
            if (checkifproductisinbundle != null)
            {
                DialogResult result = MessageBox.Show(@" هذه السلعة مستخدمة كسلعة في عرض من نوع حزمة ولا يمكن حذفها "
                                              , @"خطأ"
                                              , MessageBoxButtons.OK
                                              , MessageBoxIcon.Hand
                                              , MessageBoxDefaultButton.Button1
                                              , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                                                           );
                return false;
            }
            ClsCart_list_products checkifproductisincartlist = new ClsCart_list_products();
            // A cart entry keyed by this product id blocks the delete.
            ClsCart_list_products.Functions.GetRecord(string.Format("cartpr_pr_id = {0}", excelproducts_checkifoffer.ep_id), out checkifproductisincartlist);
            if (checkifproductisincartlist != null)
            {
                MessageBox.Show("هذه السلعة مستخدمة في سلة المشتريات لمجموعة من المستخدمين ولا يمكن حذفها"
                              , @"خطأ"
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Hand
                              , MessageBoxDefaultButton.Button1
                              , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
            ClsWeb_user_fav_products checkifproductisinfavlist = new ClsWeb_user_fav_products();
            // A favorites entry keyed by this product id blocks the delete.
            ClsWeb_user_fav_products.Functions.GetRecord(string.Format("wufp_ep_id = {0}", excelproducts_checkifoffer.ep_id), out checkifproductisinfavlist);
            if (checkifproductisinfavlist != null)
            {
                MessageBox.Show("هذه السلعة مستخدمة كسلعة مفضلة لمستخدمين الموبايل ابليكيشن ولا يمكن حذفها"
                                  , @"خطأ"
                                  , MessageBoxButtons.OK
                                  , MessageBoxIcon.Hand
                                  , MessageBoxDefaultButton.Button1
                                  , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
            ClsExcelproducts excelProducts = new ClsExcelproducts(excelproducts_checkifoffer.ep_id);
            excelProducts.GetRecord();
            // If the product is itself an offer or bundle, the user must confirm. On OK, its
            // bundle rows (pb_parentid) get their delete commands queued; on Cancel the whole
            // delete stops.
            if (excelProducts.ep_isOffer != null || excelProducts.ep_isBundle != null)
            {
                DialogResult dr = MessageBox.Show("هذه السلعة مستخدمة كعرض وسيتم مسح جميع بيانات العرض"
                               , "تحذير"
                               , MessageBoxButtons.OKCancel
                               , MessageBoxIcon.Asterisk
                               , MessageBoxDefaultButton.Button1
                               , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (dr == DialogResult.OK)
                {
                    ArrayList olprodBundle = new ArrayList();
                    // An offer with no bundle rows queues nothing and the check continues.
                    ClsProductBundle.Functions.GetRecords(string.Format("pb_parentid = {0}", excelproducts_checkifoffer.ep_id), out olprodBundle);
                    List<ClsProductBundle> list = olprodBundle.Cast<ClsProductBundle>().ToList();
                    if (list.Count > 0)
                    {
                        foreach (ClsProductBundle item in list)
                        {
                            // DeleteSqlCommands appends to the same ref lists, so these deletes
                            // run inside the caller's single transaction.
                            item.DeleteSqlCommands(ref transaction, ref parameters);
                        }

                    }
                }
                else
                {
                    return false;
                }

            }
            ClsProduct product = new ClsProduct();
            ClsProduct.Functions.GetRecord(string.Format("p_excelproduct_id = {0}", excelproducts_checkifoffer.ep_id), out product);
            // A scraped product linked through p_excelproduct_id needs confirmation; on OK every
            // such product is unlinked rather than deleted.
            if (product != null)
            {
                DialogResult dr = MessageBox.Show("هذه السلعة مربوط عليها سلع مسحوبة من المواقع هل تريد فك الربط واكمال العملية ؟"
                           , "تحذير"
                           , MessageBoxButtons.OKCancel
                           , MessageBoxIcon.Exclamation
                           , MessageBoxDefaultButton.Button1
                           , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (dr == DialogResult.OK)
                {
                    // One UPDATE clears the link on all products pointing at this id, not only the
                    // product found above.
                    string query = string.Format("UPDATE Product SET p_excelproduct_id = NULL WHERE p_excelproduct_id = {0}"
                     , excelproducts_checkifoffer.ep_id);
                    transaction.Add(query);
                    // An empty parameter list is added for each command so transaction and
                    // parameters stay index-aligned, one entry per command.
                    parameters.Add(new ArrayList());
                    // When replication is active, the same command is also queued for replication
                    // inside this transaction.
                    if (replicationActive) Replication.ReplicateSqlCommands(query, ref transaction, ref parameters);
                }
                else
                {
                    return false;
                }
            }
            ClsProduct_for_files product_for_files = new ClsProduct_for_files();
            ClsProduct_for_files.Functions.GetRecord(string.Format("prf_product_sys_id = {0}", excelproducts_checkifoffer.ep_id), out product_for_files);
            // A product_for_files row linked through prf_product_sys_id gets the same
            // confirm-then-unlink treatment as scraped products.
            if (product_for_files != null)
            {
                DialogResult dr = MessageBox.Show("هذه السلعة مربوط عليها سلع مسحوبة من EXL/PDF  هل تريد فك الربط  واكمال العملية ؟"
                           , "تحذير"
                           , MessageBoxButtons.OKCancel
                           , MessageBoxIcon.Exclamation
                           , MessageBoxDefaultButton.Button1
                           , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (dr == DialogResult.OK)
                {
                    string query = string.Format("UPDATE product_for_files SET prf_product_sys_id = NULL WHERE prf_product_sys_id = {0}", excelproducts_checkifoffer.ep_id);
                    transaction.Add(query);
                    parameters.Add(new ArrayList());
                    if (replicationActive) Replication.ReplicateSqlCommands(query, ref transaction, ref parameters);
                }
                else
                {
                    return false;
                }
            }
            // Reaching here means no blocker was found and every prompt was accepted; the caller
            // still has to run the queued commands.
            return true;
        }
        #endregion

        /// <summary>
        /// Builds one command list for the whole delete: unlinks and bundle deletes from
        /// validation, then the log entry, then the product delete. The list runs only after a
        /// final confirmation.
        /// </summary>
        private void btn_deleteproduct_Click(object sender, EventArgs e)
        {
            // The two lists are filled in step: each command at index i has its parameter list at
            // index i.
            ArrayList Transaction = new ArrayList();
            ArrayList Parameters = new ArrayList();
            if (IsExcelproduct && !string.IsNullOrEmpty(ExelP_id_exist))
            {
                ClsExcelproducts excelProducts = new ClsExcelproducts(long.Parse(ExelP_id_exist));
                excelProducts.GetRecord();
                // On false, the partly filled lists are dropped and nothing reaches the database.
                if (!ValidateDeleteProduct(excelProducts.ep_id, ref Transaction, ref Parameters))
                    return;
                String strEditaction = string.Empty;
                // The log text reads as deleting an offer when ep_isOffer matches NewSize or
                // Bundle, and as deleting a product otherwise.
                if (excelProducts.ep_isOffer == ClsGlobal.OfferType.NewSize.GetHashCode() || excelProducts.ep_isOffer == ClsGlobal.OfferType.Bundle.GetHashCode())
                {
                    strEditaction = "حذف العرض  [ " + excelProducts.ep_arabicName + " ] ";
                }
                else
                {
                    strEditaction = "حذف السلعة  [ " + excelProducts.ep_arabicName + " ] ";
                }

                // The log entry uses int.Parse while the record was loaded with long.Parse, so an
                // id beyond int range throws OverflowException here.
                UpdateProductLogs(int.Parse(ExelP_id_exist), strEditaction, ref Transaction, ref Parameters);
                // The product's own delete commands are queued after the log and unlink commands.
                excelProducts.DeleteSqlCommands(ref Transaction, ref Parameters);
                DialogResult dr;

                // Cancelling this last prompt drops every queued command, including those from
                // validation.
                dr = MessageBox.Show("هل تريد الحذف ؟", "تحذير",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (dr == DialogResult.OK)
                {
                    // When DoTransactions returns false, no success message is shown and the form
                    // stays open.
                    if (DoTransactions(Transaction, Parameters))
                    {
                        MessageBox.Show("تم الحذف", "معلومة",
           MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        // The form is hidden and its dialog result set, which ends a ShowDialog
                        // call made on it.
                        this.Hide();
                        // Under Mono a hidden dialog stays modal: the result ends its ShowDialog, as hiding does on .NET.
                        DialogResult = DialogResult.Cancel;

                        // The list form is looked up by name among the open forms, and its search
                        // is re-run so the deleted product disappears from the list (when it is open).
                        FormExtendedExcelProducts ff = (FormExtendedExcelProducts)System.Windows.Forms.Application.OpenForms["FormExtendedExcelProducts"];
                        // Both branches re-run the list form's search; ?. skips it when no open
                        // form has that name.
                        if ((excelProducts.ep_isOffer != null || excelProducts.ep_isBundle != null))
                            ff?.search_btn.PerformClick();
                        else
                            ff?.search_btn.PerformClick();

                    }
                }
            }
            else
            {
                MessageBox.Show("هذه السلعة غير محفوظة");
            }
        }
    }
}

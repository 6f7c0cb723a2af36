/*
 * Builds an offer as a product record of its own: either a new size of a base product, with one or
 * more attribute values changed, or a bundle of other products with a quantity for each. The
 * constructor either loads an existing offer into the form or starts a new offer from a product.
 * Search fills the product combo, which then feeds the base-product button or the bundle grid. On
 * save, SaveNewSize or SaveBundle validates the form and queues SQL commands into shared lists
 * through OfferRecord. btnSave_Click then runs all of those commands in one DoTransactions call.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// Makes or edits an offer, which is an excel product of its own: a new size of one product
    /// (ep_isOffer, ep_parentID = that product, with some attribute values changed) or a bundle
    /// of products with their quantities (ep_isBundle, ProductBundle rows).
    /// </summary>
    public partial class FormMakeOffer : Form
    {
        // The product a new-size offer is made of.
        private ClsExcelproducts baseProduct;
        // The offer being edited; null for a new one.
        private ClsExcelproducts offer;
        // The children the edited bundle had when it was opened.
        private List<long> storedBundleChildren = new List<long>();
        /// <summary>
        /// One entry per row of dgvAttributes, in the same order. SaveNewSize relies on this by
        /// reading row i of the grid for attributes[i]. The grid disallows user-added rows, so no
        /// extra row breaks the pairing.
        /// </summary>
        private List<ProductOfferModelView> attributes = new List<ProductOfferModelView>();

        public FormMakeOffer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With ParentOffer, ep_id is the offer to edit; otherwise (or when it is no offer) it is
        /// the product a new offer is made of.
        /// </summary>
        public FormMakeOffer(long ep_id, bool ParentOffer)
            : this()
        {
            // The record is read first so that its offer and bundle flags can decide between edit
            // mode and new-offer mode.
            ClsExcelproducts product = new ClsExcelproducts(ep_id);
            product.GetRecord();
            // Any non-null flag counts, whatever its value. Without ParentOffer, even an offer's
            // id is treated as a plain base product.
            if (ParentOffer && (product.ep_isOffer != null || product.ep_isBundle != null))
                LoadOffer(product);
            else
                SelectBaseProduct(product);
        }

        private void LoadOffer(ClsExcelproducts product)
        {
            offer = product;
            Text = "تعديل العرض : " + product.ep_arabicName;
            txtNameAr.Text = product.ep_arabicName;
            txtNameEn.Text = product.ep_englishName;
            // The offer type is fixed once the offer exists. btnSave_Click picks the save path
            // from rdNewSize.Checked alone.
            rdNewSize.Enabled = false;
            rdBundle.Enabled = false;
            if (product.ep_isBundle != null)
            {
                // Checking rdBundle unchecks rdNewSize, which fires rdNewSize_CheckedChanged and
                // swaps the attribute grid for the bundle grid and its buttons.
                rdBundle.Checked = true;
                DataTable children = ParameterizedQuery.Read(@"select pb.pb_childid, ep.ep_arabicName, pb.pb_quntity
                                   from ProductBundle pb inner join excelproducts ep on ep.ep_id = pb.pb_childid
                                   where pb.pb_parentid = @ep_id", new SqlParameter("@ep_id", product.ep_id));
                foreach (DataRow child in children.Rows)
                {
                    long childId = Convert.ToInt64(child["pb_childid"]);
                    // These ids are remembered so that SaveBundle can delete their ProductBundle
                    // rows before writing the current grid.
                    storedBundleChildren.Add(childId);
                    // A null quantity is shown as 1, so the row passes SaveBundle's quantity check
                    // unless the user edits it.
                    dgvBundle.Rows.Add(childId, child["ep_arabicName"], child["pb_quntity"] == DBNull.Value ? 1 : child["pb_quntity"]);
                }
            }
            else
            {
                // rdNewSize is already checked from the designer, so no CheckedChanged event fires
                // and the attribute grid stays shown.
                rdNewSize.Checked = true;
                // The base product of an existing new-size offer cannot be replaced.
                btnChooseBase.Enabled = false;
                // With no parent id, baseProduct stays null and the attribute grid stays empty.
                // SaveNewSize will then refuse to save.
                if (product.ep_parentID != null)
                {
                    baseProduct = new ClsExcelproducts(product.ep_parentID.Value);
                    baseProduct.GetRecord();
                    lblBaseProduct.Text = baseProduct.ep_arabicName;
                    // The offer's own id is passed so that its stored values are preselected over
                    // the base product's values.
                    LoadAttributes(product.ep_id);
                }
            }
        }

        private void SelectBaseProduct(ClsExcelproducts product)
        {
            baseProduct = product;
            lblBaseProduct.Text = product.ep_arabicName;
            // Names are filled only when empty, so names the user typed survive choosing a
            // different base product.
            if (string.IsNullOrEmpty(txtNameAr.Text))
                txtNameAr.Text = product.ep_arabicName;
            if (string.IsNullOrEmpty(txtNameEn.Text))
                txtNameEn.Text = product.ep_englishName;
            // Passing 0 as the offer id means offerValues is only meant to match a saved offer.
            // Any row it does return is still filtered at the preselection check below.
            LoadAttributes(0);
        }

        /// <summary>
        /// One row per attribute of the base product's line: its value and the values it can
        /// change to. For an edited offer, the values the offer has instead are chosen.
        /// </summary>
        private void LoadAttributes(long offerId)
        {
            attributes.Clear();
            dgvAttributes.Rows.Clear();
            // Without a product line there are no attributes to list. SaveNewSize rejects such a
            // base product.
            if (baseProduct.ep_productLine == null)
                return;
            // The left join keeps every attribute of the line. The base product's value is null
            // where it has none stored.
            DataTable rows = ParameterizedQuery.Read(@"select pa.pa_luv_id, look.luv_name as [الخاصيه], epv.epv_pav_value as [القيمه]
                               from productAttributes pa
                               inner join lookup_values look on look.luv_title_id = pa.pa_title_id and look.luv_id = pa.pa_luv_id
                               left join excelProductValues epv on epv.epv_ep_id = @ep_id and epv.epv_pav_pl_id = pa.pa_pl_id and epv.epv_pav_luv_id = pa.pa_luv_id
                               where pa.pa_pl_id = @pl_id
                               order by pa.pa_order, look.luv_name",
                new SqlParameter("@ep_id", baseProduct.ep_id), new SqlParameter("@pl_id", baseProduct.ep_productLine.Value));
            DataTable offerValues = ParameterizedQuery.Read("select epv_pav_luv_id, epv_pav_value from excelProductValues where epv_ep_id = @ep_id",
                new SqlParameter("@ep_id", offerId));
            foreach (DataRow row in rows.Rows)
            {
                ProductOfferModelView attribute = new ProductOfferModelView(row, baseProduct.ep_id);
                attributes.Add(attribute);
                // The two read-only columns show the attribute name and the base value. The combo
                // cell is set up after the row exists.
                int rowIndex = dgvAttributes.Rows.Add(attribute.luv_name, attribute.epv_pav_value);
                DataGridViewComboBoxCell newValueCell = (DataGridViewComboBoxCell)dgvAttributes.Rows[rowIndex].Cells[colNewValue.Index];
                newValueCell.DisplayMember = "dispalyName";
                // DisplayMember and ValueMember are both dispalyName, so the cell's value is the
                // shown string. SaveNewSize matches that string back to a comboObj.
                newValueCell.ValueMember = "dispalyName";
                newValueCell.DataSource = attribute.Combodatasource;
                // The default choice is the base product's selected item.
                newValueCell.Value = attribute.Selectedobj.dispalyName;
                string offerValue = offerValues.Rows.Cast<DataRow>()
                    .Where(value => Convert.ToInt64(value["epv_pav_luv_id"]) == attribute.pa_luv_id)
                    .Select(value => value["epv_pav_value"].ToString()).FirstOrDefault();
                // The offer's value replaces the default only if it differs from the base value
                // and is among the combo items. A DataGridViewComboBoxCell whose value is not in
                // its items raises a DataError.
                if (offerValue != null && offerValue != attribute.epv_pav_value && attribute.Combodatasource.Any(value => value.dispalyName == offerValue))
                    newValueCell.Value = offerValue;
            }
        }

        private void rdNewSize_CheckedChanged(object sender, EventArgs e)
        {
            // Each control is shown in exactly one of the two modes: the attribute controls for a
            // new size, the bundle controls for a bundle.
            dgvAttributes.Visible = rdNewSize.Checked;
            btnChooseBase.Visible = rdNewSize.Checked;
            lblBaseTitle.Visible = rdNewSize.Checked;
            lblBaseProduct.Visible = rdNewSize.Checked;
            dgvBundle.Visible = !rdNewSize.Checked;
            btnAddToBundle.Visible = !rdNewSize.Checked;
            btnRemoveFromBundle.Visible = !rdNewSize.Checked;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string text = txtSearch.Text.Trim();
                // The text is matched anywhere in either name, or exactly against the barcode. For
                // example, "milk" becomes "%milk%". An empty search becomes "%%", which matches
                // every non-null name.
                DataTable products = ParameterizedQuery.Read(@"select ep_id, ep_arabicName from excelproducts
                                   where ep_arabicName like @text or ep_englishName like @text or ep_Barcode = @gtin
                                   order by ep_arabicName",
                    new SqlParameter("@text", "%" + text + "%"), new SqlParameter("@gtin", text));
                cbProducts.DisplayMember = "ep_arabicName";
                cbProducts.ValueMember = "ep_id";
                // DisplayMember and ValueMember are set before DataSource, so the combo binds with
                // them from the start.
                cbProducts.DataSource = products;
                if (products.Rows.Count == 0)
                    MessageBox.Show("لا توجد سلع بهذا الاسم", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء البحث عن السلع", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void btnChooseBase_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the search found nothing or no search has run yet.
            if (cbProducts.SelectedValue == null)
                return;
            ClsExcelproducts product = new ClsExcelproducts(Convert.ToInt64(cbProducts.SelectedValue));
            product.GetRecord();
            SelectBaseProduct(product);
        }

        private void btnAddToBundle_Click(object sender, EventArgs e)
        {
            if (cbProducts.SelectedValue == null)
                return;
            long childId = Convert.ToInt64(cbProducts.SelectedValue);
            // A product already in the bundle is ignored, so each child id appears at most once.
            if (dgvBundle.Rows.Cast<DataGridViewRow>().Any(row => Convert.ToInt64(row.Cells[colChildId.Index].Value) == childId))
                return;
            // cbProducts.Text is the shown Arabic name. The quantity starts at 1.
            dgvBundle.Rows.Add(childId, cbProducts.Text, 1);
        }

        private void btnRemoveFromBundle_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty.
            if (dgvBundle.CurrentRow != null)
                dgvBundle.Rows.Remove(dgvBundle.CurrentRow);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name of only spaces is also rejected.
            if (string.IsNullOrEmpty(txtNameAr.Text.Trim()))
            {
                MessageBox.Show("برجاء ادخال اسم العرض بالعربي", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            try
            {
                // Both lists are filled in step: OfferRecord and the save helpers append commands
                // and their parameters, and nothing runs until DoTransactions.
                ArrayList transactions = new ArrayList();
                ArrayList parameters = new ArrayList();
                bool saved = rdNewSize.Checked ? SaveNewSize(transactions, parameters) : SaveBundle(transactions, parameters);
                // False means a helper already showed its warning, so nothing is sent.
                if (!saved)
                    return;
                if (DoTransactions(transactions, parameters))
                {
                    MessageBox.Show("تم حفظ العرض", "تم", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    // Setting DialogResult closes a form that was opened with ShowDialog.
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show("لم يتم حفظ العرض", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ أثناء حفظ العرض", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// The offer record with the names from the form; a new one gets a new id.
        /// </summary>
        private ClsExcelproducts OfferRecord(ref ArrayList transactions, ref ArrayList parameters, long? productLine, long? parentId, byte? isOffer, byte? isBundle)
        {
            // An edited offer reuses its loaded record, which keeps its id and any fields not set
            // here. The record is then updated rather than added.
            ClsExcelproducts record = offer ?? new ClsExcelproducts();
            if (offer == null)
            {
                long id;
                // Only a new record takes a new id from excelproducts.
                CGlobal.GetNewId(Table_Names.excelproducts, out id);
                record.ep_id = id;
            }
            record.ep_arabicName = ClsGlobal.toDbString(txtNameAr.Text);
            record.ep_englishName = ClsGlobal.toDbString(txtNameEn.Text);
            // Both flags are written on every save. A new size clears ep_isBundle, and a bundle
            // clears ep_isOffer and ep_parentID.
            record.ep_productLine = productLine;
            record.ep_parentID = parentId;
            record.ep_isOffer = isOffer;
            record.ep_isBundle = isBundle;
            if (offer == null)
                record.AddSqlCommands(ref transactions, ref parameters);
            else
                record.UpdateSqlCommands(ref transactions, ref parameters);
            return record;
        }

        private bool SaveNewSize(ArrayList transactions, ArrayList parameters)
        {
            if (baseProduct == null || baseProduct.ep_productLine == null)
            {
                MessageBox.Show("برجاء اختيار السلعة الأساسية", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
            // The value of each attribute: the new one chosen, else the base product's.
            List<string> values = new List<string>();
            bool changed = false;
            for (int i = 0; i < attributes.Count; i++)
            {
                string chosen = dgvAttributes.Rows[i].Cells[colNewValue.Index].Value as string;
                // Items whose valueName is -1 never count as a choice; the base value is kept for
                // them.
                comboObj newValue = attributes[i].Combodatasource.FirstOrDefault(value => value.dispalyName == chosen && value.valueName != -1);
                if (newValue != null)
                {
                    attributes[i].Selectedobj = newValue;
                    // For example, base value "500" and chosen "1000" sets changed; choosing "500"
                    // again leaves changed as it was.
                    changed |= newValue.dispalyName != attributes[i].epv_pav_value;
                    values.Add(newValue.dispalyName);
                }
                else
                    values.Add(attributes[i].epv_pav_value);
            }
            // An offer identical to its base product is refused before any command is queued.
            if (!changed)
            {
                MessageBox.Show("برجاء اختيار قيمة جديدة لمواصفة واحدة على الأقل", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
            // The new size takes the base product's line and points to it as parent.
            ClsExcelproducts record = OfferRecord(ref transactions, ref parameters, baseProduct.ep_productLine, baseProduct.ep_id,
                (byte)ClsGlobal.OfferType.NewSize.GetHashCode(), null);
            for (int i = 0; i < attributes.Count; i++)
            {
                // Attributes with an empty value, chosen or inherited, are not written.
                if (!string.IsNullOrEmpty(values[i]))
                    FenmevikData.Save_product_value((int)record.ep_id, (int)baseProduct.ep_productLine.Value, attributes[i].pa_luv_id, values[i], values[i], transactions, parameters);
            }
            return true;
        }

        private bool SaveBundle(ArrayList transactions, ArrayList parameters)
        {
            // Each entry pairs a child product id with its validated quantity.
            List<Tuple<long, int>> children = new List<Tuple<long, int>>();
            foreach (DataGridViewRow row in dgvBundle.Rows)
            {
                int quantity;
                // Any row that is blank, non-numeric, fractional such as "2.5", or below 1 stops
                // the whole save.
                if (!int.TryParse(Convert.ToString(row.Cells[colQuantity.Index].Value), out quantity) || quantity < 1)
                {
                    MessageBox.Show("برجاء ادخال كمية صحيحة لكل سلعة في الحزمة", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return false;
                }
                // Child ids come from dgvBundle rows, which may have been loaded by LoadOffer or
                // added by btnAddToBundle_Click.
                children.Add(Tuple.Create(Convert.ToInt64(row.Cells[colChildId.Index].Value), quantity));
            }
            if (children.Count == 0)
            {
                MessageBox.Show("برجاء إضافة السلع إلى الحزمة", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
            // The bundle takes the product line of the first product in the grid.
            ClsExcelproducts firstChild = new ClsExcelproducts(children[0].Item1);
            firstChild.GetRecord();
            ClsExcelproducts record = OfferRecord(ref transactions, ref parameters, firstChild.ep_productLine, null,
                null, (byte)ClsGlobal.OfferType.Bundle.GetHashCode());
            // Every child the bundle had when opened is deleted, then every current row is added
            // back below. This covers removals and quantity changes. For a new bundle the list is
            // empty.
            foreach (long storedChild in storedBundleChildren)
            {
                ClsProductBundle bundleRow = new ClsProductBundle();
                bundleRow.pb_parentid = record.ep_id;
                bundleRow.pb_childid = storedChild;
                bundleRow.DeleteSqlCommands(ref transactions, ref parameters);
            }
            // These adds are queued after the deletes, so a child kept in the bundle is deleted
            // and then written again with its current quantity.
            foreach (Tuple<long, int> child in children)
            {
                ClsProductBundle bundleRow = new ClsProductBundle();
                bundleRow.pb_parentid = record.ep_id;
                bundleRow.pb_childid = child.Item1;
                bundleRow.pb_quntity = child.Item2;
                bundleRow.AddSqlCommands(ref transactions, ref parameters);
            }
            return true;
        }
    }
}

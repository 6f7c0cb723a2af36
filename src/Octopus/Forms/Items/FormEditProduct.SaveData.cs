/*
 * Saves the product-edit form for a ClsExcelproducts record. SaveData checks permission and offer
 * status, then builds a new ClsExcelproducts from the form. It queues that record's insert or
 * update, the attribute values, the product links and the per-field log rows into one shared pair
 * of ArrayLists, transactions and parameters. ClsFenmevik.DoTransactions runs that queue only
 * after the user confirms a summary dialog; a successful run then indexes the product in
 * Elasticsearch and refreshes grids, panels and prices. Form fields shared with the rest of the
 * class (ExelP_id_exist, Ep_old, type_old, old_ex_val) carry the old values that update-branch log
 * entries compare against. UpdateProductFromGrid re-crawls one product and refreshes a grid
 * through Invoke.
 */
using static ClsFenmevik;
using Fenmevik.ElasticsearchAPI.Models.Enums;
using Octopus.Classes;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using static Octopus.Classes.ClsGlobal;
namespace Octopus.Forms.Items
{
    public partial class FormEditProduct : Form
    {
        /// <summary>
        /// Each early return inside the method also skips the FillBrandProductDgv call at the end,
        /// so the brand grid is refreshed only when the method runs to its last line. That happens
        /// when IsExcelproduct is false or when the try block completes.
        /// </summary>
        private void SaveData()
        {
            // An empty id box gives -1, so the permission check below runs against a record loaded
            // with id -1 rather than skipping the lookup.
            long ExelP_id = !string.IsNullOrEmpty(txtExcelProductId.Text) ? long.Parse(txtExcelProductId.Text) : -1;
            ClsExcelproducts storedProduct = new ClsExcelproducts(ExelP_id);
            storedProduct.GetRecord();
            // The reviewer flag is read once and used both to block the save and to decide the
            // app-visibility value and log entries further down.
            bool IsReviewer = ClsGlobal.SharedData.EmployeePermissions.Contains((short)CGlobal.Permissions.Reviewer);
            // A non-reviewer is stopped when the stored record's ep_disable_pr_inapp equals the
            // ExistInSite status; a reviewer always passes this check.
            if (storedProduct != null && (!IsReviewer && storedProduct.ep_disable_pr_inapp == CGlobal.ProductStatus.ExistInSite.GetHashCode()))
            {
                //لايمكن تعديل بيانات هذا المنتج
                MessageBox.Show("لا يمكنك حفظ بيانات هذا المنتج لعدم امتلاكك الصلحية لذلك", "معلومة",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Information
                                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }

            if (IsExcelproduct)
            {
                ClsExcelproducts savedProduct = null;
                ArrayList transactions = new ArrayList();
                ArrayList parameters = new ArrayList();
                try
                {
                    // When ExelP_id_exist names a record that is an offer or a bundle (either
                    // field non-null), the save is refused with a message and nothing is queued.
                    if (!string.IsNullOrEmpty(ExelP_id_exist))
                    {
                        var product_ex = new ClsExcelproducts(long.Parse(ExelP_id_exist));
                        product_ex.GetRecord();
                        if ((product_ex.ep_isOffer != null) || (product_ex.ep_isBundle != null))
                        {
                            MessageBox.Show("لا يمكن التعديل في هذا العرض من هنا للتعديل برجاء الانتقال الي شاشة العروض من الزر اسفل الشاشة", "معلومة",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information
                                               , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            return;
                        }
                    }
                    // Validateinput runs only after the offer check, so an offer record is refused
                    // before any field validation messages appear.
                    if (!Validateinput()) { return; }
                    ClsExcelproducts Producttemp = new ClsExcelproducts();
                    ClsExcelproducts existingProduct = new ClsExcelproducts();

                    // From here on, existingProduct means "existing record found". It stays null only when
                    // neither lookup below finds a row, and that null sends the save down the
                    // insert branch.
                    existingProduct = null;
                    // The second lookup, keyed by ExelP_id_exist, runs after the first and
                    // overwrites existingProduct. When ExelP_id_exist is set but matches no row,
                    // existingProduct ends up null even if the txt_productid lookup found a row.
                    if (!string.IsNullOrEmpty(txt_productid.Text))
                    {
                        ClsExcelproducts.Functions.GetRecord("ep_id = " + long.Parse(txt_productid.Text), out existingProduct);
                        if (existingProduct != null)
                            Producttemp.ep_id = existingProduct.ep_id;
                    }
                    if (IsExcelproduct && ExelP_id_exist != null)
                    {
                        ClsExcelproducts.Functions.GetRecord("ep_id = " + ExelP_id_exist, out existingProduct);
                        if (existingProduct != null)
                            Producttemp.ep_id = existingProduct.ep_id;
                    }

                    Producttemp.ep_arabicName = ClsGlobal.toDbString(txtnameAR.Text);
                    Producttemp.ep_englishName = ClsGlobal.toDbString(txtnameEN.Text);
                    // An empty GTIN becomes null here, so the two branches below only reassign
                    // null rather than change the value.
                    Producttemp.ep_Barcode = string.IsNullOrEmpty(ClsGlobal.toDbString(txt_GTIN.Text)) ? null : ClsGlobal.toDbString(txt_GTIN.Text);


                    // When both boxes are checked, the EditWithoutLink line runs second and wins.
                    // For example, both checked gives Two, only EndSimilarity gives One, and
                    // neither gives Zero. GetHashCode on an enum member yields its underlying
                    // number, which is then turned into a byte through its text.
                    if (chb_EndSimilarity.Checked) { Producttemp.ep_has_similerproducts = byte.Parse(Similarproduct_or_App.One.GetHashCode().ToString()); }
                    if (chb_EditWithoutLink.Checked) { Producttemp.ep_has_similerproducts = byte.Parse(Similarproduct_or_App.Two.GetHashCode().ToString()); }
                    if ((!chb_EndSimilarity.Checked) && (!chb_EditWithoutLink.Checked)) { Producttemp.ep_has_similerproducts = byte.Parse(Similarproduct_or_App.Zero.GetHashCode().ToString()); }
                    // A checked box stores Zero and an unchecked one stores One. A non-reviewer
                    // always saves One whatever the box shows.
                    if (IsReviewer)
                    {
                        if (ch_DisplayinMobileAPP.Checked) { Producttemp.ep_disable_pr_inapp = byte.Parse(Similarproduct_or_App.Zero.GetHashCode().ToString()); }
                        else { Producttemp.ep_disable_pr_inapp = byte.Parse(Similarproduct_or_App.One.GetHashCode().ToString()); }
                    }
                    else { Producttemp.ep_disable_pr_inapp = byte.Parse(Similarproduct_or_App.One.GetHashCode().ToString()); }


                    // A null SelectedValue throws here, and the catch at the end reports a general
                    // save error.
                    Producttemp.ep_productLine = long.Parse(cb_SonProduct.SelectedValue.ToString());

                    if (existingProduct != null)
                    {
                        // The existing id is passed so the name check can tell the record apart
                        // from its own name; the insert branch passes -1 instead.
                        if (!Validateifnameexist(existingProduct.ep_id)) return;
                        // Only the update branch sets ep_Barcode_changed alongside the null
                        // barcode; the insert branch below leaves the flag untouched.
                        if (string.IsNullOrEmpty(Producttemp.ep_Barcode))
                        {
                            Producttemp.ep_Barcode = null;
                            Producttemp.ep_Barcode_changed = true;

                        }

                        // UpdateSqlCommands only appends to the two lists; the command runs later
                        // with everything else in DoTransactions.
                        Producttemp.UpdateSqlCommands(ref transactions, ref parameters);
                        // The id boxes and ExelP_id_exist are set before the user confirms. The
                        // cancel and failure paths below clear only txt_productid, so
                        // ExelP_id_exist keeps this id for the next save.
                        txt_productid.Text = existingProduct.ep_id.ToString();
                        ExelP_id_exist = existingProduct.ep_id.ToString();
                        savedProduct = Producttemp;
                    }
                    else
                    {
                        if (!Validateifnameexist(-1)) return;
                        if (string.IsNullOrEmpty(Producttemp.ep_Barcode))
                        {
                            Producttemp.ep_Barcode = null;
                        }
                        // The new id is fetched now because the attribute values, links and log
                        // rows queued next all need it before anything is written.
                        CGlobal.GetNewId(Table_Names.excelproducts, out long id);
                        Producttemp.ep_id = id;
                        txt_productid.Text = id.ToString();
                        ExelP_id_exist = id.ToString();
                        Producttemp.AddSqlCommands(ref transactions, ref parameters);
                        savedProduct = Producttemp;
                    }

                    // When attribute values can't be queued, the id box is cleared and the method
                    // returns before DoTransactions. None of the queued commands, including the
                    // product insert or update, is run.
                    if (!Save_attributevalue(int.Parse(ExelP_id_exist), transactions, parameters))
                    {
                        txt_productid.Text = string.Empty;
                        return;
                    }
                    // Links are queued into the same lists, so they run in the same DoTransactions
                    // call as the product row.
                    Linkproductwithexcelproduct(transactions, parameters);

                    StringBuilder message = new StringBuilder("");

                    // A new record logs a "first time" entry for each filled field, while an
                    // existing record (else branch) logs only fields whose value differs from the
                    // old one. Each UpdateProductLogs call queues a log row, and message collects
                    // the text shown in the confirmation dialog.
                    if (existingProduct == null)
                    {
                        string
                       messag = "تم إضافة الاسم العربي لأول مرة  " + ClsGlobal.toDbString(txtnameAR.Text);
                        UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                        message.Append(messag).AppendLine();

                        // This product-line entry is queued as a log row but, unlike its
                        // neighbours, is not appended to message, so it does not appear in the
                        // confirmation dialog.
                        messag = "تم اضافة المنتج لاول مرة " + cb_SonProduct.SelectedValue.ToString();
                        UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                        messag = "تم إضافة الاسم الانجليزي لأول مرة " + ClsGlobal.toDbString(txtnameEN.Text);
                        UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                        message.Append(messag).AppendLine();

                        messag = "تم إضافة GTIN " + ClsGlobal.toDbString(txt_GTIN.Text) + " لأول مرة";
                        UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                        message.Append(messag).AppendLine();


                        if (ch_DisplayinMobileAPP.Checked)
                        {
                            messag = "تم اختيار اظهار السلعة في تطبيق الهاتف";
                            UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                            message.Append(messag).AppendLine();

                        }
                        else
                        {
                            messag = "تم اختيار عدم اظهار السلعة في تطبيق الهاتف";
                            UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                            message.Append(messag).AppendLine();

                        }
                        // Only visible combo boxes with a non-empty selection produce an entry,
                        // and dashes are stripped from the type text before it is logged.
                        if (this.cb_type.Visible)
                        {
                            if (this.cb_type.SelectedValue != null && !string.IsNullOrEmpty(this.cb_type.SelectedValue.ToString()))
                            {
                                messag = "تم إضافة النوع  " + this.cb_type.Text.Replace("-", "").Trim() + " لأول مرة";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                                message.Append(messag).AppendLine();
                            }

                        }
                        if (this.cb_SonProduct.Visible)
                        {
                            if (this.cb_SonProduct.SelectedValue != null && !string.IsNullOrEmpty(this.cb_SonProduct.SelectedValue.ToString()))
                            {
                                messag = "تم إضافة المنتج ( " + ClsGlobal.toDbString(this.cb_SonProduct.Text) + ") لأول مرة";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                                message.Append(messag).AppendLine();
                            }

                        }
                        if (this.cb_value1.Visible)
                        {
                            if (this.cb_value1.SelectedValue != null && !string.IsNullOrEmpty(this.cb_value1.SelectedValue.ToString()))
                            {
                                messag = "تم إضافة ( " + ClsGlobal.toDbString(this.cb_value1.Text) + " ) في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ") لأول مرة";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters); message.Append(messag).AppendLine();
                            }
                        }
                        // The value label text, with its colon removed, is placed before the
                        // selected value so the log names which attribute was set.
                        if (this.cb_value2.Visible)
                        {
                            if (this.cb_value2.SelectedValue != null && !string.IsNullOrEmpty(this.cb_value2.SelectedValue.ToString()))
                            {
                                messag = "تم إضافة (" + this.lb_value2.Text.ToString().Replace(":", "") + ClsGlobal.toDbString(this.cb_value2.Text) + " ) في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ") لأول مرة";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                                message.Append(messag).AppendLine();
                            }

                        }
                        if (this.cb_value3.Visible)
                        {
                            if (this.cb_value3.SelectedValue != null && !string.IsNullOrEmpty(this.cb_value3.SelectedValue.ToString()))
                            {
                                messag = "تم إضافة (" + this.lb_value3.Text.ToString().Replace(":", "") + ClsGlobal.toDbString(this.cb_value3.Text) + " ) في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ") لأول مرة";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                                message.Append(messag).AppendLine();
                            }
                        }
                        if (this.cb_value4.Visible)
                        {
                            if (this.cb_value4.SelectedValue != null && !string.IsNullOrEmpty(this.cb_value4.SelectedValue.ToString()))
                            {
                                messag = "تم إضافة (" + this.lb_value4.Text.ToString().Replace(":", "") + ClsGlobal.toDbString(this.cb_value4.Text) + " ) في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ") لأول مرة";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                                message.Append(messag).AppendLine();
                            }
                        }


                        // These two entries follow the checkbox state rather than the stored byte,
                        // so with both boxes checked both entries are logged even though Two is
                        // what gets saved.
                        if (chb_EndSimilarity.Checked)
                        {
                            messag = "  تم حفظ التعديل ك تم تعديله بربط  لأول مرة";
                            UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                            message.Append(messag).AppendLine();
                        }
                        if (chb_EditWithoutLink.Checked)
                        {
                            messag = "  تم حفظ التعديل ك تم تعديله بدون ربط  لأول مرة";
                            UpdateProductLogs(int.Parse(ExelP_id_exist), messag, ref transactions, ref parameters);
                            message.Append(messag).AppendLine();
                        }


                    }
                    else
                    {
                        string message_1 = string.Empty;
                        // Ep_old is a form field, so the existing record stays reachable after
                        // this method returns. The barcode normalisation below changes this same
                        // object.
                        Ep_old = existingProduct;
                        if (txtnameAR.Text != Ep_old.ep_arabicName)
                        {

                            message_1 = "تم تغيير الاسم العربي من " + ClsGlobal.toDbString(Ep_old.ep_arabicName) + " الى " + ClsGlobal.toDbString(txtnameAR.Text);
                            UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                            message.Append(message_1).AppendLine();
                        }
                        // The product-line change is compared by id and queued as a log row, but
                        // it is not added to message; the name-based comparison further down is
                        // the one the user sees.
                        if (cb_SonProduct.SelectedValue.ToString() != Ep_old.ep_productLine.ToString())
                        {

                            message_1 = "تم تغيير المنتج من " + Ep_old.ep_productLine.ToString() + " الى " + cb_SonProduct.SelectedValue.ToString();
                            UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                        }
                        if (txtnameEN.Text != Ep_old.ep_englishName)
                        {

                            message_1 = "تم تغيير الاسم الانجليزي من " + ClsGlobal.toDbString(Ep_old.ep_englishName) + " الى " + ClsGlobal.toDbString(txtnameEN.Text);
                            UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                            message.Append(message_1).AppendLine();
                        }
                        // A null stored barcode is turned into an empty string so that an empty
                        // GTIN box matches it. For example, null stored and an empty box give ""
                        // == "", so no entry is logged.
                        Ep_old.ep_Barcode = Ep_old.ep_Barcode == null ? "" : Ep_old.ep_Barcode;
                        if (txt_GTIN.Text != Ep_old.ep_Barcode)
                        {

                            message_1 = "تم تغيير GTIN  من" + Ep_old.ep_Barcode + " الى " + txt_GTIN.Text;
                            UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                            message.Append(message_1).AppendLine();
                        }
                        // This compares against storedProduct, which was loaded from txtExcelProductId
                        // when the method started, and not against existingProduct. Only reviewers get a
                        // visibility log entry.
                        if (ch_DisplayinMobileAPP.Checked && storedProduct.ep_disable_pr_inapp != CGlobal.ProductStatus.ExistInSite.GetHashCode())
                        {
                            if (IsReviewer)
                            {
                                message_1 = "تم اختيار اظهار السلعة في تطبيق الهاتف";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }


                        }
                        // This entry fires when the box is unchecked and the stored status is
                        // ExistInSite. As above, it is logged only for a reviewer.
                        if (!ch_DisplayinMobileAPP.Checked && storedProduct.ep_disable_pr_inapp == CGlobal.ProductStatus.ExistInSite.GetHashCode())
                        {
                            if (IsReviewer)
                            {
                                message_1 = "تم اختيار عدم اظهار السلعة في تطبيق الهاتف";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }

                        }
                        // The old type name is read from item_type using type_old, a form field
                        // holding the previous type. The comparison itself is by id, and the log
                        // shows both names with dashes stripped.
                        if (cb_type.SelectedValue != null)
                        {
                            DataTable dt = new DataTable();
                            sqlEngine.ReadData("select type from item_type where type_id= " + type_old.type_id.ToString(), out dt);
                            string old_Type = "";
                            if (dt.Rows.Count > 0)
                            {
                                old_Type += dt.Rows[0][0]?.ToString();
                            }
                            if (cb_type.SelectedValue.ToString() != type_old.type_id.ToString())
                            {
                                message_1 = "تم تغيير النوع من " + old_Type.Replace("-", "").Trim() + " الى " + cb_type.Text.Replace("-", "").Trim();
                                UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }
                        }

                        // The old product-line name is looked up from old_ex_val.cb_SonProduct_id
                        // and compared with the combo text by name, not by id. If no row comes
                        // back, _name stays empty and any non-empty combo text is logged as a
                        // change.
                        if (cb_SonProduct.Visible)
                        {
                            string PL = string.IsNullOrEmpty(old_ex_val.cb_SonProduct_id.ToString()) ? "" : old_ex_val.cb_SonProduct_id.ToString();

                            DataTable dt = new DataTable();
                            sqlEngine.ReadData("select pl_name from productLines where pl_id= " + PL, out dt);
                            string _name = "";
                            if (dt.Rows.Count > 0)
                            {
                                _name += dt.Rows[0][0]?.ToString();
                            }
                            if (cb_SonProduct.Text != _name)
                            {
                                message_1 = "تم تغيير المنتج من ( " + _name + " )الى (" + cb_SonProduct.Text + " )";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }

                        }
                        if (cb_value1.Visible)
                        {
                            string _val = old_ex_val.val1 == null ? "" : old_ex_val.val1.ToString();
                            // The placeholder item counts as empty, so a stored null and an
                            // unselected combo compare equal. For example, null becomes "" and the
                            // placeholder becomes "", so nothing is logged.
                            string _cb_val = cb_value1.Text == "--أختر القيمة--" ? "" : cb_value1.Text;
                            if (_cb_val != _val)
                            {
                                if (_val != "")
                                { message_1 = "تم تغيير ( " + lb_value1.Text.ToString().Replace(":", "") + " ) من ( " + ClsGlobal.toDbString(_val) + " )الى (" + ClsGlobal.toDbString(_cb_val) + " )في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ")"; }
                                else
                                { message_1 = "تم تغيير ( " + lb_value1.Text.ToString().Replace(":", "") + ") من ( " + ClsGlobal.toDbString(_val) + " )الى (" + ClsGlobal.toDbString(_cb_val) + " )في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ")"; }

                                UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }

                        }

                        if (cb_value2.Visible)
                        {
                            string _val = old_ex_val.val2 == null ? "" : old_ex_val.val2.ToString();
                            string _cb_val = cb_value2.Text == "--أختر القيمة--" ? "" : cb_value2.Text;

                            if (_cb_val != _val)
                            {
                                message_1 = "تم تغير (" + lb_value2.Text.ToString().Replace(":", "") + ") من ( " + ClsGlobal.toDbString(_val) + " )الى (" + ClsGlobal.toDbString(_cb_val) + " )في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ")"; UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }
                        }
                        if (cb_value3.Visible)
                        {
                            string _val = old_ex_val.val3 == null ? "" : old_ex_val.val3.ToString();
                            string _cb_val = cb_value3.Text == "--أختر القيمة--" ? "" : cb_value3.Text;
                            if (_cb_val != _val)
                            {

                                message_1 = "تم تغيير (" + lb_value3.Text.ToString().Replace(":", "") + ") من ( " + ClsGlobal.toDbString(_val) + " )الى (" + ClsGlobal.toDbString(_cb_val) + " )في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ")"; UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }

                        }
                        if (cb_value4.Visible)
                        {
                            string _val = old_ex_val.val4 == null ? "" : old_ex_val.val4.ToString();
                            string _cb_val = cb_value4.Text == "--أختر القيمة--" ? "" : cb_value4.Text;

                            if (_cb_val != _val)
                            {
                                message_1 = "تم تغيير (" + lb_value4.Text.ToString().Replace(":", "") + ") من ( " + ClsGlobal.toDbString(_val) + " )الى (" + ClsGlobal.toDbString(_cb_val) + " )في منتج (" + ClsGlobal.toDbString(cb_SonProduct.Text) + ")"; UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }
                        }

                        // A change to EndSimilarity is logged only when the old value was Two or
                        // Zero. For example, an old value of One with the box still checked logs
                        // nothing.
                        if (chb_EndSimilarity.Checked)
                        {
                            if (Ep_old.ep_has_similerproducts == Similarproduct_or_App.Two.GetHashCode() || Ep_old.ep_has_similerproducts == Similarproduct_or_App.Zero.GetHashCode())
                            {
                                message_1 = "تم تغيير التعديل الي تعديل بربط   ";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }

                        }
                        // A change to EditWithoutLink is logged only when the old value was One or
                        // Zero, mirroring the check above.
                        if (chb_EditWithoutLink.Checked)
                        {
                            if (Ep_old.ep_has_similerproducts == Similarproduct_or_App.One.GetHashCode() || Ep_old.ep_has_similerproducts == Similarproduct_or_App.Zero.GetHashCode())
                            {
                                message_1 = "تم تغيير التعديل الي تعديل بدون ربط   ";
                                UpdateProductLogs(int.Parse(ExelP_id_exist), message_1, ref transactions, ref parameters);
                                message.Append(message_1).AppendLine();
                            }

                        }


                    }
                    // The dialog lists every change collected in message; Cancel clears
                    // txt_productid and leaves the queued commands unrun.
                    var res = MessageBox.Show("هل تريد حفظ السلعة بالفعل ؟\nالتغيرات التي سوف تحفظ \n" + message.ToString(), "", MessageBoxButtons.OKCancel);

                    if (res == DialogResult.OK)
                    {
                        // This is the only place the queued product, attribute, link and log
                        // commands are executed, and all of them go through one call.
                        if (ClsFenmevik.DoTransactions(transactions, parameters))
                        {
                            // The index name is the Elastic database name, an underscore, and the
                            // lowercased enum member name. For example, a database name of "db"
                            // gives "db_excelproduct".
                            string ExcelProductIndex = CGlobal.GetElasticDatabaseName() + "_" + CGlobal.ElasticSearchIndices.ExcelProduct.ToString().ToLower();
                            Boolean isindexed = _elasticsearchData.AddExcelProduct(ExcelProductIndex, savedProduct.ep_arabicName, savedProduct.ep_englishName, savedProduct.ep_id, savedProduct.ep_productLine.Value);
                            // The &= operator does not short-circuit, so the second index call
                            // runs even when the first fails. A failure in either call is only
                            // logged; the database save stands and the success message still
                            // shows.
                            isindexed &= _elasticsearchData.AddProduct(CGlobal.GetApiIndex(), savedProduct.ep_arabicName, savedProduct.ep_englishName, savedProduct.ep_id, 1, TableType.Excel);
                            if (!isindexed)
                            {
                                ClsFenmevik.LogError("Couldn't add excel product to elastic search");
                            }

                            MessageBox.Show("تم الحفظ");
                            string str_Valu = "";
                            txtExcelProductId.Visible = true;
                            lblExcelProductId.Visible = true;
                            txtExcelProductId.Text = savedProduct.ep_id.ToString();
                            bool enableControls = true;

                            // An offer of type NewSize or Bundle shows the offer image panel and
                            // disables editing. Any other record keeps controls enabled and gets
                            // the product wording on the app checkbox.
                            if (savedProduct.ep_isOffer == ClsGlobal.OfferType.NewSize.GetHashCode() || savedProduct.ep_isOffer == ClsGlobal.OfferType.Bundle.GetHashCode())
                            {
                                str_Valu = "هذا العرض يمكن ان يظهر في تطبيق الهاتف";
                                pnlOfferImage.Visible = true;
                                enableControls = false;
                                ch_DisplayinMobileAPP.Text = "إظهار العرض في تطبيق الهاتف ";
                            }
                            else
                            {
                                str_Valu = "هذه السلعة يمكن ان تظهر في تطبيق الهاتف";
                                enableControls = true;
                                ch_DisplayinMobileAPP.Text = "إظهار السلعة في تطبيق الهاتف";
                                ArrayList Bundles_HasSameChildID = new ArrayList();
                                // The offer panel appears when any bundle lists this record as its
                                // child or any record names it as its parent.
                                ClsProductBundle.Functions.GetRecords("pb_childid  = " + savedProduct.ep_id, out Bundles_HasSameChildID);
                                ArrayList SonProducts_HasSameParentID = new ArrayList();
                                ClsExcelproducts.Functions.GetRecords("ep_parentID  = " + savedProduct.ep_id, out SonProducts_HasSameParentID);


                                if (Bundles_HasSameChildID.Count > 0 || SonProducts_HasSameParentID.Count > 0)
                                {
                                    pnlOfferOnEProduct.Visible = true;
                                }
                            }
                            ClsGlobal.Generatcolor_forlabels(this.panel_item, lbl_item, str_Valu, typemessage.Success);
                            // After the save, the linked-items grid is refilled from the GTIN box
                            // and the saved id, controls are enabled or disabled, and prices are
                            // updated for the markets in listof_marketid.
                            Fill_dgv_ProductItems_fromproduct(txt_GTIN.Text, long.Parse(ExelP_id_exist));
                            Enablecontrols(enableControls);
                            FenmevikData.Updateprice(listof_marketid, long.Parse(ExelP_id_exist));


                        }
                        else
                        {
                            // On a failed transaction only txt_productid is cleared;
                            // ExelP_id_exist keeps the id set above.
                            MessageBox.Show("حدث خطأ اثناء الحفظ برجاء المحاولة مرة اخري");
                            txt_productid.Text = string.Empty;
                        }
                    }
                    else
                    {
                        txt_productid.Text = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the save path is logged and reported with a general
                    // message. Fields set before the exception, such as the id boxes and
                    // ExelP_id_exist, keep their new values.
                    ClsFenmevik.LogError(ex);
                    MessageBox.Show("حدث خطأ اثناء الحفظ");
                }
            }
            FillBrandProductDgv(false);
        }

        /// <summary>
        /// Builds a query for the market id of products whose code matches the GTIN and that have
        /// no excel-product link. When id is non-zero, rows already linked to that id are added
        /// with an OR.
        /// </summary>
        private long GetMarketId(string gtin, long id = 0)
        {
            // Doubling single quotes keeps the GTIN inside its SQL string literal. For example,
            // 12'3 becomes '12''3'.
            var safeGtin = gtin?.Replace("'", "''");
            var command = "select p_market_id from Product where ( p_code " +
                 $"= '{safeGtin}' and p_excelproduct_id is null )";
            if (id != 0)
            {
                command += $"or ( p_excelproduct_id = {id})";
            }
            var dt = new ArrayList();
            sqlEngine.ReadData(command, ref dt);
            return 0;
        }

        /// <summary>
        /// Crawls one product again through the shared crawler and then refreshes the grid the row
        /// came from. Because the refresh goes through Invoke, the grid reload runs on the thread
        /// that owns the control.
        /// </summary>
        private void UpdateProductFromGrid(int rowindex, ClsProduct product, bool isProductLink)
        {
            try
            {
                var generalCrawler = CGlobal.CrawlerEngine;
                // p_market_id.Value throws when the market id is null; the catch below shows an
                // error and logs it.
                generalCrawler.StartUpdateSingleProduct(product.p_id, product.p_market_id.Value);
                // isProductLink picks which grid is reloaded: the linked-items grid, using the
                // current GTIN and excel-product id (0 when the box is empty), or the brand grid.
                if (isProductLink)
                {
                    dgv_ProductItems.Invoke((MethodInvoker)(() =>
                    {
                        Fill_dgv_ProductItems_fromproduct(txt_GTIN.Text, !string.IsNullOrEmpty(txtExcelProductId.Text) ? long.Parse(txtExcelProductId.Text) : 0);
                    }));
                }
                else
                {
                    DgvBrandProduct.Invoke((MethodInvoker)(() =>
                    {
                        FillBrandProductDgv(false);
                    }));
                }
                MessageBox.Show(" " + product.p_title_ar + " تم الانتهاء من سحب المنتج", "تم", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(" حدث خطأ اثناء سحب المنتج", "خطأ", MessageBoxButtons.OK);
                ClsFenmevik.LogError(ex);
            }
            // singleProductThread is cleared after both success and failure, since this line sits
            // outside the try and catch.
            singleProductThread = null;
        }

        /// <summary>
        /// Holds the previous product-line id and the four previous attribute values that the
        /// update branch of SaveData compares against the combo boxes. Each field starts as an
        /// empty string, so an unset value reads as "" in those comparisons.
        /// </summary>
        class OldExcelValues
        {
            public string cb_SonProduct_id = string.Empty;
            public string val1 = string.Empty;
            public string val2 = string.Empty;
            public string val3 = string.Empty;
            public string val4 = string.Empty;
        }
    }
}

/*
 * Shows product names pulled from files that matched nothing, each with its price, and lets the
 * user resolve every row before saving. A Find click per row opens a search dialog; its result
 * writes the target name and ids into hidden cells and colors the row. The row's back color is the
 * only record of its state: the save pass stores only rows whose color equals one of the two
 * marker colors, and the check box recolors rows in bulk. Saving looks up each product by
 * normalized Arabic name within the market, then updates or inserts it, and exposes the added and
 * updated counts through public properties.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    public partial class FormUpdateWrongNames : Form
    {
        /// <summary>
        /// Marker colors compared by exact value in the save pass and the check box handler; a row
        /// whose color matches neither is skipped when saving.
        /// </summary>
        readonly Color Success = Color.FromArgb(205, 255, 205);
        readonly Color New = Color.FromArgb(254, 204, 203);
        /// <summary>
        /// Set once in the constructor; used by the search dialog and stamped on every saved
        /// product.
        /// </summary>
        private int MarketId;
        /// <summary>
        /// Filled only after a confirmed save, for the caller to read once the form closes.
        /// </summary>
        public int AddedProduct { get; set; }
        public int UpdatedProduct { get; set; }
        public FormUpdateWrongNames(System.Collections.Generic.List<Markets.Model.ProductNotMatchedModel> ProductNames, int marketId)
        {
            // Must run first, because the title section and grid binding below use the controls it
            // creates.
            InitializeComponent();
            MarketId = marketId;
            new GenericGUI.TitleSection(this, Classes.ClsGlobal.InterfaceSettings.moduleIconFrame, Classes.ClsGlobal.ModuleIcons.UpdateWrongNames, Classes.ClsGlobal.Dictionary.UpdateWrongNames, false);
            Fill_DGV_ProductName(ProductNames);
        }

        /// <summary>
        /// Binds a projection holding only the pulled name and price; the id, ep_id and NameInDB
        /// cells start empty and are filled only by the Find dialog or the check box.
        /// </summary>
        private void Fill_DGV_ProductName(System.Collections.Generic.List<Markets.Model.ProductNotMatchedModel> ProductNames)
        {
            try
            {
                // Keeps the grid to the designer columns instead of adding one per projected
                // property.
                DGV_ProductName.AutoGenerateColumns = false;
                DGV_ProductName.DataSource = ProductNames.Select(x => new { PulledName = x.productname, Price = x.price }).ToList();
            }
            catch (Exception ex)
            {
                // A failure here is only logged, which leaves the grid empty while the form still
                // opens.
                ClsFenmevik.LogError("Exception Occure In Fill_DGV_ProductName() " + ex.Message);
                ClsFenmevik.LogError(ex);
            }
        }

        private void DGV_ProductName_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {

                // The header row has index -1 and gets no image.
                if (e.RowIndex < 0) return;

                if (e.ColumnIndex == DGV_ProductName.Columns["Find"].Index)
                {
                    // Draws image 4 of imageList16 into every Find button cell.
                    Classes.ClsGlobal.SetImageToCell(e, 4, imageList16);
                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError("Exception Occure In DGV_ProductName_CellPainting() Event " + ex.Message);
                ClsFenmevik.LogError(ex);
            }
        }

        private void DGV_ProductName_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (e.ColumnIndex == DGV_ProductName.Columns["Find"].Index)
                {
                    string Pulledname = DGV_ProductName.Rows[e.RowIndex].Cells["PulledName"].Value.ToString();
                    FormFindProductMathedWithPulledProduct f = new FormFindProductMathedWithPulledProduct(Pulledname, MarketId);
                    // ShowDialog blocks until the search form closes, so its result properties are
                    // read only after the user has finished.
                    f.ShowDialog();
                    string name = f.UpdatedName;
                    // A non-empty name means the user picked an existing product: the row takes
                    // that name and both ids and is marked as a match.
                    if (!string.IsNullOrEmpty(name))
                    {
                        DGV_ProductName.Rows[e.RowIndex].Cells["NameInDB"].Value = name;
                        DGV_ProductName.Rows[e.RowIndex].Cells["id"].Value = f.ProductId;
                        DGV_ProductName.Rows[e.RowIndex].Cells["ep_id"].Value = f.ExcelProductId;
                        Classes.ClsGlobal.Generatcolor_ForDataGridViewRow(DGV_ProductName.Rows[e.RowIndex], Classes.ClsGlobal.typemessage.Success);
                    }
                    else
                    if (f.ISNew)
                    {
                        DGV_ProductName.Rows[e.RowIndex].Cells["NameInDB"].Value = Pulledname;
                        Classes.ClsGlobal.Generatcolor_ForDataGridViewRow(DGV_ProductName.Rows[e.RowIndex], Classes.ClsGlobal.typemessage.Error);
                        // Zero here stops the save pass from setting a system product id for this
                        // row.
                        DGV_ProductName.Rows[e.RowIndex].Cells["ep_id"].Value = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError("Exception Occure In DGV_ProductName_CellContentClick() Event " + ex.Message);
                ClsFenmevik.LogError(ex);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                var Confirmmsg = MessageBox.Show("تأكيد الحفظ", "تأكيد",
                                                             MessageBoxButtons.OKCancel,
                                                             MessageBoxIcon.None,
                                                             MessageBoxDefaultButton.Button1,
                                                             MessageBoxOptions.RightAlign |
                                                             MessageBoxOptions.RtlReading);
                if (Confirmmsg == DialogResult.OK)
                {

                    ClsFenmevik.ClsProduct_for_files product;
                    int NewProduct = 0;
                    int UpdatedProduct = 0;
                    int count = 0;
                    // Each row has its own try, so a row whose values fail to parse is logged and
                    // the rest are still saved.
                    foreach (DataGridViewRow row in DGV_ProductName.Rows)
                    {
                        try
                        {
                            if (row.DefaultCellStyle.BackColor == Success || row.DefaultCellStyle.BackColor == New)
                            {
                                product = new ClsFenmevik.ClsProduct_for_files();
                                string name = row.Cells["NameInDB"].Value.ToString();
                                // A missing price is saved as 0; a non-numeric price throws and
                                // only this row is skipped.
                                decimal price = row.Cells["price"].Value != null ? decimal.Parse(row.Cells["price"].Value.ToString()) : 0;
                                int EProductCodeSys = row.Cells["id"].Value != null ? int.Parse(row.Cells["id"].Value.ToString()) : 0;
                                // The ep_id cell, filled from the dialog's ExcelProductId or set
                                // to 0 for new rows, supplies prf_product_sys_id; when it is 0 the
                                // field is left unset.
                                int ProductId = row.Cells["ep_id"].Value != null ? int.Parse(row.Cells["ep_id"].Value.ToString()) : 0;
                                product.prf_name_ar = name;
                                product.prf_price = price;
                                product.prf_market_id = MarketId;
                                if (ProductId != 0)
                                    product.prf_product_sys_id = ProductId;
                                SaveProduct(product, ref count, ref NewProduct, ref UpdatedProduct);
                            }
                        }
                        catch (Exception ex)
                        {
                            ClsFenmevik.LogError(ex);
                        }
                    }
                    AddedProduct = NewProduct;
                    // this is needed because the local counter hides the property of the same
                    // name.
                    this.UpdatedProduct = UpdatedProduct;
                    MessageBox.Show($"تم حفظ عدد {count} \n " + $"منهم ({NewProduct}) جديد \n " + $"({UpdatedProduct}) تم التعديل عليهم", "معلومة", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError("Exception Occure In btn_save_Click() " + ex.Message);
                ClsFenmevik.LogError(ex);
            }

        }

        /// <summary>
        /// Builds a SQL condition comparing names after passing both sides through
        /// dbo.AdjustArabicText, restricted to this market; single quotes are doubled so a name
        /// such as O'Neil stays inside the N'...' literal. An existing row keeps its id and gets a
        /// last update date, while a missing one gets the next id for product_for_files and a
        /// creation date; both use the server time. The helper takes the updated counter before the
        /// added one, the reverse of this method's parameter order.
        /// </summary>
        void SaveProduct(ClsFenmevik.ClsProduct_for_files product, ref int count, ref int Addedproduct, ref int Updatedproduct)
        {
            var p = new ClsFenmevik.ClsProduct_for_files();
            var condationprod = " dbo.AdjustArabicText(prf_name_ar) = dbo.AdjustArabicText(N'" + (product.prf_name_ar ?? "").Replace("'", "''") + "') \n  "
              + $" And prf_market_id = {product.prf_market_id}  ";
            Markets.MarketHelper.CheckAndGetIfProductForFilesExistInDb(null, condationprod, out p);
            var date = CGlobal.GetServerDateTime();
            // p is null when no stored product matched the condition.
            if (p != null)
            {

                product.prf_id = p.prf_id;
                product.prf_last_update_date = date;
                Markets.MarketHelper.UpdateOrAddProduct(p, product, ref count, ref Updatedproduct, ref Addedproduct);

            }
            else
            {
                product.prf_id = int.Parse(CGlobal.GetNextId("product_for_files").ToString());
                product.prf_creation_date = date;
                Markets.MarketHelper.UpdateOrAddProduct(null, product, ref count, ref Updatedproduct, ref Addedproduct);
            }

        }

        /// <summary>
        /// Checking marks every row as new: its name becomes the pulled name and its color the New
        /// marker. Clearing the box, or any change while the grid is empty, resets rows to white
        /// with an empty name, so the save pass skips them. In both branches a row already marked
        /// as a match is changed only if the user answers Yes; answering No leaves it untouched.
        /// </summary>
        private void ch_newproduct_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_newproduct.Checked && DGV_ProductName.Rows.Count > 0)
            {
                int count = 1;
                foreach (DataGridViewRow row in DGV_ProductName.Rows)
                {
                    if (row.DefaultCellStyle.BackColor == Success)
                    {
                        var conf = MessageBox.Show($"الصف رقم {count} تم استبداله بسلعة من قواعد البيانات هل تريد العاء التعديل والتعامل معه كسلعة جديدة", "تحذير", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        if (conf == DialogResult.No) continue;
                    }
                    row.DefaultCellStyle.BackColor = New;
                    row.Cells["NameInDB"].Value = row.Cells["PulledName"].Value.ToString();

                    // count goes up only for rows that were changed, since skipped rows continue
                    // before this point.
                    count++;
                }
            }
            else
            {
                int count = 1;
                foreach (DataGridViewRow row in DGV_ProductName.Rows)
                {
                    if (row.DefaultCellStyle.BackColor == Success)
                    {
                        var conf = MessageBox.Show($"الصف رقم {count} تم استبداله بسلعة من قواعد البيانات هل تريد العاء التعديل ", "تحذير", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        if (conf == DialogResult.No) continue;


                    }
                    row.DefaultCellStyle.BackColor = Color.White;
                    row.Cells["NameInDB"].Value = "";

                    count++;
                }
            }
        }

        /// <summary>
        /// Shows static help text in Arabic describing the Find column, what the two row colors
        /// mean, the check box and the save button.
        /// </summary>
        private void btn_info_Click(object sender, EventArgs e)
        {
            var message = "**شاشة تعديل / حفظ أسماء السلع المسحوبة** \r\n"
                + "- يتم عرض المسلع المسحوبة من الملفات والغير موجودة في قواعد البيانات \r\n"
                + "- لإيجاد السلع المشابهه لهذه السلع  رجاء الضغط علي العمود (بحث) لكل سلعة علي حدة \r\n"
                + "- يتم فتح شاشة اخري بها السلع المشابهة بإمكانك اختيار سلعة منهم والتعديل علي السلعة المسحوبة.\r\n"
                + "- في حالة اختيار سلعة مشابهة يتحول لون الصف الي اللون الاخضر , \r\n  اما في حالة اختيار التعامل مع السلعة كسلعة جديدة يتحول لو الصف الي اللون الاحمر\r\n" +
                " (تتم هذه العملية في الشاشة الثانية (عرض الاسماء المشابهه))\r\n"
                + "- بإمكانك ايضا التعامل مع جميع السلع كسلع جديدة في حالة اختيار (التعامل مع جميع السلع كسلع جديدة(CheckBox))\r\n" +
                "- بالضغط علي الزر حفظ اسفل الشاشة يتم حفظ المنتجات";
            MessageBox.Show(message, "معلومة", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

        }
    }
}

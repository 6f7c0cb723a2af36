/*
 * Searches excel products by any mix of name, GTIN and product line, shows the selected product's
 * attribute values in a second grid, and opens the selected product for editing. The Search
 * button, and Enter in any of the three text boxes, run Search. Search builds a parameterized
 * query with one condition per non-empty criterion and binds the result to dgvProducts. Each
 * change of selection in that grid reloads dgvValues through GetProductValues. Opening, by button
 * or double-click, builds a FormEditProduct through CreateEditForm, shows it modally and then runs
 * the search again so the list reflects any edits or deletes.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// The excel products search (Items module): by name (Arabic or English), GTIN and product
    /// line; the chosen product's attribute values (excelProductValues) are shown beside the list,
    /// and it opens in FormEditProduct.
    /// </summary>
    public partial class FormExtendedExcelProducts : Form
    {
        public FormExtendedExcelProducts()
        {
            InitializeComponent();
            dgvProducts.AutoGenerateColumns = false;
            // Both grids use the designer's columns bound by DataPropertyName; auto-generation
            // would add extra columns for every query field.
            dgvValues.AutoGenerateColumns = false;
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.EditProduct, ClsGlobal.Dictionary.NewExtendedExcelProduct, false);
        }

        /// <summary>
        /// Runs the search again (FormEditProduct clicks it after a delete).
        /// </summary>
        private void search_btn_Click(object sender, EventArgs e)
        {
            string message;
            // Search reports its own refusals and errors through message, and they are shown here
            // as a warning.
            if (!Search(txtName.Text, txtGTIN.Text, txtProductLine.Text, out message))
                MessageBox.Show(message, CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer wires all three text boxes to this handler, so Enter in any of them
            // takes the same path as clicking Search.
            if (e.KeyCode == Keys.Enter)
                search_btn.PerformClick();
        }

        /// <summary>
        /// Fills the list with the excel products that match every criterion given. False, with
        /// the reason in message, when no criterion is given, nothing matches or the read fails.
        /// </summary>
        public bool Search(string name, string gtin, string productLine, out string message)
        {
            message = "";
            try
            {
                name = name == null ? "" : name.Trim();
                gtin = gtin == null ? "" : gtin.Trim();
                productLine = productLine == null ? "" : productLine.Trim();
                // The values grid is cleared first so that no stale values remain beside a refused
                // or failed search.
                dgvValues.DataSource = null;
                // With all three criteria empty the query would return every product, so the
                // search is refused and the list is cleared.
                if (name == "" && gtin == "" && productLine == "")
                {
                    dgvProducts.DataSource = null;
                    message = "من فضلك ادخل اسم السلعة أو الباركود أو المنتج";
                    return false;
                }

                string sql = @"select ep.ep_id, ep.ep_arabicName, ep.ep_englishName, ep.ep_Barcode, pl.pl_name
                               from excelproducts ep left join productLines pl on pl.pl_id = ep.ep_productLine
                               where 1 = 1";
                List<SqlParameter> parameters = new List<SqlParameter>();
                if (name != "")
                {
                    // One @name parameter is matched against both the Arabic name, passed through
                    // AdjustArabicText on both sides, and the English name with a plain like.
                    sql += " and ([dbo].[AdjustArabicText](ep.ep_arabicName) like [dbo].[AdjustArabicText](@name) or ep.ep_englishName like @name)";
                    // The % wrapping makes this a contains match; for example, "tea" becomes
                    // "%tea%" and matches "green tea bags".
                    parameters.Add(new SqlParameter("@name", "%" + name + "%"));
                }
                if (gtin != "")
                {
                    // GTIN is an exact match, unlike the other two criteria, so a partial barcode
                    // finds nothing.
                    sql += " and ep.ep_Barcode = @gtin";
                    parameters.Add(new SqlParameter("@gtin", gtin));
                }
                if (productLine != "")
                {
                    // pl comes from a left join, so a product with no line has null names and is
                    // excluded whenever a product line criterion is given.
                    sql += " and ([dbo].[AdjustArabicText](pl.pl_name) like [dbo].[AdjustArabicText](@productLine) or pl.pl_EnName like @productLine)";
                    parameters.Add(new SqlParameter("@productLine", "%" + productLine + "%"));
                }
                sql += " order by ep.ep_arabicName";

                DataTable products = ParameterizedQuery.Read(sql, parameters.ToArray());
                dgvProducts.DataSource = products;
                // An empty table is still bound, so the list shows no rows, and the search is
                // reported as false.
                if (products.Rows.Count == 0)
                {
                    message = "لا توجد سلع مطابقة للبحث";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormExtendedExcelProducts.Search");
                message = "حدث خطأ أثناء البحث عن السلع";
                return false;
            }
        }

        private void dgvProducts_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                long? productId = SelectedProductId();
                // When there is no current row the values grid is cleared instead of queried.
                dgvValues.DataSource = productId == null ? null : GetProductValues(productId.Value);
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormExtendedExcelProducts.dgvProducts_SelectionChanged");
                MessageBox.Show("حدث خطأ أثناء تحميل مواصفات السلعة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// The attribute values (Arabic and English) stored for the excel product.
        /// </summary>
        public DataTable GetProductValues(long productId)
        {
            // The two selected columns feed col_value and col_value_en, and the rows are ordered
            // by epv_pav_luv_id.
            return ParameterizedQuery.Read(@"select epv_pav_value, epv_pav_value_en from excelProductValues
                                             where epv_ep_id = @ep_id order by epv_pav_luv_id",
                new SqlParameter("@ep_id", productId));
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedProduct();
        }

        private void dgvProducts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
                OpenSelectedProduct();
        }

        void OpenSelectedProduct()
        {
            try
            {
                long? productId = SelectedProductId();
                if (productId == null)
                {
                    MessageBox.Show("من فضلك إختر السلعة", CGlobal.ErrorMessages.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                // ShowDialog blocks until the editor closes. The re-run uses the current text box
                // contents, which may differ from the search that filled the list; if they are all
                // empty, the refusal warning appears.
                CreateEditForm(productId.Value).ShowDialog();
                search_btn.PerformClick();
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in FormExtendedExcelProducts.OpenSelectedProduct");
                MessageBox.Show("حدث خطأ أثناء فتح السلعة", CGlobal.ErrorMessages.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// FormEditProduct on the excel product: opened with its product line, and
        /// Excelproductid naming the product itself.
        /// </summary>
        public FormEditProduct CreateEditForm(long productId)
        {
            ClsExcelproducts excelProduct = new ClsExcelproducts(productId);
            excelProduct.GetRecord();
            ClsProductLines productLine = null;
            // ep_productLine is nullable; a product with no line opens FormEditProduct with a null
            // product line.
            if (excelProduct.ep_productLine != null)
            {
                productLine = new ClsProductLines(excelProduct.ep_productLine.Value);
                productLine.GetRecord();
            }
            FormEditProduct frm = new FormEditProduct(productLine);
            frm.Excelproductid = (int)excelProduct.ep_id;
            return frm;
        }

        long? SelectedProductId()
        {
            if (dgvProducts.CurrentRow == null)
                return null;
            // The id is read through col_ep_id by name, so that column must stay bound to ep_id.
            return Convert.ToInt64(dgvProducts.CurrentRow.Cells[col_ep_id.Name].Value);
        }
    }
}

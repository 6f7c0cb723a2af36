using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// Reading barcodes with a scanner (Items module): the scanner types the GTIN into the box
    /// and ends it with Enter; the excel products with that barcode and the products from the
    /// sites and the files that carry it (product_multiple_gtins) are listed.
    /// </summary>
    public partial class ScanBarcodsByScanner : Form
    {
        public ScanBarcodsByScanner()
        {
            InitializeComponent();
            dgvProducts.AutoGenerateColumns = false;
            new GenericGUI.TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.FindProduct, ClsGlobal.Dictionary.ScanBarcode, false);
        }

        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnSearch.PerformClick();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FindBarcode(txtBarcode.Text);
            txtBarcode.SelectAll();
            txtBarcode.Focus();
        }

        /// <summary>
        /// Lists the products that carry the barcode and says how many were found, or that the
        /// barcode is unknown. Returns the number of products found.
        /// </summary>
        public int FindBarcode(string barcode)
        {
            try
            {
                barcode = barcode == null ? "" : barcode.Trim();
                dgvProducts.DataSource = null;
                if (barcode == "")
                {
                    ClsGlobal.Generatcolor_forlabels(pnlMessage, lblMessage, "من فضلك ادخل الباركود", ClsGlobal.typemessage.Error);
                    return 0;
                }

                DataTable products = ParameterizedQuery.Read(@"select @excelproduct as source, ep.ep_id as id, ep.ep_arabicName as name_ar, ep.ep_englishName as name_en
                        from excelproducts ep where ep.ep_Barcode = @gtin
                        union all
                        select @website as source, p.p_id as id, p.p_title_ar as name_ar, p.p_title_eng as name_en
                        from product_multiple_gtins g inner join Product p on p.p_id = g.pmg_p_id where g.pmg_gtin = @gtin
                        union all
                        select @file as source, f.prf_id as id, f.prf_name_ar as name_ar, f.prf_name_en as name_en
                        from product_multiple_gtins g inner join product_for_files f on f.prf_id = g.pmg_prf_id where g.pmg_gtin = @gtin",
                    new SqlParameter("@gtin", barcode),
                    new SqlParameter("@excelproduct", Producttype.excelproduct.Value),
                    new SqlParameter("@website", Producttype.website.Value),
                    new SqlParameter("@file", Producttype.file.Value));
                dgvProducts.DataSource = products;

                if (products.Rows.Count == 0)
                    ClsGlobal.Generatcolor_forlabels(pnlMessage, lblMessage, "الباركود [ " + barcode + " ] غير موجود", ClsGlobal.typemessage.Error);
                else
                    ClsGlobal.Generatcolor_forlabels(pnlMessage, lblMessage, "الباركود [ " + barcode + " ] : عدد السلع " + products.Rows.Count, ClsGlobal.typemessage.Success);
                return products.Rows.Count;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex, "Error in ScanBarcodsByScanner.FindBarcode");
                ClsGlobal.Generatcolor_forlabels(pnlMessage, lblMessage, "حدث خطأ أثناء البحث عن الباركود", ClsGlobal.typemessage.Error);
                return 0;
            }
        }
    }
}

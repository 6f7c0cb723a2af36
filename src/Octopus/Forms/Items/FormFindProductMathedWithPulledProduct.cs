/*
 * Shows stored products whose names resemble a given product name, and lets the user pick one of
 * them or treat the name as new. The constructor searches Elasticsearch for the name, passes that
 * result and the market id to a database lookup, and binds the returned rows to the grid. Clicking
 * a row's Replace button fills UpdatedName, ProductId and ExcelProductId from that row and closes
 * the form. The new-product button sets ISNew instead. These public properties hold the outcome
 * once the form has closed.
 */
using Nest;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Octopus.Markets.Elastic_Search;
using System.Data;
using GenericGUI;
using Octopus.Classes;

namespace Octopus.Forms.Items
{
    public partial class FormFindProductMathedWithPulledProduct : Form
    {
        public string UpdatedName { set; get; }
        public int ProductId{ set; get; }
        public int ExcelProductId{ set; get; }
        /// <summary>
        /// Stays false unless the new-product button is pressed, so closing the form any other way
        /// reads as "not new".
        /// </summary>
        public bool ISNew { get; set; }

        private string _UpdatedName;
        private int _MarketId;

        public FormFindProductMathedWithPulledProduct(string ProductName,int MarketId)
        {
            InitializeComponent();
            this._UpdatedName = UpdatedName;
            this.ISNew = false;
            this._MarketId = MarketId;
            new TitleSection(this, ClsGlobal.InterfaceSettings.moduleIconFrame, ClsGlobal.ModuleIcons.FindProduct, ClsGlobal.Dictionary.FindProduct,false);

            lbl_name.Text = ProductName;

            // The grid columns bind by DataPropertyName, so the rows returned here need
            // prf_name_ar, prf_name_en, prf_id and prf_product_sys_id fields for the columns to
            // fill.
            ElasticClient elasticclient = ElasticOperation.GetElasticClient();
            string result = ElasticOperation.GetDataFromElastic(elasticclient, ProductName);
            DGV_productmatched.DataSource = ElasticOperation.GetProductFromDB(result, _MarketId);



        }

        private void DGV_productmatched_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // A negative row index is the header row, which keeps its default painting.
                if (e.RowIndex < 0)
                    return;
                if (e.ColumnIndex == DGV_productmatched.Columns["Replace"].Index)
                {
                    ClsGlobal.SetImageToCell(e, (int)ClsGlobal.Imagesname.Fenmevik, imageList16);
                }
            }

            catch (Exception ex)
            {
                ClsFenmevik.LogError("Exception Occure In DGV_productmatched_CellPainting() Event " + ex.Message);
                ClsFenmevik.LogError(ex);
            }
        }

        private void btn_newProduct_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close so the flag is already in place when the form is closed.
                ISNew = true;
                this.Close();

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError("Exception Occure In btn_newProduct_Click() Event " + ex.Message);
                ClsFenmevik.LogError(ex);
            }
        }

        private void DGV_productmatched_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on header cells, which have negative indices, are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;               
                if (e.ColumnIndex == DGV_productmatched.Columns["Replace"].Index)
                {
                    // The Arabic name wins, the English name is the fallback, and an empty string
                    // results when both are empty; e.g. nameAr "" and nameEn "Milk" gives "Milk".
                    UpdatedName = !string.IsNullOrEmpty(DGV_productmatched.Rows[e.RowIndex].Cells["nameAr"].Value.ToString())
                        ? DGV_productmatched.Rows[e.RowIndex].Cells["nameAr"].Value.ToString()
                        : !string.IsNullOrEmpty(DGV_productmatched.Rows[e.RowIndex].Cells["nameEn"].Value.ToString())
                        ? DGV_productmatched.Rows[e.RowIndex].Cells["nameEn"].Value.ToString() : "";

                    // A null id cell yields 0 instead of being parsed.
                    ProductId = DGV_productmatched.Rows[e.RowIndex].Cells["id"].Value!=null?int.Parse(DGV_productmatched.Rows[e.RowIndex].Cells["id"].Value.ToString()):0;
                    int excelproductId;
                    bool isColumnAdded = int.TryParse(DGV_productmatched.Rows[e.RowIndex].Cells["excelproductId"].Value.ToString(), out excelproductId);
                    // When the cell text isn't an integer, e.g. "abc", ExcelProductId keeps its
                    // earlier value, which is 0 if it was never set.
                    if (isColumnAdded)
                        ExcelProductId = excelproductId;
                    this.Close();
                }

            }
            catch(Exception ex)
            {
                // On error the message and the exception are logged and Close is not reached, so
                // the form stays open.
                ClsFenmevik.LogError("Exception Occure In DGV_productmatched_CellContentClick () Event " + ex.Message);
                ClsFenmevik.LogError(ex);
            }
        }

        private void btn_info_Click(object sender, EventArgs e)
        {
            string strMessage;
            // Help text for the screen, shown right-aligned with right-to-left reading to suit the
            // Arabic wording.
            strMessage = "**شاشة عرض الأسماء المشابهه**" + "\r\n" + "- يتم هنا عرض الاسماء المشايهه للسلع المسجوبة من الملفات والغير موجودة في قواعد البيانات" + "\r\n" + "- عندما تريد استبدال السلعة المسحوبة بواحدة من السلع الموجودة امامك برجاء الضغط علي العمود (تحديث)" + "\r\n" + "-عندما تريد التعامل مع السلعة المسحوبة كسلعة جديدة برجاء الضغط علي الزر (جديد) الموجود اعلي الجدول الموضح امامك";
            MessageBox.Show(strMessage, "معلومة", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}

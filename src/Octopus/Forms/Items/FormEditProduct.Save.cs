/*
 * Supports the product edit form: it fills attribute-value combo boxes and a grid of candidate
 * products, checks the user's attribute choices, and stages the changes for saving. The grid is
 * loaded from a union of web products (Product) and file products (product_for_files) that share a
 * barcode or are already linked to the current excel product. Several members share form state:
 * ExelP_id_exist and IsExcelproduct, the dgv_ProductItems grid, cb_SonProduct and listof_marketid.
 * Save_attributevalue, Linkproductwithexcelproduct and UpdateProductLogs do not write directly.
 * They pass the caller's transaction and parameter lists into the records' Add, Update and Delete
 * SqlCommands calls, so their changes travel with the rest of one save.
 */
using static ClsFenmevik;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Octopus.Forms.Items;
using static Octopus.Classes.ClsGlobal;
using ClsGlobal = Octopus.Classes.ClsGlobal;

namespace Octopus.Forms.Items
{
    public partial class FormEditProduct : Form
    {
        /// <summary>
        /// Id of the product or file product being edited; when the grid is filled, the row with
        /// this id is drawn in bold.
        /// </summary>
        long productid_OR_productforfileid;
        private Panel panel1;
        private CheckedListBox chb_brand_ex;
        private CheckedListBox chb_market_ex;
        private CheckedListBox chb_cat_ex;
        private Button bt_search;
        private Button btnProdectSimilarty;
        private CheckBox chb_EndSimilarity;
        private TextBox tb_description;
        private Button btn_showLoggedChanges;
        private Button btnMakeOffer;
        private ToolTip toolTip1;
        private ComboBox cb_type;
        /// <summary>
        /// Gets the market id of every row linked in Linkproductwithexcelproduct. It must be
        /// assigned before that method runs, because nothing here creates it.
        /// </summary>
        List<int> listof_marketid;
        /// <summary>
        /// Fills NameCombo with the values of attribute pav_luv_id for product line pl_id, with a
        /// placeholder at index 0, and sets up its caption label. pav_luv_id must parse as an int;
        /// otherwise the parse near the end throws, and the error is logged and rethrown.
        /// </summary>
        public void loading_Productvalue(ComboBox NameCombo, Label labelname, string pl_id = " ", string pav_luv_id = "", string labelText = "")
        {
            string SqlProductPage = "";
            // An empty or null ExelP_id_exist gives 0, and a non-numeric value throws here. The id
            // is only used when IsExcelproduct is set and the id is non-empty.
            long ep_id = long.Parse(string.IsNullOrEmpty(ExelP_id_exist) ? "0" : ExelP_id_exist);
            if (IsExcelproduct && !string.IsNullOrEmpty(ExelP_id_exist))
            {
                ClsExcelproducts excelproduct = new ClsExcelproducts();
                // Loads the excel product record so its offer and bundle flags can choose which
                // attribute values may be offered.
                ClsExcelproducts.Functions.GetRecord($"ep_id = {ep_id}", out excelproduct);

                // For new-size offers and bundles the filter leaves out the status condition, so
                // values belonging to offers are listed too.
                if (IsExcelproduct && (excelproduct.ep_isOffer == ClsGlobal.OfferType.NewSize.GetHashCode() || excelproduct.ep_isBundle == ClsGlobal.OfferType.Bundle.GetHashCode()))
                {
                    SqlProductPage =
                        "pav_pl_id = " + pl_id + " and pav_luv_id = " + pav_luv_id + " and pav_title_id = " + ClsGlobal.LookUpTitles.attributes.GetHashCode();
                }

                else if (IsExcelproduct)
                {
                    // Any other excel product gets only values whose status is null or IsNotOffer.
                    // Because this branch catches everything the previous one skipped,
                    // SqlProductPage is never left empty.
                    SqlProductPage =
                            "pav_pl_id = " + pl_id + " and pav_luv_id = " + pav_luv_id + " and" +
                            string.Format(" pav_title_id = {0} and \n ", ClsGlobal.LookUpTitles.attributes.GetHashCode()) +
                            string.Format("( status is null or status ={0}  )  ", ClsGlobal.offerStatus.IsNotOffer.GetHashCode());
                }
            }
            else
            {
                // Used when the form is not on an excel product, or no excel product id is known.
                // It applies the same null-or-IsNotOffer status filter as the branch above.
                SqlProductPage =
                    "pav_pl_id = " + pl_id + " and pav_luv_id = " + pav_luv_id + " and pav_title_id = " + ClsGlobal.LookUpTitles.attributes.GetHashCode() +
                    " and ( status is null or status =" + ClsGlobal.offerStatus.IsNotOffer.GetHashCode() + " ) ";
            }

            // Values come back grouped by unit and then by amount, so the combo shows them in that
            // order.
            SqlProductPage += "\n order by pav_uom_luv_id_unit,pav_uom_value \n";

            ArrayList AttM = new ArrayList();

            try
            {
                ClsProductAttributeValues.Functions.GetRecords(SqlProductPage, out AttM);

                // Turned into a typed list so a placeholder can be inserted before binding.
                List<ClsProductAttributeValues> attributesForProductLine = AttM.Cast<ClsProductAttributeValues>().ToList();


                NameCombo.Enabled = true;
                NameCombo.Visible = true;

                // The placeholder sits at index 0 with pav_luv_id -1, so it matches no real
                // attribute id. Validate and Save_attributevalue treat SelectedIndex 0 as "nothing
                // chosen".
                ClsProductAttributeValues placeholder = new ClsProductAttributeValues();
                placeholder.pav_value = "--أختر القيمة--";
                placeholder.pav_luv_id = -1;
                attributesForProductLine.Insert(0, placeholder);

                labelname.Text = labelText + ":";
                labelname.Visible = true;
                labelname.Enabled = true;

                // Display and value members are both pav_value, so SelectedValue equals the
                // visible text.
                NameCombo.DisplayMember = ClsProductAttributeValues.Column_Names.pav_value;
                NameCombo.ValueMember = ClsProductAttributeValues.Column_Names.pav_value;
                NameCombo.DataSource = attributesForProductLine;

                // These four attribute ids get a Firebrick caption and all others black. With the
                // default empty pav_luv_id, int.Parse throws before this point is reached.
                if (int.Parse(pav_luv_id) == 47 ||
                     int.Parse(pav_luv_id) == 48 ||
                     int.Parse(pav_luv_id) == 49
                     || int.Parse(pav_luv_id) == 59)
                {
                    labelname.ForeColor = Color.Firebrick;
                }
                else
                    labelname.ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                // The error is logged first and then rethrown, so the caller still sees the
                // failure.
                ClsFenmevik.LogError(ex);
                //to get out of form
                throw ex;
            }

            finally
            {
            }
        }
        /// <summary>
        /// Runs the given query and returns column 0 of the first row as text. Name_type stays
        /// empty when the query returns no rows.
        /// </summary>
        public void loading_Name(string SQl_perantProduct, out string Name_type)
        {
            SqlDataReader sdr = null;
            Name_type = "";
            try
            {
                sqlEngine.ReadData(SQl_perantProduct, out sdr);

                if (sdr.HasRows)
                    if (sdr.Read())
                    {


                        Name_type = sdr[0].ToString();

                    }

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                //to get out of form
                throw ex;
            }

            finally
            {
                // The reader is closed even when reading throws, so the connection it holds is
                // released.
                if (sdr != null)
                    sdr.Close();
            }
        }
        /// <summary>
        /// Overload that reads columns type3 and type2 of the first row into Name_type and
        /// Name_typeParent. The query must return both columns or the row lookup throws; with no
        /// rows both outputs stay empty.
        /// </summary>
        public void loading_Name(string SQl_perantProduct, out string Name_type,out string Name_typeParent)
        {
            DataTable dt = null;
            Name_type = "";
            Name_typeParent = "";
            try
            {
                sqlEngine.ReadData(SQl_perantProduct, out dt);

                if (dt.Rows.Count > 0)
                {
                    var row = dt.Rows[0];

                    Name_type = row["type3"].ToString();
                    Name_typeParent = row["type2"].ToString();

                }

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                //to get out of form
                throw ex;
            }

            finally
            {
            }
        }

        /// <summary>
        /// Takes a snapshot of every grid row as a ClsProduct carrying only the id and the
        /// chk_suitable text. File rows are included as well, and a null id or chk cell throws.
        /// </summary>
        public List<ClsProduct> Get_WebProductList()
        {
            List<ClsProduct> SuitableProducts = new List<ClsProduct>();
            foreach (DataGridViewRow dgv_Row in dgv_ProductItems.Rows)
            {
                int pid = int.Parse(dgv_Row.Cells[dgv_col_prodID.Name].Value.ToString());
                ClsProduct products = new ClsProduct();
                products.p_id = pid;
                products.p_ChkDifferentItem = dgv_Row.Cells[dgv_col_chk_suitable.Name].Value.ToString();
                SuitableProducts.Add(products);
            }
            return SuitableProducts;
        }


        /// <summary>
        /// Writes each row's chk_suitable value straight to its product with Update, row by row. On
        /// the first exception it logs and returns false, and rows updated before the failure are
        /// not undone here.
        /// </summary>
        private bool update_different()
        {
            try
            {
                foreach (DataGridViewRow dgv_Row in dgv_ProductItems.Rows)
                {
                    ClsProduct c = new ClsProduct();
                    int pid = int.Parse(dgv_Row.Cells[dgv_col_prodID.Name].Value.ToString());
                    c.p_id = pid;
                    c.p_ChkDifferentItem = dgv_Row.Cells[dgv_col_chk_suitable.Name].Value.ToString();
                    c.Update();

                }
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns false when a required attribute is left on the placeholder. Combos filled by
        /// loading_Productvalue hold one attribute id plus -1, so the loop in effect tests the
        /// combo's own attribute.
        /// </summary>
        public bool Validate(ComboBox comboBox)
        {
            foreach (ClsProductAttributeValues selectedItem in comboBox.Items)
            {
                if (selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.weight.GetHashCode()
                    || selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.NO1.GetHashCode()
                    || selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.special_dait.GetHashCode() ||
                    selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.NO2.GetHashCode()
                    )
                {
                    // Only index 0, the placeholder, can fail the check; any real choice passes.
                    if (comboBox.SelectedIndex == 0)
                    {
                        // Reads the product line chosen in cb_SonProduct, which must have a
                        // selected value, to learn its unit of measure.
                        ClsProductLines pl = new ClsProductLines(long.Parse(cb_SonProduct.SelectedValue.ToString()));
                        pl.GetRecord();

                        if (selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.NO1.GetHashCode())
                        {
                            // NO1 is required when the line has a unit value and its unit is
                            // piece. Example: line unit piece with a value set and NO1 still on
                            // the placeholder gives false.
                            if (pl.pl_uom_value != null && pl.pl_uom_luv_id == ClsGlobal.UnitOfMeasurement.piece.GetHashCode())
                                return false;
                        }
                        if (selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.weight.GetHashCode())
                        {
                            // Weight is the reverse case: it is required when the line has a unit
                            // value and its unit is anything other than piece.
                            if (pl.pl_uom_value != null && pl.pl_uom_luv_id != ClsGlobal.UnitOfMeasurement.piece.GetHashCode())
                                return false;
                        }

                        // special_dait is always required once it is reached here, whatever the
                        // line's unit.
                        if (selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.special_dait.GetHashCode() ||
                        selectedItem.pav_luv_id == ClsGlobal.Attribute_pruductline.type.GetHashCode())
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Checks and stages every visible attribute combo for product_id. It returns false at the
        /// first invalid combo after warning the user, and commands already added for earlier
        /// combos stay in the lists.
        /// </summary>
        public bool Save_attributevalue(int product_id, ArrayList transactions, ArrayList parameters)
        {

            // Only direct children of the form are searched. Both lists are sorted by name so
            // cb_valueN pairs with lb_valueN by index, which requires matching suffixes and equal
            // counts.
            var cb_values = this.Controls.OfType<ComboBox>().Where(x => x.Name.StartsWith("cb_value")).OrderBy(x => x.Name).ToList();
            var lb_values = this.Controls.OfType<Label>().Where(x => x.Name.StartsWith("lb_value")).OrderBy(x => x.Name).ToList();


            for (int i = 0; i < cb_values.Count(); i++)
            {
                // Hidden combos are attributes not shown for this product line and are skipped
                // entirely.
                if (cb_values[i].Visible)
                {
                    if (!Validate(cb_values[i]))
                    {
                        MessageBox.Show("يجب اختيار قيمة للمواصفة (" + lb_values[i].Text + ") لانها مواصفة اساسية !!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);

                        return false;
                    }

                    // A real choice means non-empty text and an index other than the placeholder's
                    // 0. Both the item's stored value and the combo text are passed on to be
                    // saved.
                    if (!string.IsNullOrEmpty(cb_values[i].Text) && int.Parse(cb_values[i].SelectedIndex.ToString()) != 0)
                    {
                        ClsProductAttributeValues item = (ClsProductAttributeValues)cb_values[i].SelectedItem;
                        Octopus.Classes.FenmevikData.Save_product_value(
                            product_id,
                            int.Parse(item.pav_pl_id.ToString()), item.pav_luv_id,
                             Octopus.Classes.ClsGlobal.toDbString(item.pav_value),
                                    Octopus.Classes.ClsGlobal.toDbString(cb_values[i].Text).ToString(), transactions, parameters);
                    }
                    else if (cb_values[i].Items.Count > 1)
                    {
                        // Item 1 is the first real value. It is used only for its line, attribute
                        // and title ids, which every item in the combo shares.
                        ClsProductAttributeValues item = (ClsProductAttributeValues)cb_values[i].Items[1];

                        ClsExcelProductValues epv = new ClsExcelProductValues();
                        ClsExcelProductValues.Functions.GetRecord(
                            $"epv_ep_id={product_id} and epv_pav_pl_id={ item.pav_pl_id} and epv_pav_luv_id={item.pav_luv_id} and epv_pav_title_id={item.pav_title_id}",
                            out epv);
                        // A delete is staged only when a matching stored value exists.
                        if (epv != null)
                            epv.DeleteSqlCommands(ref transactions, ref parameters);
                    }
                }

            }

            return true;
        }
        /// <summary>
        /// Fills dgv_ProductItems with web and file products that carry the barcode GTIN or are
        /// linked to excel product id, then colours each row by its link state.
        /// </summary>
        private void Fill_dgv_ProductItems_fromproduct(string GTIN, long id = 0)
        {

            dgv_ProductItems.Enabled = true;
            btnProdectSimilarty.Enabled = true;
            cb_Similarity.Enabled = true;
            // Single quotes are doubled because GTIN is placed inside quoted SQL literals below.
            GTIN = GTIN?.Replace("'", "''");
            //fill from product

            DataTable dt = new DataTable();
            // Each branch yields the same ten columns: flags chk_suitable and productlink as
            // '0'/'1', a source label chosen by URL prefix, a formatted update date, and verified,
            // discount and stock texts.
            string sql = @"select p_id ,  p_title_ar , p_title_eng  , p_code ,m.market_name as marketname, p_price , 
  (CASE WHEN p_ChkDifferentItem = '0' or p_ChkDifferentItem is null THEN '0' ELSE '1' END) AS 'chk_suitable' , 
  (case when p_excelproduct_id is null or p_excelproduct_id = '0' then '0' else '1' end) as 'productlink' 
 " + $@" , case 
                        when p.p_url like 'https://cdn.instashop.ae%' then 'انستا'
                     else 'المواقع' end AS 'dgv_product_type' , format(p_last_ipdate_date , 'yyyy-MM-dd HH:mm:ss') as lastupdatedate  ,
                (case when  p.p_Is_shiped = 1 then 'موثق' else 'غير موثق' end ) as shiped ,
              (case when  p_pricebefore_discount is not null then 'يوجد' else 'لا يوجد' end ) as disc , 
                             (case when (p_status is null or p_status = {CGlobal.ProductStatus.ExistInSite.GetHashCode()}) then 'في المخزن' 
			   when p_status = {CGlobal.ProductStatus.HaveMultiPrices.GetHashCode()} then 'يوجد له مواقع' else 'إنتهى من المخزن' end) as Stock " +
              $@" 
 from Product p 
 inner join Market m on m.market_id = p.p_market_id 
  where 1=1 
 ";

            // With an id, rows linked to that excel product are listed, together with unlinked
            // rows that have the same barcode.
            if (id != 0)
            {
                sql += $@" AND ( p_excelproduct_id = {id}) or ( p_code = '{GTIN}' and p_excelproduct_id is null ) 
 ";
            }
            else
            {
                // Without an id, only unlinked rows with this barcode are listed.
                sql += @" and (p_excelproduct_id is null and p_code = '" + GTIN + @"') 
";
            }

            // Rows with an empty or null barcode are left out.
            sql += @"and p_code is not null and p_code <> ''  
";

            // UNION needs matching column counts and order in both selects, and it drops rows that
            // are fully identical.
            sql += @"
  union 
 ";
            // File products are mapped onto the same aliases. Their verified text is fixed, and
            // their date falls back to creation when no update date is set.
            sql += @"select prf_id AS p_id  , prf_name_ar AS p_title_ar, prf_name_en AS p_title_eng, 
  prf_barcode AS p_code ,m.market_name as marketname, prf_price AS p_price ,  
   (case when [prf_checkDifrentitem] = 0 or [prf_checkDifrentitem] is null then '0' else '1' end) AS 'chk_suitable',
   (CASE WHEN prf_product_sys_id is null THEN '0' ELSE '1' END) AS 'productlink' 
   , 'الملفات' AS 'dgv_product_type' 
  , format((case when prf_last_update_date is not null then prf_last_update_date else prf_creation_date end ) , 'yyyy-MM-dd HH:mm:ss') as lastupdatedate 
  , 'غير موثق' as shiped , 
 (case when  pf.prf_orignal_price is not null then 'يوجد' else 'لا يوجد' end ) as disc , 
" + $@"(case when (pf.prf_status is null or pf.prf_status = {CGlobal.ProductStatus.ExistInSite.GetHashCode()}) then 'في المخزن' 
" + $@" when pf.prf_status = {CGlobal.ProductStatus.HaveMultiPrices.GetHashCode()} then '' else 'إنتهى من المخزن' end) as Stock  
 " + $@" from product_for_files pf 
  inner join Market m on m.market_id = pf.prf_market_id 
  WHERE 1=1 
 ";
            // Same id or barcode rule as for web products, applied to the file product link
            // column.
            if (id != 0)
            {
                sql += $@" AND ( prf_product_sys_id = {id}) or ( prf_barcode = '{GTIN}' and prf_product_sys_id is null) 
";
            }
            else
            {
                sql += @" and (prf_product_sys_id is null AND prf_barcode = '" + GTIN + @"' )
 ";
            }

            sql += @" AND prf_barcode is not null and prf_barcode<> '' ";

            // This ORDER BY sorts the combined result of both selects.
            sql += @" 
 order by p_title_ar , p_title_eng";
            sqlEngine.ReadData(sql, out dt);

            dgv_ProductItems.DataSource = dt;
            foreach (DataGridViewRow dgvMyNewRow in dgv_ProductItems.Rows)
            {
                var ss = dgvMyNewRow.Cells["dgv_product_type"].Value;
                // The source label decides which table the row's id belongs to, since ids of the
                // two tables may overlap.
                if (ss.ToString() == Producttype.file.Value)
                {
                    // Each row's record is loaded again by id, which means one extra query per
                    // row.
                    ClsProduct_for_files pro = new ClsProduct_for_files(int.Parse(dgvMyNewRow.Cells["dgv_col_prodID"].Value.ToString()));
                    pro.GetRecord();
                    if (pro.prf_id == productid_OR_productforfileid)
                    {
                        dgvMyNewRow.DefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);

                    }
                    // Colours show the state. Pale yellow means unlinked and not marked different,
                    // gray means marked different with the link cell locked, and pale green covers
                    // the rest, which are linked.
                    if (pro.prf_product_sys_id == null
                      && pro.prf_checkDifrentitem != ClsGlobal.Similarproduct_or_App.One.GetHashCode())
                    {
                        dgvMyNewRow.DefaultCellStyle.BackColor = Color.FromArgb(253, 253, 201);
                    }
                    else if (pro.prf_checkDifrentitem == ClsGlobal.Similarproduct_or_App.One.GetHashCode())
                    {
                        dgvMyNewRow.DefaultCellStyle.BackColor = Color.Gray;
                        dgvMyNewRow.Cells["dgv_productlink"].ReadOnly = true;
                    }
                    else
                    {
                        dgvMyNewRow.DefaultCellStyle.BackColor = Color.FromArgb(205, 255, 205);
                    }
                }

                else
                {
                    // Web product rows follow the same colour rules, with "1" in
                    // p_ChkDifferentItem meaning different.
                    ClsProduct pro = new ClsProduct(int.Parse(dgvMyNewRow.Cells["dgv_col_prodID"].Value.ToString()));
                    pro.GetRecord();
                    if (pro.p_id == productid_OR_productforfileid)
                    {
                        dgvMyNewRow.DefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);

                    }
                    if (pro.p_excelproduct_id == null
                        && pro.p_ChkDifferentItem != "1")
                    {
                        dgvMyNewRow.DefaultCellStyle.BackColor = Color.FromArgb(253, 253, 201);
                    }
                    else if (pro.p_ChkDifferentItem == "1")
                    {
                        dgvMyNewRow.DefaultCellStyle.BackColor = Color.Gray;
                        dgvMyNewRow.Cells["dgv_productlink"].ReadOnly = true;
                    }
                    else
                    {
                        dgvMyNewRow.DefaultCellStyle.BackColor = Color.FromArgb(205, 255, 205);
                    }
                }
            }
        }

        /// <summary>
        /// Enables the similarity, search and filter controls together. The btnMakeOffer tooltip
        /// changes with EpProductOrOffer: true speaks of an offer on this item, false of an offer
        /// on this offer.
        /// </summary>
        private void Enablecontrols(bool EpProductOrOffer)
        {
            dgv_ProductItems.Enabled = true;
            panel1.Enabled = true;
            tb_description.Enabled = true;
            chkMismatching.Enabled = true;
            chkOutOfScope.Enabled = true;
            chb_market_ex.Enabled = true;
            chb_brand_ex.Enabled = true;
            chb_cat_ex.Enabled = true;
            chb_EndSimilarity.Enabled = true;
            cb_Similarity.Enabled = true;
            btnProdectSimilarty.Enabled = true;
            bt_search.Enabled = true;
            btnMakeOffer.Enabled = true;
            if (EpProductOrOffer)
                toolTip1.SetToolTip(btnMakeOffer, "إنشاء عرض جديد على هذه السلعة");
            else
                toolTip1.SetToolTip(btnMakeOffer, "إنشاء عرض جديد على هذا العرض");
            dgv_searchProductItems.Enabled = true;
            btn_showLoggedChanges.Enabled = true;
            cb_type.Enabled = true;
        }

        /// <summary>
        /// Turns each grid row's link and suitability cells into staged updates for the excel
        /// product ExelP_id_exist, and logs a change only when a row's link state actually flips.
        /// </summary>
        private void Linkproductwithexcelproduct(ArrayList transaction, ArrayList parameter)
        {
            List<long> productvalue = new List<long>();
            List<long> productForFilevalue = new List<long>();
            ArrayList Am = new ArrayList();
            // Rows linked before any change are read first. The loop compares against this
            // snapshot to tell new links from existing ones.
            ClsProduct.Functions.GetRecords($"p_excelproduct_id={int.Parse(ExelP_id_exist)}", out Am);
            List<ClsProduct> productist = Am.Cast<ClsProduct>().ToList();
            // The same ArrayList is reused for the file product query, so it is emptied first.
            Am.Clear();
            ClsProduct_for_files.Functions.GetRecords($"prf_product_sys_id={int.Parse(ExelP_id_exist)} ", out Am);
            List<ClsProduct_for_files> filesist = Am.Cast<ClsProduct_for_files>().ToList();
            for (int i = 0; i < dgv_ProductItems.Rows.Count; i++)
            {
                string dgv_col_suitability = dgv_ProductItems.Rows[i].Cells[dgv_col_chk_suitable.Name].Value.ToString();
                int dgv_Chk_link = 0;
                // An empty link cell counts as not linked.
                if (dgv_ProductItems.Rows[i].Cells["dgv_productlink"].Value != null)
                    dgv_Chk_link = int.Parse(dgv_ProductItems.Rows[i].Cells["dgv_productlink"].Value.ToString());

                int pid = int.Parse(dgv_ProductItems.Rows[i].Cells["dgv_col_prodID"].Value.ToString());
                var productTYpe = dgv_ProductItems.Rows[i].Cells["dgv_product_type"].Value.ToString();
                if (productTYpe.ToString() == Producttype.file.Value)
                {
                    var product = new ClsProduct_for_files(pid);
                    product.GetRecord();
                    //product wasn't linked before and comfirmed now to link
                    var IsProductexist = filesist.Where(p => p.prf_id == product.prf_id).ToList().Count > 0;
                    // Link ticked and suitability "0" links the row. Example: a file row not in
                    // filesist gets prf_product_sys_id set, the different flag cleared, and a link
                    // log entry.
                    if (dgv_Chk_link == 1 && dgv_col_suitability == "0")
                    {
                        product.prf_id = pid;
                        product.prf_product_sys_id = int.Parse(ExelP_id_exist);
                        product.prf_checkDifrentitem = (byte)ClsGlobal.Similarproduct_or_App.Zero;
                        product.UpdateSqlCommands(ref transaction, ref parameter);
                        // Names are passed through toDbString, or left empty when missing, before
                        // being placed in the log text.
                        var prductname_ar = string.IsNullOrEmpty(product.prf_name_ar) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.prf_name_ar);
                        var prductname_en = string.IsNullOrEmpty(product.prf_name_en) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.prf_name_en);
                        //if productforfile didn't linked before
                        if (!IsProductexist)
                        {
                            UpdateProductLogs(int.Parse(ExelP_id_exist), $"تم ربط السلعة ({prductname_ar} | {prductname_en}) , رقم السلعة ({product.prf_id}) ", ref transaction, ref parameter);
                        }
                        // Only linked rows add their market to listof_marketid.
                        listof_marketid.Add((int)product.prf_market_id);
                        productForFilevalue.Add(product.prf_id);
                    }
                    else if (dgv_Chk_link == 0 && dgv_col_suitability == "0")
                    {
                        product.prf_checkDifrentitem = (byte)ClsGlobal.Similarproduct_or_App.Zero;
                        product.prf_product_sys_id = null;
                        var prductname_ar = string.IsNullOrEmpty(product.prf_name_ar) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.prf_name_ar);
                        var prductname_en = string.IsNullOrEmpty(product.prf_name_en) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.prf_name_en);
                        //was linked before
                        if (IsProductexist)
                        {
                            UpdateProductLogs(int.Parse(ExelP_id_exist), $"تم فك الربط للسلعة ({prductname_ar} | {prductname_en}) , رقم السلعة ({product.prf_id}) ", ref transaction, ref parameter);
                        }
                        product.UpdateSqlCommands(ref transaction, ref parameter);
                    }
                    //product not similar or differebt 
                    else
                    {
                        product.prf_product_sys_id = null;
                        product.prf_checkDifrentitem = (byte)ClsGlobal.Similarproduct_or_App.One;
                        product.UpdateSqlCommands(ref transaction, ref parameter);

                        var prductname_ar = string.IsNullOrEmpty(product.prf_name_ar) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.prf_name_ar);
                        var prductname_en = string.IsNullOrEmpty(product.prf_name_en) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.prf_name_en);
                        //was linked before
                        if (IsProductexist)
                        {
                            UpdateProductLogs(int.Parse(ExelP_id_exist), $"تم فك الربط للسلعة ({prductname_ar} | {prductname_en}) , رقم السلعة ({product.prf_id}) ", ref transaction, ref parameter);
                        }
                    }
                }
                else
                {
                    var product = new ClsProduct(pid);
                    product.GetRecord();
                    // Checked against the snapshot taken before this loop, not the staged updates.
                    var IsProductexist = productist.Where(p => p.p_id == product.p_id).ToList().Count > 0;

                    string prductname_ar = string.IsNullOrEmpty(product.p_title_ar) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.p_title_ar);
                    string prductname_en =string.IsNullOrEmpty(product.p_title_eng) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.p_title_eng);
                    string prductlink = string.IsNullOrEmpty(product.p_url) ? "" : Octopus.Classes.ClsGlobal.toDbString(product.p_url);
                    if (dgv_Chk_link == 1 && dgv_col_suitability == "0")
                    {
                        product.p_id = pid;
                        product.p_excelproduct_id = int.Parse(ExelP_id_exist);
                        product.p_ChkDifferentItem = "0";
                        product.UpdateSqlCommands(ref transaction, ref parameter);
                        // A web product with no market adds 0 to the list.
                        listof_marketid.Add(product.p_market_id.GetValueOrDefault());
                        productvalue.Add(product.p_id);
                        //if product wasn't linked before and comfired to link now
                        if (!IsProductexist)
                        {
                            UpdateProductLogs(int.Parse(ExelP_id_exist), $"تم ربط السلعة ({prductname_ar} | {prductname_en}) , رقم السلعة ({product.p_id}) , رابط السلعة ({prductlink})", ref transaction, ref parameter);
                        }
                    }
                    else if (dgv_Chk_link == 0 && dgv_col_suitability == "0")
                    {
                        product.p_ChkDifferentItem = "0";
                        product.p_excelproduct_id = null;
                        product.UpdateSqlCommands(ref transaction, ref parameter);

                        if (IsProductexist)
                        {
                            UpdateProductLogs(int.Parse(ExelP_id_exist), $"تم فك الربط للسلعة ({prductname_ar} | {prductname_en}) , رقم السلعة ({product.p_id}) , رابط السلعة ({prductlink})", ref transaction, ref parameter);
                        }
                    }
                    //product not similar or differebt 
                    else
                    {
                        // The grid's chk_suitable text is stored unchanged as the different flag.
                        product.p_ChkDifferentItem = dgv_ProductItems.Rows[i].Cells["dgv_col_chk_suitable"].Value.ToString();
                        product.p_excelproduct_id = null;
                        product.UpdateSqlCommands(ref transaction, ref parameter);

                        if (IsProductexist)
                        {
                            UpdateProductLogs(int.Parse(ExelP_id_exist), $"تم فك الربط للسلعة ({prductname_ar} | {prductname_en}) , رقم السلعة ({product.p_id}) , رابط السلعة ({prductlink})", ref transaction, ref parameter);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Saving is delegated entirely to SaveData.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Stages an insert of a log row tied to excel product productid, authored by the current
        /// employee. Each call takes a fresh id from GetNextId for the ProductLogs table.
        /// </summary>
        private void UpdateProductLogs(int productid, string description, ref ArrayList transactions, ref ArrayList parameters)
        {
            ClsProductLogs nprl = new ClsProductLogs();
            nprl.plog_id = CGlobal.GetNextId(Table_Names.ProductLogs);
            nprl.plog_emp_id = Octopus.Classes.ClsGlobal.SharedData.currentEmployee.emp_id;
            nprl.plog_desc = description;
            nprl.plog_ep_id = productid;
            nprl?.AddSqlCommands(ref transactions, ref parameters);
        }

    }
}

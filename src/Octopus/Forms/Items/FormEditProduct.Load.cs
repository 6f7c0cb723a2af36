using static ClsFenmevik;
using Fenmevik.ElasticsearchAPI;
using Octopus.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    public partial class FormEditProduct : Form
    {
        // The product line the new product is added under (FormProductLines, btn_addproduct).
        private ClsProductLines productLine;
        private ElasticsearchData _elasticsearchData;
        // The stored record of the product, kept by SaveData for its change log.
        private ClsExcelproducts Ep_old;
        // The attribute values loaded by Fill_combo_of_Excelproduct, for the change log.
        private OldExcelValues old_ex_val = new OldExcelValues();
        private ClsItem_Type type_old;
        private List<ClsItem_Type> listItemtype = new List<ClsItem_Type>();
        // True while the form itself fills its combo boxes, so that their change events don't
        // load the next combo box a second time.
        private bool OnLoadFrist = false;

        public FormEditProduct(ClsProductLines product)
        {
            InitializeComponent();
            productLine = product;
            InitializeSearchConfigs();
        }

        /// <summary>
        /// The Elasticsearch client that SaveData indexes the product with. The base URL is stored
        /// as is, the user name and password encrypted.
        /// </summary>
        private void InitializeSearchConfigs()
        {
            ClsConfig_settings settings = new ClsConfig_settings(byte.Parse(CGlobal.ElasticApi.BaseUrl.GetHashCode().ToString()));
            settings.GetRecord();
            ElasticsearchConfigs elasticsearchConfigs = new ElasticsearchConfigs(settings.ctsett_description);

            settings = new ClsConfig_settings(byte.Parse(CGlobal.ElasticApi.UserName.GetHashCode().ToString()));
            settings.GetRecord();
            elasticsearchConfigs.UserName = CGlobal.Decryption(settings.ctsett_description);

            settings = new ClsConfig_settings(byte.Parse(CGlobal.ElasticApi.Password.GetHashCode().ToString()));
            settings.GetRecord();
            elasticsearchConfigs.Password = CGlobal.Decryption(settings.ctsett_description);

            _elasticsearchData = new ElasticsearchData(elasticsearchConfigs);
        }

        /// <summary>
        /// Opens the form on a new product of the given product line: the item type, the brand
        /// (second level) and the product (third level) are chosen as that line has them, which
        /// loads its attribute values. With Excelproductid (FormExtendedExcelProducts) it opens on
        /// that excel product: its names, stored values and linked products.
        /// </summary>
        private void FormLoad()
        {
            OnLoadFrist = true;
            try
            {
                IsExcelproduct = true;
                listof_marketid = new List<int>();
                MovedIds = new List<long>();
                if (Excelproductid != 0)
                    ExelP_id_exist = Excelproductid.ToString();
                FillItemtype_Combo();
                if (productLine != null && productLine.pl_prim_type != null)
                {
                    ClsItem_Type primaryType = new ClsItem_Type(productLine.pl_prim_type.Value);
                    primaryType.GetRecord();
                    if (primaryType.Type_Parent != null)
                        ItemTypes.SelectedValue = primaryType.Type_Parent;
                    LoadComboOfSecondLevelProductLines();
                    if (productLine.pl_parent != null)
                        cb_Productline.SelectedValue = productLine.pl_parent;
                    cb_SonProduct.SelectedValue = productLine.pl_id;
                    loadcombo_attributevalue();
                }
                if (Excelproductid != 0)
                {
                    ClsExcelproducts excelProduct = new ClsExcelproducts(Excelproductid);
                    excelProduct.GetRecord();
                    txtnameAR.Text = excelProduct.ep_arabicName;
                    txtnameEN.Text = excelProduct.ep_englishName;
                    txt_GTIN.Text = excelProduct.ep_Barcode;
                    txtExcelProductId.Text = ExelP_id_exist;
                    txtExcelProductId.Visible = lblExcelProductId.Visible = true;
                    chb_EndSimilarity.Checked = excelProduct.ep_has_similerproducts == ClsGlobal.Similarproduct_or_App.One.GetHashCode();
                    chb_EditWithoutLink.Checked = excelProduct.ep_has_similerproducts == ClsGlobal.Similarproduct_or_App.Two.GetHashCode();
                    ch_DisplayinMobileAPP.Checked = excelProduct.ep_disable_pr_inapp == ClsGlobal.Similarproduct_or_App.Zero.GetHashCode();
                    pnlOfferImage.Visible = excelProduct.ep_isOffer != null || excelProduct.ep_isBundle != null;
                    old_ex_val.cb_SonProduct_id = excelProduct.ep_productLine.ToString();
                    // Fill_combo_of_Excelproduct fills the item types again.
                    listItemtype.Clear();
                    Fill_combo_of_Excelproduct(Excelproductid);
                    fillDifferentProductandIrrelevant_checkBox(ExelP_id_exist);
                    Fill_dgv_ProductItems_fromproduct(txt_GTIN.Text, Excelproductid);
                    Enablecontrols(!pnlOfferImage.Visible);
                }
                FillBrandProductDgv(false);
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ اثناء تحميل بيانات السلعة");
            }
            OnLoadFrist = false;
        }

        private void ItemTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnLoadFrist)
                return;
            try
            {
                LoadComboOfSecondLevelProductLines();
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ اثناء تحميل الماركات");
            }
        }

        private void cb_SonProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnLoadFrist)
                return;
            try
            {
                loadcombo_attributevalue();
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBox.Show("حدث خطأ اثناء تحميل مواصفات المنتج");
            }
        }

        /// <summary>
        /// The second-level product lines (brands) that have a third-level line whose primary or
        /// secondary item type is a child of the chosen item type. A blank row with id -1 goes first.
        /// </summary>
        private void LoadComboOfSecondLevelProductLines()
        {
            ClsItem_Type itemType = ItemTypes.SelectedItem as ClsItem_Type;
            cb_Productline.DataSource = null;
            cb_Productline.Items.Clear();
            if (itemType == null || itemType.type_id == -1)
                return;
            DataTable dt = ParameterizedQuery.Read(@"select distinct plLevel2.pl_id, plLevel2.pl_name
                        from productLines plLevel2
                        inner join productLines plLevel3 on plLevel3.pl_parent = plLevel2.pl_id
                        inner join item_type it3 on (plLevel3.pl_prim_type = it3.type_id or plLevel3.pl_sec_type = it3.type_id)
                        where it3.Type_Parent = @type_id
                        order by plLevel2.pl_name", new SqlParameter("@type_id", itemType.type_id));
            cb_Productline.DisplayMember = "pl_name";
            cb_Productline.ValueMember = "pl_id";
            DataRow drnew = dt.NewRow();
            drnew[0] = -1;
            drnew[1] = "";
            dt.Rows.InsertAt(drnew, 0);
            cb_Productline.DataSource = dt;
        }

        /// <summary>
        /// Fills cb_value1..9 with the values of the chosen product's attributes, in attribute
        /// order, and hides the combo boxes left over. It also shows the product's item types.
        /// </summary>
        private void loadcombo_attributevalue()
        {
            ComboBox[] valueCombos = { cb_value1, cb_value2, cb_value3, cb_value4, cb_value5, cb_value6, cb_value7, cb_value8, cb_value9 };
            Label[] valueLabels = { lb_value1, lb_value2, lb_value3, lb_value4, lb_value5, lb_value6, lb_value7, lb_value8, lb_value9 };
            for (int i = 0; i < valueCombos.Length; i++)
            {
                valueCombos[i].DataSource = null;
                valueCombos[i].Visible = false;
                valueLabels[i].Visible = false;
            }
            tb_itemType.Text = "";
            txt_pl_sectype.Text = "";

            long pl_id;
            if (cb_SonProduct.SelectedValue == null || !long.TryParse(cb_SonProduct.SelectedValue.ToString(), out pl_id) || pl_id == -1)
                return;

            ClsProductLines sonProduct = new ClsProductLines(pl_id);
            sonProduct.GetRecord();
            tb_itemType.Text = GetItemTypeName(sonProduct.pl_prim_type);
            txt_pl_sectype.Text = GetItemTypeName(sonProduct.pl_sec_type);

            List<ClsProductAttributes> productAttributes = OrderedAttributesOfLine(pl_id, out DataTable dataTable);
            for (int i = 0; i < productAttributes.Count && i < valueCombos.Length; i++)
            {
                string attributeName = dataTable.Rows.Cast<DataRow>()
                    .Where(row => Convert.ToInt64(row["pa_luv_id"]) == productAttributes[i].pa_luv_id)
                    .Select(row => row["luv_name"].ToString()).FirstOrDefault();
                loading_Productvalue(valueCombos[i], valueLabels[i], pl_id.ToString(), productAttributes[i].pa_luv_id.ToString(), attributeName);
            }
        }

        /// <summary>
        /// The attributes of a product line (productAttributes joined to lookup_values), in the
        /// order of the value combos; dataTable holds the rows read.
        /// </summary>
        private List<ClsProductAttributes> OrderedAttributesOfLine(long pl_id, out DataTable dataTable)
        {
            dataTable = ParameterizedQuery.Read("select * from productAttributes pr \n" +
                " inner join lookup_values look on look.luv_title_id = pr.pa_title_id \n" +
                " and look.luv_id = pr.pa_luv_id \n " +
                "where pa_pl_id = @pl_id and look.luv_title_id = @title_id \n" +
                " order by look.luv_name",
                new SqlParameter("@pl_id", pl_id),
                new SqlParameter("@title_id", ClsGlobal.LookUpTitles.attributes.GetHashCode()));
            return Getorderingproductattributelist(dataTable);
        }

        private static string GetItemTypeName(long? type_id)
        {
            if (type_id == null)
                return "";
            ClsItem_Type itemType = new ClsItem_Type(type_id.Value);
            itemType.GetRecord();
            return itemType.type;
        }

        /// <summary>
        /// The attributes of the rows (productAttributes joined to lookup_values), ordered by
        /// pa_order; attributes without an order keep the order of the rows, after the others.
        /// </summary>
        private List<ClsProductAttributes> Getorderingproductattributelist(DataTable dataTable)
        {
            List<ClsProductAttributes> productAttributes = new List<ClsProductAttributes>();
            foreach (DataRow row in dataTable.Rows)
            {
                ClsProductAttributes attribute = new ClsProductAttributes();
                attribute.pa_pl_id = Convert.ToInt64(row["pa_pl_id"]);
                attribute.pa_luv_id = Convert.ToInt64(row["pa_luv_id"]);
                attribute.pa_title_id = Convert.ToInt64(row["pa_title_id"]);
                if (row["pa_order"] != DBNull.Value)
                    attribute.pa_order = Convert.ToInt32(row["pa_order"]);
                productAttributes.Add(attribute);
            }
            return productAttributes.OrderBy(attribute => attribute.pa_order == null).ThenBy(attribute => attribute.pa_order).ToList();
        }

        /// <summary>
        /// Builds the item-type tree under root from the flat list: a type whose parent is not in
        /// the list hangs on the root, every other type under its parent. Each node's Tag is its
        /// type.
        /// </summary>
        private void ComposeTree(TreeNode root, List<ClsItem_Type> itemTypes)
        {
            ClsItem_Type parentType = root.Tag as ClsItem_Type;
            foreach (ClsItem_Type itemType in itemTypes)
            {
                bool isChild = parentType == null
                    ? !itemTypes.Any(other => other.type_id == itemType.Type_Parent)
                    : itemType.Type_Parent == parentType.type_id;
                if (!isChild)
                    continue;
                TreeNode node = new TreeNode(itemType.type);
                node.Tag = itemType;
                root.Nodes.Add(node);
                ComposeTree(node, itemTypes);
            }
        }

        /// <summary>
        /// Lists the tree under root in order into list; each level's names get one more indent
        /// before them, so the combo box shows the tree.
        /// </summary>
        private void ListTree(TreeNode root, string prefix, string indent, List<ClsItem_Type> list)
        {
            foreach (TreeNode node in root.Nodes)
            {
                ClsItem_Type itemType = (ClsItem_Type)node.Tag;
                ClsItem_Type listed = new ClsItem_Type();
                listed.type_id = itemType.type_id;
                listed.type = prefix + itemType.type;
                listed.Type_Parent = itemType.Type_Parent;
                list.Add(listed);
                ListTree(node, prefix + indent, indent, list);
            }
        }

        /// <summary>
        /// A GTIN has 8, 12, 13 or 14 digits, and its last digit is the check digit: weighting
        /// the other digits 3, 1, 3, ... from the right, the total plus the check digit is a
        /// multiple of 10.
        /// </summary>
        private bool ValidateGTIN(string gtin)
        {
            gtin = gtin.Trim();
            if (!(gtin.Length == 8 || gtin.Length == 12 || gtin.Length == 13 || gtin.Length == 14) || !gtin.All(c => c >= '0' && c <= '9'))
                return false;
            int sum = 0;
            int weight = 3;
            for (int i = gtin.Length - 2; i >= 0; i--)
            {
                sum += (gtin[i] - '0') * weight;
                weight = 4 - weight;
            }
            return (10 - sum % 10) % 10 == gtin[gtin.Length - 1] - '0';
        }

        /// <summary>
        /// The ads that link to the excel product.
        /// </summary>
        private DataTable CheckIfProductInAds(long productID)
        {
            return ParameterizedQuery.Read("select * from Ads where ads_linketo_ep_id = @ep_id", new SqlParameter("@ep_id", productID));
        }

        /// <summary>
        /// Shows the product's image in the small picture box: the primary image, else the first
        /// one that can be read. An image uploaded from this machine is read from the folder
        /// beside the program, the others from the image server.
        /// </summary>
        private void Loadsmallimageforexcelproduct(long ep_id)
        {
            pic_excelproduct.Image = null;
            DataTable images = ParameterizedQuery.Read("select ep_img_path from excelproducts_images where ep_img_epid = @ep_id order by ep_img_primary desc, ep_img_id",
                new SqlParameter("@ep_id", ep_id));
            foreach (DataRow row in images.Rows)
            {
                string imagePath = row["ep_img_path"].ToString();
                string localPath = Path.GetDirectoryName(Application.ExecutablePath) + "/" + imagePath;
                ProductImageFromFtp image = CGlobal.GetImageFromUrl(File.Exists(localPath) ? localPath : CGlobal.ImageBasePath + "/" + imagePath, true);
                if (image != null && image.Image != null)
                {
                    pic_excelproduct.Image = image.Image;
                    return;
                }
            }
        }

        /// <summary>
        /// Shows how many pulled products carry the GTIN without being linked to this product;
        /// the label is hidden when there are none.
        /// </summary>
        private void LoadGtinproductlabelifexist(string gtin, long ep_id)
        {
            lbl_GtinProducts.Visible = false;
            if (string.IsNullOrEmpty(gtin))
                return;
            DataTable count = ParameterizedQuery.Read("select count(*) from Product where p_code = @gtin and (p_excelproduct_id is null or p_excelproduct_id <> @ep_id)",
                new SqlParameter("@gtin", gtin), new SqlParameter("@ep_id", ep_id));
            int products = Convert.ToInt32(count.Rows[0][0]);
            if (products > 0)
            {
                lbl_GtinProducts.Text = "يوجد ( " + products + " ) سلعة بنفس ال GTIN غير مربوطة على هذه السلعة";
                lbl_GtinProducts.Visible = true;
            }
        }

        /// <summary>
        /// Lists the pulled products of the chosen brand (cb_Productline) by their Arabic or
        /// English brand name: the ones not linked to an excel product, or with linkedProducts
        /// the linked ones.
        /// </summary>
        private void FillBrandProductDgv(bool linkedProducts)
        {
            DgvBrandProduct.DataSource = null;
            long brandId;
            if (cb_Productline.SelectedValue == null || !long.TryParse(cb_Productline.SelectedValue.ToString(), out brandId) || brandId == -1)
                return;
            ClsProductLines brand = new ClsProductLines(brandId);
            brand.GetRecord();
            string sql = @"select p.p_id, p.p_title_ar, p.p_title_eng, m.market_name as marketname, p.p_price, p.p_code
                           from Product p inner join Market m on m.market_id = p.p_market_id
                           where (p.p_brand_ar = @brand_ar or p.p_brand_en = @brand_en) and p.p_excelproduct_id is "
                         + (linkedProducts ? "not null" : "null") + " order by p.p_title_ar";
            DgvBrandProduct.DataSource = ParameterizedQuery.Read(sql,
                new SqlParameter("@brand_ar", (object)brand.pl_name ?? DBNull.Value),
                new SqlParameter("@brand_en", (object)brand.pl_EnName ?? DBNull.Value));
        }
    }
}

/*
 * Fills the product-editing form's lookup controls from the database and checks the user's input
 * before a product record is accepted. Three loaders bind distinct category, brand and market
 * names to their list controls. FillItemtype_Combo reads part of the item-type hierarchy into the
 * listItemtype field, builds a tree from it with ComposeTree, and flattens that tree with ListTree
 * into the combo's list. Validateinput checks the required fields in a fixed order and, when a
 * GTIN is entered, combines GetResultifGTINExist's duplicate answer with ValidateGTIN.
 * Validateifnameexist and fillDifferentProductandIrrelevant_checkBox look up ClsExcelproducts
 * records by filter strings built from control text or an id.
 */
using static ClsFenmevik;
using Octopus.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    public partial class FormEditProduct : Form
    {

        public void loading_cate_ex()
        {
            // Category ids are not read: every row gets the constant 1 as its value, so only the
            // display name tells selections apart. DISTINCT on the English name also merges
            // categories that share a name.
            var sql = " Select distinct categ_name_eng as 'categname', 1 as 'categ_id'  FROM category WHERE categ_name_eng IS NOT NULL ORDER BY categ_name_eng";

            ArrayList rows = new ArrayList();

            // The column aliases in the SELECT are what DisplayMember and ValueMember below refer
            // to, so renaming one means renaming the other.
            sqlEngine.ReadData(sql, ref rows);

            chb_cat_ex.DisplayMember = "categname";
            chb_cat_ex.ValueMember = "categ_id";
            chb_cat_ex.DataSource = rows;
        }
        public void loading_brand_ex()
        {
            // Brands come straight from the Product table. Both nulls and empty strings are
            // excluded, and every brand again gets the constant value 1.
            var sql = " Select distinct p_brand_en as 'brand name',  1 as 'p_id'  FROM Product WHERE p_brand_en IS NOT NULL and p_brand_en!='' ORDER BY p_brand_en";

            ArrayList rows = new ArrayList();

            sqlEngine.ReadData(sql, ref rows);

            // The alias contains a space, so this display member must keep the space exactly as
            // written in the query.
            chb_brand_ex.DisplayMember = "brand name";
            chb_brand_ex.ValueMember = "p_id";
            chb_brand_ex.DataSource = rows;
        }


        public void loading_market_ex()
        {
            // Unlike the other two loaders, markets keep their real market_id as the value.
            // DISTINCT covers both columns, so two ids sharing one name still give two rows.
            var sql = " Select distinct market_name, market_id  FROM market WHERE market_name  IS NOT NULL ORDER BY market_name ";

            ArrayList rows = new ArrayList();

            sqlEngine.ReadData(sql, ref rows);

            chb_market_ex.DisplayMember = "market_name";
            chb_market_ex.ValueMember = "market_id";
            chb_market_ex.DataSource = rows;
        }

        private void fillDifferentProductandIrrelevant_checkBox(string EP_ID_str)
        {
            try
            {

                ClsExcelproducts record;

                // The filter is the EP_ID_str text appended to "ep_id=", so the caller must pass a
                // bare numeric id.
                ClsExcelproducts.Functions.GetRecord("ep_id=" + EP_ID_str, out record);

                // Both boxes are cleared first, so a null status or any status other than 5 or 6
                // leaves both unchecked. The two branches are exclusive, so at most one box ends
                // up checked.
                chkOutOfScope.Checked = false;
                chkMismatching.Checked = false;

                if (record.ep_status != null)
                { 
            
                    if (record.ep_status == 5)
                    {
                        chkOutOfScope.Checked = true;
                    }
                    else if (record.ep_status == 6)
                    {
                        chkMismatching.Checked = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // After logging, the exception is passed back to the caller, unlike
                // FillItemtype_Combo, which only shows a message.
                ClsGlobal.LogError("Exception in function fillDifferentProductandIrrelevant_checkBox() => " + ex.Message);
                throw ex;
            }
        }

        private void FormSelectDifferentItems_Load(object sender, EventArgs e)
        {
            FormLoad();
        }

        public void FillItemtype_Combo()
        {
            try
            {

                // The join chain it3 to it2 to it1 follows Type_Parent twice. The first half keeps
                // types that have a grandchild, and the second half keeps types that have both a
                // parent and a child. Types with no children never appear. UNION removes types
                // that qualify in both halves.
                string sql = @" select distinct it1.[type_id],it1.[type],it1.[type_EnName],it1.[Type_Parent] 
           from item_type it3
               inner join  item_type it2 on it2.type_id= it3.[Type_Parent] 
               inner join  item_type it1 on it1.type_id=it2.[Type_Parent] 

   union 

select distinct it2.[type_id],it2.[type],it2.[type_EnName],it2.[Type_Parent] 
           from item_type it3
                inner join  item_type it2 on it2.type_id= it3.[Type_Parent] 
                inner join  item_type it1 on it1.type_id=it2.[Type_Parent] 
  order by  type";

                TreeNode Item_Root = new TreeNode();
                DataTable dt = new DataTable();
                sqlEngine.ReadData(sql, out dt);


                // Column positions 0 to 3 follow the SELECT order type_id, type, type_EnName,
                // Type_Parent.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ClsItem_Type item = new ClsItem_Type();

                    item.type_id = Int64.Parse(dt.Rows[i][0].ToString());
                    item.type = dt.Rows[i][1].ToString();
                    item.type_EnName = dt.Rows[i][2].ToString();

                    // A NULL parent becomes an empty string through ToString, so top-level types
                    // keep the default Type_Parent.
                    if (!String.IsNullOrEmpty(dt.Rows[i][3].ToString()))
                        item.Type_Parent = Int64.Parse(dt.Rows[i][3].ToString());


                    // Items are appended to the listItemtype field, which this method does not
                    // clear before adding.
                    listItemtype.Add(item);
                }

                List<ClsItem_Type> listItemtypeTree = new List<ClsItem_Type>();
                // The flat list is composed under Item_Root and then passed to ListTree with an
                // empty prefix and the dash string, which fills listItemtypeTree for binding.
                ComposeTree(Item_Root, listItemtype);
                ListTree(Item_Root, String.Empty, "- - - - - - - ", listItemtypeTree);
                // The placeholder with type_id -1 goes at index 0. Validateinput treats -1 as
                // "nothing chosen".
                ClsItem_Type type = new ClsItem_Type();
                type.type_id = -1;
                type.type = "--إختر نوع السلعة--";

                listItemtypeTree.Insert(0, type);

                ItemTypes.DataSource = listItemtypeTree;
                ItemTypes.ValueMember = ClsItem_Type.Column_Names.type_id;
                ItemTypes.DisplayMember = ClsItem_Type.Column_Names.type;
            }
            catch (Exception exp)
            {
                // Errors are logged and a generic message is shown, without being rethrown.
                ClsGlobal.LogError(exp, "Error in FillItemtype_Combo");
                MessageBox.Show("حدث خطأ اثناء تحميل البيانات");
            }
        }


        /// <summary>
        /// The default id of -1 means a new product. Any other id is excluded from the search so
        /// the edited record does not match itself.
        /// </summary>
        private bool Validateifnameexist(long id = -1)
        {
            ClsExcelproducts newrec = new ClsExcelproducts();

            string sql = "";

            // Each field joins the filter only when its toDbString result is non-empty, and " OR "
            // is added only if earlier text exists. Example: Arabic "A", English empty, GTIN "123"
            // gives "ep_arabicName = N'A' OR ep_Barcode = N'123' ".
            sql += !String.IsNullOrEmpty(ClsGlobal.toDbString(txtnameAR.Text)) ? "ep_arabicName = N'" + ClsGlobal.toDbString(txtnameAR.Text) + "'" : "";
            sql += !String.IsNullOrEmpty(ClsGlobal.toDbString(txtnameEN.Text)) ? (sql.Length > 0 ? " OR ep_englishName = N'" + ClsGlobal.toDbString(txtnameEN.Text) + "' " : " ep_englishName = N'" + ClsGlobal.toDbString(txtnameEN.Text) + "'") : "";
            sql += !String.IsNullOrEmpty(ClsGlobal.toDbString(txt_GTIN.Text)) ? (sql.Length > 0 ? " OR ep_Barcode = N'" + ClsGlobal.toDbString(txt_GTIN.Text) + "' " : " ep_Barcode = N'" + ClsGlobal.toDbString(txt_GTIN.Text) + "'") : "";

            // Example with id 7: "(ep_arabicName = N'A' OR ...) and ep_id !=7". The parentheses
            // keep the OR terms together.
            sql = id != -1 ? string.Format("({0}) and ep_id !={1}", sql, id) : sql;

            ClsExcelproducts.Functions.GetRecord(sql, out newrec);
            // Any match returns false. The message names the first field that equals the found
            // record, checked in the order Arabic, English, GTIN. The Arabic name is compared with
            // trimmed raw text, while the other two are compared with their toDbString form. When
            // none is equal, a general similar-product warning is shown.
            if (newrec != null)
            {
                if (newrec.ep_arabicName == txtnameAR.Text.Trim())
                {
                    System.Windows.Forms.MessageBox.Show("الاسم العربي موجود مسبقا برجاء تغييره");
                    txtnameAR.Focus();

                }
                else if (newrec.ep_englishName == ClsGlobal.toDbString(txtnameEN.Text))
                {
                    System.Windows.Forms.MessageBox.Show("الاسم الانجليزي موجود مسبقا برجاء تغييره");
                    txtnameEN.Focus();
                }
                else if (newrec.ep_Barcode == ClsGlobal.toDbString(txt_GTIN.Text))
                {
                    System.Windows.Forms.MessageBox.Show("الGTIN موجود مسبقا برجاء تغييره");
                    txt_GTIN.Focus();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("يوجد منتج مشابه لهذا المنتج يرجي التحقق منه!!");

                }


                return false;
            }
            return true;



        }
        /// <summary>
        /// Checks run in order: Arabic name, item type, product line, son product, then the
        /// optional GTIN. The first failure shows a message, focuses that control and returns
        /// false.
        /// </summary>
        public bool Validateinput()
        {
            try
            {
                if (string.IsNullOrEmpty(txtnameAR.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("يرجاء ادخال الاسم بالعربي");
                    txtnameAR.Focus();
                    return false;
                }
                // SelectedValue is parsed as an int. A non-numeric value throws, and the catch
                // below turns that into false.
                if (ItemTypes.SelectedValue == null || int.Parse(ItemTypes.SelectedValue.ToString()) == -1)
                {
                    System.Windows.Forms.MessageBox.Show("برجاء اختيار انواع السلع");
                    ItemTypes.Focus();
                    return false;
                }
                if (cb_Productline.SelectedValue == null || int.Parse(cb_Productline.SelectedValue.ToString()) == -1)
                {
                    System.Windows.Forms.MessageBox.Show("برجاء اختيار الماركة");
                    cb_Productline.Focus();
                    return false;
                }
                if (cb_SonProduct.SelectedValue == null || int.Parse(cb_SonProduct.SelectedValue.ToString()) == -1)
                {
                    System.Windows.Forms.MessageBox.Show("برجاء اختيار المنتح");
                    cb_SonProduct.Focus();
                    return false;
                }
                // The duplicate check runs first and may show its own dialog before ValidateGTIN
                // is called. When the GTIN is valid, the duplicate check's answer becomes the
                // result.
                if (!string.IsNullOrEmpty(txt_GTIN.Text))
                {
                    var res = GetResultifGTINExist();


                    if (!ValidateGTIN(txt_GTIN.Text))
                    {
                        MessageBox.Show(
                        "هذا ال GTIN " + txt_GTIN.Text.Trim() + " غير صحيح",
                     "خطأ",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1,
                     MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        txt_GTIN.Focus();
                        return false;
                    }
                    return res;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGlobal.LogError(ex, "Error in Validateinput");
                MessageBox.Show("حدث خطأ اثناء فحص البيانات التي تم ادخالها");
                return false;
            }


        }

        /// <summary>
        /// Returns false only when other records share the GTIN and the user presses Cancel. No
        /// match, or pressing OK, returns true.
        /// </summary>
        private bool GetResultifGTINExist()
        {

            // When editing an existing record whose id is held in ExelP_id_exist, that record is
            // excluded from the barcode search.
            if (IsExcelproduct && !string.IsNullOrEmpty(ExelP_id_exist))
            {
                ArrayList arr2 = new ArrayList();
                // The ep_Barcode <> '' term keeps records with blank barcodes out of the list.
                ClsExcelproducts.Functions.GetRecords("ep_Barcode = '" + ClsGlobal.toDbString(txt_GTIN.Text) + "' and ep_id <> " + ExelP_id_exist + " and ep_Barcode <> '' ", out arr2);

                List<ClsExcelproducts> lists = arr2.Cast<ClsExcelproducts>().ToList();

                if (lists.Count > 0)
                {
                    var strarr = "";
                    foreach (ClsExcelproducts item in lists)
                    {
                        strarr += item.ep_arabicName + ",";
                    }
                    // The list has at least one item here, so the string ends with a comma that
                    // Remove drops. For example, "A,B," becomes "A,B".
                    strarr = strarr.Remove(strarr.Length - 1);
                    DialogResult dr = MessageBox.Show(
                    "هذا ال GTIN موجود مسبقا في السلع التالية ( " + strarr + " )",
                 "",
                 MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1,
                 MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }



                }

                return true;
            }
            else
            {
                ArrayList arr2 = new ArrayList();
                // For a new product, no id is excluded, so every record with this barcode is
                // listed.
                ClsExcelproducts.Functions.GetRecords("ep_Barcode = '" + ClsGlobal.toDbString(txt_GTIN.Text) + "'  and ep_Barcode <> '' ", out arr2);

                List<ClsExcelproducts> lists = arr2.Cast<ClsExcelproducts>().ToList();

                if (lists.Count > 0)
                {
                    var strarr = "";
                    foreach (ClsExcelproducts item in lists)
                    {
                        strarr += item.ep_arabicName + ",";
                    }
                    strarr = strarr.Remove(strarr.Length - 1);
                    DialogResult dr = MessageBox.Show(
                    "هذا ال GTIN موجود مسبقا في السلع التالية ( " + strarr + " )",
                 "",
                 MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1,
                 MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }



                }

                return true;
            }

        }
    }
}

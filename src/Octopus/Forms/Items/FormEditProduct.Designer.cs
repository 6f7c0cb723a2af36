namespace Octopus.Forms.Items
{
    partial class FormEditProduct
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditProduct));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtnameAR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtnameEN = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_GTIN = new System.Windows.Forms.TextBox();
            this.lbl_GtinProducts = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ItemTypes = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cb_Productline = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_SonProduct = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_itemType = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_pl_sectype = new System.Windows.Forms.TextBox();
            this.cb_type = new System.Windows.Forms.ComboBox();
            this.lblExcelProductId = new System.Windows.Forms.Label();
            this.txtExcelProductId = new System.Windows.Forms.TextBox();
            this.txt_productid = new System.Windows.Forms.TextBox();
            this.lb_value1 = new System.Windows.Forms.Label();
            this.cb_value1 = new System.Windows.Forms.ComboBox();
            this.lb_value2 = new System.Windows.Forms.Label();
            this.cb_value2 = new System.Windows.Forms.ComboBox();
            this.lb_value3 = new System.Windows.Forms.Label();
            this.cb_value3 = new System.Windows.Forms.ComboBox();
            this.lb_value4 = new System.Windows.Forms.Label();
            this.cb_value4 = new System.Windows.Forms.ComboBox();
            this.lb_value5 = new System.Windows.Forms.Label();
            this.cb_value5 = new System.Windows.Forms.ComboBox();
            this.lb_value6 = new System.Windows.Forms.Label();
            this.cb_value6 = new System.Windows.Forms.ComboBox();
            this.lb_value7 = new System.Windows.Forms.Label();
            this.cb_value7 = new System.Windows.Forms.ComboBox();
            this.lb_value8 = new System.Windows.Forms.Label();
            this.cb_value8 = new System.Windows.Forms.ComboBox();
            this.lb_value9 = new System.Windows.Forms.Label();
            this.cb_value9 = new System.Windows.Forms.ComboBox();
            this.ch_DisplayinMobileAPP = new System.Windows.Forms.CheckBox();
            this.chb_EditWithoutLink = new System.Windows.Forms.CheckBox();
            this.chb_EndSimilarity = new System.Windows.Forms.CheckBox();
            this.chkOutOfScope = new System.Windows.Forms.CheckBox();
            this.chkMismatching = new System.Windows.Forms.CheckBox();
            this.rd_excelproduct = new System.Windows.Forms.RadioButton();
            this.rd_product = new System.Windows.Forms.RadioButton();
            this.txt_prdid_fromproduct = new System.Windows.Forms.TextBox();
            this.pic_excelproduct = new System.Windows.Forms.PictureBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_deleteproduct = new System.Windows.Forms.Button();
            this.btn_UploadImg = new System.Windows.Forms.Button();
            this.btn_editimage = new System.Windows.Forms.Button();
            this.btnMakeOffer = new System.Windows.Forms.Button();
            this.btn_EditPrice = new System.Windows.Forms.Button();
            this.btn_linkproduct = new System.Windows.Forms.Button();
            this.btn_showLoggedChanges = new System.Windows.Forms.Button();
            this.btn_showremoveditem = new System.Windows.Forms.Button();
            this.panel_item = new System.Windows.Forms.Panel();
            this.lbl_item = new System.Windows.Forms.Label();
            this.pnlOfferImage = new System.Windows.Forms.Panel();
            this.BTN_Edite_Offer = new System.Windows.Forms.Button();
            this.pnlOfferOnEProduct = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.dgv_ProductItems = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chb_brand_ex = new System.Windows.Forms.CheckedListBox();
            this.chb_market_ex = new System.Windows.Forms.CheckedListBox();
            this.chb_cat_ex = new System.Windows.Forms.CheckedListBox();
            this.tb_description = new System.Windows.Forms.TextBox();
            this.bt_search = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_Similarity = new System.Windows.Forms.ComboBox();
            this.btnProdectSimilarty = new System.Windows.Forms.Button();
            this.resultlbl = new System.Windows.Forms.Label();
            this.resultNumlbl = new System.Windows.Forms.Label();
            this.dgv_searchProductItems = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.DgvBrandProduct = new System.Windows.Forms.DataGridView();
            this.dgv_col_chk_suitable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv_productlink = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv_col_nameAR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_col_nameEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_col_market = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_col_p_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_col_brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_col_pcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updatedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_product_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Is_shiped = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Isdisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Url = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgv_image = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgv_btn_remove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgv_col_prodID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.location = new System.Windows.Forms.DataGridViewButtonColumn();
            this.UpdateProduct = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgv_search_nameAR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_nameEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_market = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_seller = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_suitable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_col_pIDsearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_search_pcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_img = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dvg_col_add = new System.Windows.Forms.DataGridViewButtonColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_brand_nameAR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_brand_nameEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_brand_market = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_brand_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_brand_pcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.panel_item.SuspendLayout();
            this.pnlOfferImage.SuspendLayout();
            this.pnlOfferOnEProduct.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ProductItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_searchProductItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBrandProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_excelproduct)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(10, 5);
            this.groupBox1.Size = new System.Drawing.Size(1230, 125);
            this.groupBox1.Text = "بيانات السلعة";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtnameAR);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtnameEN);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_GTIN);
            this.groupBox1.Controls.Add(this.lbl_GtinProducts);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.ItemTypes);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.cb_Productline);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cb_SonProduct);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tb_itemType);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_pl_sectype);
            this.groupBox1.Controls.Add(this.cb_type);
            this.groupBox1.Controls.Add(this.lblExcelProductId);
            this.groupBox1.Controls.Add(this.txtExcelProductId);
            this.groupBox1.Controls.Add(this.txt_productid);
            this.groupBox1.Controls.Add(this.pic_excelproduct);
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Text = "الاسم العربي";
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtnameAR
            // 
            this.txtnameAR.Location = new System.Drawing.Point(110, 22);
            this.txtnameAR.Size = new System.Drawing.Size(330, 20);
            this.txtnameAR.Name = "txtnameAR";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(455, 25);
            this.label4.Text = "الاسم الانجليزي";
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtnameEN
            // 
            this.txtnameEN.Location = new System.Drawing.Point(560, 22);
            this.txtnameEN.Size = new System.Drawing.Size(330, 20);
            this.txtnameEN.Name = "txtnameEN";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(905, 25);
            this.label5.Text = "GTIN";
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // txt_GTIN
            // 
            this.txt_GTIN.Location = new System.Drawing.Point(950, 22);
            this.txt_GTIN.Size = new System.Drawing.Size(150, 20);
            this.txt_GTIN.Name = "txt_GTIN";
            this.txt_GTIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_GTIN_KeyPress);
            // 
            // lbl_GtinProducts
            // 
            this.lbl_GtinProducts.AutoSize = true;
            this.lbl_GtinProducts.Location = new System.Drawing.Point(950, 45);
            this.lbl_GtinProducts.Text = "";
            this.lbl_GtinProducts.ForeColor = System.Drawing.Color.Firebrick;
            this.lbl_GtinProducts.Visible = false;
            this.lbl_GtinProducts.Name = "lbl_GtinProducts";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 62);
            this.label16.Text = "نوع السلعة";
            this.label16.Name = "label16";
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // ItemTypes
            // 
            this.ItemTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ItemTypes.FormattingEnabled = true;
            this.ItemTypes.Location = new System.Drawing.Point(110, 59);
            this.ItemTypes.Size = new System.Drawing.Size(230, 21);
            this.ItemTypes.Name = "ItemTypes";
            this.ItemTypes.SelectedIndexChanged += new System.EventHandler(this.ItemTypes_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(355, 62);
            this.label19.Text = "الماركة";
            this.label19.Name = "label19";
            this.label19.Click += new System.EventHandler(this.label19_Click);
            // 
            // cb_Productline
            // 
            this.cb_Productline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Productline.FormattingEnabled = true;
            this.cb_Productline.Location = new System.Drawing.Point(420, 59);
            this.cb_Productline.Size = new System.Drawing.Size(230, 21);
            this.cb_Productline.Name = "cb_Productline";
            this.cb_Productline.SelectedIndexChanged += new System.EventHandler(this.cb_Productline_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(665, 62);
            this.label2.Text = "المنتج";
            this.label2.Name = "label2";
            // 
            // cb_SonProduct
            // 
            this.cb_SonProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SonProduct.FormattingEnabled = true;
            this.cb_SonProduct.Location = new System.Drawing.Point(730, 59);
            this.cb_SonProduct.Size = new System.Drawing.Size(230, 21);
            this.cb_SonProduct.Name = "cb_SonProduct";
            this.cb_SonProduct.SelectedIndexChanged += new System.EventHandler(this.cb_SonProduct_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 94);
            this.label3.Text = "النوع الأساسي";
            this.label3.Name = "label3";
            // 
            // tb_itemType
            // 
            this.tb_itemType.Location = new System.Drawing.Point(110, 91);
            this.tb_itemType.Size = new System.Drawing.Size(230, 20);
            this.tb_itemType.ReadOnly = true;
            this.tb_itemType.Name = "tb_itemType";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(355, 94);
            this.label6.Text = "النوع الثانوي";
            this.label6.Name = "label6";
            // 
            // txt_pl_sectype
            // 
            this.txt_pl_sectype.Location = new System.Drawing.Point(420, 91);
            this.txt_pl_sectype.Size = new System.Drawing.Size(230, 20);
            this.txt_pl_sectype.ReadOnly = true;
            this.txt_pl_sectype.Name = "txt_pl_sectype";
            // 
            // cb_type
            // 
            this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_type.FormattingEnabled = true;
            this.cb_type.Location = new System.Drawing.Point(665, 91);
            this.cb_type.Size = new System.Drawing.Size(230, 21);
            this.cb_type.Enabled = false;
            this.cb_type.Visible = false;
            this.cb_type.Name = "cb_type";
            // 
            // lblExcelProductId
            // 
            this.lblExcelProductId.AutoSize = true;
            this.lblExcelProductId.Location = new System.Drawing.Point(665, 94);
            this.lblExcelProductId.Text = "رقم السلعة";
            this.lblExcelProductId.Visible = false;
            this.lblExcelProductId.Name = "lblExcelProductId";
            // 
            // txtExcelProductId
            // 
            this.txtExcelProductId.Location = new System.Drawing.Point(730, 91);
            this.txtExcelProductId.Size = new System.Drawing.Size(120, 20);
            this.txtExcelProductId.ReadOnly = true;
            this.txtExcelProductId.Visible = false;
            this.txtExcelProductId.Name = "txtExcelProductId";
            // 
            // txt_productid
            // 
            this.txt_productid.Location = new System.Drawing.Point(860, 91);
            this.txt_productid.Size = new System.Drawing.Size(80, 20);
            this.txt_productid.Visible = false;
            this.txt_productid.Name = "txt_productid";
            // 
            // lb_value1
            // 
            this.lb_value1.AutoSize = true;
            this.lb_value1.Location = new System.Drawing.Point(20, 138);
            this.lb_value1.Text = "";
            this.lb_value1.Visible = false;
            this.lb_value1.Name = "lb_value1";
            // 
            // cb_value1
            // 
            this.cb_value1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value1.FormattingEnabled = true;
            this.cb_value1.Location = new System.Drawing.Point(130, 135);
            this.cb_value1.Size = new System.Drawing.Size(230, 21);
            this.cb_value1.Visible = false;
            this.cb_value1.Name = "cb_value1";
            // 
            // lb_value2
            // 
            this.lb_value2.AutoSize = true;
            this.lb_value2.Location = new System.Drawing.Point(385, 138);
            this.lb_value2.Text = "";
            this.lb_value2.Visible = false;
            this.lb_value2.Name = "lb_value2";
            // 
            // cb_value2
            // 
            this.cb_value2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value2.FormattingEnabled = true;
            this.cb_value2.Location = new System.Drawing.Point(495, 135);
            this.cb_value2.Size = new System.Drawing.Size(230, 21);
            this.cb_value2.Visible = false;
            this.cb_value2.Name = "cb_value2";
            // 
            // lb_value3
            // 
            this.lb_value3.AutoSize = true;
            this.lb_value3.Location = new System.Drawing.Point(750, 138);
            this.lb_value3.Text = "";
            this.lb_value3.Visible = false;
            this.lb_value3.Name = "lb_value3";
            // 
            // cb_value3
            // 
            this.cb_value3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value3.FormattingEnabled = true;
            this.cb_value3.Location = new System.Drawing.Point(860, 135);
            this.cb_value3.Size = new System.Drawing.Size(230, 21);
            this.cb_value3.Visible = false;
            this.cb_value3.Name = "cb_value3";
            // 
            // lb_value4
            // 
            this.lb_value4.AutoSize = true;
            this.lb_value4.Location = new System.Drawing.Point(20, 170);
            this.lb_value4.Text = "";
            this.lb_value4.Visible = false;
            this.lb_value4.Name = "lb_value4";
            // 
            // cb_value4
            // 
            this.cb_value4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value4.FormattingEnabled = true;
            this.cb_value4.Location = new System.Drawing.Point(130, 167);
            this.cb_value4.Size = new System.Drawing.Size(230, 21);
            this.cb_value4.Visible = false;
            this.cb_value4.Name = "cb_value4";
            // 
            // lb_value5
            // 
            this.lb_value5.AutoSize = true;
            this.lb_value5.Location = new System.Drawing.Point(385, 170);
            this.lb_value5.Text = "";
            this.lb_value5.Visible = false;
            this.lb_value5.Name = "lb_value5";
            // 
            // cb_value5
            // 
            this.cb_value5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value5.FormattingEnabled = true;
            this.cb_value5.Location = new System.Drawing.Point(495, 167);
            this.cb_value5.Size = new System.Drawing.Size(230, 21);
            this.cb_value5.Visible = false;
            this.cb_value5.Name = "cb_value5";
            // 
            // lb_value6
            // 
            this.lb_value6.AutoSize = true;
            this.lb_value6.Location = new System.Drawing.Point(750, 170);
            this.lb_value6.Text = "";
            this.lb_value6.Visible = false;
            this.lb_value6.Name = "lb_value6";
            // 
            // cb_value6
            // 
            this.cb_value6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value6.FormattingEnabled = true;
            this.cb_value6.Location = new System.Drawing.Point(860, 167);
            this.cb_value6.Size = new System.Drawing.Size(230, 21);
            this.cb_value6.Visible = false;
            this.cb_value6.Name = "cb_value6";
            // 
            // lb_value7
            // 
            this.lb_value7.AutoSize = true;
            this.lb_value7.Location = new System.Drawing.Point(20, 202);
            this.lb_value7.Text = "";
            this.lb_value7.Visible = false;
            this.lb_value7.Name = "lb_value7";
            // 
            // cb_value7
            // 
            this.cb_value7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value7.FormattingEnabled = true;
            this.cb_value7.Location = new System.Drawing.Point(130, 199);
            this.cb_value7.Size = new System.Drawing.Size(230, 21);
            this.cb_value7.Visible = false;
            this.cb_value7.Name = "cb_value7";
            // 
            // lb_value8
            // 
            this.lb_value8.AutoSize = true;
            this.lb_value8.Location = new System.Drawing.Point(385, 202);
            this.lb_value8.Text = "";
            this.lb_value8.Visible = false;
            this.lb_value8.Name = "lb_value8";
            // 
            // cb_value8
            // 
            this.cb_value8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value8.FormattingEnabled = true;
            this.cb_value8.Location = new System.Drawing.Point(495, 199);
            this.cb_value8.Size = new System.Drawing.Size(230, 21);
            this.cb_value8.Visible = false;
            this.cb_value8.Name = "cb_value8";
            // 
            // lb_value9
            // 
            this.lb_value9.AutoSize = true;
            this.lb_value9.Location = new System.Drawing.Point(750, 202);
            this.lb_value9.Text = "";
            this.lb_value9.Visible = false;
            this.lb_value9.Name = "lb_value9";
            this.lb_value9.Click += new System.EventHandler(this.lb_value9_Click);
            // 
            // cb_value9
            // 
            this.cb_value9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_value9.FormattingEnabled = true;
            this.cb_value9.Location = new System.Drawing.Point(860, 199);
            this.cb_value9.Size = new System.Drawing.Size(230, 21);
            this.cb_value9.Visible = false;
            this.cb_value9.Name = "cb_value9";
            // 
            // ch_DisplayinMobileAPP
            // 
            this.ch_DisplayinMobileAPP.AutoSize = true;
            this.ch_DisplayinMobileAPP.Location = new System.Drawing.Point(10, 237);
            this.ch_DisplayinMobileAPP.Text = "إظهار السلعة في تطبيق الهاتف";
            this.ch_DisplayinMobileAPP.UseVisualStyleBackColor = true;
            this.ch_DisplayinMobileAPP.Name = "ch_DisplayinMobileAPP";
            // 
            // chb_EditWithoutLink
            // 
            this.chb_EditWithoutLink.AutoSize = true;
            this.chb_EditWithoutLink.Location = new System.Drawing.Point(230, 237);
            this.chb_EditWithoutLink.Text = "تعديل بدون ربط";
            this.chb_EditWithoutLink.UseVisualStyleBackColor = true;
            this.chb_EditWithoutLink.Name = "chb_EditWithoutLink";
            // 
            // chb_EndSimilarity
            // 
            this.chb_EndSimilarity.AutoSize = true;
            this.chb_EndSimilarity.Location = new System.Drawing.Point(370, 237);
            this.chb_EndSimilarity.Text = "تم التعديل بربط";
            this.chb_EndSimilarity.UseVisualStyleBackColor = true;
            this.chb_EndSimilarity.Enabled = false;
            this.chb_EndSimilarity.Name = "chb_EndSimilarity";
            // 
            // chkOutOfScope
            // 
            this.chkOutOfScope.AutoSize = true;
            this.chkOutOfScope.Location = new System.Drawing.Point(510, 237);
            this.chkOutOfScope.Text = "خارج النطاق";
            this.chkOutOfScope.UseVisualStyleBackColor = true;
            this.chkOutOfScope.Enabled = false;
            this.chkOutOfScope.Name = "chkOutOfScope";
            this.chkOutOfScope.CheckedChanged += new System.EventHandler(this.chkOutOfScope_CheckedChanged);
            // 
            // chkMismatching
            // 
            this.chkMismatching.AutoSize = true;
            this.chkMismatching.Location = new System.Drawing.Point(630, 237);
            this.chkMismatching.Text = "غير مطابق";
            this.chkMismatching.UseVisualStyleBackColor = true;
            this.chkMismatching.Enabled = false;
            this.chkMismatching.Name = "chkMismatching";
            this.chkMismatching.CheckedChanged += new System.EventHandler(this.chkMismatching_CheckedChanged);
            // 
            // rd_excelproduct
            // 
            this.rd_excelproduct.AutoSize = true;
            this.rd_excelproduct.Location = new System.Drawing.Point(770, 237);
            this.rd_excelproduct.Text = "السلعة";
            this.rd_excelproduct.UseVisualStyleBackColor = true;
            this.rd_excelproduct.Visible = false;
            this.rd_excelproduct.Name = "rd_excelproduct";
            this.rd_excelproduct.CheckedChanged += new System.EventHandler(this.rd_excelproduct_CheckedChanged);
            // 
            // rd_product
            // 
            this.rd_product.AutoSize = true;
            this.rd_product.Location = new System.Drawing.Point(850, 237);
            this.rd_product.Text = "السلعة المسحوبة";
            this.rd_product.Checked = true;
            this.rd_product.UseVisualStyleBackColor = true;
            this.rd_product.Visible = false;
            this.rd_product.Name = "rd_product";
            this.rd_product.CheckedChanged += new System.EventHandler(this.CheckBox_checked_ofExcelproductButton1_CheckedChanged);
            // 
            // txt_prdid_fromproduct
            // 
            this.txt_prdid_fromproduct.Location = new System.Drawing.Point(970, 235);
            this.txt_prdid_fromproduct.Size = new System.Drawing.Size(80, 20);
            this.txt_prdid_fromproduct.Visible = false;
            this.txt_prdid_fromproduct.Name = "txt_prdid_fromproduct";
            // 
            // pic_excelproduct
            // 
            this.pic_excelproduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_excelproduct.Location = new System.Drawing.Point(1120, 15);
            this.pic_excelproduct.Size = new System.Drawing.Size(100, 100);
            this.pic_excelproduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_excelproduct.TabStop = false;
            this.pic_excelproduct.Name = "pic_excelproduct";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(10, 265);
            this.btn_save.Size = new System.Drawing.Size(100, 30);
            this.btn_save.Text = "حفظ";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Name = "btn_save";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_deleteproduct
            // 
            this.btn_deleteproduct.Location = new System.Drawing.Point(115, 265);
            this.btn_deleteproduct.Size = new System.Drawing.Size(100, 30);
            this.btn_deleteproduct.Text = "حذف السلعة";
            this.btn_deleteproduct.UseVisualStyleBackColor = true;
            this.btn_deleteproduct.Name = "btn_deleteproduct";
            this.btn_deleteproduct.Click += new System.EventHandler(this.btn_deleteproduct_Click);
            // 
            // btn_UploadImg
            // 
            this.btn_UploadImg.Location = new System.Drawing.Point(220, 265);
            this.btn_UploadImg.Size = new System.Drawing.Size(100, 30);
            this.btn_UploadImg.Text = "رفع صورة";
            this.btn_UploadImg.UseVisualStyleBackColor = true;
            this.btn_UploadImg.Name = "btn_UploadImg";
            this.btn_UploadImg.Click += new System.EventHandler(this.btn_UploadImg_Click);
            // 
            // btn_editimage
            // 
            this.btn_editimage.Location = new System.Drawing.Point(325, 265);
            this.btn_editimage.Size = new System.Drawing.Size(100, 30);
            this.btn_editimage.Text = "تعديل الصور";
            this.btn_editimage.UseVisualStyleBackColor = true;
            this.btn_editimage.Name = "btn_editimage";
            this.btn_editimage.Click += new System.EventHandler(this.btn_editimage_Click);
            // 
            // btnMakeOffer
            // 
            this.btnMakeOffer.Location = new System.Drawing.Point(430, 265);
            this.btnMakeOffer.Size = new System.Drawing.Size(100, 30);
            this.btnMakeOffer.Text = "عرض جديد";
            this.btnMakeOffer.UseVisualStyleBackColor = true;
            this.btnMakeOffer.Enabled = false;
            this.btnMakeOffer.Name = "btnMakeOffer";
            this.btnMakeOffer.Click += new System.EventHandler(this.btn_makeoffer_Click);
            this.btnMakeOffer.Click += new System.EventHandler(this.btn_makeoffer_Click_1);
            // 
            // btn_EditPrice
            // 
            this.btn_EditPrice.Location = new System.Drawing.Point(535, 265);
            this.btn_EditPrice.Size = new System.Drawing.Size(100, 30);
            this.btn_EditPrice.Text = "تعديل السعر";
            this.btn_EditPrice.UseVisualStyleBackColor = true;
            this.btn_EditPrice.Name = "btn_EditPrice";
            this.btn_EditPrice.Click += new System.EventHandler(this.btn_EditPrice_Click);
            // 
            // btn_linkproduct
            // 
            this.btn_linkproduct.Location = new System.Drawing.Point(640, 265);
            this.btn_linkproduct.Size = new System.Drawing.Size(100, 30);
            this.btn_linkproduct.Text = "ربط السلع";
            this.btn_linkproduct.UseVisualStyleBackColor = true;
            this.btn_linkproduct.Name = "btn_linkproduct";
            this.btn_linkproduct.Click += new System.EventHandler(this.btn_linkproduct_Click);
            // 
            // btn_showLoggedChanges
            // 
            this.btn_showLoggedChanges.Location = new System.Drawing.Point(745, 265);
            this.btn_showLoggedChanges.Size = new System.Drawing.Size(100, 30);
            this.btn_showLoggedChanges.Text = "سجل التغييرات";
            this.btn_showLoggedChanges.UseVisualStyleBackColor = true;
            this.btn_showLoggedChanges.Enabled = false;
            this.btn_showLoggedChanges.Name = "btn_showLoggedChanges";
            // 
            // btn_showremoveditem
            // 
            this.btn_showremoveditem.Location = new System.Drawing.Point(850, 265);
            this.btn_showremoveditem.Size = new System.Drawing.Size(100, 30);
            this.btn_showremoveditem.Text = "السلع المحذوفة";
            this.btn_showremoveditem.UseVisualStyleBackColor = true;
            this.btn_showremoveditem.Name = "btn_showremoveditem";
            this.btn_showremoveditem.Click += new System.EventHandler(this.btn_showremoveditem_Click);
            // 
            // panel_item
            // 
            this.panel_item.Location = new System.Drawing.Point(960, 265);
            this.panel_item.Size = new System.Drawing.Size(280, 30);
            this.panel_item.Name = "panel_item";
            this.panel_item.Controls.Add(this.lbl_item);
            // 
            // lbl_item
            // 
            this.lbl_item.AutoSize = true;
            this.lbl_item.Location = new System.Drawing.Point(5, 8);
            this.lbl_item.Text = "";
            this.lbl_item.Name = "lbl_item";
            // 
            // pnlOfferImage
            // 
            this.pnlOfferImage.Location = new System.Drawing.Point(960, 298);
            this.pnlOfferImage.Size = new System.Drawing.Size(135, 30);
            this.pnlOfferImage.Visible = false;
            this.pnlOfferImage.Name = "pnlOfferImage";
            this.pnlOfferImage.Controls.Add(this.BTN_Edite_Offer);
            // 
            // BTN_Edite_Offer
            // 
            this.BTN_Edite_Offer.Location = new System.Drawing.Point(0, 0);
            this.BTN_Edite_Offer.Size = new System.Drawing.Size(135, 30);
            this.BTN_Edite_Offer.Text = "تعديل العرض";
            this.BTN_Edite_Offer.UseVisualStyleBackColor = true;
            this.BTN_Edite_Offer.Name = "BTN_Edite_Offer";
            this.BTN_Edite_Offer.Click += new System.EventHandler(this.BTN_Edite_Offer_Click);
            // 
            // pnlOfferOnEProduct
            // 
            this.pnlOfferOnEProduct.Location = new System.Drawing.Point(1100, 298);
            this.pnlOfferOnEProduct.Size = new System.Drawing.Size(140, 30);
            this.pnlOfferOnEProduct.Visible = false;
            this.pnlOfferOnEProduct.Name = "pnlOfferOnEProduct";
            this.pnlOfferOnEProduct.Controls.Add(this.label7);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 8);
            this.label7.Text = "يوجد عروض على هذه السلعة";
            this.label7.ForeColor = System.Drawing.Color.DarkGreen;
            this.label7.Name = "label7";
            // 
            // dgv_ProductItems
            // 
            this.dgv_ProductItems.AllowUserToAddRows = false;
            this.dgv_ProductItems.AllowUserToDeleteRows = false;
            this.dgv_ProductItems.AutoGenerateColumns = false;
            this.dgv_ProductItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ProductItems.Enabled = false;
            this.dgv_ProductItems.Location = new System.Drawing.Point(10, 332);
            this.dgv_ProductItems.Size = new System.Drawing.Size(1230, 190);
            this.dgv_ProductItems.RowHeadersVisible = false;
            this.dgv_ProductItems.Name = "dgv_ProductItems";
            this.dgv_ProductItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_col_chk_suitable,
            this.dgv_productlink,
            this.dgv_col_nameAR,
            this.dgv_col_nameEN,
            this.dgv_col_market,
            this.dgv_col_p_price,
            this.dgv_col_brand,
            this.dgv_col_pcode,
            this.updatedate,
            this.dgv_product_type,
            this.Is_shiped,
            this.Isdisc,
            this.stock,
            this.P_Url,
            this.dgv_image,
            this.dgv_btn_remove,
            this.dgv_col_prodID,
            this.location,
            this.UpdateProduct});
            this.dgv_ProductItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ProductItems_CellContentClick);
            this.dgv_ProductItems.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_ProductItems_CellPainting);
            this.dgv_ProductItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_ProductItems_DataError);
            // 
            // panel1
            // 
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(10, 527);
            this.panel1.Size = new System.Drawing.Size(1230, 248);
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.chb_brand_ex);
            this.panel1.Controls.Add(this.chb_market_ex);
            this.panel1.Controls.Add(this.chb_cat_ex);
            this.panel1.Controls.Add(this.tb_description);
            this.panel1.Controls.Add(this.bt_search);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cb_Similarity);
            this.panel1.Controls.Add(this.btnProdectSimilarty);
            this.panel1.Controls.Add(this.resultlbl);
            this.panel1.Controls.Add(this.resultNumlbl);
            this.panel1.Controls.Add(this.dgv_searchProductItems);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.DgvBrandProduct);
            // 
            // chb_brand_ex
            // 
            this.chb_brand_ex.CheckOnClick = true;
            this.chb_brand_ex.FormattingEnabled = true;
            this.chb_brand_ex.Location = new System.Drawing.Point(0, 0);
            this.chb_brand_ex.Size = new System.Drawing.Size(180, 64);
            this.chb_brand_ex.Enabled = false;
            this.chb_brand_ex.Name = "chb_brand_ex";
            // 
            // chb_market_ex
            // 
            this.chb_market_ex.CheckOnClick = true;
            this.chb_market_ex.FormattingEnabled = true;
            this.chb_market_ex.Location = new System.Drawing.Point(185, 0);
            this.chb_market_ex.Size = new System.Drawing.Size(180, 64);
            this.chb_market_ex.Enabled = false;
            this.chb_market_ex.Name = "chb_market_ex";
            this.chb_market_ex.SelectedIndexChanged += new System.EventHandler(this.chb_market_ex_SelectedIndexChanged);
            // 
            // chb_cat_ex
            // 
            this.chb_cat_ex.CheckOnClick = true;
            this.chb_cat_ex.FormattingEnabled = true;
            this.chb_cat_ex.Location = new System.Drawing.Point(370, 0);
            this.chb_cat_ex.Size = new System.Drawing.Size(180, 64);
            this.chb_cat_ex.Enabled = false;
            this.chb_cat_ex.Name = "chb_cat_ex";
            this.chb_cat_ex.SelectedIndexChanged += new System.EventHandler(this.chb_cat_ex_SelectedIndexChanged);
            // 
            // tb_description
            // 
            this.tb_description.Enabled = false;
            this.tb_description.Location = new System.Drawing.Point(555, 0);
            this.tb_description.Multiline = true;
            this.tb_description.Size = new System.Drawing.Size(250, 40);
            this.tb_description.Name = "tb_description";
            // 
            // bt_search
            // 
            this.bt_search.Location = new System.Drawing.Point(555, 42);
            this.bt_search.Size = new System.Drawing.Size(80, 30);
            this.bt_search.Text = "بحث";
            this.bt_search.UseVisualStyleBackColor = true;
            this.bt_search.Enabled = false;
            this.bt_search.Name = "bt_search";
            this.bt_search.Click += new System.EventHandler(this.bt_search_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(815, 5);
            this.label8.Text = "نسبة التشابه";
            this.label8.Name = "label8";
            // 
            // cb_Similarity
            // 
            this.cb_Similarity.Enabled = false;
            this.cb_Similarity.FormattingEnabled = true;
            this.cb_Similarity.Items.AddRange(new object[] { "50", "60", "70", "80", "90", "100" });
            this.cb_Similarity.Location = new System.Drawing.Point(895, 2);
            this.cb_Similarity.Size = new System.Drawing.Size(70, 21);
            this.cb_Similarity.Name = "cb_Similarity";
            // 
            // btnProdectSimilarty
            // 
            this.btnProdectSimilarty.Location = new System.Drawing.Point(970, 0);
            this.btnProdectSimilarty.Size = new System.Drawing.Size(120, 30);
            this.btnProdectSimilarty.Text = "بحث بالتشابه";
            this.btnProdectSimilarty.UseVisualStyleBackColor = true;
            this.btnProdectSimilarty.Enabled = false;
            this.btnProdectSimilarty.Name = "btnProdectSimilarty";
            this.btnProdectSimilarty.Click += new System.EventHandler(this.btnProdectSimilarty_Click);
            // 
            // resultlbl
            // 
            this.resultlbl.AutoSize = true;
            this.resultlbl.Location = new System.Drawing.Point(815, 40);
            this.resultlbl.Text = "عدد النتائج :";
            this.resultlbl.Name = "resultlbl";
            this.resultlbl.Click += new System.EventHandler(this.resultlbl_Click);
            // 
            // resultNumlbl
            // 
            this.resultNumlbl.AutoSize = true;
            this.resultNumlbl.Location = new System.Drawing.Point(895, 40);
            this.resultNumlbl.Text = "0";
            this.resultNumlbl.Name = "resultNumlbl";
            // 
            // dgv_searchProductItems
            // 
            this.dgv_searchProductItems.AllowUserToAddRows = false;
            this.dgv_searchProductItems.AllowUserToDeleteRows = false;
            this.dgv_searchProductItems.AutoGenerateColumns = false;
            this.dgv_searchProductItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_searchProductItems.Enabled = false;
            this.dgv_searchProductItems.Location = new System.Drawing.Point(0, 70);
            this.dgv_searchProductItems.Size = new System.Drawing.Size(800, 178);
            this.dgv_searchProductItems.RowHeadersVisible = false;
            this.dgv_searchProductItems.Name = "dgv_searchProductItems";
            this.dgv_searchProductItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_search_nameAR,
            this.dgv_search_nameEN,
            this.dgv_search_category,
            this.dgv_search_market,
            this.dgv_search_price,
            this.dgv_search_brand,
            this.dgv_search_seller,
            this.dgv_search_suitable,
            this.dgv_col_pIDsearch,
            this.dgv_search_pcode,
            this.dgv_img,
            this.dvg_col_add});
            this.dgv_searchProductItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_searchProductItems_CellContentClick);
            this.dgv_searchProductItems.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_searchProductItems_CellPainting);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(810, 70);
            this.label9.Text = "سلع الماركة غير المربوطة";
            this.label9.Name = "label9";
            // 
            // DgvBrandProduct
            // 
            this.DgvBrandProduct.AllowUserToAddRows = false;
            this.DgvBrandProduct.AllowUserToDeleteRows = false;
            this.DgvBrandProduct.AutoGenerateColumns = false;
            this.DgvBrandProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvBrandProduct.Location = new System.Drawing.Point(810, 88);
            this.DgvBrandProduct.ReadOnly = true;
            this.DgvBrandProduct.Size = new System.Drawing.Size(420, 160);
            this.DgvBrandProduct.RowHeadersVisible = false;
            this.DgvBrandProduct.Name = "DgvBrandProduct";
            this.DgvBrandProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.dgv_brand_nameAR,
            this.dgv_brand_nameEN,
            this.dgv_brand_market,
            this.dgv_brand_price,
            this.dgv_brand_pcode});
            // 
            // dgv_col_chk_suitable
            // 
            this.dgv_col_chk_suitable.DataPropertyName = "chk_suitable";
            this.dgv_col_chk_suitable.FalseValue = "0";
            this.dgv_col_chk_suitable.TrueValue = "1";
            this.dgv_col_chk_suitable.HeaderText = "سلعة خاطئة";
            this.dgv_col_chk_suitable.Name = "dgv_col_chk_suitable";
            // 
            // dgv_productlink
            // 
            this.dgv_productlink.DataPropertyName = "productlink";
            this.dgv_productlink.FalseValue = "0";
            this.dgv_productlink.TrueValue = "1";
            this.dgv_productlink.HeaderText = "ربط";
            this.dgv_productlink.Name = "dgv_productlink";
            // 
            // dgv_col_nameAR
            // 
            this.dgv_col_nameAR.DataPropertyName = "p_title_ar";
            this.dgv_col_nameAR.ReadOnly = true;
            this.dgv_col_nameAR.HeaderText = "الاسم العربي";
            this.dgv_col_nameAR.Name = "dgv_col_nameAR";
            // 
            // dgv_col_nameEN
            // 
            this.dgv_col_nameEN.DataPropertyName = "p_title_eng";
            this.dgv_col_nameEN.ReadOnly = true;
            this.dgv_col_nameEN.HeaderText = "الاسم الانجليزي";
            this.dgv_col_nameEN.Name = "dgv_col_nameEN";
            // 
            // dgv_col_market
            // 
            this.dgv_col_market.DataPropertyName = "marketname";
            this.dgv_col_market.ReadOnly = true;
            this.dgv_col_market.HeaderText = "الموقع";
            this.dgv_col_market.Name = "dgv_col_market";
            // 
            // dgv_col_p_price
            // 
            this.dgv_col_p_price.DataPropertyName = "p_price";
            this.dgv_col_p_price.ReadOnly = true;
            this.dgv_col_p_price.HeaderText = "السعر";
            this.dgv_col_p_price.Name = "dgv_col_p_price";
            // 
            // dgv_col_brand
            // 
            this.dgv_col_brand.ReadOnly = true;
            this.dgv_col_brand.HeaderText = "الماركة";
            this.dgv_col_brand.Name = "dgv_col_brand";
            // 
            // dgv_col_pcode
            // 
            this.dgv_col_pcode.DataPropertyName = "p_code";
            this.dgv_col_pcode.ReadOnly = true;
            this.dgv_col_pcode.HeaderText = "GTIN";
            this.dgv_col_pcode.Name = "dgv_col_pcode";
            // 
            // updatedate
            // 
            this.updatedate.DataPropertyName = "lastupdatedate";
            this.updatedate.ReadOnly = true;
            this.updatedate.HeaderText = "تاريخ التحديث";
            this.updatedate.Name = "updatedate";
            // 
            // dgv_product_type
            // 
            this.dgv_product_type.DataPropertyName = "dgv_product_type";
            this.dgv_product_type.ReadOnly = true;
            this.dgv_product_type.HeaderText = "المصدر";
            this.dgv_product_type.Name = "dgv_product_type";
            // 
            // Is_shiped
            // 
            this.Is_shiped.DataPropertyName = "shiped";
            this.Is_shiped.ReadOnly = true;
            this.Is_shiped.HeaderText = "التوثيق";
            this.Is_shiped.Name = "Is_shiped";
            // 
            // Isdisc
            // 
            this.Isdisc.DataPropertyName = "disc";
            this.Isdisc.ReadOnly = true;
            this.Isdisc.HeaderText = "خصم";
            this.Isdisc.Name = "Isdisc";
            // 
            // stock
            // 
            this.stock.DataPropertyName = "Stock";
            this.stock.ReadOnly = true;
            this.stock.HeaderText = "المخزن";
            this.stock.Name = "stock";
            // 
            // P_Url
            // 
            this.P_Url.HeaderText = "الرابط";
            this.P_Url.Name = "P_Url";
            // 
            // dgv_image
            // 
            this.dgv_image.HeaderText = "الصور";
            this.dgv_image.Name = "dgv_image";
            // 
            // dgv_btn_remove
            // 
            this.dgv_btn_remove.HeaderText = "حذف";
            this.dgv_btn_remove.Name = "dgv_btn_remove";
            // 
            // dgv_col_prodID
            // 
            this.dgv_col_prodID.DataPropertyName = "p_id";
            this.dgv_col_prodID.ReadOnly = true;
            this.dgv_col_prodID.HeaderText = "رقم السلعة";
            this.dgv_col_prodID.Name = "dgv_col_prodID";
            // 
            // location
            // 
            this.location.HeaderText = "المواقع";
            this.location.Name = "location";
            // 
            // UpdateProduct
            // 
            this.UpdateProduct.HeaderText = "سحب";
            this.UpdateProduct.Name = "UpdateProduct";
            // 
            // dgv_search_nameAR
            // 
            this.dgv_search_nameAR.DataPropertyName = "p_title_ar";
            this.dgv_search_nameAR.ReadOnly = true;
            this.dgv_search_nameAR.HeaderText = "الاسم العربي";
            this.dgv_search_nameAR.Name = "dgv_search_nameAR";
            // 
            // dgv_search_nameEN
            // 
            this.dgv_search_nameEN.DataPropertyName = "p_title_eng";
            this.dgv_search_nameEN.ReadOnly = true;
            this.dgv_search_nameEN.HeaderText = "الاسم الانجليزي";
            this.dgv_search_nameEN.Name = "dgv_search_nameEN";
            // 
            // dgv_search_category
            // 
            this.dgv_search_category.DataPropertyName = "categ_name_eng";
            this.dgv_search_category.ReadOnly = true;
            this.dgv_search_category.HeaderText = "التصنيف";
            this.dgv_search_category.Name = "dgv_search_category";
            // 
            // dgv_search_market
            // 
            this.dgv_search_market.DataPropertyName = "marketname";
            this.dgv_search_market.ReadOnly = true;
            this.dgv_search_market.HeaderText = "الموقع";
            this.dgv_search_market.Name = "dgv_search_market";
            // 
            // dgv_search_price
            // 
            this.dgv_search_price.DataPropertyName = "p_price";
            this.dgv_search_price.ReadOnly = true;
            this.dgv_search_price.HeaderText = "السعر";
            this.dgv_search_price.Name = "dgv_search_price";
            // 
            // dgv_search_brand
            // 
            this.dgv_search_brand.DataPropertyName = "p_brand_en";
            this.dgv_search_brand.ReadOnly = true;
            this.dgv_search_brand.HeaderText = "الماركة";
            this.dgv_search_brand.Name = "dgv_search_brand";
            // 
            // dgv_search_seller
            // 
            this.dgv_search_seller.DataPropertyName = "p_seller_en";
            this.dgv_search_seller.ReadOnly = true;
            this.dgv_search_seller.HeaderText = "البائع";
            this.dgv_search_seller.Name = "dgv_search_seller";
            // 
            // dgv_search_suitable
            // 
            this.dgv_search_suitable.DataPropertyName = "chk_suitable";
            this.dgv_search_suitable.ReadOnly = true;
            this.dgv_search_suitable.HeaderText = "سلعة خاطئة";
            this.dgv_search_suitable.Name = "dgv_search_suitable";
            // 
            // dgv_col_pIDsearch
            // 
            this.dgv_col_pIDsearch.DataPropertyName = "p_id";
            this.dgv_col_pIDsearch.ReadOnly = true;
            this.dgv_col_pIDsearch.HeaderText = "رقم السلعة";
            this.dgv_col_pIDsearch.Name = "dgv_col_pIDsearch";
            // 
            // dgv_search_pcode
            // 
            this.dgv_search_pcode.DataPropertyName = "p_code";
            this.dgv_search_pcode.ReadOnly = true;
            this.dgv_search_pcode.HeaderText = "GTIN";
            this.dgv_search_pcode.Name = "dgv_search_pcode";
            // 
            // dgv_img
            // 
            this.dgv_img.Text = "الصور";
            this.dgv_img.UseColumnTextForButtonValue = true;
            this.dgv_img.HeaderText = "الصور";
            this.dgv_img.Name = "dgv_img";
            // 
            // dvg_col_add
            // 
            this.dvg_col_add.Text = "إضافة";
            this.dvg_col_add.UseColumnTextForButtonValue = true;
            this.dvg_col_add.HeaderText = "إضافة";
            this.dvg_col_add.Name = "dvg_col_add";
            // 
            // id
            // 
            this.id.DataPropertyName = "p_id";
            this.id.HeaderText = "رقم السلعة";
            this.id.Name = "id";
            // 
            // dgv_brand_nameAR
            // 
            this.dgv_brand_nameAR.DataPropertyName = "p_title_ar";
            this.dgv_brand_nameAR.HeaderText = "الاسم العربي";
            this.dgv_brand_nameAR.Name = "dgv_brand_nameAR";
            // 
            // dgv_brand_nameEN
            // 
            this.dgv_brand_nameEN.DataPropertyName = "p_title_eng";
            this.dgv_brand_nameEN.HeaderText = "الاسم الانجليزي";
            this.dgv_brand_nameEN.Name = "dgv_brand_nameEN";
            // 
            // dgv_brand_market
            // 
            this.dgv_brand_market.DataPropertyName = "marketname";
            this.dgv_brand_market.HeaderText = "الموقع";
            this.dgv_brand_market.Name = "dgv_brand_market";
            // 
            // dgv_brand_price
            // 
            this.dgv_brand_price.DataPropertyName = "p_price";
            this.dgv_brand_price.HeaderText = "السعر";
            this.dgv_brand_price.Name = "dgv_brand_price";
            // 
            // dgv_brand_pcode
            // 
            this.dgv_brand_pcode.DataPropertyName = "p_code";
            this.dgv_brand_pcode.HeaderText = "GTIN";
            this.dgv_brand_pcode.Name = "dgv_brand_pcode";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "delete.ico");
            this.imageList1.Images.SetKeyName(1, "first.ico");
            this.imageList1.Images.SetKeyName(2, "last.ico");
            this.imageList1.Images.SetKeyName(3, "new.ico");
            this.imageList1.Images.SetKeyName(4, "next.ico");
            this.imageList1.Images.SetKeyName(5, "previous.ico");
            this.imageList1.Images.SetKeyName(6, "save.ico");
            this.imageList1.Images.SetKeyName(7, "reload.png");
            this.imageList1.Images.SetKeyName(8, "close.ico");
            this.imageList1.Images.SetKeyName(9, "Cash_Add.png");
            this.imageList1.Images.SetKeyName(10, "moneybag.ico");
            this.imageList1.Images.SetKeyName(11, "edit.ico");
            this.imageList1.Images.SetKeyName(12, "delete.ico");
            this.imageList1.Images.SetKeyName(13, "add.ico");
            this.imageList1.Images.SetKeyName(14, "icons8-tax-321.png");
            this.imageList1.Images.SetKeyName(15, "iconfinder_Artboard_1_1790655.png");
            this.imageList1.Images.SetKeyName(16, "link.png");
            this.imageList1.Images.SetKeyName(17, "ReadPices_1.ico");
            this.imageList1.Images.SetKeyName(18, "offersico_1.ico");
            this.imageList1.Images.SetKeyName(19, "linkProducts_2.ico");
            this.imageList1.Images.SetKeyName(20, "EditImages_2.ico");
            this.imageList1.Images.SetKeyName(21, "EditPricesico_3.ico");
            this.imageList1.Images.SetKeyName(22, "info.ico");
            this.imageList1.Images.SetKeyName(23, "offersico_2.ico");
            this.imageList1.Images.SetKeyName(24, "sales.png");
            this.imageList1.Images.SetKeyName(25, "Prices32.ico");
            this.imageList1.Images.SetKeyName(26, "OffersEdit32.ico");
            this.imageList1.Images.SetKeyName(27, "offersAdd32.ico");
            this.imageList1.Images.SetKeyName(28, "offersAdd48.ico");
            this.imageList1.Images.SetKeyName(29, "link_add32.ico");
            this.imageList1.Images.SetKeyName(30, "Save32.ico");
            this.imageList1.Images.SetKeyName(31, "logs32.ico");
            this.imageList1.Images.SetKeyName(32, "OffersEditlRight32.ico");
            this.imageList1.Images.SetKeyName(33, "editImages32.ico");
            this.imageList1.Images.SetKeyName(34, "editImages24.ico");
            this.imageList1.Images.SetKeyName(35, "delete24.ico");
            this.imageList1.Images.SetKeyName(36, "delete32.ico");
            this.imageList1.Images.SetKeyName(37, "Info24.ico");
            this.imageList1.Images.SetKeyName(38, "linkScreen32.ico");
            this.imageList1.Images.SetKeyName(39, "delete16.ico");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "delete16.ico");
            this.imageList16.Images.SetKeyName(1, "editImages24.ico");
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormEditProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 780);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lb_value1);
            this.Controls.Add(this.cb_value1);
            this.Controls.Add(this.lb_value2);
            this.Controls.Add(this.cb_value2);
            this.Controls.Add(this.lb_value3);
            this.Controls.Add(this.cb_value3);
            this.Controls.Add(this.lb_value4);
            this.Controls.Add(this.cb_value4);
            this.Controls.Add(this.lb_value5);
            this.Controls.Add(this.cb_value5);
            this.Controls.Add(this.lb_value6);
            this.Controls.Add(this.cb_value6);
            this.Controls.Add(this.lb_value7);
            this.Controls.Add(this.cb_value7);
            this.Controls.Add(this.lb_value8);
            this.Controls.Add(this.cb_value8);
            this.Controls.Add(this.lb_value9);
            this.Controls.Add(this.cb_value9);
            this.Controls.Add(this.ch_DisplayinMobileAPP);
            this.Controls.Add(this.chb_EditWithoutLink);
            this.Controls.Add(this.chb_EndSimilarity);
            this.Controls.Add(this.chkOutOfScope);
            this.Controls.Add(this.chkMismatching);
            this.Controls.Add(this.rd_excelproduct);
            this.Controls.Add(this.rd_product);
            this.Controls.Add(this.txt_prdid_fromproduct);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_deleteproduct);
            this.Controls.Add(this.btn_UploadImg);
            this.Controls.Add(this.btn_editimage);
            this.Controls.Add(this.btnMakeOffer);
            this.Controls.Add(this.btn_EditPrice);
            this.Controls.Add(this.btn_linkproduct);
            this.Controls.Add(this.btn_showLoggedChanges);
            this.Controls.Add(this.btn_showremoveditem);
            this.Controls.Add(this.panel_item);
            this.Controls.Add(this.pnlOfferImage);
            this.Controls.Add(this.pnlOfferOnEProduct);
            this.Controls.Add(this.dgv_ProductItems);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormEditProduct";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "السلعة";
            this.Load += new System.EventHandler(this.FormSelectDifferentItems_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSelectDifferentItems_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_excelproduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBrandProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_searchProductItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ProductItems)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_item.ResumeLayout(false);
            this.panel_item.PerformLayout();
            this.pnlOfferImage.ResumeLayout(false);
            this.pnlOfferImage.PerformLayout();
            this.pnlOfferOnEProduct.ResumeLayout(false);
            this.pnlOfferOnEProduct.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtnameAR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtnameEN;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_GtinProducts;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblExcelProductId;
        private System.Windows.Forms.TextBox txtExcelProductId;
        private System.Windows.Forms.TextBox txt_productid;
        private System.Windows.Forms.Label lb_value5;
        private System.Windows.Forms.ComboBox cb_value5;
        private System.Windows.Forms.Label lb_value6;
        private System.Windows.Forms.ComboBox cb_value6;
        private System.Windows.Forms.Label lb_value7;
        private System.Windows.Forms.ComboBox cb_value7;
        private System.Windows.Forms.Label lb_value8;
        private System.Windows.Forms.ComboBox cb_value8;
        private System.Windows.Forms.Label lb_value9;
        private System.Windows.Forms.ComboBox cb_value9;
        private System.Windows.Forms.CheckBox ch_DisplayinMobileAPP;
        private System.Windows.Forms.CheckBox chb_EditWithoutLink;
        private System.Windows.Forms.RadioButton rd_excelproduct;
        private System.Windows.Forms.RadioButton rd_product;
        private System.Windows.Forms.TextBox txt_prdid_fromproduct;
        private System.Windows.Forms.PictureBox pic_excelproduct;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_deleteproduct;
        private System.Windows.Forms.Button btn_UploadImg;
        private System.Windows.Forms.Button btn_editimage;
        private System.Windows.Forms.Button btn_EditPrice;
        private System.Windows.Forms.Button btn_linkproduct;
        private System.Windows.Forms.Button btn_showremoveditem;
        private System.Windows.Forms.Panel panel_item;
        private System.Windows.Forms.Label lbl_item;
        private System.Windows.Forms.Panel pnlOfferImage;
        private System.Windows.Forms.Button BTN_Edite_Offer;
        private System.Windows.Forms.Panel pnlOfferOnEProduct;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label resultlbl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView DgvBrandProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_nameAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_nameEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_market;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_p_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_col_pcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn updatedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Is_shiped;
        private System.Windows.Forms.DataGridViewTextBoxColumn Isdisc;
        private System.Windows.Forms.DataGridViewTextBoxColumn stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_nameAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_nameEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_category;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_market;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_seller;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_suitable;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_search_pcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_brand_nameAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_brand_nameEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_brand_market;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_brand_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_brand_pcode;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.ImageList imageListIcons;
    }
}

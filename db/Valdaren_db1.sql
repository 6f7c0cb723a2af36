-- Valdaren_db1: the local database of Octopus (schema).
-- Shared by the two data layers: the global class ClsFenmevik (src/*.cs and its folders) and
-- AlnoVex.ClsValdaren_db1 (src/AlnoVex). One table per data class; where both layers name a table,
-- it has the union of their columns. Columns, C# types and keys come from each class's Column_Names,
-- df_ fields and key constructor; IDENTITY where the class reads the new id back (select @@identity
-- or GetTopRecordID). After the class tables: the tables, function and procedures named only by the
-- program's own SQL.
-- Written for SQL Server; it keeps to the subset that the stand-in (stubs/SqlServer) runs.
-- Batches are separated by GO. First rows: Valdaren_db1.data.sql.

-- Ads (ClsAds of ClsFenmevik)
CREATE TABLE [Ads] (
    [ads_id] BIGINT NOT NULL,
    [ads_msg_ar] NVARCHAR(MAX) NULL,
    [ads_msg_en] NVARCHAR(MAX) NULL,
    [ads_imgurl] NVARCHAR(MAX) NULL,
    [ads_startdate] DATETIME NULL,
    [ads_expiredate] DATETIME NULL,
    [ads_linketo_market_id] INT NULL,
    [ads_linketo_pl_id] BIGINT NULL,
    [ads_linketo_ep_id] BIGINT NULL,
    [ads_offeronly] TINYINT NULL,
    [ads_status] TINYINT NULL,
    [ads_imgUploaded] TINYINT NULL,
    CONSTRAINT [PK_Ads] PRIMARY KEY ([ads_id])
)
GO

-- AdsPlaces (ClsAdsPlaces of ClsFenmevik)
CREATE TABLE [AdsPlaces] (
    [adsplace_id] BIGINT NOT NULL,
    [adsplace_ads_id] BIGINT NULL,
    [adsplace_pl_id] BIGINT NULL,
    [adsplace_ep_id] BIGINT NULL,
    [adsplace_market_id] INT NULL,
    [adsplace_type_id] BIGINT NULL,
    [adsplace_status] TINYINT NULL,
    CONSTRAINT [PK_AdsPlaces] PRIMARY KEY ([adsplace_id])
)
GO

-- Age_Groups (ClsAge_Groups of ClsFenmevik)
CREATE TABLE [Age_Groups] (
    [ag_Group_Id] BIGINT NOT NULL,
    [ag_Start_Age] TINYINT NULL,
    [ag_End_Age] TINYINT NULL,
    [ag_Status] TINYINT NULL,
    CONSTRAINT [PK_Age_Groups] PRIMARY KEY ([ag_Group_Id])
)
GO

-- AllUserSearchLogs (ClsAllUserSearchLogs of ClsFenmevik)
CREATE TABLE [AllUserSearchLogs] (
    [search_log_identity] BIGINT IDENTITY(1,1) NOT NULL,
    [search_log_user_id] BIGINT NOT NULL,
    [search_log_word] NVARCHAR(MAX) NULL,
    [search_log_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [search_log_category_id] BIGINT NULL,
    [search_log_brand_id] BIGINT NULL,
    [search_log_status] TINYINT NULL,
    CONSTRAINT [PK_AllUserSearchLogs] PRIMARY KEY ([search_log_identity])
)
GO

-- audit_actions (ClsAudit_actions of ClsFenmevik + ClsAudit_actions of AlnoVex.ClsValdaren_db1)
CREATE TABLE [audit_actions] (
    [act_key] BIGINT IDENTITY(1,1) NOT NULL,
    [act_name] NVARCHAR(MAX) NULL,
    [act_table_name] NVARCHAR(MAX) NULL,
    [act_column_name] NVARCHAR(MAX) NULL,
    [act_enabled] TINYINT NOT NULL,
    CONSTRAINT [PK_audit_actions] PRIMARY KEY ([act_key])
)
GO

-- audit_logs (ClsAudit_logs of ClsFenmevik + ClsAudit_logs of AlnoVex.ClsValdaren_db1)
-- key from the ClsFenmevik key constructor ClsAudit_logs(log_act_key, log_act_type)
CREATE TABLE [audit_logs] (
    [log_act_key] BIGINT NOT NULL,
    [log_act_type] TINYINT NOT NULL,
    [log_user_id] BIGINT NOT NULL,
    [log_rec_id] BIGINT NOT NULL,
    [log_new_value] NVARCHAR(MAX) NULL,
    [log_time] DATETIME NOT NULL DEFAULT (GETDATE()),
    CONSTRAINT [PK_audit_logs] PRIMARY KEY ([log_act_key], [log_act_type])
)
GO

-- branch (ClsBranch of ClsFenmevik + ClsBranch of AlnoVex.ClsValdaren_db1)
CREATE TABLE [branch] (
    [br_id] BIGINT NOT NULL,
    [br_name] NVARCHAR(MAX) NULL,
    [br_reposit] TINYINT NOT NULL,
    [br_active] TINYINT NOT NULL,
    [br_address] NVARCHAR(MAX) NULL,
    [br_phone1] BIGINT NULL,
    [br_phone2] BIGINT NULL,
    [br_manager] BIGINT NULL,
    [br_Computer] INT NULL,
    [br_Seed] INT NOT NULL,
    CONSTRAINT [PK_branch] PRIMARY KEY ([br_id])
)
GO

-- branch_disable_enable (ClsBranch_disable_enable of ClsFenmevik)
CREATE TABLE [branch_disable_enable] (
    [brendis_br_id] BIGINT NOT NULL,
    [brendis_Is_disabled] TINYINT NOT NULL,
    [brendis_status_sent_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [brendis_acknowledgement_status] TINYINT NOT NULL,
    [brendis_acknowledgement_date] DATETIME NULL,
    [brendis_status] TINYINT NULL,
    CONSTRAINT [PK_branch_disable_enable] PRIMARY KEY ([brendis_br_id])
)
GO

-- BrandsImage (ClsBrandsImage of ClsFenmevik)
CREATE TABLE [BrandsImage] (
    [br_img_pl_id] BIGINT NOT NULL,
    [br_img_imgurl] NVARCHAR(MAX) NULL,
    [br_img_imguploaded] TINYINT NULL,
    [br_img_status] TINYINT NULL,
    CONSTRAINT [PK_BrandsImage] PRIMARY KEY ([br_img_pl_id])
)
GO

-- cart_list_products (ClsCart_list_products of ClsFenmevik)
CREATE TABLE [cart_list_products] (
    [cartpr_pr_id] BIGINT NOT NULL,
    [cartpr_market_id] INT NOT NULL,
    [cartpr_ucartl_id] BIGINT NOT NULL,
    [cartpr_price_on_add] DECIMAL(18,3) NULL,
    [cartpr_qty] SMALLINT NOT NULL,
    [cartpr_status] TINYINT NULL,
    [cartpr_is_Sold] BIT NOT NULL,
    CONSTRAINT [PK_cart_list_products] PRIMARY KEY ([cartpr_pr_id], [cartpr_market_id], [cartpr_ucartl_id])
)
GO

-- Category (ClsCategory of ClsFenmevik)
CREATE TABLE [Category] (
    [categ_id] INT IDENTITY(1,1) NOT NULL,
    [categ_name_eng] NVARCHAR(MAX) NULL,
    [categ_name_ar] NVARCHAR(MAX) NULL,
    [categ_url] NVARCHAR(MAX) NULL,
    [categ_code] NVARCHAR(MAX) NULL,
    [categ_market_id] INT NULL,
    [categ_status] TINYINT NULL,
    [categ_update_date] DATETIME NULL,
    CONSTRAINT [PK_Category] PRIMARY KEY ([categ_id])
)
GO

-- config_settings (ClsConfig_settings of ClsFenmevik)
CREATE TABLE [config_settings] (
    [ctsett_id] TINYINT NOT NULL,
    [ctsett_name] NVARCHAR(MAX) NULL,
    [ctsett_value] BIGINT NULL,
    [ctsett_description] NVARCHAR(MAX) NULL,
    [ctsett_status] INT NULL,
    CONSTRAINT [PK_config_settings] PRIMARY KEY ([ctsett_id])
)
GO

-- ContactUs (ClsContactUs of ClsFenmevik)
CREATE TABLE [ContactUs] (
    [cu_id] BIGINT IDENTITY(1,1) NOT NULL,
    [cu_w_user_id] BIGINT NOT NULL,
    [cu_name] NVARCHAR(MAX) NULL,
    [cu_email] NVARCHAR(MAX) NULL,
    [cu_phone] NVARCHAR(MAX) NULL,
    [cu_message] NVARCHAR(MAX) NULL,
    [cu_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    CONSTRAINT [PK_ContactUs] PRIMARY KEY ([cu_id])
)
GO

-- crawler_logs (ClsCrawler_logs of ClsFenmevik)
CREATE TABLE [crawler_logs] (
    [d_start_date] DATETIME NOT NULL,
    [d_end_date] DATETIME NULL,
    [d_market_id] INT NOT NULL,
    [d_newproduct] INT NULL,
    [d_updatedproduct] INT NULL,
    CONSTRAINT [PK_crawler_logs] PRIMARY KEY ([d_start_date], [d_market_id])
)
GO

-- crawler_processes (ClsCrawler_processes of ClsFenmevik)
CREATE TABLE [crawler_processes] (
    [crpr_id] BIGINT IDENTITY(1,1) NOT NULL,
    [crpr_start_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [crpr_end_date] DATETIME NULL,
    [crpr_mac_address] NVARCHAR(MAX) NULL,
    [crpr_hostname] NVARCHAR(MAX) NULL,
    [crpr_current_market] INT NULL,
    [crpr_current_categ_id] INT NULL,
    [crpr_current_sub_categ_id] INT NULL,
    [crpr_current_date] DATETIME NULL,
    [crpr_status] TINYINT NULL,
    [crpr_current_location] INT NULL,
    CONSTRAINT [PK_crawler_processes] PRIMARY KEY ([crpr_id])
)
GO

-- crawler_processes_markets (ClsCrawler_processes_markets of ClsFenmevik)
CREATE TABLE [crawler_processes_markets] (
    [cpm_crpr_id] BIGINT NOT NULL,
    [cpm_crpr_market_id] INT NOT NULL,
    [cpm_update_products] INT NULL,
    [cpm_added_products] INT NULL,
    [cpm_start_date] DATETIME NULL,
    [cpm_end_date] DATETIME NULL,
    [cpm_status] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_crawler_processes_markets] PRIMARY KEY ([cpm_crpr_id], [cpm_crpr_market_id])
)
GO

-- CrawlerprocessUI (ClsCrawlerprocessUI of ClsFenmevik)
CREATE TABLE [CrawlerprocessUI] (
    [uip_id] INT IDENTITY(1,1) NOT NULL,
    [uip_controlname] NVARCHAR(MAX) NULL,
    [uip_controlenable] TINYINT NULL,
    [uip_controlvalue] TINYINT NULL,
    [uip_processid] BIGINT NULL,
    CONSTRAINT [PK_CrawlerprocessUI] PRIMARY KEY ([uip_id])
)
GO

-- DesktopEmployeePermission (ClsDesktopEmployeePermission of ClsFenmevik)
CREATE TABLE [DesktopEmployeePermission] (
    [perm_emp_id] BIGINT NOT NULL,
    [perm_module] SMALLINT NOT NULL,
    [perm_type] SMALLINT NOT NULL,
    CONSTRAINT [PK_DesktopEmployeePermission] PRIMARY KEY ([perm_emp_id], [perm_module])
)
GO

-- DesktopPermission (ClsDesktopPermission of ClsFenmevik)
CREATE TABLE [DesktopPermission] (
    [DpermId] SMALLINT NOT NULL,
    [DpermName] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_DesktopPermission] PRIMARY KEY ([DpermId])
)
GO

-- employee (ClsEmployee of ClsFenmevik + ClsEmployee of AlnoVex.ClsValdaren_db1)
CREATE TABLE [employee] (
    [emp_id] BIGINT NOT NULL,
    [emp_name] NVARCHAR(MAX) NULL,
    [emp_title] INT NOT NULL,
    [emp_login] NVARCHAR(MAX) NULL,
    [emp_pwd] NVARCHAR(MAX) NULL,
    [emp_homePhone] NVARCHAR(MAX) NULL,
    [emp_mobile] NVARCHAR(MAX) NULL,
    [emp_address] NVARCHAR(MAX) NULL,
    [emp_email] NVARCHAR(MAX) NULL,
    [emp_worksin] BIGINT NULL,
    [emp_birthdate] DATETIME NULL,
    [emp_image] BIGINT NULL,
    CONSTRAINT [PK_employee] PRIMARY KEY ([emp_id])
)
GO

-- excelProductValues (ClsExcelProductValues of ClsFenmevik)
CREATE TABLE [excelProductValues] (
    [epv_ep_id] BIGINT NOT NULL,
    [epv_pav_pl_id] BIGINT NOT NULL,
    [epv_pav_luv_id] BIGINT NOT NULL,
    [epv_pav_title_id] BIGINT NOT NULL,
    [epv_pav_value] NVARCHAR(400) NOT NULL,
    [status] INT NULL,
    [epv_pav_value_en] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_excelProductValues] PRIMARY KEY ([epv_ep_id], [epv_pav_pl_id], [epv_pav_luv_id], [epv_pav_title_id], [epv_pav_value])
)
GO

-- excelproducts (ClsExcelproducts of ClsFenmevik)
-- sizes and ep_price DECIMAL(10,2) from the SQL type comments of ClsExcelProducts.cs; ep_id is not IDENTITY:
-- the program takes it from IdGen (GetNewId(Table_Names.excelproducts)) and inserts it
CREATE TABLE [excelproducts] (
    [ep_id] BIGINT NOT NULL,
    [ep_Barcode] NVARCHAR(50) NULL,
    [ep_englishName] NVARCHAR(2000) NULL,
    [ep_price] DECIMAL(10,2) NULL,
    [ep_arabicName] NVARCHAR(2000) NULL,
    [ep_supp_id] BIGINT NULL,
    [ep_Item_Type] BIGINT NULL,
    [ep_product] BIGINT NULL,
    [ep_size] INT NULL,
    [ep_status] TINYINT NULL,
    [ep_Item_id] BIGINT NULL,
    [ep_market] INT NULL,
    [ep_category] INT NULL,
    [ep_brand_en] NVARCHAR(2000) NULL,
    [ep_has_similerproducts] TINYINT NULL,
    [ep_productLine] BIGINT NULL,
    [ep_description] NVARCHAR(400) NULL,
    [ep_numberOfUnites] SMALLINT NULL,
    [ep_isOffer] TINYINT NULL,
    [ep_isBundle] TINYINT NULL,
    [ep_parentID] BIGINT NULL,
    [ep_offer_quantity] INT NULL,
    [ep_disable_pr_inapp] TINYINT NULL,
    CONSTRAINT [PK_excelproducts] PRIMARY KEY ([ep_id])
)
GO

-- excelproductsTemp (ClsExcelproductsTemp of ClsFenmevik)
CREATE TABLE [excelproductsTemp] (
    [ep_id] BIGINT IDENTITY(1,1) NOT NULL,
    [ep_Barcode] NVARCHAR(MAX) NULL,
    [ep_englishName] NVARCHAR(MAX) NULL,
    [ep_price] FLOAT NULL,
    [ep_arabicName] NVARCHAR(MAX) NULL,
    [ep_supp_id] BIGINT NULL,
    [ep_Item_Type] BIGINT NULL,
    [ep_product] BIGINT NULL,
    [ep_size] INT NULL,
    [ep_status] TINYINT NULL,
    [ep_Item_id] BIGINT NULL,
    [ep_market] INT NULL,
    [ep_category] INT NULL,
    CONSTRAINT [PK_excelproductsTemp] PRIMARY KEY ([ep_id])
)
GO

-- excelproducts_images (ClsExcelproducts_images of ClsFenmevik)
-- ep_img_id is IDENTITY: FormEditProduct inserts the image row without it
CREATE TABLE [excelproducts_images] (
    [ep_img_id] BIGINT IDENTITY(1,1) NOT NULL,
    [ep_img_epid] BIGINT NOT NULL,
    [ep_img_path] NVARCHAR(MAX) NULL,
    [ep_img_groupid] BIGINT NULL,
    [ep_img_size] BIGINT NULL,
    [ep_img_primary] TINYINT NULL,
    [ep_img_uploaded] TINYINT NULL,
    [ep_img_updatedate] DATETIME NULL,
    CONSTRAINT [PK_excelproducts_images] PRIMARY KEY ([ep_img_id])
)
GO

-- Governorates (ClsGovernorates of ClsFenmevik)
CREATE TABLE [Governorates] (
    [gov_Id] BIGINT NOT NULL,
    [gov_Key] NVARCHAR(MAX) NULL,
    [gov_NameAr] NVARCHAR(MAX) NULL,
    [gov_NameEn] NVARCHAR(MAX) NULL,
    [gov_ShortName] NVARCHAR(MAX) NULL,
    [gov_Status] TINYINT NULL,
    CONSTRAINT [PK_Governorates] PRIMARY KEY ([gov_Id])
)
GO

-- Gtin_Product_Data (ClsGtin_Product_Data of ClsFenmevik)
CREATE TABLE [Gtin_Product_Data] (
    [GPD_p_title_ar] NVARCHAR(MAX) NULL,
    [GPD_p_title_eng] NVARCHAR(MAX) NULL,
    [GPD_categ_name_eng] NVARCHAR(MAX) NULL,
    [GPD_market_name] NVARCHAR(MAX) NULL,
    [GPD_img_path] NVARCHAR(MAX) NULL,
    [GPD_p_code] NVARCHAR(MAX) NULL,
    [GPD_p_brand_en] NVARCHAR(MAX) NULL,
    [GPD_p_seller_en] NVARCHAR(MAX) NULL
)
GO

-- idregistery (ClsIdregistery of ClsFenmevik + ClsIdregistery of AlnoVex.ClsValdaren_db1)
-- branch_id: short in ClsFenmevik, long in AlnoVex; BIGINT holds both
-- the key constructors name (id, table_name, branch_id); id is IDENTITY and so alone unique: it is the key
CREATE TABLE [idregistery] (
    [id] BIGINT IDENTITY(1,1) NOT NULL,
    [start_id] BIGINT NOT NULL,
    [end_id] BIGINT NOT NULL,
    [spare_start] BIGINT NOT NULL,
    [spare_end] BIGINT NOT NULL,
    [table_name] NVARCHAR(100) NULL,
    [branch_id] BIGINT NOT NULL,
    CONSTRAINT [PK_idregistery] PRIMARY KEY ([id])
)
GO

-- Image (ClsImage of ClsFenmevik)
CREATE TABLE [Image] (
    [img_id] INT IDENTITY(1,1) NOT NULL,
    [img_path] NVARCHAR(MAX) NULL,
    [img_localName] NVARCHAR(MAX) NULL,
    [img_p_id] INT NULL,
    CONSTRAINT [PK_Image] PRIMARY KEY ([img_id])
)
GO

-- ItemTypeLogs (ClsItemTypeLogs of ClsFenmevik)
CREATE TABLE [ItemTypeLogs] (
    [itlog_id] BIGINT NOT NULL,
    [itlog_itid] BIGINT NOT NULL,
    [itlog_emp_id] BIGINT NOT NULL,
    [itlog_logdate] DATETIME NOT NULL DEFAULT (GETDATE()),
    [itlog_desc] NVARCHAR(MAX) NULL,
    [itlog_status] TINYINT NULL,
    CONSTRAINT [PK_ItemTypeLogs] PRIMARY KEY ([itlog_id])
)
GO

-- ItemType_Image (ClsItemType_Image of ClsFenmevik)
CREATE TABLE [ItemType_Image] (
    [itimg_type_id] BIGINT NOT NULL,
    [itimg_image_url] NVARCHAR(MAX) NULL,
    [itimg_image_uploaded] TINYINT NULL,
    [itimg_status] TINYINT NULL,
    CONSTRAINT [PK_ItemType_Image] PRIMARY KEY ([itimg_type_id])
)
GO

-- Item_Type (ClsItem_Type of ClsFenmevik + ClsItem_Type of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Item_Type] (
    [type_id] BIGINT NOT NULL,
    [type] NVARCHAR(MAX) NULL,
    [type_EnName] NVARCHAR(MAX) NULL,
    [Type_Parent] BIGINT NULL,
    [type_image] IMAGE NULL,
    [type_order] INT NULL,
    CONSTRAINT [PK_Item_Type] PRIMARY KEY ([type_id])
)
GO

-- itemtype_keywords (ClsItemtype_keywords of ClsFenmevik)
CREATE TABLE [itemtype_keywords] (
    [itkw_sug_itemid] BIGINT NOT NULL,
    [itkw_sug_word_ar] NVARCHAR(MAX) NULL,
    [itkw_sug_word_en] NVARCHAR(MAX) NULL,
    [itkw_sug_status] TINYINT NULL,
    CONSTRAINT [PK_itemtype_keywords] PRIMARY KEY ([itkw_sug_itemid])
)
GO

-- LogUsersActions (ClsLogUsersActions of ClsFenmevik)
CREATE TABLE [LogUsersActions] (
    [lua_w_user_id] BIGINT NOT NULL,
    [lua_luv_id] BIGINT NOT NULL,
    [lua_title_id] BIGINT NOT NULL,
    [lua_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [lua_scan_gtin] NVARCHAR(MAX) NULL,
    [lua_search_word] NVARCHAR(MAX) NULL,
    [lua_category_id] BIGINT NULL,
    [lua_ep_id] BIGINT NULL,
    [lua_brand_id] BIGINT NULL,
    [lua_not_id] BIGINT NULL,
    [lua_ads_id] BIGINT NULL,
    [lua_market_id] INT NULL,
    [lua_identity] BIGINT IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_LogUsersActions] PRIMARY KEY ([lua_identity])
)
GO

-- login_logs (ClsLogin_logs of ClsFenmevik)
CREATE TABLE [login_logs] (
    [emplog_emp_id] BIGINT NOT NULL,
    [emplog_mac_address] NVARCHAR(MAX) NULL,
    [emplog_host_name] NVARCHAR(MAX) NULL,
    [emplog_log_date] DATETIME NOT NULL,
    [emplog_status] TINYINT NULL,
    [emplog_last_active] DATETIME NULL,
    CONSTRAINT [PK_login_logs] PRIMARY KEY ([emplog_emp_id], [emplog_log_date])
)
GO

-- lookup_titles (ClsLookup_titles of ClsFenmevik + ClsLookup_titles of AlnoVex.ClsValdaren_db1)
CREATE TABLE [lookup_titles] (
    [lut_id] BIGINT NOT NULL,
    [lut_name] NVARCHAR(MAX) NULL,
    [lut_desc] NVARCHAR(MAX) NULL,
    [lut_status] INT NOT NULL,
    CONSTRAINT [PK_lookup_titles] PRIMARY KEY ([lut_id])
)
GO

-- lookup_values (ClsLookup_values of ClsFenmevik + ClsLookup_values of AlnoVex.ClsValdaren_db1)
CREATE TABLE [lookup_values] (
    [luv_id] BIGINT NOT NULL,
    [luv_title_id] BIGINT NOT NULL,
    [luv_name] NVARCHAR(MAX) NULL,
    [luv_desc] NVARCHAR(MAX) NULL,
    [luv_status] INT NOT NULL,
    CONSTRAINT [PK_lookup_values] PRIMARY KEY ([luv_id], [luv_title_id])
)
GO

-- Market (ClsMarket of ClsFenmevik)
CREATE TABLE [Market] (
    [market_id] INT IDENTITY(1,1) NOT NULL,
    [market_name] NVARCHAR(MAX) NULL,
    [market_name_en] NVARCHAR(MAX) NULL,
    [market_url] NVARCHAR(MAX) NULL,
    [market_big_image_url] NVARCHAR(MAX) NULL,
    [market_small_image_url] NVARCHAR(MAX) NULL,
    [market_status] TINYINT NULL,
    [market_type] INT NULL,
    [market_disable] TINYINT NULL,
    [market_use_EXLfile] BIGINT NULL,
    [market_small_image_En_url] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_Market] PRIMARY KEY ([market_id])
)
GO

-- MarketColumns_number (ClsMarketColumns_number of ClsFenmevik)
CREATE TABLE [MarketColumns_number] (
    [market_id] INT NOT NULL,
    [column_numbers] INT NOT NULL,
    CONSTRAINT [PK_MarketColumns_number] PRIMARY KEY ([market_id], [column_numbers])
)
GO

-- MarketLocation (ClsMarketLocation of ClsFenmevik)
CREATE TABLE [MarketLocation] (
    [market_Location_id] INT IDENTITY(1,1) NOT NULL,
    [market_location] NVARCHAR(MAX) NULL,
    [market_id] INT NOT NULL,
    [market_status] TINYINT NULL,
    CONSTRAINT [PK_MarketLocation] PRIMARY KEY ([market_Location_id])
)
GO

-- market_products_prices (ClsMarket_products_prices of ClsFenmevik)
CREATE TABLE [market_products_prices] (
    [markpr_pr_id] BIGINT NOT NULL,
    [markpr_market_id] INT NOT NULL,
    [markpr_updated_date] DATETIME NULL,
    [markpr_current_price] DECIMAL(18,3) NULL,
    [markpr_is_disc] TINYINT NULL,
    [markpr_price_before_disc] DECIMAL(18,3) NULL,
    [markpr_expiry_date] DATETIME NULL,
    [markpr_status] TINYINT NULL,
    [markpr_p_id] INT NULL,
    [markpr_prf_id] INT NULL,
    [markpr_location_id] INT NULL,
    CONSTRAINT [PK_market_products_prices] PRIMARY KEY ([markpr_pr_id], [markpr_market_id])
)
GO

-- market_products_prices_hist (ClsMarket_products_prices_hist of ClsFenmevik)
CREATE TABLE [market_products_prices_hist] (
    [markprh_pr_id] BIGINT NOT NULL,
    [markprh_market_id] INT NOT NULL,
    [markprh_changed_date] DATETIME NOT NULL,
    [markprh_old] DECIMAL(18,3) NULL,
    [markprh_new] DECIMAL(18,3) NULL,
    [markprh_is_disc] TINYINT NULL,
    [markprh_price_before_disk] DECIMAL(18,3) NULL,
    [markprh_expiry_date] DATETIME NULL,
    [markpr_status] TINYINT NULL,
    [markprh_emp_id] BIGINT NULL,
    [markprh_p_id] INT NULL,
    [markprh_prf_id] INT NULL,
    [markprh_location_id] INT NULL,
    CONSTRAINT [PK_market_products_prices_hist] PRIMARY KEY ([markprh_pr_id], [markprh_market_id], [markprh_changed_date])
)
GO

-- multiple_price_instashop (ClsMultiple_price_instashop of ClsFenmevik)
CREATE TABLE [multiple_price_instashop] (
    [mpi_p_id] INT NOT NULL,
    [mpi_market_Location_id] INT NOT NULL,
    [mpi_market_id] INT NOT NULL,
    [mpi_p_price] DECIMAL(18,3) NULL,
    [mpi_Creation_date] DATETIME NULL,
    [mpi_Last_updatedate] DATETIME NULL,
    [mpi_discount_price] DECIMAL(18,3) NULL,
    [mpi_status] TINYINT NULL,
    CONSTRAINT [PK_multiple_price_instashop] PRIMARY KEY ([mpi_p_id], [mpi_market_Location_id], [mpi_market_id])
)
GO

-- New_Inserted_Products (ClsNew_Inserted_Products of ClsFenmevik)
CREATE TABLE [New_Inserted_Products] (
    [id] BIGINT IDENTITY(1,1) NOT NULL,
    [ep_id] BIGINT NOT NULL,
    [pr_id] INT NULL,
    [prf_id] INT NULL,
    [status] TINYINT NULL,
    CONSTRAINT [PK_New_Inserted_Products] PRIMARY KEY ([id])
)
GO

-- New_Inserted_Products_Logs (ClsNew_Inserted_Products_Logs of ClsFenmevik)
CREATE TABLE [New_Inserted_Products_Logs] (
    [niplg_id] BIGINT IDENTITY(1,1) NOT NULL,
    [niplg_nip_id] BIGINT NOT NULL,
    [niplg_emp_id] BIGINT NOT NULL,
    [niplg_date] DATETIME NULL,
    [niplg_description] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_New_Inserted_Products_Logs] PRIMARY KEY ([niplg_id])
)
GO

-- Notification_Image (ClsNotification_Image of ClsFenmevik)
CREATE TABLE [Notification_Image] (
    [not_img_id] BIGINT NOT NULL,
    [not_img_notid] BIGINT NULL,
    [not_img_path] NVARCHAR(MAX) NULL,
    [not_img_uploaded] TINYINT NULL,
    [not_img_status] TINYINT NULL,
    CONSTRAINT [PK_Notification_Image] PRIMARY KEY ([not_img_id])
)
GO

-- Notification_Logs (ClsNotification_Logs of ClsFenmevik)
CREATE TABLE [Notification_Logs] (
    [notlog_id] BIGINT IDENTITY(1,1) NOT NULL,
    [notlog_not_id] BIGINT NULL,
    [notlog_w_user_id] BIGINT NOT NULL,
    [notlog_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [notlog_status] TINYINT NULL,
    CONSTRAINT [PK_Notification_Logs] PRIMARY KEY ([notlog_id])
)
GO

-- notification_in_screens (ClsNotification_in_screens of ClsFenmevik)
CREATE TABLE [notification_in_screens] (
    [nis_not_id] BIGINT NOT NULL,
    [nis_ns_id] TINYINT NOT NULL,
    [nis_status] TINYINT NULL,
    CONSTRAINT [PK_notification_in_screens] PRIMARY KEY ([nis_not_id], [nis_ns_id])
)
GO

-- notification_screens (ClsNotification_screens of ClsFenmevik)
CREATE TABLE [notification_screens] (
    [ns_id] TINYINT NOT NULL,
    [ns_name_ar] NVARCHAR(MAX) NULL,
    [ns_name_en] NVARCHAR(MAX) NULL,
    [ns_status] TINYINT NULL,
    CONSTRAINT [PK_notification_screens] PRIMARY KEY ([ns_id])
)
GO

-- Notifications (ClsNotifications of ClsFenmevik)
CREATE TABLE [Notifications] (
    [not_id] BIGINT NOT NULL,
    [not_type_id_luv_id] BIGINT NOT NULL,
    [not_type_id_title_id] BIGINT NOT NULL,
    [not_msg_ar] NVARCHAR(MAX) NULL,
    [not_msg_en] NVARCHAR(MAX) NULL,
    [not_url] NVARCHAR(MAX) NULL,
    [not_duration_start_date] DATETIME NULL,
    [not_duration_end_date] DATETIME NULL,
    [not_frequency_status_luv_id] BIGINT NOT NULL,
    [not_frequency_status_title_id] BIGINT NOT NULL,
    [not_frequency_maximum_limit] BIGINT NULL,
    [not_frequency_range] TINYINT NULL,
    [not_image_status_luv_id] BIGINT NULL,
    [not_image_status_title_id] BIGINT NULL,
    [not_image_path] NVARCHAR(MAX) NULL,
    [not_users_group] BIGINT NOT NULL,
    [not_user_group_percentage] BIGINT NULL,
    [not_offers_type_id_luv_id] BIGINT NULL,
    [not_offers_type_id_title_id] BIGINT NULL,
    [not_offers_from_market_or_company] BIGINT NULL,
    [not_status] TINYINT NULL,
    CONSTRAINT [PK_Notifications] PRIMARY KEY ([not_id])
)
GO

-- Notifications_locations (ClsNotifications_locations of ClsFenmevik)
CREATE TABLE [Notifications_locations] (
    [not_id] BIGINT NOT NULL,
    [not_location_luv_id] BIGINT NOT NULL,
    [not_location_luv_title_id] BIGINT NOT NULL,
    [status] TINYINT NOT NULL,
    CONSTRAINT [PK_Notifications_locations] PRIMARY KEY ([not_id], [not_location_luv_id])
)
GO

-- PagesCategory (ClsPagesCategory of ClsFenmevik)
CREATE TABLE [PagesCategory] (
    [page_id] INT IDENTITY(1,1) NOT NULL,
    [page_url] NVARCHAR(MAX) NULL,
    [page_subcateg_id] INT NULL,
    [page_categ_id] INT NULL,
    [page_update_date] DATETIME NULL,
    CONSTRAINT [PK_PagesCategory] PRIMARY KEY ([page_id])
)
GO

-- Product (ClsProduct of ClsFenmevik)
CREATE TABLE [Product] (
    [p_id] INT IDENTITY(1,1) NOT NULL,
    [p_title_eng] NVARCHAR(MAX) NULL,
    [p_title_ar] NVARCHAR(MAX) NULL,
    [p_code] NVARCHAR(MAX) NULL,
    [p_price] DECIMAL(18,3) NULL,
    [P_priceString] NVARCHAR(MAX) NULL,
    [p_url] NVARCHAR(MAX) NULL,
    [p_subcateg_id] INT NULL,
    [p_categ_id] INT NULL,
    [p_EAN_13] NVARCHAR(MAX) NULL,
    [p_UPC_A] NVARCHAR(MAX) NULL,
    [p_itemEAN] NVARCHAR(MAX) NULL,
    [p_EAN_8] NVARCHAR(MAX) NULL,
    [p_SKU] NVARCHAR(MAX) NULL,
    [p_Model] NVARCHAR(MAX) NULL,
    [p_IDinSite] BIGINT NULL,
    [p_last_ipdate_date] DATETIME NULL,
    [p_status] TINYINT NULL,
    [p_ChkDifferentItem] NVARCHAR(MAX) NULL,
    [p_market_id] INT NULL,
    [p_excelproduct_id] BIGINT NULL,
    [p_edit] TINYINT NULL,
    [p_item_type] BIGINT NULL,
    [p_size] INT NULL,
    [p_brand_en] NVARCHAR(MAX) NULL,
    [p_brand_ar] NVARCHAR(MAX) NULL,
    [p_seller_en] NVARCHAR(MAX) NULL,
    [p_seller_ar] NVARCHAR(MAX) NULL,
    [p_Is_shiped] INT NULL,
    [p_pricebefore_discount] DECIMAL(18,3) NULL,
    [p_discount_startdate] DATETIME NULL,
    [p_discount_expirydate] DATETIME NULL,
    [p_discount_priceString] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_Product] PRIMARY KEY ([p_id])
)
GO

-- productAttributeValues (ClsProductAttributeValues of ClsFenmevik)
CREATE TABLE [productAttributeValues] (
    [pav_pl_id] BIGINT NOT NULL,
    [pav_luv_id] BIGINT NOT NULL,
    [pav_title_id] BIGINT NOT NULL,
    [pav_value] NVARCHAR(400) NOT NULL,
    [pav_value_en] NVARCHAR(MAX) NULL,
    [pav_order] INT NULL,
    [pav_uom_value] DECIMAL(18,3) NULL,
    [pav_uom_luv_id_unit] BIGINT NULL,
    [pav_uom_luv_title_id] BIGINT NULL,
    [status] INT NULL,
    CONSTRAINT [PK_productAttributeValues] PRIMARY KEY ([pav_pl_id], [pav_luv_id], [pav_title_id], [pav_value])
)
GO

-- productAttributes (ClsProductAttributes of ClsFenmevik)
CREATE TABLE [productAttributes] (
    [pa_pl_id] BIGINT NOT NULL,
    [pa_luv_id] BIGINT NOT NULL,
    [pa_title_id] BIGINT NOT NULL,
    [pa_order] INT NULL,
    [status] INT NULL,
    CONSTRAINT [PK_productAttributes] PRIMARY KEY ([pa_pl_id], [pa_luv_id], [pa_title_id])
)
GO

-- ProductBundle (ClsProductBundle of ClsFenmevik)
CREATE TABLE [ProductBundle] (
    [pb_parentid] BIGINT NOT NULL,
    [pb_childid] BIGINT NOT NULL,
    [pb_quntity] INT NULL,
    [pb_childlevel_luv_id] BIGINT NULL,
    [pb_childlevel_title_id] BIGINT NULL,
    [pb_status] NVARCHAR(MAX) NULL,
    [pb_dominant] INT NULL,
    CONSTRAINT [PK_ProductBundle] PRIMARY KEY ([pb_parentid], [pb_childid])
)
GO

-- productLines (ClsProductLines of ClsFenmevik)
CREATE TABLE [productLines] (
    [pl_id] BIGINT NOT NULL,
    [pl_name] NVARCHAR(MAX) NULL,
    [pl_EnName] NVARCHAR(MAX) NULL,
    [pl_prim_type] BIGINT NULL,
    [pl_sec_type] BIGINT NULL,
    [pl_parent] BIGINT NULL,
    [pl_uom_value] DECIMAL(18,3) NULL,
    [pl_uom_luv_id] BIGINT NULL,
    [pl_uom_luv_title_id] BIGINT NULL,
    [status] INT NULL,
    CONSTRAINT [PK_productLines] PRIMARY KEY ([pl_id])
)
GO

-- ProductLogs (ClsProductLogs of ClsFenmevik)
CREATE TABLE [ProductLogs] (
    [plog_id] BIGINT NOT NULL,
    [plog_ep_id] BIGINT NOT NULL,
    [plog_emp_id] BIGINT NOT NULL,
    [plog_log_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [plog_desc] NVARCHAR(MAX) NULL,
    [status] INT NULL,
    CONSTRAINT [PK_ProductLogs] PRIMARY KEY ([plog_id])
)
GO

-- Product_ProductForFile_Price_History (ClsProduct_ProductForFile_Price_History of ClsFenmevik)
CREATE TABLE [Product_ProductForFile_Price_History] (
    [pfh_market_location_id] INT NULL,
    [pfh_discount_price] DECIMAL(18,3) NULL,
    [pfh_status] TINYINT NULL,
    [pfh_id] BIGINT IDENTITY(1,1) NOT NULL,
    [pfh_p_id] INT NULL,
    [pfh_prf_id] INT NULL,
    [pfh_market_id] INT NULL,
    [pfh_new_price] DECIMAL(18,3) NULL,
    [pfh_old_price] DECIMAL(18,3) NULL,
    [pfh_change_date] DATETIME NULL,
    CONSTRAINT [PK_Product_ProductForFile_Price_History] PRIMARY KEY ([pfh_id])
)
GO

-- product_for_files (ClsProduct_for_files of ClsFenmevik)
CREATE TABLE [product_for_files] (
    [prf_id] INT NOT NULL,
    [prf_market_id] INT NOT NULL,
    [prf_barcode] NVARCHAR(MAX) NULL,
    [prf_name_ar] NVARCHAR(MAX) NULL,
    [prf_name_en] NVARCHAR(MAX) NULL,
    [prf_item_size] NVARCHAR(MAX) NULL,
    [prf_price] DECIMAL(18,3) NULL,
    [prf_internalMarketProductID] NVARCHAR(MAX) NULL,
    [prf_per_pakage] NVARCHAR(MAX) NULL,
    [prf_notes] NVARCHAR(MAX) NULL,
    [prf_creation_date] DATETIME NULL,
    [prf_last_update_date] DATETIME NULL,
    [prf_product_sys_id] INT NULL,
    [prf_checkDifrentitem] TINYINT NULL,
    [prf_status] TINYINT NULL,
    [prf_orignal_price] DECIMAL(18,3) NULL,
    [prf_discount_startdate] DATETIME NULL,
    [prf_discountenddate] DATETIME NULL,
    CONSTRAINT [PK_product_for_files] PRIMARY KEY ([prf_id])
)
GO

-- product_multiple_gtins (ClsProduct_multiple_gtins of ClsFenmevik)
CREATE TABLE [product_multiple_gtins] (
    [pmg_id] INT IDENTITY(1,1) NOT NULL,
    [pmg_p_id] INT NULL,
    [pmg_prf_id] INT NULL,
    [pmg_gtin] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_product_multiple_gtins] PRIMARY KEY ([pmg_id])
)
GO

-- producteline_keywords (ClsProducteline_keywords of ClsFenmevik)
CREATE TABLE [producteline_keywords] (
    [plkw_sug_plid] BIGINT NOT NULL,
    [plkw_sug_word_ar] NVARCHAR(MAX) NULL,
    [plkw_sug_word_en] NVARCHAR(MAX) NULL,
    [plkw_sug_status] TINYINT NULL,
    CONSTRAINT [PK_producteline_keywords] PRIMARY KEY ([plkw_sug_plid])
)
GO

-- ProductlineLogs (ClsProductlineLogs of ClsFenmevik)
CREATE TABLE [ProductlineLogs] (
    [pllog_id] BIGINT NOT NULL,
    [pllog_plid] BIGINT NOT NULL,
    [pllog_emp_id] BIGINT NOT NULL,
    [pllog_logdate] DATETIME NOT NULL DEFAULT (GETDATE()),
    [pllog_desc] NVARCHAR(MAX) NULL,
    [pllog_status] TINYINT NULL,
    CONSTRAINT [PK_ProductlineLogs] PRIMARY KEY ([pllog_id])
)
GO

-- productlines_reviews (ClsProductlines_reviews of ClsFenmevik)
CREATE TABLE [productlines_reviews] (
    [rpl_id] BIGINT NOT NULL,
    [rpl_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [rpl_status] BIT NOT NULL,
    CONSTRAINT [PK_productlines_reviews] PRIMARY KEY ([rpl_id])
)
GO

-- Pull_file_logs (ClsPull_file_logs of ClsFenmevik)
CREATE TABLE [Pull_file_logs] (
    [pfl_filename] NVARCHAR(260) NOT NULL,
    [pfl_market_id] INT NOT NULL,
    [pfl_emp_id] BIGINT NULL,
    [pfl_pulldate] DATETIME NOT NULL,
    [pfl_fileLastModifiedDate] DATETIME NULL,
    [pfl_productcount] INT NULL,
    [pfl_priceChangeOrNewCount] INT NULL,
    [pfl_format] INT NULL,
    CONSTRAINT [PK_Pull_file_logs] PRIMARY KEY ([pfl_filename], [pfl_market_id], [pfl_pulldate])
)
GO

-- RateUs (ClsRateUs of ClsFenmevik)
CREATE TABLE [RateUs] (
    [ru_id] BIGINT IDENTITY(1,1) NOT NULL,
    [ru_w_user_id] BIGINT NOT NULL,
    [ru_rate] SMALLINT NOT NULL,
    [ru_comment] NVARCHAR(MAX) NULL,
    [ru_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    CONSTRAINT [PK_RateUs] PRIMARY KEY ([ru_id])
)
GO

-- ResetPasswordRequests (ClsResetPasswordRequests of ClsFenmevik)
CREATE TABLE [ResetPasswordRequests] (
    [rpr_id] BIGINT IDENTITY(1,1) NOT NULL,
    [rpr_webuser_id] BIGINT NOT NULL,
    [rpr_expdate] DATETIME NOT NULL,
    [rpr_verification_code] NVARCHAR(MAX) NULL,
    [rpr_status] TINYINT NULL,
    CONSTRAINT [PK_ResetPasswordRequests] PRIMARY KEY ([rpr_id])
)
GO

-- ResetUserPasswordTokens (ClsResetUserPasswordTokens of ClsFenmevik)
CREATE TABLE [ResetUserPasswordTokens] (
    [rupt_user_identity] BIGINT IDENTITY(1,1) NOT NULL,
    [rupt_w_user_id] BIGINT NOT NULL,
    [rupt_token] NVARCHAR(MAX) NULL,
    [rupt_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    [status] TINYINT NULL,
    CONSTRAINT [PK_ResetUserPasswordTokens] PRIMARY KEY ([rupt_user_identity])
)
GO

-- Search_word (ClsSearch_word of ClsFenmevik)
CREATE TABLE [Search_word] (
    [sw_id] BIGINT IDENTITY(1,1) NOT NULL,
    [sw_word] NVARCHAR(MAX) NULL,
    [sw_char_count] INT NOT NULL,
    CONSTRAINT [PK_Search_word] PRIMARY KEY ([sw_id])
)
GO

-- Search_word_Item_Type (ClsSearch_word_Item_Type of ClsFenmevik)
CREATE TABLE [Search_word_Item_Type] (
    [si_sw_id] BIGINT NOT NULL,
    [si_type_id] BIGINT NOT NULL,
    CONSTRAINT [PK_Search_word_Item_Type] PRIMARY KEY ([si_sw_id], [si_type_id])
)
GO

-- Search_word_excel_products (ClsSearch_word_excel_products of ClsFenmevik)
CREATE TABLE [Search_word_excel_products] (
    [se_sw_id] BIGINT NOT NULL,
    [se_ep_id] BIGINT NOT NULL,
    CONSTRAINT [PK_Search_word_excel_products] PRIMARY KEY ([se_sw_id], [se_ep_id])
)
GO

-- Search_word_product_lines (ClsSearch_word_product_lines of ClsFenmevik)
CREATE TABLE [Search_word_product_lines] (
    [sp_sw_id] BIGINT NOT NULL,
    [sp_pl_id] BIGINT NOT NULL,
    CONSTRAINT [PK_Search_word_product_lines] PRIMARY KEY ([sp_sw_id], [sp_pl_id])
)
GO

-- Slider (ClsSlider of ClsFenmevik)
CREATE TABLE [Slider] (
    [s_id] INT IDENTITY(1,1) NOT NULL,
    [s_name] NVARCHAR(MAX) NULL,
    [s_status] TINYINT NULL,
    CONSTRAINT [PK_Slider] PRIMARY KEY ([s_id])
)
GO

-- SliderImage (ClsSliderImage of ClsFenmevik)
CREATE TABLE [SliderImage] (
    [s_img_id] INT IDENTITY(1,1) NOT NULL,
    [s_img_url] NVARCHAR(MAX) NULL,
    [s_img_order] INT NOT NULL,
    [s_id] INT NOT NULL,
    [s_status] TINYINT NULL,
    CONSTRAINT [PK_SliderImage] PRIMARY KEY ([s_img_id])
)
GO

-- SubCategory (ClsSubCategory of ClsFenmevik)
CREATE TABLE [SubCategory] (
    [subcateg_id] INT IDENTITY(1,1) NOT NULL,
    [subcateg_name_en] NVARCHAR(MAX) NULL,
    [subcateg_name_ar] NVARCHAR(MAX) NULL,
    [subcateg_url] NVARCHAR(MAX) NULL,
    [subcateg_categ_id] INT NULL,
    [subcateg_update_date] DATETIME NULL,
    [subcateg_status] INT NULL,
    CONSTRAINT [PK_SubCategory] PRIMARY KEY ([subcateg_id])
)
GO

-- sysdiagrams (ClsSysdiagrams of ClsFenmevik)
CREATE TABLE [sysdiagrams] (
    [name] NVARCHAR(MAX) NULL,
    [principal_id] INT NOT NULL,
    [diagram_id] INT IDENTITY(1,1) NOT NULL,
    [version] INT NULL,
    [definition] IMAGE NULL,
    CONSTRAINT [PK_sysdiagrams] PRIMARY KEY ([diagram_id])
)
GO

-- temp_Search_word (ClsTemp_Search_word of ClsFenmevik)
CREATE TABLE [temp_Search_word] (
    [tsw_id] BIGINT IDENTITY(1,1) NOT NULL,
    [tsw_word] NVARCHAR(MAX) NULL,
    [tsw_char_count] INT NOT NULL,
    CONSTRAINT [PK_temp_Search_word] PRIMARY KEY ([tsw_id])
)
GO

-- temp_Search_word_Item_Type (ClsTemp_Search_word_Item_Type of ClsFenmevik)
CREATE TABLE [temp_Search_word_Item_Type] (
    [tsi_sw_id] BIGINT NOT NULL,
    [tsi_type_id] BIGINT NOT NULL,
    CONSTRAINT [PK_temp_Search_word_Item_Type] PRIMARY KEY ([tsi_sw_id], [tsi_type_id])
)
GO

-- temp_Search_word_excel_products (ClsTemp_Search_word_excel_products of ClsFenmevik)
CREATE TABLE [temp_Search_word_excel_products] (
    [tse_sw_id] BIGINT NOT NULL,
    [tse_ep_id] BIGINT NOT NULL,
    CONSTRAINT [PK_temp_Search_word_excel_products] PRIMARY KEY ([tse_sw_id], [tse_ep_id])
)
GO

-- temp_Search_word_product_lines (ClsTemp_Search_word_product_lines of ClsFenmevik)
CREATE TABLE [temp_Search_word_product_lines] (
    [tsp_sw_id] BIGINT NOT NULL,
    [tsp_pl_id] BIGINT NOT NULL,
    CONSTRAINT [PK_temp_Search_word_product_lines] PRIMARY KEY ([tsp_sw_id], [tsp_pl_id])
)
GO

-- titles (ClsTitles of ClsFenmevik + ClsTitles of AlnoVex.ClsValdaren_db1)
CREATE TABLE [titles] (
    [title_id] INT NOT NULL,
    [title_level] INT NULL,
    [title_name] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_titles] PRIMARY KEY ([title_id])
)
GO

-- transactions (ClsTransactions of ClsFenmevik + ClsTransactions of AlnoVex.ClsValdaren_db1)
-- local rows are written by Replication with (id[, image], trans, date) only: state defaults to 0,
-- serverDate and br_id stay empty here (they are filled on the server side)
CREATE TABLE [transactions] (
    [id] BIGINT NOT NULL,
    [image] IMAGE NULL,
    [date] DATETIME NOT NULL,
    [trans] NVARCHAR(MAX) NULL,
    [state] TINYINT NOT NULL DEFAULT (0),
    [serverDate] DATETIME NULL,
    [br_id] SMALLINT NULL,
    [failureMsg] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_transactions] PRIMARY KEY ([id])
)
GO

-- update_expired_dicouts_log (ClsUpdate_expired_dicouts_log of ClsFenmevik)
CREATE TABLE [update_expired_dicouts_log] (
    [uedl_br_id] BIGINT NOT NULL,
    [uedl_last_update_date] DATETIME NULL,
    [uedl_status] TINYINT NULL,
    CONSTRAINT [PK_update_expired_dicouts_log] PRIMARY KEY ([uedl_br_id])
)
GO

-- UserSearchLogs (ClsUserSearchLogs of ClsFenmevik)
CREATE TABLE [UserSearchLogs] (
    [search_log_user_id] BIGINT NOT NULL,
    [search_log_keyword] NVARCHAR(200) NOT NULL,
    [search_log_categoryId] BIGINT NULL,
    [search_log_status] TINYINT NULL,
    [search_log_date] DATETIME NOT NULL DEFAULT (GETDATE()),
    CONSTRAINT [PK_UserSearchLogs] PRIMARY KEY ([search_log_user_id], [search_log_keyword])
)
GO

-- web_user_cart_lists (ClsWeb_user_cart_lists of ClsFenmevik)
CREATE TABLE [web_user_cart_lists] (
    [ucartl_id] BIGINT IDENTITY(1,1) NOT NULL,
    [ucartl_w_user_id] BIGINT NOT NULL,
    [ucartl_cart_name] NVARCHAR(MAX) NULL,
    [ucartl_is_default] TINYINT NULL,
    [ucartl_notes] NVARCHAR(MAX) NULL,
    [ucartl_creation_date] DATETIME NULL,
    [ucartl_status] TINYINT NULL,
    CONSTRAINT [PK_web_user_cart_lists] PRIMARY KEY ([ucartl_id])
)
GO

-- web_user_fav_products (ClsWeb_user_fav_products of ClsFenmevik)
CREATE TABLE [web_user_fav_products] (
    [wufp_w_user_id] BIGINT NOT NULL,
    [wufp_ep_id] BIGINT NOT NULL,
    [wufp_Is_Fav] BIT NULL,
    [wufp_status] TINYINT NULL,
    [wufp_viewed_count] SMALLINT NULL,
    CONSTRAINT [PK_web_user_fav_products] PRIMARY KEY ([wufp_w_user_id], [wufp_ep_id])
)
GO

-- web_users (ClsWeb_users of ClsFenmevik)
CREATE TABLE [web_users] (
    [w_user_id] BIGINT IDENTITY(1,1) NOT NULL,
    [w_user_guest_id] NVARCHAR(MAX) NULL,
    [w_user_full_name] NVARCHAR(MAX) NULL,
    [w_user_name] NVARCHAR(MAX) NULL,
    [w_user_email] NVARCHAR(MAX) NULL,
    [w_user_mobile] NVARCHAR(MAX) NULL,
    [w_user_img_url] NVARCHAR(MAX) NULL,
    [w_user_password] NVARCHAR(MAX) NULL,
    [w_user_is_verified] TINYINT NULL,
    [w_user_is_reset_mode] TINYINT NULL,
    [w_user_address] NVARCHAR(MAX) NULL,
    [w_user_lang] NVARCHAR(MAX) NULL,
    [w_user_lat] NVARCHAR(MAX) NULL,
    [w_user_agegroupid] BIGINT NULL,
    [w_user_placeid] BIGINT NULL,
    [w_user_status] TINYINT NULL,
    [w_user_social_Id] NVARCHAR(MAX) NULL,
    [w_user_registration_type_luv_id] BIGINT NOT NULL,
    [w_user_registration_type_title_id] BIGINT NOT NULL,
    [w_user_genderid] BIGINT NULL,
    [w_user_LastActiveDate] DATETIME NOT NULL DEFAULT (GETDATE()),
    CONSTRAINT [PK_web_users] PRIMARY KEY ([w_user_id])
)
GO

-- acc_transactions (ClsAcc_transactions of AlnoVex.ClsValdaren_db1)
CREATE TABLE [acc_transactions] (
    [acctr_acc_id] SMALLINT NOT NULL,
    [acctr_tr_id] BIGINT NOT NULL,
    [acctr_posted] SMALLINT NULL,
    [acctr_CreditAmount] REAL NOT NULL,
    [acctr_DebitAmount] REAL NOT NULL,
    CONSTRAINT [PK_acc_transactions] PRIMARY KEY ([acctr_acc_id], [acctr_tr_id])
)
GO

-- Account_Guide (ClsAccount_Guide of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Account_Guide] (
    [Account_ID] BIGINT NOT NULL,
    [Account_Symbol] NVARCHAR(MAX) NULL,
    [Account_Name] NVARCHAR(MAX) NULL,
    [Account_Description] NVARCHAR(MAX) NULL,
    [Account_Parent] INT NULL,
    [Account_Current_Amount] FLOAT NOT NULL,
    [Account_Status] INT NOT NULL,
    [Account_Type] INT NULL,
    [Account_Entity] BIGINT NULL,
    [Account_Date] DATETIME NULL,
    [Account_State] INT NOT NULL,
    CONSTRAINT [PK_Account_Guide] PRIMARY KEY ([Account_ID])
)
GO

-- Account_Notes (ClsAccount_Notes of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Account_Notes] (
    [An_ID] BIGINT NOT NULL,
    [An_Note_ID] BIGINT NOT NULL,
    [An_Account_ID] BIGINT NOT NULL,
    [An_Amount] FLOAT NULL,
    CONSTRAINT [PK_Account_Notes] PRIMARY KEY ([An_ID])
)
GO

-- accounts (ClsAccounts of AlnoVex.ClsValdaren_db1)
CREATE TABLE [accounts] (
    [acc_id] SMALLINT NOT NULL,
    [acc_code] NVARCHAR(MAX) NULL,
    [acc_name] NVARCHAR(MAX) NULL,
    [acc_parent_id] SMALLINT NULL,
    [acc_description] NVARCHAR(MAX) NULL,
    [acc_Debit_amount] REAL NOT NULL,
    [acc_Credit_amount] REAL NOT NULL,
    [acc_is_cost_center] SMALLINT NOT NULL,
    [acc_deprec_id] SMALLINT NULL,
    [acc_date] DATETIME NOT NULL,
    [acc_curr_id] SMALLINT NULL,
    [acc_type] TINYINT NOT NULL,
    [acc_state] SMALLINT NOT NULL,
    [acc_entity_type] TINYINT NULL,
    [acc_entity_id] BIGINT NULL,
    [acc_report] TINYINT NULL,
    CONSTRAINT [PK_accounts] PRIMARY KEY ([acc_id])
)
GO

-- acct_parents (ClsAcct_parents of AlnoVex.ClsValdaren_db1)
CREATE TABLE [acct_parents] (
    [ap_acc_type] TINYINT NULL,
    [ap_id] INT NOT NULL,
    [ap_acc_id] SMALLINT NOT NULL,
    [ap_parent_acc_id] SMALLINT NOT NULL,
    CONSTRAINT [PK_acct_parents] PRIMARY KEY ([ap_id])
)
GO

-- acctentity (ClsAcctentity of AlnoVex.ClsValdaren_db1)
CREATE TABLE [acctentity] (
    [ae_id] BIGINT NOT NULL,
    [ae_type] TINYINT NOT NULL,
    [ae_entity_id] BIGINT NOT NULL,
    [ae_isposted] TINYINT NOT NULL,
    CONSTRAINT [PK_acctentity] PRIMARY KEY ([ae_id])
)
GO

-- alert (ClsAlert of AlnoVex.ClsValdaren_db1)
CREATE TABLE [alert] (
    [alert_id] BIGINT NOT NULL,
    [alert_branch] BIGINT NOT NULL,
    [alert_emp] BIGINT NULL,
    [alert_date] DATETIME NOT NULL,
    [alert_snooze] BIGINT NULL,
    [alert_type] SMALLINT NOT NULL,
    [alert_entity] BIGINT NOT NULL,
    [alert_period] DATETIME NULL,
    CONSTRAINT [PK_alert] PRIMARY KEY ([alert_id])
)
GO

-- Annual_Accounts (ClsAnnual_Accounts of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Annual_Accounts] (
    [ann_Acc_id] SMALLINT NOT NULL,
    [ann_Credit_End_balance] REAL NULL,
    [ann_Credit_Start_balance] REAL NULL,
    [ann_year] INT NOT NULL,
    [ann_acc_type] TINYINT NULL,
    [ann_Debit_Start_balance] REAL NULL,
    [ann_Debit_End_balance] REAL NULL,
    CONSTRAINT [PK_Annual_Accounts] PRIMARY KEY ([ann_Acc_id])
)
GO

-- Attribute_values (ClsAttribute_values of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Attribute_values] (
    [av_id] BIGINT NOT NULL,
    [av_attributeId] BIGINT NOT NULL,
    [av_name] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_Attribute_values] PRIMARY KEY ([av_id])
)
GO

-- Attributes (ClsAttributes of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Attributes] (
    [attribute_id] BIGINT NOT NULL,
    [attribute_name] NVARCHAR(MAX) NULL,
    [attribute_status] INT NOT NULL,
    CONSTRAINT [PK_Attributes] PRIMARY KEY ([attribute_id])
)
GO

-- branch_items (ClsBranch_items of AlnoVex.ClsValdaren_db1)
CREATE TABLE [branch_items] (
    [bri_br_id] BIGINT NOT NULL,
    [bri_item_id] BIGINT NOT NULL,
    [bri_item_count] INT NOT NULL,
    CONSTRAINT [PK_branch_items] PRIMARY KEY ([bri_br_id], [bri_item_id])
)
GO

-- Cheque_Details (ClsCheque_Details of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Cheque_Details] (
    [Cheque_Note_ID] BIGINT NOT NULL,
    [Cheque_Number] NVARCHAR(MAX) NULL,
    [Cheque_Bank] NVARCHAR(MAX) NULL,
    [Cheque_Date] DATETIME NOT NULL,
    CONSTRAINT [PK_Cheque_Details] PRIMARY KEY ([Cheque_Note_ID])
)
GO

-- client (ClsClient of AlnoVex.ClsValdaren_db1)
CREATE TABLE [client] (
    [client_id] BIGINT NOT NULL,
    [client_name] NVARCHAR(MAX) NULL,
    [client_phone1] NVARCHAR(MAX) NULL,
    [client_phone2] NVARCHAR(MAX) NULL,
    [client_mobile] NVARCHAR(MAX) NULL,
    [client_address] NVARCHAR(MAX) NULL,
    [client_email] NVARCHAR(MAX) NULL,
    [client_state] TINYINT NULL,
    CONSTRAINT [PK_client] PRIMARY KEY ([client_id])
)
GO

-- Group_item (ClsGroup_item of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Group_item] (
    [Gr_Id] BIGINT NOT NULL,
    [Gri_Id] BIGINT NOT NULL,
    [Gri_Count] INT NOT NULL,
    CONSTRAINT [PK_Group_item] PRIMARY KEY ([Gr_Id], [Gri_Id])
)
GO

-- Invoice_Items (ClsInvoice_Items of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Invoice_Items] (
    [Ii_Invoice_ID] BIGINT NOT NULL,
    [Ii_Item_ID] BIGINT NOT NULL,
    [Ii_Quantity] INT NOT NULL,
    [Ii_Price] FLOAT NOT NULL,
    [Ii_Discount] FLOAT NULL,
    CONSTRAINT [PK_Invoice_Items] PRIMARY KEY ([Ii_Invoice_ID], [Ii_Item_ID])
)
GO

-- Invoices (ClsInvoices of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Invoices] (
    [In_Invoice_ID] BIGINT NOT NULL,
    [In_Branch_Number] BIGINT NOT NULL,
    [In_Number] BIGINT NOT NULL,
    [In_Serial] BIGINT NOT NULL,
    [In_Customer] BIGINT NOT NULL,
    [In_Date] DATETIME NOT NULL,
    [In_Description] NVARCHAR(MAX) NULL,
    [In_Status] INT NOT NULL,
    [In_Type] SMALLINT NOT NULL,
    CONSTRAINT [PK_Invoices] PRIMARY KEY ([In_Invoice_ID])
)
GO

-- item (ClsItem of AlnoVex.ClsValdaren_db1)
CREATE TABLE [item] (
    [item_id] BIGINT NOT NULL,
    [item_type] BIGINT NOT NULL,
    [item_name] NVARCHAR(MAX) NULL,
    [item_cost] FLOAT NOT NULL,
    [item_price] FLOAT NOT NULL,
    [item_dealer_price] FLOAT NULL,
    [item_count] INT NOT NULL,
    [item_supplier] BIGINT NOT NULL,
    [item_active] TINYINT NOT NULL,
    [item_image] BIGINT NULL,
    [item_isGroup] TINYINT NULL,
    [item_BarCode] BIGINT NULL,
    [item_Description] NVARCHAR(MAX) NULL,
    [item_ReorderPoint] INT NOT NULL,
    [item_Discount] FLOAT NOT NULL,
    CONSTRAINT [PK_item] PRIMARY KEY ([item_id])
)
GO

-- item_AddRemove (ClsItem_AddRemove of AlnoVex.ClsValdaren_db1)
CREATE TABLE [item_AddRemove] (
    [iar_id] BIGINT NOT NULL,
    [iar_date] DATETIME NOT NULL,
    [iar_amount] INT NOT NULL,
    [iar_cost] FLOAT NOT NULL,
    [iar_emp] BIGINT NOT NULL,
    [iar_branch] BIGINT NOT NULL,
    [iar_adjustOnly] INT NOT NULL,
    [iar_note] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_item_AddRemove] PRIMARY KEY ([iar_id], [iar_date])
)
GO

-- Item_attribute_values (ClsItem_attribute_values of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Item_attribute_values] (
    [iav_item_id] BIGINT NOT NULL,
    [iav_av_id] BIGINT NOT NULL,
    CONSTRAINT [PK_Item_attribute_values] PRIMARY KEY ([iav_item_id], [iav_av_id])
)
GO

-- Item_attributes (ClsItem_attributes of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Item_attributes] (
    [ia_item_id] BIGINT NOT NULL,
    [ia_attribute_id] BIGINT NOT NULL,
    [ia_attribute_order] INT NOT NULL,
    CONSTRAINT [PK_Item_attributes] PRIMARY KEY ([ia_item_id], [ia_attribute_id])
)
GO

-- Item_image (ClsItem_image of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Item_image] (
    [image_id] BIGINT NOT NULL,
    [image] IMAGE NULL,
    CONSTRAINT [PK_Item_image] PRIMARY KEY ([image_id])
)
GO

-- Notes (ClsNotes of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Notes] (
    [Note_ID] BIGINT NOT NULL,
    [Note_Type] SMALLINT NOT NULL,
    [Note_Branch_Number] BIGINT NOT NULL,
    [Note_Number] BIGINT NOT NULL,
    [Note_Serial] BIGINT NOT NULL,
    [Note_Date] DATETIME NOT NULL,
    [Note_Description] NVARCHAR(MAX) NULL,
    [Note_Status] SMALLINT NOT NULL,
    [Note_Entity] BIGINT NULL,
    [Note_Module] INT NULL,
    CONSTRAINT [PK_Notes] PRIMARY KEY ([Note_ID])
)
GO

-- order (ClsOrder of AlnoVex.ClsValdaren_db1)
-- no key constructor; order_id is the parent key of its relations
CREATE TABLE [order] (
    [order_id] BIGINT NOT NULL,
    [order_branch] BIGINT NOT NULL,
    [order_client] BIGINT NOT NULL,
    [order_status] SMALLINT NOT NULL,
    [order_date] DATETIME NOT NULL,
    [order_discount] FLOAT NOT NULL,
    [order_price] FLOAT NOT NULL,
    CONSTRAINT [PK_order] PRIMARY KEY ([order_id])
)
GO

-- Order_Invoice (ClsOrder_Invoice of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Order_Invoice] (
    [OrderIn_order_id] BIGINT NOT NULL,
    [OrderIn_Invoice_ID] BIGINT NOT NULL,
    CONSTRAINT [PK_Order_Invoice] PRIMARY KEY ([OrderIn_order_id])
)
GO

-- Order_emp (ClsOrder_emp of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Order_emp] (
    [Emp_id] BIGINT NOT NULL,
    [Order_id] BIGINT NOT NULL,
    [col1] INT NULL,
    [col2] FLOAT NULL,
    [col3] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_Order_emp] PRIMARY KEY ([Emp_id], [Order_id])
)
GO

-- order_items (ClsOrder_items of AlnoVex.ClsValdaren_db1)
CREATE TABLE [order_items] (
    [ori_order_id] BIGINT NOT NULL,
    [ori_item_id] BIGINT NOT NULL,
    [ori_item_count] INT NOT NULL,
    [ori_item_price] FLOAT NOT NULL,
    [ori_item_discount] FLOAT NULL,
    [ori_item_cost] FLOAT NULL,
    CONSTRAINT [PK_order_items] PRIMARY KEY ([ori_order_id], [ori_item_id])
)
GO

-- payment (ClsPayment of AlnoVex.ClsValdaren_db1)
CREATE TABLE [payment] (
    [pay_id] BIGINT NOT NULL,
    [pay_order_id] BIGINT NOT NULL,
    [pay_type] SMALLINT NOT NULL,
    [pay_date] DATETIME NOT NULL,
    [pay_amount] FLOAT NOT NULL,
    [pay_status] SMALLINT NOT NULL,
    CONSTRAINT [PK_payment] PRIMARY KEY ([pay_id])
)
GO

-- permission (ClsPermission of AlnoVex.ClsValdaren_db1)
CREATE TABLE [permission] (
    [perm_emp_id] BIGINT NOT NULL,
    [perm_module] SMALLINT NOT NULL,
    [perm_type] SMALLINT NOT NULL,
    CONSTRAINT [PK_permission] PRIMARY KEY ([perm_emp_id], [perm_module])
)
GO

-- Registery (ClsRegistery of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Registery] (
    [Table_Name] NVARCHAR(100) NOT NULL,
    [Current_PK] NVARCHAR(MAX) NULL,
    [Current_End] BIGINT NULL,
    [Next_End] BIGINT NULL,
    [Next_Start] BIGINT NULL,
    CONSTRAINT [PK_Registery] PRIMARY KEY ([Table_Name])
)
GO

-- rel_item (ClsRel_item of AlnoVex.ClsValdaren_db1)
CREATE TABLE [rel_item] (
    [rel_id] BIGINT NOT NULL,
    [itemid] BIGINT NOT NULL,
    CONSTRAINT [PK_rel_item] PRIMARY KEY ([rel_id], [itemid])
)
GO

-- Relocation (ClsRelocation of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Relocation] (
    [ID] BIGINT NOT NULL,
    [rel_from] BIGINT NOT NULL,
    [rel_to] BIGINT NOT NULL,
    [rel_date] DATETIME NOT NULL,
    [rel_ItemId] NVARCHAR(MAX) NULL,
    [rel_count] INT NOT NULL,
    [rel_status] BIT NULL,
    [rel_comment] NVARCHAR(MAX) NULL,
    [rel_approval_date] DATETIME NULL,
    [rel_branch_manager_id] BIGINT NULL,
    CONSTRAINT [PK_Relocation] PRIMARY KEY ([ID])
)
GO

-- Server_registery (ClsServer_registery of AlnoVex.ClsValdaren_db1)
CREATE TABLE [Server_registery] (
    [Id_Start] BIGINT NULL,
    [Limit] BIGINT NULL,
    [Table_Name] NVARCHAR(MAX) NULL
)
GO

-- ship_items (ClsShip_items of AlnoVex.ClsValdaren_db1)
CREATE TABLE [ship_items] (
    [shi_ship_id] BIGINT NOT NULL,
    [shi_item_id] BIGINT NOT NULL,
    [shi_item_count] INT NOT NULL,
    [shi_item_cost] FLOAT NOT NULL,
    [shi_item_sold] INT NOT NULL,
    CONSTRAINT [PK_ship_items] PRIMARY KEY ([shi_ship_id], [shi_item_id])
)
GO

-- shipment (ClsShipment of AlnoVex.ClsValdaren_db1)
CREATE TABLE [shipment] (
    [ship_id] BIGINT NOT NULL,
    [ship_date] DATETIME NOT NULL,
    [ship_destination] BIGINT NOT NULL,
    [ship_supplier] BIGINT NOT NULL,
    [ship_cost] FLOAT NOT NULL,
    CONSTRAINT [PK_shipment] PRIMARY KEY ([ship_id])
)
GO

-- supplier (ClsSupplier of AlnoVex.ClsValdaren_db1)
CREATE TABLE [supplier] (
    [supp_id] BIGINT NOT NULL,
    [supp_name] NVARCHAR(MAX) NULL,
    [supp_phone1] NVARCHAR(MAX) NULL,
    [supp_phone2] NVARCHAR(MAX) NULL,
    [supp_address] NVARCHAR(MAX) NULL,
    [supp_contactName] NVARCHAR(MAX) NULL,
    [supp_contactPhone] NVARCHAR(MAX) NULL,
    [supp_contactAddress] NVARCHAR(MAX) NULL,
    [supp_contactEmail] NVARCHAR(MAX) NULL,
    [supp_active] TINYINT NOT NULL,
    CONSTRAINT [PK_supplier] PRIMARY KEY ([supp_id])
)
GO

-- tempTrans (ClsTempTrans of AlnoVex.ClsValdaren_db1)
CREATE TABLE [tempTrans] (
    [id] BIGINT NOT NULL,
    [image] IMAGE NULL,
    [date] DATETIME NOT NULL,
    [trans] NVARCHAR(MAX) NULL,
    [state] TINYINT NOT NULL
)
GO

-- tmp_shipment (ClsTmp_shipment of AlnoVex.ClsValdaren_db1)
CREATE TABLE [tmp_shipment] (
    [ship_id] BIGINT NOT NULL,
    [ship_date] DATETIME NOT NULL,
    [ship_destination] BIGINT NOT NULL,
    [ship_supplier] BIGINT NOT NULL,
    [ship_cost] FLOAT NOT NULL
)
GO

-- triggered_order (ClsTriggered_order of AlnoVex.ClsValdaren_db1)
CREATE TABLE [triggered_order] (
    [order_id] BIGINT NOT NULL,
    [order_branch] BIGINT NOT NULL,
    [order_sequential] BIGINT NOT NULL,
    [order_client] BIGINT NOT NULL,
    [order_status] SMALLINT NOT NULL,
    [order_date] DATETIME NOT NULL,
    [order_discount] FLOAT NOT NULL,
    [order_price] FLOAT NOT NULL,
    [Modified_Rows] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_triggered_order] PRIMARY KEY ([order_branch], [order_sequential])
)
GO

-- triggered_order_items (ClsTriggered_order_items of AlnoVex.ClsValdaren_db1)
CREATE TABLE [triggered_order_items] (
    [ori_order_id] BIGINT NOT NULL,
    [ori_item_id] BIGINT NOT NULL,
    [ori_Sequential] BIGINT NOT NULL,
    [ori_item_count] INT NOT NULL,
    [ori_item_price] FLOAT NOT NULL,
    [ori_item_discount] FLOAT NULL,
    [ori_item_cost] FLOAT NULL,
    [Returned_Item] SMALLINT NOT NULL,
    [ori_Branch_Id] BIGINT NOT NULL,
    CONSTRAINT [PK_triggered_order_items] PRIMARY KEY ([ori_item_id], [ori_Sequential], [Returned_Item], [ori_Branch_Id])
)
GO

-- ---------------------------------------------------------------------------------------------
-- Tables named only by the program's own SQL (no data class)
-- ---------------------------------------------------------------------------------------------

-- Sellelor/SQLDataAdapter.cs: rows of the other active branches for each logged statement
-- (INSERT INTO BranchesTransactions (transid,branchid) / VALUES(transid, branchid))
CREATE TABLE [BranchesTransactions] (
    [transid] BIGINT NOT NULL,
    [branchid] BIGINT NOT NULL,
    CONSTRAINT [PK_BranchesTransactions] PRIMARY KEY ([transid], [branchid])
)
GO

-- Sellelor/SQLDataAdapter.cs: copy of each logged statement on the second connection;
-- date is written as DateTime.Now.Ticks
CREATE TABLE [Replicated_Transactions] (
    [id] BIGINT NOT NULL,
    [image] IMAGE NULL,
    [date] BIGINT NULL,
    [trans] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_Replicated_Transactions] PRIMARY KEY ([id])
)
GO

-- Sellelor/SQLDataAdapter.cs: (Branch_Id, Transaction_Id) of each statement for the other branches
CREATE TABLE [Replicated_Branches_Transactions] (
    [Branch_Id] BIGINT NOT NULL,
    [Transaction_Id] BIGINT NOT NULL,
    CONSTRAINT [PK_Replicated_Branches_Transactions] PRIMARY KEY ([Branch_Id], [Transaction_Id])
)
GO

-- ElasticSearch/Services/ElasticHelper.cs GetProductsSQLQuery: barcodes linked to a crawled product
-- (left join brarito_product cp on cp.lanvovo_id = prd.p_id ... count(cp.lanvovo_barcode))
CREATE TABLE [brarito_product] (
    [lanvovo_id] INT NOT NULL,
    [lanvovo_barcode] NVARCHAR(100) NOT NULL,
    CONSTRAINT [PK_brarito_product] PRIMARY KEY ([lanvovo_id], [lanvovo_barcode])
)
GO

-- Classes/NotificationsLogic.cs LoadFrequencyRangeCombBox (named there as
-- [Fenmevik].[dbo].[Notification_frequency_range]; also in ClsFenmevik.Table_Names): the day ranges
-- offered for a notification's random frequency
CREATE TABLE [Notification_frequency_range] (
    [id] INT NOT NULL,
    [not_frequency_range_start] INT NULL,
    [not_frequency_range_end] INT NULL,
    CONSTRAINT [PK_Notification_frequency_range] PRIMARY KEY ([id])
)
GO

-- ---------------------------------------------------------------------------------------------
-- Functions and procedures the program calls
-- ---------------------------------------------------------------------------------------------

-- dbo.AdjustArabicText(x): compares Arabic names by their normalised spelling
-- (FormProductLines, FormUpdateWrongNames, InsertUpdate_Exl_To_DB*): the alef forms
-- (hamza above, hamza below, madda, wasla) become a bare alef, teh marbuta becomes heh,
-- alef maksura becomes yeh, waw with hamza becomes waw and yeh with hamza becomes yeh.
CREATE FUNCTION [dbo].[AdjustArabicText] (@text NVARCHAR(MAX)) RETURNS NVARCHAR(MAX)
AS
BEGIN
    RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@text,
        N'أ', N'ا'), N'إ', N'ا'), N'آ', N'ا'), N'ٱ', N'ا'),
        N'ة', N'ه'), N'ى', N'ي'), N'ؤ', N'و'), N'ئ', N'ي')
END
GO

-- Exec SplitTablesNames (FormExecutetemporaryperations, button "split the words of the companies,
-- item types and products for the search of the phone application"): every word of the Arabic and
-- English names of productLines, Item_Type and excelproducts goes into Search_word (with its length),
-- linked to the rows whose name holds it. The word list is built in the temp_ tables first and then
-- replaces the contents of the Search_word tables.
CREATE PROCEDURE [SplitTablesNames]
AS
BEGIN
    DELETE FROM [temp_Search_word_excel_products];
    DELETE FROM [temp_Search_word_Item_Type];
    DELETE FROM [temp_Search_word_product_lines];
    DELETE FROM [temp_Search_word];

    WITH [names] ([rest]) AS (
        SELECT CONCAT(LTRIM(RTRIM([pl_name])), N' ') FROM [productLines] WHERE [pl_name] IS NOT NULL
        UNION ALL
        SELECT CONCAT(LTRIM(RTRIM([pl_EnName])), N' ') FROM [productLines] WHERE [pl_EnName] IS NOT NULL
        UNION ALL
        SELECT CONCAT(LTRIM(RTRIM([type])), N' ') FROM [Item_Type] WHERE [type] IS NOT NULL
        UNION ALL
        SELECT CONCAT(LTRIM(RTRIM([type_EnName])), N' ') FROM [Item_Type] WHERE [type_EnName] IS NOT NULL
        UNION ALL
        SELECT CONCAT(LTRIM(RTRIM([ep_arabicName])), N' ') FROM [excelproducts] WHERE [ep_arabicName] IS NOT NULL
        UNION ALL
        SELECT CONCAT(LTRIM(RTRIM([ep_englishName])), N' ') FROM [excelproducts] WHERE [ep_englishName] IS NOT NULL
    ),
    [words] ([word], [rest]) AS (
        SELECT CAST(N'' AS NVARCHAR(4000)), CAST([rest] AS NVARCHAR(4000)) FROM [names]
        UNION ALL
        SELECT CAST(SUBSTRING([rest], 1, CHARINDEX(N' ', [rest]) - 1) AS NVARCHAR(4000)),
               CAST(LTRIM(SUBSTRING([rest], CHARINDEX(N' ', [rest]) + 1, 4000)) AS NVARCHAR(4000))
        FROM [words] WHERE [rest] <> N''
    )
    INSERT INTO [temp_Search_word] ([tsw_word], [tsw_char_count])
    SELECT DISTINCT [word], LEN([word]) FROM [words] WHERE [word] <> N'';

    INSERT INTO [temp_Search_word_product_lines] ([tsp_sw_id], [tsp_pl_id])
    SELECT DISTINCT w.[tsw_id], p.[pl_id] FROM [temp_Search_word] w
        INNER JOIN [productLines] p
        ON CHARINDEX(CONCAT(N' ', w.[tsw_word], N' '), CONCAT(N' ', p.[pl_name], N' ')) > 0
        OR CHARINDEX(CONCAT(N' ', w.[tsw_word], N' '), CONCAT(N' ', p.[pl_EnName], N' ')) > 0;

    INSERT INTO [temp_Search_word_Item_Type] ([tsi_sw_id], [tsi_type_id])
    SELECT DISTINCT w.[tsw_id], t.[type_id] FROM [temp_Search_word] w
        INNER JOIN [Item_Type] t
        ON CHARINDEX(CONCAT(N' ', w.[tsw_word], N' '), CONCAT(N' ', t.[type], N' ')) > 0
        OR CHARINDEX(CONCAT(N' ', w.[tsw_word], N' '), CONCAT(N' ', t.[type_EnName], N' ')) > 0;

    INSERT INTO [temp_Search_word_excel_products] ([tse_sw_id], [tse_ep_id])
    SELECT DISTINCT w.[tsw_id], e.[ep_id] FROM [temp_Search_word] w
        INNER JOIN [excelproducts] e
        ON CHARINDEX(CONCAT(N' ', w.[tsw_word], N' '), CONCAT(N' ', e.[ep_arabicName], N' ')) > 0
        OR CHARINDEX(CONCAT(N' ', w.[tsw_word], N' '), CONCAT(N' ', e.[ep_englishName], N' ')) > 0;

    DELETE FROM [Search_word_excel_products];
    DELETE FROM [Search_word_Item_Type];
    DELETE FROM [Search_word_product_lines];
    DELETE FROM [Search_word];

    INSERT INTO [Search_word] ([sw_word], [sw_char_count])
    SELECT [tsw_word], [tsw_char_count] FROM [temp_Search_word] ORDER BY [tsw_id];

    INSERT INTO [Search_word_product_lines] ([sp_sw_id], [sp_pl_id])
    SELECT s.[sw_id], t.[tsp_pl_id] FROM [temp_Search_word_product_lines] t
        INNER JOIN [temp_Search_word] w ON w.[tsw_id] = t.[tsp_sw_id]
        INNER JOIN [Search_word] s ON s.[sw_word] = w.[tsw_word];

    INSERT INTO [Search_word_Item_Type] ([si_sw_id], [si_type_id])
    SELECT s.[sw_id], t.[tsi_type_id] FROM [temp_Search_word_Item_Type] t
        INNER JOIN [temp_Search_word] w ON w.[tsw_id] = t.[tsi_sw_id]
        INNER JOIN [Search_word] s ON s.[sw_word] = w.[tsw_word];

    INSERT INTO [Search_word_excel_products] ([se_sw_id], [se_ep_id])
    SELECT s.[sw_id], t.[tse_ep_id] FROM [temp_Search_word_excel_products] t
        INNER JOIN [temp_Search_word] w ON w.[tsw_id] = t.[tse_sw_id]
        INNER JOIN [Search_word] s ON s.[sw_word] = w.[tsw_word];
END
GO

-- Exec UpdateExpire_discountproce [@userid] (FormParent.Check_pricediscount_Tick once a day per branch,
-- without a user; FormExecutetemporaryperations "update prices" with the current employee):
-- where a discount's end date has passed, the price before the discount comes back and the discount
-- fields are cleared, in the market prices (with a history row naming the user), the crawled
-- products and the products read from the markets' files (the same update MarketHelper
-- .UpdateProductForFilesWhenDiscountEnded makes for one market).
CREATE PROCEDURE [UpdateExpire_discountproce] @userid BIGINT = NULL
AS
BEGIN
    INSERT INTO [market_products_prices_hist] ([markprh_pr_id], [markprh_market_id], [markprh_changed_date],
        [markprh_old], [markprh_new], [markprh_is_disc], [markprh_price_before_disk], [markprh_expiry_date],
        [markpr_status], [markprh_emp_id], [markprh_p_id], [markprh_prf_id], [markprh_location_id])
    SELECT [markpr_pr_id], [markpr_market_id], GETDATE(),
        [markpr_current_price], [markpr_price_before_disc], 0, NULL, NULL,
        [markpr_status], @userid, [markpr_p_id], [markpr_prf_id], [markpr_location_id]
    FROM [market_products_prices]
    WHERE [markpr_is_disc] = 1 AND [markpr_expiry_date] < GETDATE();

    UPDATE [market_products_prices] SET
        [markpr_current_price] = [markpr_price_before_disc],
        [markpr_is_disc] = 0,
        [markpr_price_before_disc] = NULL,
        [markpr_expiry_date] = NULL,
        [markpr_updated_date] = GETDATE()
    WHERE [markpr_is_disc] = 1 AND [markpr_expiry_date] < GETDATE();

    UPDATE [Product] SET
        [p_price] = [p_pricebefore_discount],
        [p_pricebefore_discount] = NULL,
        [p_discount_startdate] = NULL,
        [p_discount_expirydate] = NULL,
        [p_discount_priceString] = NULL,
        [p_last_ipdate_date] = GETDATE()
    WHERE [p_discount_expirydate] < GETDATE();

    UPDATE [product_for_files] SET
        [prf_price] = [prf_orignal_price],
        [prf_orignal_price] = NULL,
        [prf_discount_startdate] = NULL,
        [prf_discountenddate] = NULL,
        [prf_last_update_date] = GETDATE()
    WHERE [prf_discountenddate] < GETDATE();
END
GO

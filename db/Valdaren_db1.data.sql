-- Valdaren_db1: first rows (run after Valdaren_db1.sql).
-- Two branches, the employee titles, one manager who may log in (login admin, password admin), his
-- desktop modules, the id ranges of branch 1, the settings the program reads by id, the lookups the
-- forms read by fixed id, three markets and a few prices of market 11.
-- Ids that the program compares with its own constants (titles, modules, settings, lookups, screens)
-- are listed in each block; the program's enums must carry the same numbers.

-- Branch 1, the branch this installation works in (CGlobal.ThisBranch), active
INSERT INTO [branch] ([br_id], [br_name], [br_reposit], [br_active], [br_address], [br_phone1], [br_phone2], [br_manager], [br_Computer], [br_Seed])
VALUES (1, N'الفرع الرئيسي', 1, 1, NULL, NULL, NULL, 1, NULL, 1)
GO

-- Branch 2, a second active branch for the enable/disable branches screen (FormEnableDisableBranches);
-- a copy of the program runs as it with BranchId 2 in its config
INSERT INTO [branch] ([br_id], [br_name], [br_reposit], [br_active], [br_address], [br_phone1], [br_phone2], [br_manager], [br_Computer], [br_Seed])
VALUES (2, N'الفرع الثاني', 0, 1, NULL, NULL, NULL, NULL, NULL, 2)
GO

-- Employee titles, highest first. The program compares the title name with CGlobal.title[0..4]
-- (FormParent: title[0] and title[1] open the items module, title[4] is the cashier) and the title id
-- with ClsGlobal.EmployeeRuls (MenagerGeneral = 1, Storekeeper = 4); the general manager
-- (ClsGlobal.SharedData.IsGeneralManager) has title 1.
INSERT INTO [titles] ([title_id], [title_level], [title_name]) VALUES (1, 1, N'مدير عام')
INSERT INTO [titles] ([title_id], [title_level], [title_name]) VALUES (2, 2, N'مدير فرع')
INSERT INTO [titles] ([title_id], [title_level], [title_name]) VALUES (3, 3, N'مدخل بيانات')
INSERT INTO [titles] ([title_id], [title_level], [title_name]) VALUES (4, 4, N'أمين مخزن')
INSERT INTO [titles] ([title_id], [title_level], [title_name]) VALUES (5, 5, N'كاشير')
GO

-- The manager: login admin, password admin, general manager, works in branch 1
INSERT INTO [employee] ([emp_id], [emp_name], [emp_title], [emp_login], [emp_pwd], [emp_homePhone], [emp_mobile], [emp_address], [emp_email], [emp_worksin], [emp_birthdate], [emp_image])
VALUES (1, N'مدير النظام', 1, N'admin', N'admin', NULL, NULL, NULL, NULL, 1, NULL, NULL)
GO

-- Desktop modules. FormParent.ProcessPermissions shows toolStripModules.Items[perm_module - 1] for each
-- DesktopEmployeePermission row of the employee; its modules are added in this order:
-- 1 Items, 2 Notifications, 3 Branches, 4 Log of users actions, 5 Reports, 6 Slider.
-- 7 is the reviewer right (CGlobal.Permissions.Reviewer, FormEditProduct); no tool button stands at
-- index 6 (FormParent puts a separator there).
INSERT INTO [DesktopPermission] ([DpermId], [DpermName]) VALUES (1, N'الأصناف') -- Items
INSERT INTO [DesktopPermission] ([DpermId], [DpermName]) VALUES (2, N'الإشعارات') -- Notifications
INSERT INTO [DesktopPermission] ([DpermId], [DpermName]) VALUES (3, N'الفروع') -- Branches
INSERT INTO [DesktopPermission] ([DpermId], [DpermName]) VALUES (4, N'سجل حركات المستخدمين') -- Log of users actions
INSERT INTO [DesktopPermission] ([DpermId], [DpermName]) VALUES (5, N'التقارير') -- Reports
INSERT INTO [DesktopPermission] ([DpermId], [DpermName]) VALUES (6, N'شرائح العرض') -- Slider
INSERT INTO [DesktopPermission] ([DpermId], [DpermName]) VALUES (7, N'مراجع') -- Reviewer
GO

-- The manager has every module (perm_type 1: full use; FormParent reads only perm_module)
INSERT INTO [DesktopEmployeePermission] ([perm_emp_id], [perm_module], [perm_type]) VALUES (1, 1, 1)
INSERT INTO [DesktopEmployeePermission] ([perm_emp_id], [perm_module], [perm_type]) VALUES (1, 2, 1)
INSERT INTO [DesktopEmployeePermission] ([perm_emp_id], [perm_module], [perm_type]) VALUES (1, 3, 1)
INSERT INTO [DesktopEmployeePermission] ([perm_emp_id], [perm_module], [perm_type]) VALUES (1, 4, 1)
INSERT INTO [DesktopEmployeePermission] ([perm_emp_id], [perm_module], [perm_type]) VALUES (1, 5, 1)
INSERT INTO [DesktopEmployeePermission] ([perm_emp_id], [perm_module], [perm_type]) VALUES (1, 6, 1)
INSERT INTO [DesktopEmployeePermission] ([perm_emp_id], [perm_module], [perm_type]) VALUES (1, 7, 1)
GO

-- Id ranges of branch 1 (AlnoVex.IdGen.GetNewId / CGlobal.GetNextId): the next id is start_id, the
-- range ends at end_id, then the spare range is used and a new spare range is asked of the server
-- (GetIDRange, valdaren_db1_server.idregistery, whose new_start lies after these ranges).
-- The ranges start at 1000 so that they stay clear of the ids of these first rows.
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'Ads', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'AdsPlaces', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'employee', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'excelproducts', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'Item_Type', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'ItemTypeLogs', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'lookup_titles', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'lookup_values', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'Notification_Image', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'Notifications', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'product_for_files', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'productLines', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'ProductlineLogs', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'ProductLogs', 1)
INSERT INTO [idregistery] ([start_id], [end_id], [spare_start], [spare_end], [table_name], [branch_id]) VALUES (1000, 100999, 101000, 200999, N'transactions', 1)
GO

-- Settings read by id (ctsett_id = the number of the program's enum member):
--   1 CGlobal.APIConfigs.BaseURL   web API address (ctsett_description)
--   2 CGlobal.APIConfigs.Token     Authorization value sent to the web API; replaced by
--                                  "Bearer <token>" from api/Accounts/RefreshToken after a 401
--   3 CGlobal.ElasticApi.BaseUrl   Elasticsearch address (plain text)
--   4 CGlobal.ElasticApi.UserName  stored encrypted (read through CGlobal.Decryption)
--   5 CGlobal.ElasticApi.Password  stored encrypted (read through CGlobal.Decryption)
--     rows 4 and 5 hold the CGlobal.Encryption text of "elastic" (the stand-in asks for no login)
--   6 CGlobal.Config_FtPServer.Servername      FTP server (images, update folder)
--   7 CGlobal.Config_FtPServer.ServerUserName  FTP user
--   8 CGlobal.Config_FtPServer.ServerPassword  FTP password
--  11 CGlobal.ImageSizes.Small, 12 CGlobal.ImageSizes.Medium, 13 CGlobal.ImageSizes.Big
--     (ctsett_value: bytes; 13 is also ClsGlobal.Config_setting.BigImageSize, the largest image file)
--  14 ClsGlobal.Config_setting.Updatedateprice (ctsett_value: days a file price stays current)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (1, N'APIBaseURL', NULL, N'http://127.0.0.1:5080/', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (2, N'APIToken', NULL, N'Bearer', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (3, N'ElasticBaseUrl', NULL, N'http://127.0.0.1:9200', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (4, N'ElasticUserName', NULL, N'pMot0HCGCD6CG6e6tTHEDw==', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (5, N'ElasticPassword', NULL, N'pMot0HCGCD6CG6e6tTHEDw==', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (6, N'FtpServerName', NULL, N'ftp://127.0.0.1:2121', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (7, N'FtpServerUserName', NULL, N'octopus', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (8, N'FtpServerPassword', NULL, N'octopus', 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (11, N'ImageSizeSmall', 102400, NULL, 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (12, N'ImageSizeMedium', 512000, NULL, 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (13, N'ImageSizeBig', 2097152, NULL, 1)
INSERT INTO [config_settings] ([ctsett_id], [ctsett_name], [ctsett_value], [ctsett_description], [ctsett_status]) VALUES (14, N'Updatedateprice', 7, NULL, 1)
GO

-- Lookup titles read by fixed id (ClsGlobal.LookUpTitles and the notification forms):
--   1 UnitOfMeasure, 3 Imagesize, 4 attributes (FormEditProduct.Buttons.cs reads luv_title_id = 4),
--   5 notification types, 6 notification frequency, 7 users groups of a notification,
--   8 offer types of a notification (markets, companies), 9 locations of a notification
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (1, N'وحدة القياس', N'UnitOfMeasure', 1)
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (3, N'حجم الصورة', N'Imagesize', 1)
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (4, N'الخصائص', N'attributes', 1)
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (5, N'نوع الإشعار', N'Notification type', 1)
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (6, N'تكرار الإشعار', N'Notification frequency', 1)
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (7, N'فئة المستخدمين', N'Users group', 1)
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (8, N'نوع العرض', N'Offer type', 1)
INSERT INTO [lookup_titles] ([lut_id], [lut_name], [lut_desc], [lut_status]) VALUES (9, N'أماكن الإشعار', N'Notification locations', 1)
GO

-- Lookup values read by fixed id:
--   units of measure (ClsGlobal.UnitOfMeasurement): 1 centimeter, 2 gallon, 3 gram, 4 kilogram, 5 liter,
--     6 meter, 7 milliliter, 8 piece, 9 Pieces
--   image sizes (luv_id = the config_settings id of the size): 11 small, 12 medium, 13 big
--   attributes (ClsGlobal.Attribute_pruductline): 21 weight, 22 NO1, 23 NO2, 24 special_dait, 25 type
--   notification types 31-32, frequency 41-42, users groups 51-52, offer types 61 markets, 62 companies,
--   locations 71-72
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (1, 1, N'سم', N'centimeter', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (2, 1, N'جالون', N'gallon', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (3, 1, N'جرام', N'gram', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (4, 1, N'كيلو جرام', N'kilogram', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (5, 1, N'لتر', N'liter', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (6, 1, N'متر', N'meter', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (7, 1, N'مللي لتر', N'milliliter', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (8, 1, N'قطعة', N'piece', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (9, 1, N'قطع', N'Pieces', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (11, 3, N'صغير', N'small', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (12, 3, N'متوسط', N'medium', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (13, 3, N'كبير', N'big', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (21, 4, N'الوزن', N'weight', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (22, 4, N'العدد', N'NO1', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (23, 4, N'العدد 2', N'NO2', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (24, 4, N'نظام غذائي خاص', N'special_dait', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (25, 4, N'النوع', N'type', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (31, 5, N'عام', N'general', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (32, 5, N'عروض', N'offers', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (41, 6, N'مرة واحدة', N'once', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (42, 6, N'عشوائي', N'random', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (51, 7, N'كل المستخدمين', N'all users', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (52, 7, N'نسبة من المستخدمين', N'part of the users', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (61, 8, N'عروض الأسواق', N'market offers', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (62, 8, N'عروض الشركات', N'company offers', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (71, 9, N'القاهرة', N'Cairo', 1)
INSERT INTO [lookup_values] ([luv_id], [luv_title_id], [luv_name], [luv_desc], [luv_status]) VALUES (72, 9, N'الإسكندرية', N'Alexandria', 1)
GO

-- Screens a notification can appear in (ClsGlobal.NotificarionPlace: 1 Home, 2 PopUp)
INSERT INTO [notification_screens] ([ns_id], [ns_name_ar], [ns_name_en], [ns_status]) VALUES (1, N'الصفحة الرئيسية', N'Home', 1)
INSERT INTO [notification_screens] ([ns_id], [ns_name_ar], [ns_name_en], [ns_status]) VALUES (2, N'نافذة منبثقة', N'PopUp', 1)
GO

-- Day ranges for a notification with random frequency (NotificationsLogic.LoadFrequencyRangeCombBox)
INSERT INTO [Notification_frequency_range] ([id], [not_frequency_range_start], [not_frequency_range_end]) VALUES (1, 1, 7)
INSERT INTO [Notification_frequency_range] ([id], [not_frequency_range_start], [not_frequency_range_end]) VALUES (2, 8, 14)
INSERT INTO [Notification_frequency_range] ([id], [not_frequency_range_start], [not_frequency_range_end]) VALUES (3, 15, 30)
GO

-- Two markets whose price files the program reads (ids as in InsertUpdate_Exl_To_DB.market_lst and
-- ClsGlobal.marketName: 13 Metro, 14 Khair Zaman), with the column counts of their sheets
-- (ClsGlobal.MarketcolumnNumber KhairZaman3 = 3, KhairZaman5 = 5), and market 11 (ClsGlobal.MarketsId
-- HyperOne), the one market whose prices the temporary operation "Update Price" refreshes
SET IDENTITY_INSERT [Market] ON
INSERT INTO [Market] ([market_id], [market_name], [market_name_en], [market_url], [market_big_image_url], [market_small_image_url], [market_status], [market_type], [market_disable], [market_use_EXLfile], [market_small_image_En_url])
VALUES (11, N'هايبر وان', N'HyperOne', NULL, NULL, NULL, 1, NULL, 0, 1, NULL)
INSERT INTO [Market] ([market_id], [market_name], [market_name_en], [market_url], [market_big_image_url], [market_small_image_url], [market_status], [market_type], [market_disable], [market_use_EXLfile], [market_small_image_En_url])
VALUES (13, N'مترو', N'Metro', NULL, NULL, NULL, 1, NULL, 0, 1, NULL)
INSERT INTO [Market] ([market_id], [market_name], [market_name_en], [market_url], [market_big_image_url], [market_small_image_url], [market_status], [market_type], [market_disable], [market_use_EXLfile], [market_small_image_En_url])
VALUES (14, N'خير زمان', N'Khair Zaman', NULL, NULL, NULL, 1, NULL, 0, 1, NULL)
SET IDENTITY_INSERT [Market] OFF
GO
INSERT INTO [MarketColumns_number] ([market_id], [column_numbers]) VALUES (13, 3)
INSERT INTO [MarketColumns_number] ([market_id], [column_numbers]) VALUES (13, 5)
INSERT INTO [MarketColumns_number] ([market_id], [column_numbers]) VALUES (14, 3)
INSERT INTO [MarketColumns_number] ([market_id], [column_numbers]) VALUES (14, 5)
GO

-- Market 11's prices of excel products 1 and 2 (market_products_prices) and the newer prices of its price
-- file (product_for_files, prf_status 0) that "Update Price" (FormExecutetemporaryperations.btn_updateAllPrice_Click,
-- MarketsHelper.UpdateMarProPrice) takes: PriceQueries gives market 11 its highest web price (Product), else
-- its highest file price. The job reads no excelproducts row. Ids below 1000, clear of the ranges of idregistery.
INSERT INTO [market_products_prices] ([markpr_pr_id], [markpr_market_id], [markpr_updated_date], [markpr_current_price], [markpr_is_disc], [markpr_price_before_disc], [markpr_expiry_date], [markpr_status], [markpr_p_id], [markpr_prf_id], [markpr_location_id])
VALUES (1, 11, '2024-01-01', 30, NULL, NULL, NULL, NULL, NULL, NULL, NULL)
INSERT INTO [market_products_prices] ([markpr_pr_id], [markpr_market_id], [markpr_updated_date], [markpr_current_price], [markpr_is_disc], [markpr_price_before_disc], [markpr_expiry_date], [markpr_status], [markpr_p_id], [markpr_prf_id], [markpr_location_id])
VALUES (2, 11, '2024-01-01', 45.5, NULL, NULL, NULL, NULL, NULL, NULL, NULL)
GO
INSERT INTO [product_for_files] ([prf_id], [prf_market_id], [prf_barcode], [prf_name_ar], [prf_name_en], [prf_item_size], [prf_price], [prf_internalMarketProductID], [prf_per_pakage], [prf_notes], [prf_creation_date], [prf_last_update_date], [prf_product_sys_id], [prf_checkDifrentitem], [prf_status], [prf_orignal_price], [prf_discount_startdate], [prf_discountenddate])
VALUES (1, 11, NULL, N'أرز 1 كيلو جرام', N'Rice 1 kg', NULL, 32.5, NULL, NULL, NULL, '2024-01-01', '2024-02-01', 1, NULL, 0, NULL, NULL, NULL)
INSERT INTO [product_for_files] ([prf_id], [prf_market_id], [prf_barcode], [prf_name_ar], [prf_name_en], [prf_item_size], [prf_price], [prf_internalMarketProductID], [prf_per_pakage], [prf_notes], [prf_creation_date], [prf_last_update_date], [prf_product_sys_id], [prf_checkDifrentitem], [prf_status], [prf_orignal_price], [prf_discount_startdate], [prf_discountenddate])
VALUES (2, 11, NULL, N'زيت 1 لتر', N'Oil 1 liter', NULL, 42, NULL, NULL, NULL, '2024-01-01', '2024-02-01', 2, NULL, 0, NULL, NULL, NULL)
GO

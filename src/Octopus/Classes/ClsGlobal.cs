/*
 * Shared helpers for the desktop forms. PriceQueries builds, per market, the SQL that picks the
 * single price row of an excel product to show, drawing on Product rows, multiple-location prices
 * and price-sheet rows. comboObj and ProductOfferModelView supply an attribute-value combo box.
 * ClsGlobal keeps the session state, the codes, and helpers for messages, grids, trees, price
 * history and product names. PriceQueries and ProductOfferModelView build their SQL as text, while
 * the private ReadTable, used by ClsGlobal for its reads with parameters, opens a connection per
 * call.
 */
using static ClsFenmevik;
using GenericDBEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Octopus.Classes
{
    /// <summary>
    /// Every builder selects top 1 with the same eight columns (id, m_id, price, lastupdatedate,
    /// CountPrice, ProductSource, LocationId, p_disc), so a caller reads any market's result the
    /// same way.
    /// </summary>
    public class PriceQueries
    {
        /// <summary>
        /// Searched in order by GetProductPriceQuery; if a market appeared twice, its first entry
        /// would win.
        /// </summary>
        public List<(ClsGlobal.MarketsId, Func<long, int, string>)> MarketFunction;
        private string BaseMetroUrl = "https://www.metro-markets.com";
        public PriceQueries()
        {
            // Eleven markets share six builders. Three use the shipped-first Product query, three
            // the multiple-location-then-sheets union and two the Product-and-sheets union. One
            // each uses the website union, sheets alone, and the multiple-location query alone.
            MarketFunction =
            new List<(ClsGlobal.MarketsId, Func<long, int, string>)>(){
                   (ClsGlobal.MarketsId.Souq, GetQueryOrderingBasedOnIsShipedThenPriceAscThenLastUpdateDateDesc),
                   (ClsGlobal.MarketsId.Jumia, GetQueryOrderingBasedOnIsShipedThenPriceAscThenLastUpdateDateDesc),
                   (ClsGlobal.MarketsId.Noon, GetQueryOrderingBasedOnIsShipedThenPriceAscThenLastUpdateDateDesc),
                   (ClsGlobal.MarketsId.Metro , GetQueryHieghPeriorityForWebSiteThenInstaShopThenSheets) ,
                   (ClsGlobal.MarketsId.KhairZaman ,GetQueryHieghPeriorityForInstaShopThenSheets) ,
                   (ClsGlobal.MarketsId.RagabSons , GetQueryHieghPeriorityForInstaShopThenSheets),
                   (ClsGlobal.MarketsId.Alpha,GetQueryHieghPeriorityForInstaShopThenSheets ),
                   (ClsGlobal.MarketsId.Cazyon,GetQueryFromSheets ),
                   (ClsGlobal.MarketsId.Spinneys ,GetQueryFromProductAndProductForFilesOrderingByPriceDesc),
                   ( ClsGlobal.MarketsId.Carrfour , GetQueryForCarrfoure),
                   (ClsGlobal.MarketsId.HyperOne  ,GetQueryFromProductAndProductForFilesOrderingByPriceDesc)
            };


        }

   
        /// <summary>
        /// Matches on the enum's hash code, which for these int enums is its value, and runs only
        /// the first matching builder; an unknown id yields null. Example: MarketId 12 matches the
        /// entry with value 12 and returns the sheets-only query.
        /// </summary>
        public string GetProductPriceQuery(long ExcelProductId , int MarketId)
        {
            return MarketFunction.Where(x=>x.Item1.GetHashCode() == MarketId).Select(e=>e.Item2(ExcelProductId,MarketId)).FirstOrDefault();
        }
        /// <summary>
        /// Closes the derived table that BaseSelectWhenUnionBetweenWebsiteAndFiles opens. The union
        /// is ordered by ProductSource (1 Product, 2 multiple-location, 3 sheets), then by more
        /// locations, higher price and newer date, so with top 1 the lowest source number that has
        /// a row wins.
        /// </summary>
        static string OrderingWhenUnionBetweenWebsiteAndFiles()
        {
            return "  ) p order by ProductSource  , CountPrice desc,  price desc  , lastupdatedate desc ";
        }
        static string BaseSelectWhenUnionBetweenWebsiteAndFiles()
        {
            return " select top 1 id , m_id , price , lastupdatedate , CountPrice , ProductSource ,LocationId ,p_disc  from ( ";
        }
        /// <summary>
        /// SQL Server rejects ORDER BY in a bare UNION branch, and each branch here has its own TOP
        /// and ORDER BY; as an aliased derived table the branch is allowed. Example: (q, "f") gives
        /// select * from ( q ) f.
        /// </summary>
        static string WrapUnionBranch(string branchQuery, string alias)
        {
            return " select * from ( " + branchQuery + " \n ) " + alias + " ";
        }
        /// <summary>
        /// Base select over Product with ProductSource 1, CountPrice 0 and an empty LocationId;
        /// p_disc is 1 when a discount price string exists. The caller's WHERE and ORDER BY decide
        /// which row top(1) keeps.
        /// </summary>
        static string GetBaseSelectWhenSelectFromProduct()
        {

            return "select top(1) p_id as id , p_market_id as m_id , p_price as price ,  \n" +
            " p_last_ipdate_date as lastupdatedate , 0 as CountPrice , 1 as  ProductSource , '' as  LocationId \n" +
            " ,(case when p_discount_priceString is not null then 1 else 0 end) as p_disc \n" +
            "   from Product  ";
        } 


    /// <summary>
    /// Picks the highest-priced sheet row of the product in the market whose status is null or 0,
    /// tagged ProductSource 3.
    /// </summary>
    static string GetQueryForJustFiles(long ExcelProductId, int MarketId)
    {
            string FilesBaseSelect = @"select top(1) prf_id as id   , prf_market_id as m_id , prf_price as price ,
prf_last_update_date as lastupdatedate , 0 as CountPrice , 3 as  ProductSource  , '' as  LocationId , 
(case when prf_orignal_price is not null then 1 else 0 end ) as p_disc 
from product_for_files 
 ";
            string filesJustWhere = string.Format(" where prf_product_sys_id = {0} and prf_market_id = {1} \n ", ExcelProductId, MarketId) +
            " and (prf_status is null or prf_status = 0) ";

            var FilesSelectWithPrice = " \n  order by prf_price desc";


            return FilesBaseSelect + filesJustWhere + FilesSelectWithPrice;
    }
    /// <summary>
    /// The inner query groups multiple_price_instashop by product and price. It keeps the newest
    /// date (the update date, else the creation date) and how many rows have that product and
    /// price, then joins back on that date to get the location. The condition must be empty or
    /// start with WHERE, since the product and market filters are appended with and.
    /// </summary>
    static string GetQueryForJustInstaShop(string condition , long ExcelproductId , int MarketId)
    {
            string baseOnInsta = @"select  top(1)  p_id as id , p_market_id as m_id ,multiple.mpi_p_price as price ,
multiple.lastupdatedate lastupdatedate ,
multiple.Countpricelocation as CountPrice , 2 as  ProductSource ,   multiple.mpi_market_Location_id  as  LocationId ,
(case when p_pricebefore_discount is not null then 1 else 0 end) as p_disc
from Product

";


            var join = @"inner join
(

select   test.lastupdatedate , Countpricelocation  , mpi_market_id , test.mpi_p_id , test.mpi_p_price , mpi_market_Location_id from multiple_price_instashop
 inner join (
 select mpi_p_id,mpi_p_price,Max((case
when mpi_Last_updatedate is not null then mpi_Last_updatedate else mpi_Creation_date
end))
as lastupdatedate ,COUNT(mpi_p_price) as Countpricelocation from multiple_price_instashop 
 group by mpi_p_id,mpi_p_price

 ) as  test
 on (multiple_price_instashop.mpi_Creation_date= test.lastupdatedate
 or multiple_price_instashop.mpi_Last_updatedate = test.lastupdatedate)  and 
 multiple_price_instashop.mpi_p_id= test.mpi_p_id  and  test.mpi_p_price=multiple_price_instashop.mpi_p_price

) multiple 
on multiple.mpi_p_id = p_id and multiple.mpi_market_id = p_market_id ";
            
      
            // With an empty condition, these filters extend the inner join's ON clause, which
            // removes the same rows a WHERE would.
            condition += string.Format("  and p_excelproduct_id = {0} and p_market_id =  {1}"  , ExcelproductId , MarketId);

            var groupby = @" group by  mpi_p_price , mpi_p_id,p_price ,
 p_id ,p_market_id ,multiple.lastupdatedate   ,multiple.Countpricelocation, multiple.mpi_market_Location_id 
 ,p_pricebefore_discount ";

            // Most locations first, then the Product row's p_price, then the newest date.
            var orderby = " \n  order by multiple.Countpricelocation desc,  p_price desc , multiple.lastupdatedate   desc \n ";




            return baseOnInsta +  join + condition + groupby + orderby  ;
    }
       /// <summary>
       /// Product rows only: shipped first, then lowest price, then newest. Every other builder
       /// prefers the higher price.
       /// </summary>
       string GetQueryOrderingBasedOnIsShipedThenPriceAscThenLastUpdateDateDesc(long ExcelProductId , int MarketId)
        {
            var BaseSelect = GetBaseSelectWhenSelectFromProduct();
            string condition =GetConditionBasedOnExcelProductIdAndMarketId(ExcelProductId , MarketId);
            string OrderBy = "order by p_Is_shiped desc , p_price ,p_last_ipdate_date desc ";

            return BaseSelect + " \n " +  condition + "\n " + OrderBy; 
        }
        /// <summary>
        /// Three branches: Product rows whose p_url contains BaseMetroUrl (source 1),
        /// multiple-location rows of products whose p_url does not (2), and sheet rows (3). The
        /// union ordering returns the website row when there is one, else the multiple-location
        /// row, else the sheet row.
        /// </summary>
        string GetQueryHieghPeriorityForWebSiteThenInstaShopThenSheets(long ExcelProducId , int MarketId)
        {

            var WbsiteQuery = GetQueryForMetroWebSite(ExcelProducId, MarketId);


            // Starts the WHERE, which GetQueryForJustInstaShop then extends with the product and
            // market filters.
            var condition1 = " \n  WHERE p_url not like '%"+BaseMetroUrl+"%' \n ";

            var InstaShopQuery = GetQueryForJustInstaShop(condition1, ExcelProducId, MarketId);


            var filesQuery = GetQueryForJustFiles( ExcelProducId,  MarketId);

            var BaseSelect = BaseSelectWhenUnionBetweenWebsiteAndFiles();
            var orderby = OrderingWhenUnionBetweenWebsiteAndFiles();

            return BaseSelect + WrapUnionBranch(WbsiteQuery, "w") +  " \n \n \n  UNION \n \n \n " + WrapUnionBranch(InstaShopQuery, "i") + " \n \n \n  UNION \n \n \n "
            + WrapUnionBranch(filesQuery, "f") +  " \n " +orderby ; 
        }
        /// <summary>
        /// Returns a multiple-location row (source 2) when one exists, otherwise the highest-priced
        /// active sheet row (source 3).
        /// </summary>
        string GetQueryHieghPeriorityForInstaShopThenSheets(long ExcelProductId , int MarketId)
        {
            var InstaShopQuery = GetQueryForJustInstaShop("", ExcelProductId, MarketId);


            var filesQuery = GetQueryForJustFiles(ExcelProductId, MarketId);

            var BaseSelectQuery = BaseSelectWhenUnionBetweenWebsiteAndFiles();

            var orderby = OrderingWhenUnionBetweenWebsiteAndFiles();




            return BaseSelectQuery + WrapUnionBranch(InstaShopQuery, "i") + " \n \n \n  UNION \n \n \n " + WrapUnionBranch(filesQuery, "f") + orderby;

        }
        string GetQueryFromSheets(long ExcelProductId , int MarketId)
        {
            return  GetQueryForJustFiles(ExcelProductId, MarketId);
        }
        /// <summary>
        /// Unions the highest-priced active Product row (source 1) with the highest-priced active
        /// sheet row (source 3). The Product row wins whenever one exists, because ProductSource
        /// sorts first.
        /// </summary>
        string GetQueryFromProductAndProductForFilesOrderingByPriceDesc( long ExcelProductId , int MarketId)
        {

            var BaseSelect = GetBaseSelectWhenSelectFromProduct();
            var condition = GetConditionBasedOnExcelProductIdAndMarketId(ExcelProductId, MarketId);
            var orderby = " \n order by  p_price desc \n ";

            var ProductQuery = BaseSelect + condition + orderby;


            var filesQuery = GetQueryForJustFiles(ExcelProductId, MarketId);

            var Select1 = BaseSelectWhenUnionBetweenWebsiteAndFiles();
            var  Orderby2 = OrderingWhenUnionBetweenWebsiteAndFiles();

            return Select1 + WrapUnionBranch(ProductQuery, "p1") +
                 " \n \n \n  UNION \n \n \n " + WrapUnionBranch(filesQuery, "f") + " \n  \n " + Orderby2;
        }
        /// <summary>
        /// Active Product rows of the market whose p_url contains BaseMetroUrl, highest price
        /// first, then newest.
        /// </summary>
        string GetQueryForMetroWebSite(long ExcelProducId , int MarketId)
        {
            var condition = GetConditionBasedOnExcelProductIdAndMarketId(ExcelProducId, MarketId);
            var condition2 = condition + " \n and p_url like '%"+BaseMetroUrl+"%' \n ";

            var orderby = " \n order by  p_price desc , p_last_ipdate_date desc\n ";

            var BaseSelectFromProduct = GetBaseSelectWhenSelectFromProduct();

            return BaseSelectFromProduct + " \n " + condition2 + "\n " + orderby;
        }

        /// <summary>
        /// Starts with WHERE, so it must open the clause, and GetQueryForMetroWebSite appends to it
        /// with and. Active means p_status is null or 0.
        /// </summary>
        string GetConditionBasedOnExcelProductIdAndMarketId(long ExcelProductId , int MarketId)
        {
            string condition = " \n WHERE \n ";
            condition += string.Format("p_excelproduct_id = {0} and p_market_id = {1}  ", ExcelProductId, MarketId) +
            "and (p_status is null or p_status = 0)";
            return condition;
        }

        /// <summary>
        /// The multiple-location query alone, with no Product or sheet fallback, so the market gets
        /// no row when the product has no multiple-location price.
        /// </summary>
        string GetQueryForCarrfoure(long ExcelProductId, int Market_id)
        {
            return GetQueryForJustInstaShop("", ExcelProductId, Market_id);
        }

    }
    /// <summary>
    /// A combo item: the shown text and the lookup value id. Self returns the instance itself, so a
    /// binding path can reach the whole item.
    /// </summary>
    class comboObj
    {
        public string dispalyName { get; set; }
        public long valueName { get; set; }

        public comboObj Self
        {
            get
            {
                return this;
            }
        }
    }
    /// <summary>
    /// One attribute of an excel product, with the values its product line offers for it held as
    /// combo items.
    /// </summary>
    class ProductOfferModelView
    {
        public long pa_luv_id { get; set; }
        public string luv_name { get; set; }
        public string epv_pav_value { get; set; }
        long ExcelId;
        comboObj _selectedobj;


        public comboObj Selectedobj
        {

            get
            {
                return _selectedobj;
            }
            // Also copies valueName into pa_luv_id, so choosing the placeholder sets it to -1;
            // assigning null throws NullReferenceException.
            set
            {
                _selectedobj = value;
                pa_luv_id = _selectedobj.valueName;
            }
        }

        public System.ComponentModel.BindingList<comboObj> Combodatasource { set; get; }

        /// <summary>
        /// Leaves the list empty and the selection blank (valueName 0) without querying.
        /// </summary>
        public ProductOfferModelView()
        {
            Combodatasource = new System.ComponentModel.BindingList<comboObj>();
            _selectedobj = new comboObj();
        }
        /// <summary>
        /// DBNull becomes 0 or an empty string. pa_luv_id must be set before FillProductOfferCombo,
        /// because its query filters on it.
        /// </summary>
        public ProductOfferModelView(DataRow attribute, long excelid)
        {

            pa_luv_id = DBNull.Value != attribute["pa_luv_id"] ? long.Parse(attribute["pa_luv_id"].ToString()) : 0;
            luv_name = DBNull.Value != attribute["الخاصيه"] ? attribute["الخاصيه"].ToString() : "";
            epv_pav_value = DBNull.Value != attribute["القيمه"] ? attribute["القيمه"].ToString() : "";
            ExcelId = excelid;
            FillProductOfferCombo(ExcelId);
        }


        /// <summary>
        /// Uses the ExcelId parameter, not the field. The list starts with a placeholder whose
        /// valueName is -1, followed by one item per row. It returns false only when the table is
        /// null; errors are logged and rethrown.
        /// </summary>
        public bool FillProductOfferCombo(long ExcelId)
        {
            string Query = @"	select productAttributeValues.pav_luv_id,productAttributeValues.pav_value  from 
                                         excelproducts
                                         inner join productAttributeValues on pav_pl_id = excelproducts.ep_productLine
                                         and excelproducts.ep_id = " + ExcelId.ToString() + " and productAttributeValues.pav_luv_id = {0} ";
            DataTable Dt_ = new DataTable();
            try
            {
                ClsFenmevik.sqlEngine.ReadData(string.Format(Query, pa_luv_id), out Dt_);

                BindingList<comboObj> tempcomboList = new BindingList<comboObj>();

                // When the table is null, Combodatasource and the selection keep their old values.
                if (Dt_ == null)
                    return false;
                tempcomboList.Add(new comboObj { dispalyName = "اختر القيمه الجديده  ", valueName = -1 });
                for (int I = 0; I < Dt_.Rows.Count; I++)
                {
                    tempcomboList.Add(new comboObj
                    {
                        dispalyName = Dt_.Rows[I]["pav_value"].ToString(),
                        valueName = long.Parse(Dt_.Rows[I]["pav_luv_id"].ToString())

                    });
                }

                // Set on the field, not through Selectedobj, so pa_luv_id keeps the attribute id
                // rather than becoming -1.
                _selectedobj = tempcomboList[0];

                // A new BindingList replaces the old one, so a control bound to the old instance
                // must be rebound to show the new items.
                Combodatasource = tempcomboList;



                return true;
            }
            catch (Exception E)
            {
                ClsFenmevik.LogError(E);
                throw E;
            }
        }

    }
    /// <summary>
    /// Holds a report period and the branches it covers.
    /// </summary>
    class ReportContanir
    {
        public DateTime resportFrom { get; set; }
        public DateTime reportTo { get; set; }

        public List<ClsFenmevik.ClsBranch> branches { get; set; }
    }

    /// <summary>
    /// What the forms share: the logged-in employee and branch, the interface settings and
    /// icons, the texts of menus and messages, the codes of lookups and enums, and small helpers.
    /// </summary>
    public static class ClsGlobal
    {
        #region Shared data
        /// <summary>
        /// Static fields for the whole process; the properties below read them on every access.
        /// </summary>
        public static class SharedData
        {
            public static ClsFenmevik.ClsEmployee currentEmployee;
            public static ClsFenmevik.ClsBranch currentBranch;
            public static string employeeTitle;

            public static bool IsGeneralManager
            {
                // Compares the title text with the first entry of CGlobal.title, not a title id.
                get { return employeeTitle == CGlobal.title[0]; }
            }

            public static bool IsStorekeeper
            {
                // False when no employee is set; otherwise compares the numeric title with 4.
                get { return currentEmployee != null && currentEmployee.emp_title == (int)EmployeeRuls.Storekeeper; }
            }

            /// <summary>
            /// The desktop permissions (perm_module) of the current employee.
            /// </summary>
            public static List<short> EmployeePermissions
            {
                // Queries the database on every read, passing the employee id as a parameter. A
                // caller checking several modules can keep the returned list.
                get
                {
                    List<short> permissions = new List<short>();
                    if (currentEmployee == null)
                        return permissions;
                    DataTable table = ReadTable("SELECT perm_module FROM DesktopEmployeePermission WHERE perm_emp_id = @emp_id",
                        new SqlParameter("@emp_id", currentEmployee.emp_id));
                    foreach (DataRow row in table.Rows)
                        permissions.Add(Convert.ToInt16(row["perm_module"]));
                    return permissions;
                }
            }
        }

        public static class InterfaceSettings
        {
            public static string applicationName = "Octopus";
            public static Color childFormsBGColor = Color.FromArgb(236, 240, 245);
            public static Color rightMenuItemColor = Color.White;
            public static Color rightMenuSelectionColor = Color.FromArgb(245, 231, 0);
            public static Image moduleIconFrame;
            public static int hostPanelTop = 0;
            public static int orderForm = 1;
            public static int itemForm = 1;
            public static int shipForm = 1;
            public static int empForm = 1;
            public static int clientForm = 1;
            public static int supplierForm = 1;
            public static int reportswarehouseForm = 1;
        }

        /// <summary>
        /// Icons of the modules and commands; FormParent fills them from its image list.
        /// </summary>
        public static class ModuleIcons
        {
            public static Image About, AccountingChart, AddBrandImage, Adjustments, Ads, AnnualAccounts, Branches, Clients,
                Dailyincandexp, EditImages_2, EditPriceHistoryIcon, EditPricesico_3, EditProduct, Employees, Exit, FindProduct,
                Invoices, Items, Journal, LogOut, LogUsersActions, LogsScreen, Notes, Notifications, Orders, Preferences,
                PriceHistory, ProductLastUpdates, ReadPices_1, Relocation, Reports, SaveExlPDf, SearchInProductAttributeValues,
                Shipments, Suppliers, Temp, UpdateWrongNames, UploadExcel_PDF, adssearch, dailyNotes, dailyreport,
                deliveryandinstall, linkProducts_2, offersico_1, offersico_2, produc_Line_1, reportandinstall, warehouseReports;
        }

        /// <summary>
        /// Texts of the menus, titles and messages.
        /// </summary>
        public static class Dictionary
        {
            public static string AccountingChart = "دليل الحسابات";
            public static string Ads = "الإعلانات";
            public static string AdsSearch = "البحث في الإعلانات";
            public static string Branches = "الفروع";
            public static string Employees = "الموظفون";
            public static string Exit = "خروج";
            public static string FindEmployee = "بحث عن موظف";
            public static string FindProduct = "بحث عن سلعة";
            public static string ItemTypes = "أنواع السلع";
            public static string Items = "السلع";
            public static string LogOut = "تسجيل الخروج";
            public static string LogUserActions = "سجل عمليات المستخدمين";
            public static string NewEmployee = "موظف جديد";
            public static string NewExtendedExcelProduct = "السلع";
            public static string Notification = "الإشعارات";
            public static string NotificationEdit = "إشعار جديد / تعديل";
            public static string NotificationSearch = "البحث في الإشعارات";
            public static string ProductLines = "خطوط الانتاج";
            public static string ProductLines2 = "الشركات والمنتجات";
            public static string ReportHighestDiffPrice = "السلع الأعلى فرقا في السعر";
            public static string Reports = "التقارير";
            public static string ScanBarcode = "قراءة الباركود";
            public static string Slider = "الشرائح";
            public static string UpdateWrongNames = "تصحيح الأسماء غير المطابقة";
            public static string enabledisablebranches = "تفعيل وتعطيل الفروع";
            public static string executetemporaryoperation = "عمليات مؤقتة";
            public static string saveByMarketName = "حفظ ملف أسعار متجر";
            public static string takenProductsFromFiles = "ربط السلع المسحوبة من الملفات";

            public static class Messeges
            {
                public static class ErrorMesseges
                {
                    public static string Error = "خطأ";
                    public static string PreviousInstance = "البرنامج يعمل بالفعل على هذا الجهاز";
                }
            }
        }
        #endregion

        #region Codes
        /// <summary>
        /// Title ids (titles.title_id, employee.emp_title).
        /// </summary>
        public enum EmployeeRuls
        {
            MenagerGeneral = 1,
            Storekeeper = 4
        }

        /// <summary>
        /// Lookup titles (lookup_values.luv_title_id).
        /// </summary>
        public enum LookUpTitles
        {
            UnitOfMeasure = 1,
            Imagesize = 3,
            attributes = 4
        }

        /// <summary>
        /// Attributes of the product lines (lookup_values.luv_id under LookUpTitles.attributes).
        /// </summary>
        public enum Attribute_pruductline
        {
            weight = 21,
            NO1 = 22,
            NO2 = 23,
            special_dait = 24,
            type = 25
        }

        /// <summary>
        /// Units of measure (lookup_values.luv_id under LookUpTitles.UnitOfMeasure).
        /// </summary>
        public enum UnitOfMeasurement
        {
            centimeter = 1,
            gallon = 2,
            gram = 3,
            kilogram = 4,
            liter = 5,
            meter = 6,
            milliliter = 7,
            piece = 8,
            Pieces = 9
        }

        /// <summary>
        /// Kinds of offer of an excel product (ep_isOffer, ep_isBundle).
        /// </summary>
        public enum OfferType
        {
            NewSize = 1,
            Bundle = 2
        }

        /// <summary>
        /// Offer status of an attribute value (productAttributeValues.status).
        /// </summary>
        public enum offerStatus
        {
            IsNotOffer = 0,
            IsOffer = 1
        }

        /// <summary>
        /// Similarity marks of products (prf_checkDifrentitem, ep_has_similerproducts).
        /// </summary>
        public enum Similarproduct_or_App
        {
            Zero = 0,
            One = 1,
            Two = 2
        }

        /// <summary>
        /// Item type levels of a product line (1: pl_prim_type, 2: pl_sec_type).
        /// </summary>
        public enum LevelsTypeIsert
        {
            First = 1,
            Second = 2
        }

        public enum typemessage
        {
            Success,
            Error
        }

        /// <summary>
        /// Index of the Fenmevik icon in the image lists of the grids.
        /// </summary>
        public enum Imagesname
        {
            Fenmevik = 5
        }

        /// <summary>
        /// config_settings rows (ctsett_id) read by the forms: the largest image file in bytes and
        /// the number of days a price update looks back (ctsett_value).
        /// </summary>
        public enum Config_setting : byte
        {
            /// <summary>
            /// Byte-backed, so every id here must lie within 0 to 255.
            /// </summary>
            BigImageSize = 13,
            Updatedateprice = 14
        }

        /// <summary>
        /// Places where a notification shows (notification_in_screens.nis_ns_id).
        /// </summary>
        public enum NotificarionPlace
        {
            PopUp = 2
        }

        /// <summary>
        /// Markets (Market.market_id, as in InsertUpdate_Exl_To_DB.market_lst).
        /// </summary>
        public enum MarketsId
        {
            /// <summary>
            /// PriceQueries keys its builders on these values, and a market not listed there gets a
            /// null query.
            /// </summary>
            Carrfour = 1,
            Souq = 2,
            Jumia = 3,
            Noon = 4,
            Spinneys = 10,
            HyperOne = 11,
            Cazyon = 12,
            Metro = 13,
            KhairZaman = 14,
            Alpha = 40,
            RagabSons = 48
        }

        /// <summary>
        /// Markets whose price sheets the program reads (Market.market_id).
        /// </summary>
        public enum marketName
        {
            CarfourEgypt = 1,
            Cazyon = 12,
            Metro = 13,
            Khzaman = 14,
            Alfa = 40,
            Soudi = 41,
            Othaim = 44
        }

        /// <summary>
        /// Layouts of the price sheets by their number of columns (MarketColumns_number.column_numbers).
        /// </summary>
        public enum MarketcolumnNumber
        {
            Othim2 = 2,
            KhairZaman3 = 3,
            Carrfour = 4,
            KhairZaman5 = 5,
            KhairZaman8 = 8
        }
        #endregion

        #region Program
        /// <summary>
        /// True when another copy of the program runs on this machine.
        /// </summary>
        public static bool PreviousInstance()
        {
            // The Global prefix makes the mutex visible across sessions on the machine. With
            // initiallyOwned true and createdNew true, this process holds it. The static field
            // keeps the Mutex referenced while the program runs.
            bool createdNew;
            instanceMutex = new Mutex(true, "Global\\Octopus.FormParent", out createdNew);
            return !createdNew;
        }
        private static Mutex instanceMutex;

        public static void Msg(string text, string caption, MessageBoxIcon icon)
        {
            // Shows only an OK button, with right alignment and right-to-left reading for the
            // Arabic texts.
            MessageBox.Show(text, caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        public static void ExitProgram()
        {
            // Environment.Exit ends the process at once after Application.Exit, so nothing after a
            // call to ExitProgram runs.
            Application.Exit();
            Environment.Exit(0);
        }

        /// <summary>
        /// Writes the message, with the method that reports it, to the error log.
        /// </summary>
        public static void LogError(string errorData, [CallerMemberName] string caller = "")
        {
            // CallerMemberName fills caller with the calling member's name; for example, a call
            // from Save logs "Save: " followed by the text.
            ClsFenmevik.LogError(caller + ": " + errorData);
        }

        public static void LogError(Exception ex, string errorData, [CallerMemberName] string caller = "")
        {
            ClsFenmevik.LogError(ex, caller + ": " + errorData);
        }

        /// <summary>
        /// Lists the tables whose id ranges of two branches overlap (columns tablename, br_id,
        /// br_name). The reader is open; the caller closes it.
        /// </summary>
        public static bool CheckIdRegisteryConflict(out SqlDataReader reader, out string error)
        {
            error = "";
            // Self-join of idregistery: two ranges of one table in different branches overlap when
            // each starts at or before the other's end. So 1–100 and 50–200 overlap, but 1–100 and
            // 101–200 do not. DISTINCT lists each conflicting branch once per table, so a conflict
            // shows as one row per branch involved.
            string sql = @"SELECT DISTINCT a.table_name AS tablename, a.branch_id AS br_id, b.br_name
                FROM idregistery a
                JOIN idregistery c ON c.table_name = a.table_name AND c.branch_id <> a.branch_id
                    AND a.start_id <= c.end_id AND c.start_id <= a.end_id
                JOIN branch b ON b.br_id = a.branch_id
                ORDER BY a.table_name, a.branch_id";
            // On failure, error holds this text and reader is whatever ReadData gave back; on
            // success, error stays empty.
            if (!ClsFenmevik.sqlEngine.ReadData(sql, out reader))
            {
                error = "The id registry could not be read";
                return false;
            }
            return true;
        }
        #endregion

        #region Texts
        /// <summary>
        /// Doubles the quotes so the text can stand inside N'...' in SQL.
        /// </summary>
        public static string toDbString(string text)
        {
            // Null throws NullReferenceException; toDbString2 accepts null. Example: it's becomes
            // it''s.
            return text.Replace("'", "''");
        }

        /// <summary>
        /// toDbString that takes null as an empty text.
        /// </summary>
        public static string toDbString2(string text)
        {
            return string.IsNullOrEmpty(text) ? "" : toDbString(text);
        }

        /// <summary>
        /// Writes the Arabic letters that are often mixed up in one form, as CGlobal.AdjustArabicText.
        /// </summary>
        public static string adjustArabicText(string text)
        {
            return CGlobal.AdjustArabicText(text);
        }

        /// <summary>
        /// The number without trailing zeros (1.500 → 1.5, 2.000 → 2).
        /// </summary>
        public static string ToFormatDecimal(decimal value)
        {
            // InvariantCulture keeps the dot as the separator under any Windows culture; past
            // twelve decimal places the value is rounded.
            return value.ToString("0.############", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The log text without leading and trailing blanks and line breaks.
        /// </summary>
        public static string toLogMessage(string message)
        {
            return message == null ? "" : message.Trim();
        }

        /// <summary>
        /// An address a browser can open: www.x.com becomes http://www.x.com.
        /// </summary>
        public static string ToURL(string url)
        {
            url = url.Trim();
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                url = "http://" + url;
            return url;
        }
        #endregion

        #region Controls
        /// <summary>
        /// Shows the message on the label, on a green (success) or red (error) panel.
        /// </summary>
        public static void Generatcolor_forlabels(Control panel, Label label, string text, typemessage type)
        {
            // Makes the panel visible, so the message stays until a caller hides it.
            label.Text = text;
            panel.BackColor = type == typemessage.Success ? Color.FromArgb(212, 237, 218) : Color.FromArgb(248, 215, 218);
            label.ForeColor = type == typemessage.Success ? Color.FromArgb(21, 87, 36) : Color.FromArgb(114, 28, 36);
            panel.Visible = true;
        }

        /// <summary>
        /// Colours the row green (success) or red (error).
        /// </summary>
        public static void Generatcolor_ForDataGridViewRow(DataGridViewRow row, typemessage type)
        {
            // Only the row's default back colour changes; a cell with its own back colour keeps
            // it.
            row.DefaultCellStyle.BackColor = type == typemessage.Success ? Color.FromArgb(205, 255, 205) : Color.FromArgb(254, 204, 203);
        }

        /// <summary>
        /// Paints the cell with the image of the list in its middle.
        /// </summary>
        public static void SetImageToCell(DataGridViewCellPaintingEventArgs e, int imageIndex, ImageList imageList)
        {
            // Paints the cell normally, then draws the image centred: a 100-pixel-wide cell and a
            // 16-pixel image give x = left + 42. Handled stops the grid from painting the cell
            // again.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            Image image = imageList.Images[imageIndex];
            int x = e.CellBounds.Left + (e.CellBounds.Width - image.Width) / 2;
            int y = e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2;
            e.Graphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height));
            e.Handled = true;
        }

        public static class Functions
        {
            /// <summary>
            /// Fills the tree with the item types under their parents (Type_Parent), in type_order:
            /// node Name = type_id, Text = type.
            /// </summary>
            public static void FillTreeViewItemType(TreeView treeView, bool checkBoxes)
            {
                // Reads all types in one query. The ORDER BY fixes the order of siblings, because
                // AddItemTypes keeps the table's row order.
                DataTable table = ReadTable("SELECT type_id, type, Type_Parent FROM Item_Type ORDER BY type_order, type");
                treeView.BeginUpdate();
                treeView.Nodes.Clear();
                treeView.CheckBoxes = checkBoxes;
                AddItemTypes(treeView.Nodes, table, null);
                treeView.EndUpdate();
            }

            /// <summary>
            /// For each row under parentId, adds a node keyed by type_id and then recurses for its
            /// children; a null parentId selects the roots (Type_Parent DBNull). The whole table is
            /// scanned at each level. Types whose parent chain never reaches a root, including
            /// parent cycles, are never added, so the recursion always ends.
            /// </summary>
            private static void AddItemTypes(TreeNodeCollection nodes, DataTable table, object parentId)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Parent ids are compared as Int64, so int and long column types both match.
                    bool isChild = parentId == null
                        ? row["Type_Parent"] == DBNull.Value
                        : row["Type_Parent"] != DBNull.Value && Convert.ToInt64(row["Type_Parent"]) == Convert.ToInt64(parentId);
                    if (!isChild)
                        continue;
                    TreeNode node = nodes.Add(row["type_id"].ToString(), row["type"].ToString());
                    AddItemTypes(node.Nodes, table, row["type_id"]);
                }
            }

            /// <summary>
            /// Fills the tree with three levels from the query's columns GParentid/GParent/GParentEN/GReviewd,
            /// Parentid/Parent/ParentEN/PReviewd and childid/child/childEN/CReviewd: node Name = id,
            /// Text = Arabic name, Tag = English name; reviewed nodes are green.
            /// </summary>
            public static void fillPLThreeLevelTreeViewWithEnglishInTag(string sql, TreeView treeView)
            {
                DataTable table;
                ClsFenmevik.sqlEngine.ReadData(sql, out table);
                treeView.BeginUpdate();
                treeView.Nodes.Clear();
                // Each row holds one grandparent–parent–child path. Nodes are found by id, so rows
                // that share an upper level reuse its node, and a null id stops the path at that
                // level.
                foreach (DataRow row in table.Rows)
                {
                    TreeNode gparent = AddNode(treeView.Nodes, row, "GParentid", "GParent", "GParentEN", "GReviewd");
                    if (gparent == null)
                        continue;
                    TreeNode parent = AddNode(gparent.Nodes, row, "Parentid", "Parent", "ParentEN", "PReviewd");
                    if (parent == null)
                        continue;
                    AddNode(parent.Nodes, row, "childid", "child", "childEN", "CReviewd");
                }
                treeView.EndUpdate();
            }

            /// <summary>
            /// An existing node is returned unchanged, so its text, tag and colour come from the
            /// first row that created it. The key lookup searches only this collection.
            /// </summary>
            private static TreeNode AddNode(TreeNodeCollection nodes, DataRow row, string id, string name, string englishName, string reviewed)
            {
                if (row[id] == DBNull.Value)
                    return null;
                string key = row[id].ToString();
                TreeNode node = nodes[key];
                if (node == null)
                {
                    node = nodes.Add(key, row[name].ToString());
                    node.Tag = row[englishName] == DBNull.Value ? null : row[englishName].ToString();
                    // Convert.ToInt32 also accepts a bit column, with true giving 1.
                    if (row[reviewed] != DBNull.Value && Convert.ToInt32(row[reviewed]) == 1)
                        node.ForeColor = Color.Green;
                }
                return node;
            }
        }
        #endregion

        #region Prices and names
        /// <summary>
        /// The market price row of the product when it was updated on that day, else null.
        /// </summary>
        public static ClsFenmevik.ClsMarket_products_prices GetMarketProductPrice(int marketId, long productId, DateTime day)
        {
            // The day becomes the half-open range from midnight to the next midnight, so any time
            // that day matches. With several rows that day, the first one returned is used, and no
            // ORDER BY fixes which.
            DataTable table = ReadTable(@"SELECT markpr_market_id, markpr_pr_id, markpr_current_price, markpr_updated_date
                FROM market_products_prices
                WHERE markpr_market_id = @market_id AND markpr_pr_id = @pr_id
                  AND markpr_updated_date >= @day AND markpr_updated_date < @next_day",
                new SqlParameter("@market_id", marketId),
                new SqlParameter("@pr_id", productId),
                new SqlParameter("@day", day.Date),
                new SqlParameter("@next_day", day.Date.AddDays(1)));
            if (table.Rows.Count == 0)
                return null;
            DataRow row = table.Rows[0];
            ClsFenmevik.ClsMarket_products_prices price = new ClsFenmevik.ClsMarket_products_prices();
            price.markpr_market_id = Convert.ToInt32(row["markpr_market_id"]);
            price.markpr_pr_id = Convert.ToInt64(row["markpr_pr_id"]);
            if (row["markpr_current_price"] != DBNull.Value)
                price.markpr_current_price = Convert.ToDecimal(row["markpr_current_price"]);
            if (row["markpr_updated_date"] != DBNull.Value)
                price.markpr_updated_date = Convert.ToDateTime(row["markpr_updated_date"]);
            return price;
        }

        /// <summary>
        /// Queues a row of the price history of the product in the market: old and new price,
        /// now, by the current employee.
        /// </summary>
        public static void Historyprices(int marketId, long productId, decimal? oldPrice, decimal? newPrice, ArrayList transaction, ArrayList parameter)
        {
            // Writes nothing itself: AddSqlCommands adds the row to the caller's command and
            // parameter lists for a later transaction. The date comes from
            // CGlobal.GetServerDateTime, and without a current employee markprh_emp_id is left
            // unset.
            ClsFenmevik.ClsMarket_products_prices_hist history = new ClsFenmevik.ClsMarket_products_prices_hist();
            history.markprh_pr_id = productId;
            history.markprh_market_id = marketId;
            history.markprh_changed_date = CGlobal.GetServerDateTime();
            history.markprh_old = oldPrice;
            history.markprh_new = newPrice;
            if (SharedData.currentEmployee != null)
                history.markprh_emp_id = SharedData.currentEmployee.emp_id;
            history.AddSqlCommands(ref transaction, ref parameter);
        }

        /// <summary>
        /// Queues the new Arabic and English names of the excel products of the product line and
        /// of the lines under it: the names of the product lines from the top down, then the
        /// attribute values of the product in attribute order.
        /// </summary>
        public static void BuildEcxelproductname_Basedon_productlineid(long productLineId, ref ArrayList sqlCommands, ref ArrayList sqlCommandsForReplication)
        {
            // All product lines are loaded once into a dictionary, so parent links are followed in
            // memory.
            DataTable lines = ReadTable("SELECT pl_id, pl_name, pl_EnName, pl_parent FROM productLines");
            Dictionary<long, DataRow> lineById = new Dictionary<long, DataRow>();
            foreach (DataRow line in lines.Rows)
                lineById[Convert.ToInt64(line["pl_id"])] = line;

            DataTable products = ReadTable("SELECT ep_id, ep_productLine FROM excelproducts WHERE ep_productLine IS NOT NULL");
            foreach (DataRow product in products.Rows)
            {
                long lineId = Convert.ToInt64(product["ep_productLine"]);
                List<DataRow> chain = new List<DataRow>();
                bool underLine = false;
                for (long id = lineId; lineById.ContainsKey(id) && chain.Count < lineById.Count;)
                {
                    DataRow line = lineById[id];
                    chain.Insert(0, line);
                    if (id == productLineId)
                        underLine = true;
                    if (line["pl_parent"] == DBNull.Value)
                        break;
                    id = Convert.ToInt64(line["pl_parent"]);
                }
                if (!underLine)
                    continue;

                long excelProductId = Convert.ToInt64(product["ep_id"]);
                DataTable values = ReadTable(@"SELECT epv_pav_value, epv_pav_value_en FROM excelProductValues
                    WHERE epv_ep_id = @ep_id ORDER BY epv_pav_luv_id", new SqlParameter("@ep_id", excelProductId));

                // Line names come first, root first, then attribute values in epv_pav_luv_id
                // order. Empty parts, DBNull included, are dropped before joining with spaces:
                // lines A and B with values 1kg and empty give A B 1kg.
                List<string> arabic = chain.Select(l => l["pl_name"].ToString().Trim()).ToList();
                List<string> english = chain.Select(l => l["pl_EnName"].ToString().Trim()).ToList();
                foreach (DataRow value in values.Rows)
                {
                    arabic.Add(value["epv_pav_value"].ToString().Trim());
                    english.Add(value["epv_pav_value_en"].ToString().Trim());
                }

                // Quotes are doubled, and the text is written as N'...' so Unicode Arabic is kept.
                string query = "UPDATE [excelproducts] SET ep_arabicName = N'" + toDbString(string.Join(" ", arabic.Where(t => t != "")))
                    + "', ep_englishName = N'" + toDbString(string.Join(" ", english.Where(t => t != "")))
                    + "' WHERE ep_id = " + excelProductId;
                sqlCommands.Add(query);
                // With replication on, the command and both lists also go to
                // Replication.ReplicateSqlCommands.
                if (ClsFenmevik.replicationActive)
                    Replication.ReplicateSqlCommands(query, ref sqlCommands, ref sqlCommandsForReplication);
            }
        }
        #endregion

        /// <summary>
        /// Runs a query with parameters on the local database.
        /// </summary>
        private static DataTable ReadTable(string sql, params SqlParameter[] parameters)
        {
            // Opens and disposes its own connection, separate from ClsFenmevik.sqlEngine; Fill
            // opens and closes it.
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(ClsFenmevik.ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    adapter.Fill(table);
            }
            return table;
        }
    }

    /// <summary>
    /// The extension form, text.toDbString(); ClsGlobal's own is a plain method so that
    /// toDbString(text) resolves under "using static Octopus.Classes.ClsGlobal".
    /// </summary>
    public static class ClsGlobalExtensions
    {
        /// <summary>
        /// Gives the same result as ClsGlobal.toDbString, including the exception on null.
        /// </summary>
        public static string toDbString(this string text) { return ClsGlobal.toDbString(text); }
    }
}

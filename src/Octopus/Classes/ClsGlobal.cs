using static ClsFenmevik;
using GenericDBEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Octopus.Classes
{
    /// <summary>
    /// Builds one SQL query per retailer that returns at most one row: the chosen current price for
    /// an excel product in that market.
    /// </summary>
    public class PriceQueries
    {
        /// <summary>
        /// Maps each market to its query builder; markets not listed here get no query.
        /// </summary>
        public List<(ClsGlobal.MarketsId, Func<long, int, string>)> MarketFunction;
        private string BaseMetroUrl = "https://www.metro-markets.com";
        public PriceQueries()
        {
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
        /// Matches the enum's hash code, which for an enum is its underlying integer, against
        /// MarketId; an unlisted market returns null.
        /// </summary>
        public string GetProductPriceQuery(long ExcelProductId , int MarketId)
        {
            string WhereCondition = MarketFunction.Where(x=>x.Item1.GetHashCode() == MarketId).Select(e=>e.Item2(ExcelProductId,MarketId)).FirstOrDefault();
            return WhereCondition;
        }
        /// <summary>
        /// Closes the derived table opened by BaseSelectWhenUnionBetweenWebsiteAndFiles, so the two
        /// must always be used together around a UNION.
        /// </summary>
        static string OrderingWhenUnionBetweenWebsiteAndFiles()
        {
            // ProductSource ascending puts website rows (1) before instashop rows (2) before file
            // rows (3); within a source, more locations, higher price and newer update win.
            return "  ) p order by ProductSource  , CountPrice desc,  price desc  , lastupdatedate desc ";
        }
        static string BaseSelectWhenUnionBetweenWebsiteAndFiles()
        {
            // Column list and order must match every branch of the UNION, because UNION pairs
            // columns by position.
            return " select top 1 id , m_id , price , lastupdatedate , CountPrice , ProductSource ,LocationId ,p_disc  from ( ";
        }
        static string GetBaseSelectWhenSelectFromProduct()
        {

            // Tags rows with ProductSource 1 and a zero location count so they line up with the
            // instashop and file branches.
            string BaseSelect = "select top(1) p_id as id , p_market_id as m_id , p_price as price ,  \n" +
            " p_last_ipdate_date as lastupdatedate , 0 as CountPrice , 1 as  ProductSource , '' as  LocationId \n" +
            " ,(case when p_discount_priceString is not null then 1 else 0 end) as p_disc \n" +
            "   from Product  "; return BaseSelect ;
        } 


    /// <summary>
    /// File prices carry ProductSource 3; only rows whose prf_status is null or 0 are considered.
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
    /// The condition must be empty or start with WHERE, because the product and market filter is
    /// appended with a leading "and".
    /// </summary>
    static string GetQueryForJustInstaShop(string condition , long ExcelproductId , int MarketId)
    {
            string baseOnInsta = @"select  top(1)  p_id as id , p_market_id as m_id ,multiple.mpi_p_price as price ,
multiple.lastupdatedate lastupdatedate ,
multiple.Countpricelocation as CountPrice , 2 as  ProductSource ,   multiple.mpi_market_Location_id  as  LocationId ,
(case when p_pricebefore_discount is not null then 1 else 0 end) as p_disc
from Product

";


            // The inner group picks, per product and price, the latest update (or creation date
            // when no update exists) and counts how many rows share that price.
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
            
      
            // With an empty condition this leaves "and ..." straight after the join's ON clause,
            // so it becomes part of the join condition instead of a WHERE.
            condition += string.Format("  and p_excelproduct_id = {0} and p_market_id =  {1}"  , ExcelproductId , MarketId);

            var groupby = @" group by  mpi_p_price , mpi_p_id,p_price ,
 p_id ,p_market_id ,multiple.lastupdatedate   ,multiple.Countpricelocation, multiple.mpi_market_Location_id 
 ,p_pricebefore_discount ";

            // Prefers the price seen at most locations, then the higher product price, then the
            // newest update.
            var orderby = " \n  order by multiple.Countpricelocation desc,  p_price desc , multiple.lastupdatedate   desc \n ";




            return baseOnInsta +  join + condition + groupby + orderby  ;
    }
       /// <summary>
       /// Shipped listings come first, then the lowest price, then the latest update.
       /// </summary>
       string GetQueryOrderingBasedOnIsShipedThenPriceAscThenLastUpdateDateDesc(long ExcelProductId , int MarketId)
        {
            var BaseSelect = GetBaseSelectWhenSelectFromProduct();
            string condition =GetConditionBasedOnExcelProductIdAndMarketId(ExcelProductId , MarketId);
            string OrderBy = "order by p_Is_shiped desc , p_price ,p_last_ipdate_date desc ";

            return BaseSelect + " \n " +  condition + "\n " + OrderBy; 
        }
        /// <summary>
        /// For this market, rows whose URL contains BaseMetroUrl are website prices; every other
        /// row is treated as instashop, so the two branches never overlap.
        /// </summary>
        string GetQueryHieghPeriorityForWebSiteThenInstaShopThenSheets(long ExcelProducId , int MarketId)
        {

            var WbsiteQuery = GetQueryForMetroWebSite(ExcelProducId, MarketId);


            // Starts with WHERE so that GetQueryForJustInstaShop can append its "and" filter to
            // it.
            var condition1 = " \n  WHERE p_url not like '%"+BaseMetroUrl+"%' \n ";

            var InstaShopQuery = GetQueryForJustInstaShop(condition1, ExcelProducId, MarketId);


            var filesQuery = GetQueryForJustFiles( ExcelProducId,  MarketId);

            var BaseSelect = BaseSelectWhenUnionBetweenWebsiteAndFiles();
            var orderby = OrderingWhenUnionBetweenWebsiteAndFiles();

            // Each branch keeps its own top(1) and order by inside parentheses, so at most three
            // candidate rows reach the outer ordering.
            var FullQuery = BaseSelect + WbsiteQuery +  " \n \n \n  UNION \n \n \n " + InstaShopQuery + " \n \n \n  UNION \n \n \n "
            + filesQuery +  " \n " +orderby ; 

            return FullQuery    ; 
        }
        string GetQueryHieghPeriorityForInstaShopThenSheets(long ExcelProductId , int MarketId)
        {
            var InstaShopQuery = GetQueryForJustInstaShop("", ExcelProductId, MarketId);


            var filesQuery = GetQueryForJustFiles(ExcelProductId, MarketId);

            var BaseSelectQuery = BaseSelectWhenUnionBetweenWebsiteAndFiles();

            var orderby = OrderingWhenUnionBetweenWebsiteAndFiles();




            // Unlike the website variant, no separator comes before orderby; the closing
            // parenthesis and the leading spaces in that string keep the SQL valid.
            var FullQuery = BaseSelectQuery + InstaShopQuery + " \n \n \n  UNION \n \n \n " + filesQuery + orderby;
            return FullQuery; 

        }
        /// <summary>
        /// Uses file prices only; the result is a single query with no UNION wrapper.
        /// </summary>
        string GetQueryFromSheets(long ExcelProductId , int MarketId)
        {
            return  GetQueryForJustFiles(ExcelProductId, MarketId);
        }
        /// <summary>
        /// Product rows (source 1) rank ahead of file rows (source 3) in the outer ordering; each
        /// branch keeps its highest price.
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

            var FullQuery = Select1 + ProductQuery +
                 " \n \n \n  UNION \n \n \n " + filesQuery + " \n  \n " + Orderby2;


            return FullQuery; 
        }
        string GetQueryForMetroWebSite(long ExcelProducId , int MarketId)
        {
            var condition = GetConditionBasedOnExcelProductIdAndMarketId(ExcelProducId, MarketId);
            var condition2 = condition + " \n and p_url like '%"+BaseMetroUrl+"%' \n ";

            var orderby = " \n order by  p_price desc , p_last_ipdate_date desc\n ";

            var BaseSelectFromProduct = GetBaseSelectWhenSelectFromProduct();

            string fullquery = BaseSelectFromProduct + " \n " + condition2 + "\n " + orderby;
            return fullquery; 
        }

        /// <summary>
        /// Excludes rows with a non-zero p_status; a null status counts as active.
        /// </summary>
        string GetConditionBasedOnExcelProductIdAndMarketId(long ExcelProductId , int MarketId)
        {
            string condition = " \n WHERE \n ";
            condition += string.Format("p_excelproduct_id = {0} and p_market_id = {1}  ", ExcelProductId, MarketId) +
            "and (p_status is null or p_status = 0)";
            return condition;
        }

        /// <summary>
        /// Uses instashop prices only, with no website or file fallback.
        /// </summary>
        string GetQueryForCarrfoure(long ExcelProductId, int Market_id)
        {
            var InstaShopBase = GetQueryForJustInstaShop("", ExcelProductId, Market_id);
            return InstaShopBase;
        }

    }
    /// <summary>
    /// Item for a combo box; Self lets a binding use the object itself as its value.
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
    class ProductOfferModelView
    {
        public long pa_luv_id { get; set; }
        public string luv_name { get; set; }
        public string epv_pav_value { get; set; }
        long ExcelId;
        comboObj _selectedobj;


        /// <summary>
        /// Setting a null value throws, because the setter reads valueName at once.
        /// </summary>
        public comboObj Selectedobj
        {

            get
            {
                return _selectedobj;
            }
            set
            {
                _selectedobj = value;
                var temp = _selectedobj.valueName;
                pa_luv_id = _selectedobj.valueName;
            }
        }

        public System.ComponentModel.BindingList<comboObj> Combodatasource { set; get; }

        public ProductOfferModelView()
        {
            Combodatasource = new System.ComponentModel.BindingList<comboObj>();
            _selectedobj = new comboObj();
        }
        /// <summary>
        /// Reads the attribute columns by their Arabic header names; a null cell becomes 0 or an
        /// empty string.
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
        /// Lists attribute values of the product's line for the current pa_luv_id; the first entry
        /// is a -1 placeholder, and it is selected.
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
                string strQry;
                // ExcelId is concatenated in before formatting, so only {0} is left for pa_luv_id.
                strQry = string.Format(Query, pa_luv_id);
                ClsFenmevik.sqlEngine.ReadData(strQry, out Dt_);

                BindingList<comboObj> tempcomboList = new BindingList<comboObj>();

                // On a null table the existing list and selection stay unchanged.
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

                // Assigns the field directly, so pa_luv_id keeps its loaded value rather than
                // taking the placeholder's -1.
                _selectedobj = tempcomboList[0];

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
    class ReportContanir
    {
        public DateTime resportFrom { get; set; }
        public DateTime reportTo { get; set; }

        public List<ClsFenmevik.ClsBranch> branches { get; set; }
    }
}

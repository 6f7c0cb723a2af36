using System;

namespace Fenmevik.ElasticsearchAPI.Models.ProductModels
{
    /// <summary>
    /// A document of the price history index: one row of Product_ProductForFile_Price_History.
    /// </summary>
    public class ProductProductForFilesHistoryModel
    {
        public int? pfh_p_id { get; set; }
        public int? pfh_prf_id { get; set; }
        public int? pfh_market_id { get; set; }
        public int? pfh_market_location_id { get; set; }
        public DateTime? pfh_change_date { get; set; }
        public decimal? pfh_new_price { get; set; }
        public decimal? pfh_old_price { get; set; }
        public decimal? pfh_discount_price { get; set; }
    }
}

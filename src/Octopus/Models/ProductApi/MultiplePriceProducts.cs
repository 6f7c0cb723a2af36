using System;

namespace Octopus.Models.ProductApi
{
    /// <summary>
    /// The price of a web product in one location of its market (api/v2/desktop/webproducts/{id}).
    /// </summary>
    public class MultiplePriceProducts
    {
        public int ProductId { get; set; }
        public int MarketId { get; set; }
        public int LocationId { get; set; }
        public decimal? Price { get; set; }
        public decimal? DiscountPrice { get; set; }
        public DateTime? LastUpdateDate { get; set; }
    }
}

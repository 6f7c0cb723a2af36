using Fenmevik.ElasticsearchAPI.Models.SearchModels.InvertedSearchModels;

namespace Fenmevik.ElasticsearchAPI.Models.ProductModels
{
    /// <summary>
    /// A document of the products, product lines and excel products indexes. Only the id of the
    /// table the document comes from is set. query holds the stored (percolator) query of a
    /// product line or excel product.
    /// </summary>
    public class ElasticProductModel
    {
        public string pr_name_ar { get; set; }
        public string pr_name_en { get; set; }
        public string pr_brand_ar { get; set; }
        public string pr_brand_en { get; set; }
        public InvertedQuery query { get; set; }
        public long? pr_id { get; set; }
        public long? pl_id { get; set; }
        public long? ep_id { get; set; }
        public long? prf_id { get; set; }
        public long? index_id { get; set; }
    }
}

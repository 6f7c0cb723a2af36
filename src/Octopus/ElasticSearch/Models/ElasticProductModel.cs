/*
 * Product document exchanged with Elasticsearch. The product SQL builder adds a row only for a
 * non-null pr_id or prf_id, and the Excel mapping fills only ep_id, names and brands.
 */
namespace Octopus.ElasticSearch.Models
{
    /// <summary>
    /// The model to index products in  elasticsearch
    /// </summary>
    public class ElasticProductModel
    {
        public string pr_name_ar { get; set; }
        public string pr_name_en { get; set; }
        public string pr_brand_ar { get; set; }
        public string pr_brand_en { get; set; }
        public InvertQuery query { get; set; }
        public long? pr_id { get; set; }
        public long? pl_id { get; set; }
        public long? ep_id { get; set; }
        public long? prf_id { get; set; }
        public long? index_id { get; set; }
    }
}

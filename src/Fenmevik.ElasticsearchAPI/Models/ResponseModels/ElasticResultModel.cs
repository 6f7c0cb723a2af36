using Fenmevik.ElasticsearchAPI.Models.ProductModels;

namespace Fenmevik.ElasticsearchAPI.Models.ResponseModels
{
    /// <summary>
    /// The answer of a _search: hits.hits are the documents found, best score first.
    /// </summary>
    public class ElasticResultModel
    {
        public ElasticOutterHit hits { get; set; }
    }

    public class ElasticOutterHit
    {
        public Octopus.ElasticSearch.Models.Total total { get; set; }
        public ElasticInnerHit[] hits { get; set; }
    }

    public class ElasticInnerHit
    {
        public string _index { get; set; }
        public string _id { get; set; }
        public double? _score { get; set; }
        public ElasticProductModel _source { get; set; }
    }
}

/*
 * Mirrors the hits section of an Elasticsearch search response: total.value is the hit count, and
 * each inner hit gives its index name, document id and the product in _source.
 */
namespace Octopus.ElasticSearch.Models
{

    public class ElasticResultModel
    {
        public ElasticOutterHit hits { get; set; }
    }

    public class ElasticOutterHit
    {
        public Total total { get; set; }
        public ElasticInnerHit[] hits { get; set; }
    }

    public class ElasticInnerHit
    {
        public string _index { get; set; }
        public string _id { get; set; }
        public ElasticProductModel _source { get; set; }
    }

    public class Total
    {
        public int value { get; set; }
    }

}

/*
 * Query tree stored with each product: InvertQuery is the type of ElasticProductModel.query, and
 * the index maps query as a percolator field. The only leaf clause is match, keyed per name and
 * brand field, each with its query text and operator. A bool can nest inside a bool, a must or a
 * should.
 */
namespace Octopus.ElasticSearch.Models
{
    public class InvertedElasticSearchModel
    {
        public InvertQuery query { get; set; }
    }

    /// <summary>
    /// Holds a bool tree, a single match, or both.
    /// </summary>
    public class InvertQuery
    {
        public InvertedElasticBool _bool { get; set; }
        public InvertMatch match { get; set; }
    }

    public class InvertMatch
    {
        public Field pr_brand_ar { get; set; }
        public Field pr_brand_en { get; set; }
        public Field pr_name_ar { get; set; }
        public Field pr_name_en { get; set; }
    }

    public class Field
    {
        public string query { get; set; }
        public string _operator { get; set; }
    }

    public class InvertedElasticBool
    {
        public InvertedElasticMust[] must { get; set; }
        public InvertedElasticShould[] should { get; set; }
        public InvertedElasticBool _bool { get; set; }
    }

    public class InvertedElasticMust
    {
        public InvertMatch match { get; set; }
        public InvertedElasticBool _bool { get; set; }
    }

    public class InvertedElasticShould
    {
        public InvertMatch match { get; set; }
        public InvertedElasticBool _bool { get; set; }
    }
}

/*
 * Object tree for an Elasticsearch search request: size caps the number of hits, and query nests a
 * bool holding must and should arrays of clause objects. A bool can appear inside a bool or inside
 * a clause, so conditions nest to any depth. Clauses cover percolate, multi_match, wildcard,
 * query_string and span_near.
 */
namespace Octopus.ElasticSearch.Models
{
    public class ElasticSearchModel
    {
        public int size { get; set; }
        public ElasticQuery query { get; set; }
        public Percolate percolate { get; set; }
    }

    public class ElasticQuery
    {
        public ElasticBool _bool { get; set; }
    }

    public class ElasticBool
    {
        public ElasticMust[] must { get; set; }
        public ElasticShould[] should { get; set; }
        public ElasticBool _bool { get; set; }
    }

    public class ElasticMust
    {
        public Percolate percolate { get; set; }
        public ElasticMultiMatch multi_match { get; set; }
        public Wildcard wildcard { get; set; }
        public ElasticBool _bool { get; set; }
        public Query_String query_string { get; set; }
        public ElasticSpanNear span_near { get; set; }
    }

    /// <summary>
    /// Same properties as ElasticMust in a different order; the two are separate types, so adding a
    /// clause kind means changing both.
    /// </summary>
    public class ElasticShould
    {
        public Percolate percolate { get; set; }
        public ElasticMultiMatch multi_match { get; set; }
        public ElasticBool _bool { get; set; }
        public Wildcard wildcard { get; set; }
        public Query_String query_string { get; set; }
        public ElasticSpanNear span_near { get; set; }
    }

    public class ElasticMultiMatch
    {
        public string query { get; set; }
        public string _operator { get; set; }
        public string fuzziness { get; set; }
        public string[] fields { get; set; }
    }

    /// <summary>
    /// Names the percolator field and supplies the document whose names and brands are matched
    /// against the stored queries.
    /// </summary>
    public class Percolate
    {
        public string field { get; set; }
        public Document document { get; set; }
    }

    public class Document
    {
        public string pr_brand_ar { get; set; }
        public string pr_brand_en { get; set; }
        public string pr_name_ar { get; set; }
        public string pr_name_en { get; set; }
    }

    /// <summary>
    /// Wildcard patterns keyed by name field; this reuses the mapping type Name, whose value
    /// property carries the pattern.
    /// </summary>
    public class Wildcard
    {
        public Name pr_name_ar { get; set; }
        public Name pr_name_en { get; set; }
    }

    public class Query_String
    {
        public string default_field { get; set; }
        public string query { get; set; }
        public string default_operator { get; set; }
        public string analyze_wildcard { get; set; }
    }

}

namespace Fenmevik.ElasticsearchAPI.Models.SearchModels.InvertedSearchModels
{
    /// <summary>
    /// The stored query of a product line or excel product (percolator field "query"): a bool of
    /// match clauses, nested to any depth.
    /// </summary>
    public class InvertedQuery
    {
        public InvertedElasticBool _bool { get; set; }
    }

    public class InvertedElasticBool
    {
        public InvertedElasticBoolCondition[] must { get; set; }
        public InvertedElasticBoolCondition[] should { get; set; }
    }

    /// <summary>
    /// One clause: either a match or a nested bool.
    /// </summary>
    public class InvertedElasticBoolCondition
    {
        public InvertedElasticBool _bool { get; set; }
        public InvertMatch match { get; set; }
    }

    /// <summary>
    /// The match clause of Octopus.ElasticSearch.Models, by its name here.
    /// </summary>
    public class InvertMatch : Octopus.ElasticSearch.Models.InvertMatch
    {
    }

    /// <summary>
    /// The match text and operator of Octopus.ElasticSearch.Models, by its name here.
    /// </summary>
    public class Field : Octopus.ElasticSearch.Models.Field
    {
    }
}

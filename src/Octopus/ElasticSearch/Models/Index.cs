/*
 * Object models for creating the product index and reading per-document results. ElasticIndex
 * pairs settings with mappings. Settings hold the shard and replica counts plus analysis, which
 * defines token filters, a character filter and two analyzers. The mappings give each product
 * field its type and analyzer, and query is a percolator field for stored queries.
 */
namespace Octopus.ElasticSearch.Models
{

    public class Item
    {
        public Index index { get; set; }
    }

    /// <summary>
    /// The answer to one indexed document, under "index" in an Item.
    /// </summary>
    public class Index
    {
    }

    /// <summary>
    /// Type and reason of a failed operation, as found in an Elasticsearch error object.
    /// </summary>
    public class Error
    {
        public string type { get; set; }
        public string reason { get; set; }
    }

    class ElasticIndex
    {
        public IndexSettings settings { get; set; }
        public IndexMappings mappings { get; set; }
    }

    public class IndexSettings
    {
        public int number_of_shards { get; set; }
        public int number_of_replicas { get; set; }
        public IndexAnalysis analysis { get; set; }
    }

    public class IndexAnalysis
    {
        /// <summary>
        /// The parts link by name: analyzers list their char_filter and filter entries as strings
        /// that refer to the filters defined here, such as adjust_arabic or arabic_stop.
        /// </summary>
        public Filter filter { get; set; }
        public Char_Filter char_filter { get; set; }
        public Analyzer analyzer { get; set; }
    }

    public class Filter
    {
        public Arabic_Stop arabic_stop { get; set; }
        public Arabic_Stemmer arabic_stemmer { get; set; }
        public English_Stop english_stop { get; set; }
        public English_Stemmer english_stemmer { get; set; }
        public Snow_Stemmer snow_stemmer { get; set; }
    }

    public class Snow_Stemmer
    {
        public string type { get; set; }
        public string language { get; set; }
    }

    public class Arabic_Stop
    {
        public string type { get; set; }
        public string stopwords { get; set; }
    }

    public class Arabic_Stemmer
    {
        public string type { get; set; }
        public string language { get; set; }
    }

    public class English_Stop
    {
        public string type { get; set; }
        public string stopwords { get; set; }
    }

    public class English_Stemmer
    {
        public string type { get; set; }
        public string language { get; set; }
    }

    public class Char_Filter
    {
        public Adjust_Arabic adjust_arabic { get; set; }
    }

    public class Adjust_Arabic
    {
        public string type { get; set; }
        public string[] mappings { get; set; }
    }

    public class Analyzer
    {
        public Arabic_Analyzer arabic_analyzer { get; set; }
        public English_Analyzer english_analyzer { get; set; }
    }

    /// <summary>
    /// Text passes through the character filters, then the tokenizer, then the token filters in
    /// listed order; the English analyzer has no character-filter step.
    /// </summary>
    public class Arabic_Analyzer
    {
        public string type { get; set; }
        public string[] char_filter { get; set; }
        public string tokenizer { get; set; }
        public string[] filter { get; set; }
    }

    public class English_Analyzer
    {
        public string type { get; set; }
        public string tokenizer { get; set; }
        public string[] filter { get; set; }
    }

    public class IndexMappings
    {
        public IndexProperties properties { get; set; }
    }

    /// <summary>
    /// Field mappings: the four ids use ID, which has a type only; names and brands use Name so
    /// they can name an analyzer; query uses Percolator.
    /// </summary>
    public class IndexProperties
    {
        public ID pr_id { get; set; }
        public ID prf_id { get; set; }
        public ID pl_id { get; set; }
        public ID ep_id { get; set; }
        public Name pr_name_ar { get; set; }
        public Name pr_name_en { get; set; }
        public Name pr_brand_ar { get; set; }
        public Name pr_brand_en { get; set; }
        public Percolator query { get; set; }
    }

    public class Percolator
    {
        public string type { get; set; }
    }

    public class ID
    {
        public string type { get; set; }
    }

    /// <summary>
    /// Used both as a field mapping (type, analyzer) and as a wildcard term (value), so each use
    /// fills only some of its properties.
    /// </summary>
    public class Name
    {
        public string type { get; set; }
        public string analyzer { get; set; }
        public string value { get; set; }
    }
}

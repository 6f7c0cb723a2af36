/*
 * Models an Elasticsearch span_near clause. Each clause wraps a fuzzy term on the Arabic or
 * English product name in span_multi. All clauses must fall within slop positions of each other,
 * and in the listed order when in_order is true.
 */
namespace Octopus.ElasticSearch.Models
{

    public class ElasticSpanNear
    {
        public SpanNearClaus[] clauses { get; set; }
        public int slop { get; set; }
        public bool in_order { get; set; }
    }

    public class SpanNearClaus
    {
        public ElasticSpanMulti span_multi { get; set; }
    }

    public class ElasticSpanMulti
    {
        public SpanNearMatch match { get; set; }
    }

    public class SpanNearMatch
    {
        public SpanNearFuzzy fuzzy { get; set; }
    }

    public class SpanNearFuzzy
    {
        public Pr_Name_Ar pr_name_ar { get; set; }
        public Pr_Name_En pr_name_en { get; set; }
    }

    public class Pr_Name_Ar
    {
        public string value { get; set; }
        public string fuzziness { get; set; }
    }

    public class Pr_Name_En
    {
        public string value { get; set; }
        public string fuzziness { get; set; }
    }
}

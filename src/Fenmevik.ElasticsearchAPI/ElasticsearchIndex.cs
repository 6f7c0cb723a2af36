/*
 * Creates, checks and deletes Elasticsearch indexes over the REST connection that each instance
 * builds from its configs. Every method sends one request and turns the HTTP status into a bool:
 * Exists wants exactly 200, and the others accept any 2xx. The three product index kinds share one
 * body from ProductsIndexBody, which differs only in whether "query" is a percolator field. The
 * price history index gets its own flat mapping without text analysis. Creating a name that
 * already exists gets an error status from the server, so the create methods then return false.
 */
using Octopus.ElasticSearch.Models;
using RestSharp;
using System.Collections.Generic;

namespace Fenmevik.ElasticsearchAPI
{
    /// <summary>
    /// Makes, checks and deletes indexes. The product indexes share one analysis: Arabic letters
    /// that are often mixed up are written in one form (as dbo.AdjustArabicText does) and the
    /// text is lower-cased.
    /// </summary>
    public class ElasticsearchIndex
    {
        private readonly ElasticsearchConnection _connection;

        public ElasticsearchIndex(ElasticsearchConfigs configs)
        {
            _connection = new ElasticsearchConnection(configs);
        }

        public bool Exists(string indexName)
        {
            // A HEAD on an index has no body, so only the status counts: 200 means present, and
            // any other status, including no answer at all, reads as absent.
            return (int)_connection.Send(Method.HEAD, indexName).StatusCode == 200;
        }

        public bool Delete(string indexName)
        {
            // A missing index answers 404, so Delete returns false for an index that was never
            // there.
            return ElasticsearchConnection.Succeeded(_connection.Send(Method.DELETE, indexName));
        }

        /// <summary>
        /// The products index: names and ids of products and products for files.
        /// </summary>
        public bool Create(string indexName)
        {
            // With false the query member stays null, and the connection's
            // NullValueHandling.Ignore drops it, so this index has no percolator field.
            return ElasticsearchConnection.Succeeded(_connection.Send(Method.PUT, indexName, ProductsIndexBody(false)));
        }

        /// <summary>
        /// The product lines index: each document also stores a query ("query", percolator) that a
        /// product's names are matched against.
        /// </summary>
        public bool CreateProductLines(string indexName)
        {
            return ElasticsearchConnection.Succeeded(_connection.Send(Method.PUT, indexName, ProductsIndexBody(true)));
        }

        /// <summary>
        /// The excel products index, with a stored query per document like the product lines.
        /// </summary>
        public bool CreateExcelProducts(string indexName)
        {
            return ElasticsearchConnection.Succeeded(_connection.Send(Method.PUT, indexName, ProductsIndexBody(true)));
        }

        /// <summary>
        /// The price history index: the columns of Product_ProductForFile_Price_History.
        /// </summary>
        public bool CreateProductProductForFilesHistory(string indexName)
        {
            // Ids are mapped as integer, the change date as date and the three prices as double,
            // so the model's decimal prices are stored in floating point.
            var properties = new Dictionary<string, object>
            {
                { "pfh_p_id", new ID { type = "integer" } },
                { "pfh_prf_id", new ID { type = "integer" } },
                { "pfh_market_id", new ID { type = "integer" } },
                { "pfh_market_location_id", new ID { type = "integer" } },
                { "pfh_change_date", new ID { type = "date" } },
                { "pfh_new_price", new ID { type = "double" } },
                { "pfh_old_price", new ID { type = "double" } },
                { "pfh_discount_price", new ID { type = "double" } }
            };
            // The anonymous members become JSON keys as written, giving settings plus
            // mappings.properties. IndexSettings leaves analysis null here, so it is left out of
            // the request.
            var body = new
            {
                settings = new IndexSettings { number_of_shards = 1, number_of_replicas = 0 },
                mappings = new { properties }
            };
            return ElasticsearchConnection.Succeeded(_connection.Send(Method.PUT, indexName, body));
        }

        /// <summary>
        /// The product lines and excel products indexes need the percolator field because each of
        /// their documents stores a query that product names are matched against.
        /// </summary>
        private static ElasticIndex ProductsIndexBody(bool withStoredQuery)
        {
            // The char filter runs before tokenizing, and each mapping rewrites one letter. For
            // example, a name ending in teh marbuta then matches the same word written with heh.
            // Both analyzers split with the standard tokenizer and lower-case, but only the Arabic
            // one uses the filter. The strings "adjust_arabic", "arabic_analyzer" and
            // "english_analyzer" must equal the serialized member names of the analysis objects,
            // since the resolver leaves those names unchanged.
            return new ElasticIndex
            {
                settings = new IndexSettings
                {
                    number_of_shards = 1,
                    number_of_replicas = 0,
                    analysis = new IndexAnalysis
                    {
                        char_filter = new Char_Filter
                        {
                            adjust_arabic = new Adjust_Arabic
                            {
                                type = "mapping",
                                mappings = new[] { "أ => ا", "إ => ا", "آ => ا", "ة => ه", "ى => ي" }
                            }
                        },
                        analyzer = new Analyzer
                        {
                            arabic_analyzer = new Arabic_Analyzer
                            {
                                type = "custom",
                                char_filter = new[] { "adjust_arabic" },
                                tokenizer = "standard",
                                filter = new[] { "lowercase" }
                            },
                            english_analyzer = new English_Analyzer
                            {
                                type = "custom",
                                tokenizer = "standard",
                                filter = new[] { "lowercase" }
                            }
                        }
                    }
                },
                mappings = new IndexMappings
                {
                    properties = new IndexProperties
                    {
                        pr_id = new ID { type = "long" },
                        prf_id = new ID { type = "long" },
                        pl_id = new ID { type = "long" },
                        ep_id = new ID { type = "long" },
                        pr_name_ar = new Name { type = "text", analyzer = "arabic_analyzer" },
                        pr_name_en = new Name { type = "text", analyzer = "english_analyzer" },
                        pr_brand_ar = new Name { type = "text", analyzer = "arabic_analyzer" },
                        pr_brand_en = new Name { type = "text", analyzer = "english_analyzer" },
                        query = withStoredQuery ? new Percolator { type = "percolator" } : null
                    }
                }
            };
        }
    }
}

using Octopus.ElasticSearch.Models;
using RestSharp;
using System.Collections.Generic;
using System.Linq;

namespace Fenmevik.ElasticsearchAPI
{
    /// <summary>
    /// Finds the product lines and excel products whose stored queries a product's names match
    /// (percolate): a product line matches when the product's name holds its brand and its name.
    /// </summary>
    public class SearchAPI
    {
        private const int _searchSize = 50;
        private readonly ElasticsearchConnection _connection;

        public SearchAPI(ElasticsearchConfigs configs)
        {
            _connection = new ElasticsearchConnection(configs);
        }

        public Models.ResponseModels.ElasticResultModel SearchForProductLines(string indexName, string nameAr, string nameEn)
        {
            return Search(indexName, new ElasticSearchModel
            {
                size = _searchSize,
                query = new ElasticQuery { _bool = new ElasticBool { must = new[] { PercolateProductNames(nameAr, nameEn) } } }
            });
        }

        /// <summary>
        /// The best hit, or null when nothing was found.
        /// </summary>
        public Models.ProductModels.ElasticProductModel GetMostReleventProduct(Models.ResponseModels.ElasticResultModel result)
        {
            return result?.hits?.hits?.FirstOrDefault()?._source;
        }

        /// <summary>
        /// The ids of the excel products of the product line whose stored queries the names match,
        /// best first.
        /// </summary>
        public List<long> SearchForExcelProducts(string indexName, string nameAr, string nameEn, long productLineId)
        {
            Models.ResponseModels.ElasticResultModel result = Search(indexName, new ElasticSearchModel
            {
                size = _searchSize,
                query = new ElasticQuery
                {
                    _bool = new ElasticBool
                    {
                        must = new[]
                        {
                            PercolateProductNames(nameAr, nameEn),
                            new ElasticMust { multi_match = new ElasticMultiMatch { fields = new[] { "pl_id" }, query = productLineId.ToString(), _operator = "and" } }
                        }
                    }
                }
            });
            if (result?.hits?.hits == null)
                return new List<long>();
            return result.hits.hits.Where(h => h._source?.ep_id != null).Select(h => h._source.ep_id.Value).ToList();
        }

        /// <summary>
        /// The product's names stand for both the brand and the name of the stored queries.
        /// </summary>
        private static ElasticMust PercolateProductNames(string nameAr, string nameEn)
        {
            return new ElasticMust
            {
                percolate = new Percolate
                {
                    field = "query",
                    document = new Document { pr_brand_ar = nameAr, pr_name_ar = nameAr, pr_brand_en = nameEn, pr_name_en = nameEn }
                }
            };
        }

        /// <summary>
        /// Null when the index can't be searched (e.g. it does not exist yet).
        /// </summary>
        private Models.ResponseModels.ElasticResultModel Search(string indexName, ElasticSearchModel body)
        {
            IRestResponse response = _connection.Send(Method.POST, $"{indexName}/_search", body);
            if (!ElasticsearchConnection.Succeeded(response))
                return null;
            return ElasticsearchConnection.Read<Models.ResponseModels.ElasticResultModel>(response);
        }
    }
}

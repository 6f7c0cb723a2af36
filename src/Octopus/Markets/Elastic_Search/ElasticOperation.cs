/*
 * Searches and indexes products in Elasticsearch and reads matching product rows from SQL. Reads
 * go through a NEST client whose default index comes from CGlobal, while inserts POST JSON through
 * a RestSharp client shared by the class. Both clients use the ElasticsearchUrl setting. Search
 * hits are turned into a list of prf_id values, and the lookup by those ids is handed to
 * FenmevikData.
 */
using Nest;
using Octopus.Classes;
using Octopus.ElasticSearch.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static ClsFenmevik;

namespace Octopus.Markets.Elastic_Search
{
    public static class ElasticOperation
    {
        static string BaseUrl = Octopus.Properties.Settings.Default.ElasticsearchUrl;
        /// <summary>
        /// Created once in the static constructor and shared by every AddProductToElasticSearch
        /// call.
        /// </summary>
        static IRestClient _client = null;

        static ElasticOperation()
        {
            _client = new RestClient(BaseUrl);
        }

        public static ElasticClient GetElasticClient()
        {
            var dataBaseName = CGlobal.GetElasticDatabaseName();
            // Searches that name no index run against this database-specific index.
            var settings = new ConnectionSettings(new Uri(BaseUrl)).DefaultIndex(dataBaseName);
            return new ElasticClient(settings);
        }

        public static string GetDataFromElastic(ElasticClient client, string productName)
        {
            try
            {
                // Returns up to 50 hits. dis_max scores each hit by the better of the Arabic and
                // English matches. Each match needs all query terms, with automatic fuzziness.
                var searchResults = client.Search<ElasticProductModel>(s => s.Size(50)
                .Query(q => q.DisMax(dm => dm.Queries(
                    dq => dq.Match(m => m.Field(f => f.pr_name_ar).Query(productName).Operator(Operator.And).Fuzziness(Fuzziness.Auto)),
                   dq => dq.Match(m => m.Field(f => f.pr_name_en).Query(productName).Operator(Operator.And).Fuzziness(Fuzziness.Auto))))));

                var products = searchResults.Documents.Cast<ElasticProductModel>().ToList();
                List<long> ids = new List<long>();
                foreach (var elasticProduct in products)
                {
                    // Hits with no prf_id are dropped, so the id list may be shorter than the hit
                    // list or empty.
                    if (elasticProduct.prf_id != null)
                        ids.Add(elasticProduct.prf_id.Value);
                }

                return FenmevikData.GetproductforfileIds(ids);

            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                // Any failure is logged and becomes an empty string, not an exception.
                return "";
            }
        }

        public static DataTable GetProductFromDB(string Ids, int MarketId)
        {
            DataTable NewDataTable = new DataTable();
            try
            {
                long parsedId;
                // Keeps only trimmed tokens that parse as long, so " 12, abc,7" becomes "12,7"
                // before it is placed in the SQL.
                var safeIds = string.Join(",", (Ids ?? "").Split(',').Select(id => id.Trim()).Where(id => long.TryParse(id, out parsedId)));

                string sqlCommand = "select case when prf_name_ar is not null then prf_name_ar else null end  as prf_name_ar , \n" +
                    "case when prf_name_en is not null then prf_name_en else null end  as prf_name_en, \n" +
                    "case when prf_id is not null then prf_id else null end as prf_id , \n" +
                    " case when prf_product_sys_id is not null then prf_product_sys_id else null end  as prf_product_sys_id  \n " +
                          $@" from product_for_files where prf_id in ({safeIds}) and prf_market_id = {MarketId}";

                sqlEngine.ReadData(sqlCommand, out NewDataTable);
                return NewDataTable;
            }
            catch (Exception ex)
            {
                ClsFenmevik.LogError(ex);
                return NewDataTable;
            }
        }

        public static bool AddProductToElasticSearch(ClsFenmevik.ClsProduct_for_files product)
        {
            try
            {
                var productRecord = new ElasticProductModel()
                {
                    prf_id = product.prf_id,
                    pr_name_ar = product.prf_name_ar,
                    pr_name_en = product.prf_name_en,
                };

                var dataBaseName = CGlobal.GetElasticDatabaseName();
                IRestRequest request = new RestRequest(Method.POST);
                request.Resource = "/" + dataBaseName + "/_doc";
                request.AddHeader("Content-Type", "application/json");
                request.AddJsonBody(productRecord);

                // The status enum is compared with its numeric value, so only 201 Created counts
                // as success.
                return _client.Execute(request).StatusCode.GetHashCode() == 201;
            }
            catch (Exception ex)
            {
                ClsFenmevikCrawler.LogError("Exception Occured while inseting data to elasticsearch engine : " + ex);
                return false;
            }
        }
    }
}

using Fenmevik.ElasticsearchAPI.Models.Enums;
using Fenmevik.ElasticsearchAPI.Models.ProductModels;
using Fenmevik.ElasticsearchAPI.Models.SearchModels.InvertedSearchModels;
using RestSharp;
using System.Collections.Generic;

namespace Fenmevik.ElasticsearchAPI
{
    /// <summary>
    /// Writes documents into the indexes. Each method returns true when every document was stored.
    /// </summary>
    public class ElasticsearchData
    {
        private readonly ElasticsearchConnection _connection;

        public ElasticsearchData(ElasticsearchConfigs configs)
        {
            _connection = new ElasticsearchConnection(configs);
        }

        /// <summary>
        /// Stores the documents of one import page; a document with an index_id is stored under
        /// that id, so a rebuild writes each row once.
        /// </summary>
        public bool ImportData(string indexName, List<ElasticProductModel> items)
        {
            bool stored = true;
            foreach (ElasticProductModel item in items)
                stored &= item.index_id.HasValue
                    ? ElasticsearchConnection.Succeeded(_connection.Send(Method.PUT, $"{indexName}/_doc/{item.index_id.Value}", item))
                    : AddDocument(indexName, item);
            return stored;
        }

        public bool ImportProductProductForFilesHistoryData(string indexName, List<ProductProductForFilesHistoryModel> items)
        {
            bool stored = true;
            foreach (ProductProductForFilesHistoryModel item in items)
                stored &= AddDocument(indexName, item);
            return stored;
        }

        /// <summary>
        /// Adds a product for files (a row of a market's price file) to the products index.
        /// </summary>
        public bool AddProductForFiles(string indexName, string nameAr, string nameEn, int productForFilesId)
        {
            return AddDocument(indexName, new ElasticProductModel { prf_id = productForFilesId, pr_name_ar = nameAr, pr_name_en = nameEn });
        }

        /// <summary>
        /// Adds an excel product of a product line, with the stored query that a product's names
        /// must match: every word of its Arabic name, or every word of its English name.
        /// </summary>
        public bool AddExcelProduct(string indexName, string nameAr, string nameEn, long excelProductId, long productLineId)
        {
            var item = new ElasticProductModel { ep_id = excelProductId, pl_id = productLineId, pr_name_ar = nameAr, pr_name_en = nameEn };
            var arabic = new InvertedElasticBoolCondition { match = new InvertMatch { pr_name_ar = new Field { query = nameAr, _operator = "and" } } };
            var english = new InvertedElasticBoolCondition { match = new InvertMatch { pr_name_en = new Field { query = nameEn, _operator = "and" } } };
            item.query = new InvertedQuery
            {
                _bool = new InvertedElasticBool
                {
                    should = new[]
                    {
                        new InvertedElasticBoolCondition { _bool = new InvertedElasticBool { must = new[] { arabic } } },
                        new InvertedElasticBoolCondition { _bool = new InvertedElasticBool { must = new[] { english } } }
                    }
                }
            };
            return AddDocument(indexName, item);
        }

        /// <summary>
        /// Adds a product to the index the web API searches. The id is an excel product id for
        /// TableType.Excel; otherwise idStatus tells its table as in the products import (1 a
        /// product, 0 a product for files).
        /// </summary>
        public bool AddProduct(string indexName, string nameAr, string nameEn, long id, int idStatus, TableType tableType)
        {
            var item = new ElasticProductModel { pr_name_ar = nameAr, pr_name_en = nameEn };
            if (tableType == TableType.Excel)
                item.ep_id = id;
            else if (idStatus == 1)
                item.pr_id = id;
            else
                item.prf_id = id;
            return AddDocument(indexName, item);
        }

        /// <summary>
        /// The index gives the document its id.
        /// </summary>
        private bool AddDocument(string indexName, object document)
        {
            return ElasticsearchConnection.Succeeded(_connection.Send(Method.POST, $"{indexName}/_doc", document));
        }
    }
}

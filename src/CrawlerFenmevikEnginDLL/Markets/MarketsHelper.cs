using Fenmevik.ElasticsearchAPI;
using Fenmevik.ElasticsearchAPI.Models.ProductModels;
using Octopus;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace CrawlerFenmevikEnginDLL.Markets
{
    /// <summary>
    /// Market prices of the excel products and the price history of products and products for
    /// files.
    /// </summary>
    public static class MarketsHelper
    {
        private static ElasticsearchData _historyData;

        /// <summary>
        /// Sets the excel product's current price in the market (market_products_prices) to the
        /// price the market's rule (PriceQueries) picks among its web, instashop and file prices;
        /// a changed price is added to the market's price history. A market without a rule, or
        /// with no price in any source, keeps the price it has. product is the web product that
        /// asked for the update, if any; it names the product in the crawler's log.
        /// </summary>
        public static void UpdateMarProPrice(long excelProductId, int marketId, ClsFenmevik.ClsProduct product, long employeeId)
        {
            string query = new Octopus.Classes.PriceQueries().GetProductPriceQuery(excelProductId, marketId);
            if (query == null)
                return;

            DataTable chosen;
            if (!ClsFenmevik.sqlEngine.ReadData(query, out chosen) || chosen == null || chosen.Rows.Count == 0)
                return;
            DataRow row = chosen.Rows[0];
            if (row["price"] == DBNull.Value)
                return;

            int sourceId = Convert.ToInt32(row["id"]);
            // ProductSource: 1 the market's web site, 2 instashop (both web products), 3 a price file.
            bool fromFile = Convert.ToInt32(row["ProductSource"]) == 3;
            int locationId;
            bool hasLocation = int.TryParse(row["LocationId"].ToString(), out locationId) && locationId != 0;

            ClsFenmevik.ClsMarket_products_prices current;
            ClsFenmevik.ClsMarket_products_prices.Functions.GetRecord(
                string.Format("markpr_pr_id = {0} AND markpr_market_id = {1}", excelProductId, marketId), out current);

            ClsFenmevik.ClsMarket_products_prices price = new ClsFenmevik.ClsMarket_products_prices
            {
                markpr_pr_id = excelProductId,
                markpr_market_id = marketId,
                markpr_current_price = Convert.ToDecimal(row["price"]),
                markpr_updated_date = row["lastupdatedate"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["lastupdatedate"]),
                markpr_p_id = fromFile ? (int?)null : sourceId,
                markpr_prf_id = fromFile ? sourceId : (int?)null,
                markpr_location_id = hasLocation ? locationId : (int?)null,
                markpr_is_disc = Convert.ToInt32(row["p_disc"]) == 1 ? (byte?)1 : null
            };

            ArrayList transaction = new ArrayList();
            ArrayList parameters = new ArrayList();
            if (current != null)
                price.UpdateSqlCommands(ref transaction, ref parameters);
            else
                price.AddSqlCommands(ref transaction, ref parameters);

            if (current == null || current.markpr_current_price != price.markpr_current_price)
                Octopus.Classes.ClsGlobal.Historyprices(marketId, excelProductId, current?.markpr_current_price, price.markpr_current_price, transaction, parameters);

            if (!ClsFenmevikCrawler.DoTransactions(transaction, parameters))
                ClsFenmevikCrawler.LogError("error on save product prices changed on UpdateMarProPrice(product):product.p_url =  " + product?.p_url, "UnSavedProduct.txt");
        }

        /// <summary>
        /// True when the price of the product for files (or of the web product, when no product
        /// for files is given) is known and differs from the price it had, i.e. a history row is due.
        /// </summary>
        public static bool ValidatePriceHistory(ClsFenmevik.ClsProduct_for_files newProductForFiles, ClsFenmevik.ClsProduct_for_files oldProductForFiles, ClsFenmevik.ClsProduct product)
        {
            if (newProductForFiles != null)
                return newProductForFiles.prf_price.HasValue && (oldProductForFiles == null || oldProductForFiles.prf_price != newProductForFiles.prf_price);
            return product != null && product.p_price.HasValue;
        }

        /// <summary>
        /// Records a price change of a product for files (or of a web product) in
        /// Product_ProductForFile_Price_History and in the price history index. A product for files
        /// on discount also records its discounted price.
        /// </summary>
        public static void AddProductAndProductForFilePriceHistoryInElastic(ClsFenmevik.ClsProduct_for_files productForFiles, decimal? oldPrice, ClsFenmevik.ClsProduct product)
        {
            ClsFenmevik.ClsProduct_ProductForFile_Price_History history = new ClsFenmevik.ClsProduct_ProductForFile_Price_History();
            history.pfh_change_date = DateTime.Now;
            history.pfh_old_price = oldPrice;
            if (productForFiles != null)
            {
                history.pfh_prf_id = productForFiles.prf_id;
                history.pfh_market_id = productForFiles.prf_market_id;
                history.pfh_new_price = productForFiles.prf_price;
                if (productForFiles.prf_orignal_price.HasValue)
                    history.pfh_discount_price = productForFiles.prf_price;
            }
            else
            {
                history.pfh_p_id = product.p_id;
                history.pfh_market_id = product.p_market_id;
                history.pfh_new_price = product.p_price;
            }

            if (!history.Add())
            {
                ClsFenmevikCrawler.LogError("Price history not saved: prf_id = " + history.pfh_prf_id + " p_id = " + history.pfh_p_id);
                return;
            }

            string indexName = $"{CGlobal.GetElasticDatabaseName()}_{CGlobal.ElasticSearchIndices.ProductHistory.ToString().ToLower()}";
            HistoryData().ImportProductProductForFilesHistoryData(indexName, new List<ProductProductForFilesHistoryModel>
            {
                new ProductProductForFilesHistoryModel
                {
                    pfh_p_id = history.pfh_p_id,
                    pfh_prf_id = history.pfh_prf_id,
                    pfh_market_id = history.pfh_market_id,
                    pfh_market_location_id = history.pfh_market_location_id,
                    pfh_change_date = history.pfh_change_date,
                    pfh_new_price = history.pfh_new_price,
                    pfh_old_price = history.pfh_old_price,
                    pfh_discount_price = history.pfh_discount_price
                }
            });
        }

        /// <summary>
        /// The Elasticsearch settings of config_settings, read once.
        /// </summary>
        private static ElasticsearchData HistoryData()
        {
            if (_historyData == null)
            {
                ClsFenmevik.ClsConfig_settings setting = new ClsFenmevik.ClsConfig_settings((byte)CGlobal.ElasticApi.BaseUrl);
                setting.GetRecord();
                ElasticsearchConfigs configs = new ElasticsearchConfigs(setting.ctsett_description);
                setting = new ClsFenmevik.ClsConfig_settings((byte)CGlobal.ElasticApi.UserName);
                setting.GetRecord();
                configs.UserName = CGlobal.Decryption(setting.ctsett_description);
                setting = new ClsFenmevik.ClsConfig_settings((byte)CGlobal.ElasticApi.Password);
                setting.GetRecord();
                configs.Password = CGlobal.Decryption(setting.ctsett_description);
                _historyData = new ElasticsearchData(configs);
            }
            return _historyData;
        }
    }
}

/*
 * Fetches the latest online state of an excel product, and the multiple-price locations of a
 * product, with GET requests to the remote API. Each method looks up the token row, puts the id
 * into the route and deserializes the JSON reply into the product API models.
 */
using static ClsFenmevik;
using Newtonsoft.Json;
using Octopus.BusinessLogic.BusinessLogicGlobal;
using Octopus.BusinessLogic.Interfaces;
using Octopus.Classes;
using Octopus.Models;
using Octopus.Models.ProductApi;
using RestSharp;
using System.Collections.Generic;

namespace Octopus.BusinessLogic.Services
{
    /// <summary>
    /// Reads product data from the online server; each call reloads the API token from
    /// config_settings.
    /// </summary>
    public class ProductDataOnLine : IProductDataOnLine
    {
        IRestClient _restClient;
        ClsConfig_settings _configSettings;
        ContactReports _contactReports; 

        public ProductDataOnLine()
        {
            _contactReports = new ContactReports();
        }
        public ExcelProductAndAllLinkedProducts GetLastUpdateForExcelProductFromOnlineServer(long productId)
        {

            _configSettings = null;
            ClsFenmevik.ClsConfig_settings.Functions.GetRecord(string.Format(" ctsett_id={0}", CGlobal.APIConfigs.Token.GetHashCode()), out _configSettings);
            string token = _configSettings.ctsett_description;
            // The id is part of the route, and no JSON body is passed for this GET.
            string route = $"api/v2/desktop/{productId}";
            string content = HttpRequestGlobal.SendRestPostRequest(route, token, Method.GET);

            return JsonConvert.DeserializeObject<ExcelProductAndAllLinkedProducts>(content);
        }

        /// <summary>
        /// Takes an int id where the method above takes a long; both ids go into the route as text.
        /// </summary>
        public List<MultiplePriceProducts> GetMultiplePriceLocations(int productId)
        {
            _configSettings = null;
            ClsFenmevik.ClsConfig_settings.Functions.GetRecord(string.Format(" ctsett_id={0}", CGlobal.APIConfigs.Token.GetHashCode()), out _configSettings);

            string token = _configSettings.ctsett_description;
            string route = $"api/v2/desktop/webproducts/{productId}";
            string content = HttpRequestGlobal.SendRestPostRequest(route, token, Method.GET);

            // The reply must be a JSON array; each element becomes one MultiplePriceProducts.
            return JsonConvert.DeserializeObject<List<MultiplePriceProducts>>(content);
        }

       
    }
}

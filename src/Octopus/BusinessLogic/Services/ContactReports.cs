/*
 * Fetches two reports from a remote API. Each method loads a token from a config_settings row,
 * serializes the date filter to JSON, posts it to a fixed route through HttpRequestGlobal and
 * deserializes the reply. The contact report's list is then wrapped in a ContactUsReportModel.
 */
using static ClsFenmevik;
using Newtonsoft.Json;
using Octopus.BusinessLogic.BusinessLogicGlobal;
using Octopus.BusinessLogic.Interfaces;
using Octopus.BusinessLogic.Models;
using Octopus.BusinessLogic.Requests;
using Octopus.Models;
using RestSharp;
using System.Collections.Generic;

namespace Octopus.BusinessLogic.Services
{
    public class ContactReports : IContactReports
    {
        /// <summary>
        /// Cleared and refilled at the start of each method; it carries the token row only within
        /// one call.
        /// </summary>
        ClsConfig_settings _configSettings;
        public RatingStatisitcsModel RateReport(DateTimeFilter requestBody)
        {

            _configSettings = null;
            // Reads the API token (config_settings row APIConfigs.Token); if that row is
            // missing, the next line throws.
            ClsFenmevik.ClsConfig_settings.Functions.GetRecord(string.Format(" ctsett_id={0}", CGlobal.APIConfigs.Token.GetHashCode()), out _configSettings);

            string token = _configSettings.ctsett_description;
            string route = "api/Contact/RatingStatistics";
            // With NullValueHandling.Ignore, a null DateFrom or DateTo is left out of the JSON, so
            // a range that is open on one side sends only the other end.
            string jsondata = JsonConvert.SerializeObject(requestBody, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            string content = HttpRequestGlobal.SendRestPostRequest(route, token, Method.POST, jsondata); 
            return JsonConvert.DeserializeObject<RatingStatisitcsModel>(content);
        }

        public ContactUsReportModel ContactReport(DateTimeFilter requestBody)
        {

            _configSettings = null;
            ClsFenmevik.ClsConfig_settings.Functions.GetRecord(string.Format(" ctsett_id={0}", CGlobal.APIConfigs.Token.GetHashCode()), out _configSettings);

            string token = _configSettings.ctsett_description;
            string route = "api/Contact/ContactUsReport";
            string jsondata = JsonConvert.SerializeObject(requestBody, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            string content = HttpRequestGlobal.SendRestPostRequest(route, token, Method.POST, jsondata); 
            var jsondataReport = JsonConvert.DeserializeObject<List<ContactReportModel>>(content);
            return new ContactUsReportModel() { ContactReport = jsondataReport };
        }

    }
}

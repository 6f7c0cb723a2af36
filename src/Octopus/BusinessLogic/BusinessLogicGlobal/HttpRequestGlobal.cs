/*
 * Sends JSON REST requests to a base URL read from a config record, and recovers from 401
 * responses by refreshing the token. SendRestPostRequest rebuilds the shared static client on
 * every call through IntializeClientRequest. RefreshToken then reuses that same client: it posts
 * the old token, saves the new one with a Bearer prefix into another config record, and returns it
 * so the request can be resent. Caught exceptions, failed refreshes and exhausted retries all
 * return an empty string, so callers cannot tell them apart.
 */
using Octopus.BusinessLogic.Models;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
using static ClsFenmevik;
using Octopus.BusinessLogic.BusinessLogicGlobal;
using System.Dynamic;
using static ClsFenmevik.ClsConfig_settings.Functions;

namespace Octopus.BusinessLogic.BusinessLogicGlobal
{
    public static class HttpRequestGlobal
    {

        /// <summary>
        /// Replaced on every SendRestPostRequest call; RefreshToken relies on it having been set
        /// before it runs.
        /// </summary>
        public static IRestClient _restClient;
        public static ClsConfig_settings _configSettings;
        public const string _refreshTokenResource = "api/Accounts/RefreshToken";

        /// <summary>
        /// Used to intialize the restClient instance
        /// </summary>
        public static void IntializeClientRequest()
        {
            _restClient = new RestClient();
            _configSettings = new();
            // Loads the config record whose ctsett_id is the hash code of
            // CGlobal.APIConfigs.BaseURL; its ctsett_description holds the base URL text.
            ClsConfig_settings.Functions.GetRecord($" ctsett_id={CGlobal.APIConfigs.BaseURL.GetHashCode()}", out _configSettings);

            _restClient.BaseUrl = _configSettings != null ? new Uri(_configSettings.ctsett_description) : new Uri("");
        }

        /// <summary>
        /// main Method used to send all the api requests
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="token"></param>
        /// <param name="method"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public static string SendRestPostRequest(string resource, string token, Method method, string body = "", int resendHits = 0)
        {
            try
            {

                IntializeClientRequest();
                IRestRequest request = new RestRequest
                {
                    Resource = new Uri(_restClient.BaseUrl?.ToString() + resource).ToString(),
                    Method = method,
                    RequestFormat = DataFormat.Json
                };
                request.AddHeader("content-type", "application/json");
                request.AddHeader("Authorization", token);
                request.AddHeader("Allowencrypt", "ALLOW_ENCRYPT_PLACEHOLDER");
                // GET requests go out without a body; every other method gets body attached as
                // JSON.
                var response = _restClient.Execute(method == Method.GET ? request : request.AddJsonBody(body));

                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // The token just sent is exchanged for a fresh one; RefreshToken returns it
                    // without the Bearer prefix, hence the prefix added on resend.
                    string _refreshedToken = RefreshToken(token);

                    if (string.IsNullOrEmpty(_refreshedToken))
                        return "";

                    // Each resend passes an incremented count: starting at 0, counts 0 through 5
                    // allow at most six sends before a persistent 401 yields an empty string.
                    if (resendHits < 5)
                        return SendRestPostRequest(resource, "Bearer " + _refreshedToken, method, body, ++resendHits);
                    else
                        return "";
                }

                // Non-401 responses, including other error statuses, return their body unchanged.
                return response.Content;
            }
            catch (Exception ex)
            {
                LogError("Error while sending ReportRequets : \n" + ex.Message + " \n" + ex.StackTrace);
                // The call does not return until the user closes this modal box.
                System.Windows.Forms.MessageBox.Show("Error while sending ReportRequets", "خطأ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return "";
            }
        }



        #region [Refresh token]


        /// <summary>
        /// used to Refresh token and return the new token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string RefreshToken(string token)
        {

            try
            {
                IRestRequest request = new RestRequest
                {
                    Resource = _refreshTokenResource,
                    Method = Method.POST,
                    RequestFormat = DataFormat.Json
                };

                request.AddHeader("Authorization", token);
                request.AddHeader("Allowencrypt", "ALLOW_ENCRYPT_PLACEHOLDER");

                // Uses the client and base URL set by IntializeClientRequest; the relative refresh
                // resource is resolved against that base URL.
                var response = _restClient.Execute(request);

                // A missing or malformed token body throws here or at the next dereference, lands
                // in the catch and makes the method return an empty string.
                var authTokenDataData = JsonConvert.DeserializeObject<Token>(response.Content);

                // Convert.ToByte throws if the hash code lies outside 0 to 255; the record is read
                // before its description is overwritten and saved.
                ClsConfig_settings config_Settings = new(Convert.ToByte(CGlobal.APIConfigs.Token.GetHashCode()));
                config_Settings.GetRecord();
                config_Settings.ctsett_description = "Bearer " + authTokenDataData.token;
                config_Settings.Update();

                return authTokenDataData.token;
            }
            catch (Exception ex)
            {
                LogError("Error while Refreshing the token \n" + ex.Message + "\n" + ex.StackTrace);
                System.Windows.Forms.MessageBox.Show("Error while sending ReportRequets", "خطأ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return "";
            }

        }
        #endregion
    }
}

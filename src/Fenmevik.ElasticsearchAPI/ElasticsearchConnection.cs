using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;
using RestSharp.Authenticators;

namespace Fenmevik.ElasticsearchAPI
{
    /// <summary>
    /// The HTTP side shared by ElasticsearchData, ElasticsearchIndex and SearchAPI: one REST client
    /// on the configured address (with basic authentication when a user is set) and the JSON
    /// settings of every request and answer.
    /// </summary>
    internal class ElasticsearchConnection
    {
        private readonly IRestClient _client;

        /// <summary>
        /// Null members are left out, so a clause object sends only the query kind it holds.
        /// </summary>
        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            ContractResolver = new KeywordPropertyNameResolver()
        };

        internal ElasticsearchConnection(ElasticsearchConfigs configs)
        {
            _client = new RestClient(configs.BaseUrl);
            if (!string.IsNullOrEmpty(configs.UserName))
                _client.Authenticator = new HttpBasicAuthenticator(configs.UserName, configs.Password);
        }

        /// <summary>
        /// Sends body (when given) as JSON to resource, e.g. "shop/_doc".
        /// </summary>
        internal IRestResponse Send(Method method, string resource, object body = null)
        {
            IRestRequest request = new RestRequest(resource, method);
            if (body != null)
                request.AddParameter("application/json", JsonConvert.SerializeObject(body, JsonSettings), ParameterType.RequestBody);
            return _client.Execute(request);
        }

        internal static T Read<T>(IRestResponse response)
        {
            return JsonConvert.DeserializeObject<T>(response.Content, JsonSettings);
        }

        internal static bool Succeeded(IRestResponse response)
        {
            int status = (int)response.StatusCode;
            return status >= 200 && status < 300;
        }
    }

    /// <summary>
    /// The models name the query members "bool" and "operator" with a leading underscore, because
    /// both are C# keywords; Elasticsearch knows them only without it.
    /// </summary>
    internal class KeywordPropertyNameResolver : DefaultContractResolver
    {
        protected override string ResolvePropertyName(string propertyName)
        {
            if (propertyName == "_bool" || propertyName == "_operator")
                return propertyName.Substring(1);
            return propertyName;
        }
    }
}

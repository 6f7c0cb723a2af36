namespace Fenmevik.ElasticsearchAPI
{
    /// <summary>
    /// Where the Elasticsearch server is and who logs in to it. Set UserName and Password before
    /// the ElasticsearchData, ElasticsearchIndex or SearchAPI that uses this is made.
    /// </summary>
    public class ElasticsearchConfigs
    {
        public string BaseUrl { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public ElasticsearchConfigs(string baseUrl)
        {
            BaseUrl = baseUrl;
        }
    }
}

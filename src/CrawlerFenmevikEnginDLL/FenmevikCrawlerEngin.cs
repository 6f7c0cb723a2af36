namespace CrawlerFenmevikEnginDLL
{
    /// <summary>
    /// The crawler engine. Making one sets the databases and the folder the crawler's helpers
    /// (ClsFenmevikCrawler, Markets.MarketsHelper) work with.
    /// </summary>
    public class FenmevikCrawlerEngin
    {
        /// <summary>
        /// The Fenmevik database, the server database and the folder of the crawler's files.
        /// </summary>
        public static string ConnectionString { get; private set; }
        public static string ServerConnectionString { get; private set; }
        public static string ApplicationPath { get; private set; }

        public FenmevikCrawlerEngin(string connectionString, string serverConnectionString, string applicationPath)
        {
            ConnectionString = connectionString;
            ServerConnectionString = serverConnectionString;
            ApplicationPath = applicationPath;
        }

        /// <summary>
        /// Brings one web product's market price up to date: the excel product it is linked to
        /// gets the market's current price again, chosen among the market's sources.
        /// </summary>
        public void StartUpdateSingleProduct(long productId, int marketId)
        {
            ClsFenmevik.ClsProduct product = new ClsFenmevik.ClsProduct((int)productId);
            if (!product.GetRecord())
                throw new System.Exception("Product " + productId + " not found");
            if (product.p_excelproduct_id.HasValue)
                Markets.MarketsHelper.UpdateMarProPrice(product.p_excelproduct_id.Value, marketId, product,
                    Octopus.Classes.ClsGlobal.SharedData.currentEmployee.emp_id);
        }
    }
}

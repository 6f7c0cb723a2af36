namespace CrawlerFenmevikEnginDLL
{
    /// <summary>
    /// Text helpers of the crawler.
    /// </summary>
    public static class ClsGlobal
    {
        /// <summary>
        /// The text as the program stores it (Octopus.Classes.ClsGlobal.toDbString).
        /// </summary>
        public static string toDbString(string text)
        {
            return Octopus.Classes.ClsGlobal.toDbString(text);
        }
    }

    /// <summary>
    /// Conversions of the crawler; the program uses none of them.
    /// </summary>
    public static class DataConverter
    {
    }
}

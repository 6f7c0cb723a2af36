namespace Fenmevik.ElasticsearchAPI.Models.Enums
{
    /// <summary>
    /// The table a document's id comes from.
    /// </summary>
    public enum TableType
    {
        Excel
    }
}

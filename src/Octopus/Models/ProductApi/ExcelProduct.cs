namespace Octopus.Models.ProductApi
{
    /// <summary>
    /// A spreadsheet (excel) product as ProductAndLinkedProducts carries it.
    /// </summary>
    public class ExcelProduct
    {
    }
}

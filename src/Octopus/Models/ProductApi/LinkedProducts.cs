namespace Octopus.Models.ProductApi
{
    /// <summary>
    /// A catalogue entry linked to a spreadsheet product, as ProductAndLinkedProducts carries it.
    /// </summary>
    public class LinkedProducts
    {
    }
}

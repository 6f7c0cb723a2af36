namespace Octopus.Models
{
    /// <summary>
    /// A value that appears more than once in a column of a price sheet, and how often.
    /// </summary>
    public class DataTableGrouping
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }
}

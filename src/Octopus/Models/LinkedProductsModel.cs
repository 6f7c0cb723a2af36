namespace Octopus.Models
{
    /// <summary>
    /// An excel product of a product line with the number of its images.
    /// </summary>
    public class LinkedProductsModel
    {
        public long Id { get; set; }
        public string BarCode { get; set; }
        public string NameAr { get; set; }
        public string NameEn { get; set; }
        public int ImgCnt { get; set; }
    }
}

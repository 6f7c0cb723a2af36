/*
 * Two enums list the report types and filter fields, each member carrying an Arabic display name
 * through DisplayAttribute.
 */
using System.ComponentModel.DataAnnotations;

namespace Octopus.Models.Report
{
    /// <summary>
    /// Members take implicit values from zero in declared order, so inserting or reordering members
    /// changes their numbers.
    /// </summary>
    public enum ButtonType
    {
        [Display(Name = "نوع التقرير")]
        ReportType,
        [Display(Name = "فروق الاسعار")]
        DiffrancePrice,
        [Display(Name = "المنتجات المتكررة")]
        DuplicatedProducts,
        [Display(Name = "منتجات عشوائيه")]
        Random,
        [Display(Name = "طلبات الاتصال")]
        ContactReport,
        [Display(Name = "التقييمات")]
        RateReport,
        [Display(Name = "مقارنة انستا والملفات")]
        InstaSheetProductsWtihPriceDiscrepancy,
        [Display(Name = "منتجات الملفات ")]
        FilesAndExceProduct,
        [Display(Name = "سحب المواقع")]
        BenchMark,
        [Display(Name = "فروق الاسعار للمنتجات")]
        DiffPriceBasProducts,
    }

    /// <summary>
    /// Its numbering is also implicit, running from StartDate at 0 to RowsCount at 3.
    /// </summary>
    public enum Filter
    {
        [Display(Name = "تاريخ البداية")]
        StartDate,
        [Display(Name = "تاريخ النهاية")]
        EndDate,
        [Display(Name = "النسبة")]
        NudBenchMark,
        [Display(Name = "عدد النتائج")]
        RowsCount,
    }


}

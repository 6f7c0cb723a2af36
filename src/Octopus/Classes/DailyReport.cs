/*
 * Two plain property bags for the daily report. The first carries summed payment, income and
 * expense totals. The second carries the search criteria: a date range, the branch ids as a single
 * string, day and all-branch flags, a branch count and an order id.
 */
namespace Octopus.Classes
{
    using System;

    public class DailyReportSummaryContainer
    {
        public double TotalNotInvoicePayments { get; set; }
        public double TotalInvoicesPayments { get; set; }
        public double TotalPreviousPayments { get; set; }
        public double TotalMortg3at { get; set; }
        public double TotalVisaPayments { get; set; }
        public double TotalCashPayments { get; set; }
        public double TotalIncome { get; set; }
        public double TotalExp { get; set; }
        public double TswetMortga3at { get; set; }
    }

    public class DailyReportSearchProprities
    {
        public DateTime From { get; set; }
        public DateTime TO { get; set; }
        public string BranchesId { get; set; }
        public bool ReportForDay { get; set; }
        public bool SummationAllBranch { get; set; }
        public int countBranch { get; set; }

        public long order_id { get; set; }
    }
}

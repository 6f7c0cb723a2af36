/*
 * Settings of one report: its type, filter, date range, benchmark text and row count.
 */
using System;

namespace Octopus.Models.Report
{
    public class MetadataModel
    {
        public ButtonType ReportType { get; set; }
        public Filter Filter { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string NudBenchMark { get; set; }
        public int RowsCount { get; set; }
    }
}

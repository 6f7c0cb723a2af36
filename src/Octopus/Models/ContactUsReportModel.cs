using System.Collections.Generic;

namespace Octopus.Models
{
    /// <summary>
    /// The contact-us report: the messages of the requested date range.
    /// </summary>
    public class ContactUsReportModel
    {
        public List<ContactReportModel> ContactReport { get; set; }
    }
}

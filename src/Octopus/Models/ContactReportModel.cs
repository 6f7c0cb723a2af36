using System;

namespace Octopus.Models
{
    /// <summary>
    /// One contact-us message as returned by the service.
    /// </summary>
    public class ContactReportModel
    {
        public long ContactId { get; set; }
        public string ContactName { get; set; }
        public string ContactEmail { get; set; }
        public string ContactPhone { get; set; }
        public string ContactMessage { get; set; }
        public DateTime ContactDate { get; set; }
    }
}

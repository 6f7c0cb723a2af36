/*
 * Contract for two report queries, rating statistics and contact requests, both filtered by a
 * date-time range.
 */
using Octopus.BusinessLogic.Models;
using Octopus.BusinessLogic.Requests;
using Octopus.Models;

namespace Octopus.BusinessLogic.Interfaces
{
    public interface IContactReports
    {
        RatingStatisitcsModel RateReport(DateTimeFilter requestBody);

        ContactUsReportModel ContactReport(DateTimeFilter requestBody);
        
    }
}

/*
 * A list of ratings with their average, as ContactReports.RateReport deserializes it.
 */
using System.Collections.Generic;

namespace Octopus.BusinessLogic.Models
{
    public class RatingStatisitcsModel
    {
        public List< RateModel > Rates { get; set; }
        public double AverageRate { get; set; }
    }
}

/*
 * An optional date range; ContactReports serializes it and leaves out a null end.
 */
using System;

namespace Octopus.BusinessLogic.Requests
{
   public  class DateTimeFilter
    {
        public Nullable < DateTime > DateFrom { get; set; }
        public Nullable<DateTime> DateTo { get; set; }
    }
}

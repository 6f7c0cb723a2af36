/*
 * Carries one rating: its id, value, comment and date, with the rating user's id and full name.
 */
using System;

namespace Octopus.BusinessLogic.Models
{
    public class RateModel
    {
        public long RateId { get; set; }
        public long RateUserId { get; set; }
        public int RateValue { get; set; }
        public string RateComment { get; set; }
        public string RateUserFullName { get; set; }
        public DateTime RateDate { get; set; }

    }
}

namespace Octopus.Forms.Notifications
{
    /// <summary>
    /// One row of Notification_frequency_range as the frequency range list shows it
    /// (NotificationsLogic.LoadFrequencyRangeCombBox): its id and the sentence built from its days.
    /// </summary>
    public class NotFreqRangeModelView
    {
        public enum Column_Names
        {
            Not_freq_range_id,
            Not_freq_range
        }

        public int Not_freq_range_id { get; set; }
        public string Not_freq_range { get; set; }
    }
}

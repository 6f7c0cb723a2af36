using Octopus.Classes;

namespace Octopus.Forms.Notifications
{
    /// <summary>
    /// Editing the notifications (Notification module): the notifications are found as in the search
    /// screen, and a found one is edited in a notification screen of its own; the list is then
    /// searched again.
    /// </summary>
    public class FormNotificationsEdit : FormNotificationsSearch
    {
        public FormNotificationsEdit() : base(ClsGlobal.Dictionary.NotificationEdit)
        {
        }

        protected override void OpenNotification(long notId)
        {
            using (FormNotification formNotification = new FormNotification())
            {
                formNotification.LoadNotification(notId);
                formNotification.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                formNotification.ShowDialog(this);
            }
            Search();
        }
    }
}

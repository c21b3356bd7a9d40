/*
 * Adds a Notifier extension that shows a CustomNotification built from a title, a message and
 * optional options, passing the notifier a factory lambda rather than a ready instance.
 */
using ToastNotifications;
using ToastNotifications.Core;

namespace CustomNotificationsExample.CustomMessage
{
    public static class CustomMessageExtensions
    {
        public static void ShowCustomMessage(
            this Notifier notifier,
            string title,
            string message,
            MessageOptions messageOptions = null
        )
        {
            notifier.Notify<CustomNotification>(
                () => new CustomNotification(title, message, messageOptions));
        }
    }
}

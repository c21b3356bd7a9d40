/*
 * Defines a toast that carries a title as well as the base message. Its visual is built lazily:
 * the first read of DisplayPart creates a CustomDisplayPart from the notification, and later reads
 * return that same instance. The display part stacks the bold title above the wrapped message
 * inside a fixed-width, padded border.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ToastNotifications.Core;

namespace CustomNotificationsExample.CustomMessage
{
    /// The suite's toast: a title and a message.
    public class CustomNotification : NotificationBase
    {
        /// <summary>
        /// Null until DisplayPart is first read, then holds the single display part for this
        /// notification.
        /// </summary>
        private CustomDisplayPart displayPart;

        public CustomNotification(string title, string message, MessageOptions messageOptions) : base(message, messageOptions)
        {
            Title = title;
        }

        public string Title { get; }

        public override NotificationDisplayPart DisplayPart
        {
            // The ??= pattern creates the part on the first read only, so every later read returns
            // the same visual.
            get { return displayPart ?? (displayPart = new CustomDisplayPart(this)); }
        }
    }

    /// Shows a CustomNotification's title above its message.
    public class CustomDisplayPart : NotificationDisplayPart
    {
        public CustomDisplayPart(CustomNotification notification)
        {
            // Title and Message are read once, here, so the text shown is whatever they held when
            // the part was first requested.
            Content = new Border
            {
                Background = new SolidColorBrush(Color.FromRgb(0x2D, 0x2D, 0x30)),
                Padding = new Thickness(12),
                Width = 300,
                Child = new StackPanel
                {
                    Children =
                    {
                        new TextBlock { Text = notification.Title, FontWeight = FontWeights.Bold, Foreground = Brushes.White },
                        new TextBlock { Text = notification.Message, TextWrapping = TextWrapping.Wrap, Foreground = Brushes.White, Margin = new Thickness(0, 4, 0, 0) }
                    }
                }
            };
        }
    }
}

// STAND-IN for the ToastNotifications package, which no registry here serves: a plain WPF notifier with only the
// members that ChangeTracker and CustomNotification use. Each notification's display part is shown in a borderless
// topmost window at the configured corner of the primary screen, newest nearest the corner; it closes after the
// configured lifetime, and the oldest closes when more than the configured count are open.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ToastNotifications.Core;
using ToastNotifications.Events;
using ToastNotifications.Lifetime;
using ToastNotifications.Position;

namespace ToastNotifications.Core
{
    /// <summary>
    /// In this stub the class has no members. The package's MessageOptions carries per-message
    /// settings such as font size and whether a close button is shown.
    /// </summary>
    public class MessageOptions
    {
    }

    /// What a notification shows.
    public abstract class NotificationDisplayPart : UserControl
    {
    }

    public abstract class NotificationBase
    {
        protected NotificationBase(string message, MessageOptions options)
        {
            Message = message;
            Options = options;
        }

        public string Message { get; }
        public MessageOptions Options { get; }
        public abstract NotificationDisplayPart DisplayPart { get; }
    }
}

namespace ToastNotifications.Lifetime
{
    public class MaximumNotificationCount
    {
        private MaximumNotificationCount(int count)
        {
            Count = count;
        }

        public int Count { get; }

        public static MaximumNotificationCount FromCount(int count)
        {
            return new MaximumNotificationCount(count);
        }
    }

    public class TimeAndCountBasedLifetimeSupervisor
    {
        public TimeAndCountBasedLifetimeSupervisor(TimeSpan lifetime, MaximumNotificationCount maximumCount)
        {
            Lifetime = lifetime;
            MaximumCount = maximumCount;
        }

        public TimeSpan Lifetime { get; }
        public MaximumNotificationCount MaximumCount { get; }
    }
}

namespace ToastNotifications.Position
{
    public enum Corner
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public class PrimaryScreenPositionProvider
    {
        private readonly Corner corner;
        private readonly double offsetX;
        private readonly double offsetY;

        public PrimaryScreenPositionProvider(Corner corner, double offsetX, double offsetY)
        {
            this.corner = corner;
            this.offsetX = offsetX;
            this.offsetY = offsetY;
        }

        /// Top left of a part of the given size, placed after the parts (stackedHeight high) already nearer the corner.
        public Point GetPosition(double width, double height, double stackedHeight)
        {
            var area = SystemParameters.WorkArea;
            bool left = corner == Corner.TopLeft || corner == Corner.BottomLeft;
            bool top = corner == Corner.TopLeft || corner == Corner.TopRight;
            return new Point(left ? area.Left + offsetX : area.Right - offsetX - width,
                top ? area.Top + offsetY + stackedHeight : area.Bottom - offsetY - stackedHeight - height);
        }
    }
}

namespace ToastNotifications.Events
{
    /// Lets keys through only to the given kinds of display parts.
    public class AllowedSourcesInputEventHandler
    {
        private readonly Type[] allowedSources;

        public AllowedSourcesInputEventHandler(IEnumerable<Type> allowedSources)
        {
            this.allowedSources = allowedSources.ToArray();
        }

        public void Handle(NotificationDisplayPart displayPart, KeyEventArgs e)
        {
            e.Handled = !allowedSources.Any(type => type.IsInstanceOfType(displayPart));
        }
    }
}

namespace ToastNotifications
{
    public class NotifierConfiguration
    {
        public TimeAndCountBasedLifetimeSupervisor LifetimeSupervisor { get; set; }
        public PrimaryScreenPositionProvider PositionProvider { get; set; }
        public AllowedSourcesInputEventHandler KeyboardEventHandler { get; set; }
    }

    /// <summary>
    /// This stub has no Dispose or ClearMessages, unlike the package's Notifier. It also shows each
    /// notification in its own window, where the package lists notifications in one shared window.
    /// </summary>
    public class Notifier
    {
        private readonly NotifierConfiguration configuration = new NotifierConfiguration();
        private readonly List<Window> open = new List<Window>();

        public Notifier(Action<NotifierConfiguration> configure)
        {
            configure(configuration);
        }

        public void Notify<T>(Func<T> createNotification) where T : NotificationBase
        {
            var displayPart = createNotification().DisplayPart;
            var window = new Window
            {
                Content = displayPart,
                WindowStyle = WindowStyle.None,
                ResizeMode = ResizeMode.NoResize,
                SizeToContent = SizeToContent.WidthAndHeight,
                ShowInTaskbar = false,
                ShowActivated = false,
                Topmost = true
            };
            window.PreviewKeyDown += (sender, e) => configuration.KeyboardEventHandler?.Handle(displayPart, e);
            window.Closed += (sender, e) =>
            {
                open.Remove(window);
                Arrange();
            };

            open.Add(window);
            while (open.Count > configuration.LifetimeSupervisor.MaximumCount.Count)
                open[0].Close();
            window.Show();
            Arrange();

            var timer = new DispatcherTimer { Interval = configuration.LifetimeSupervisor.Lifetime };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                if (open.Contains(window))
                    window.Close();
            };
            timer.Start();
        }

        private void Arrange()
        {
            double stackedHeight = 0;
            foreach (var window in Enumerable.Reverse(open))
            {
                var position = configuration.PositionProvider.GetPosition(window.ActualWidth, window.ActualHeight, stackedHeight);
                window.Left = position.X;
                window.Top = position.Y;
                stackedHeight += window.ActualHeight;
            }
        }
    }
}

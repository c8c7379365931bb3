/*
 * Builds a coloured message box in the constructor; Show adds it to a host panel and removes it
 * again when a DispatcherTimer ticks after the given number of seconds. Error messages are red,
 * Success green and any other type blue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Pelreria.Silverlight.Common
{
    public enum NotificationTypes
    {
        Info,
        Success,
        Error
    }

    /// <summary>
    /// A message shown over a panel of the page that goes away by itself after a delay in seconds.
    /// </summary>
    public class NotificationMessageWindow
    {
        private readonly Panel host;
        private readonly Border message;
        private readonly int delay;

        public NotificationMessageWindow(NotificationTypes notificationType, int delay, string notificationMessage, Panel host)
        {
            this.host = host;
            this.delay = delay;
            Color color = notificationType == NotificationTypes.Error ? Colors.IndianRed : notificationType == NotificationTypes.Success ? Colors.SeaGreen : Colors.SteelBlue;
            message = new Border
            {
                Background = new SolidColorBrush(color),
                Padding = new Thickness(8),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Top,
                Child = new TextBlock { Text = notificationMessage, Foreground = Brushes.White, TextWrapping = TextWrapping.Wrap }
            };
            // Spanning the largest count of columns and rows lets the message cover the whole grid
            // when the host is a Grid; other panels ignore these attached values.
            Grid.SetColumnSpan(message, int.MaxValue);
            Grid.SetRowSpan(message, int.MaxValue);
        }

        public void Show()
        {
            host.Children.Add(message);
            var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(delay) };
            timer.Tick += (s, e) =>
            {
                // Stopping the timer on its first tick makes it fire once; without that, Remove
                // would run again on every interval.
                timer.Stop();
                host.Children.Remove(message);
            };
            timer.Start();
        }
    }
}

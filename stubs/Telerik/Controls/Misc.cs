// Stand-in for Telerik UI for WPF, written for this project: desktop alerts, localization manager,
// icon set switch and the plain DelegateCommand.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Telerik.Windows.Controls
{
    public class DesktopAlertParameters
    {
        public object Header { get; set; }

        public object Content { get; set; }

        public object Icon { get; set; }

        public double IconColumnWidth { get; set; }

        public Thickness IconMargin { get; set; }

        public TimeSpan ShowDuration { get; set; } = TimeSpan.FromSeconds(5);

        public EventHandler<RadRoutedEventArgs> Click { get; set; }
    }

    /// <summary>A small borderless window shown in the lower right corner of the work area.</summary>
    public class RadDesktopAlert : HeaderedContentControl
    {
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(
            nameof(Click), RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadDesktopAlert));

        public event EventHandler<RadRoutedEventArgs> Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }

        public object Icon { get; set; }

        internal Window Host { get; set; }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            RaiseEvent(new RadRoutedEventArgs(ClickEvent, this));
        }
    }

    public class RadDesktopAlertManager
    {
        private readonly List<RadDesktopAlert> alerts = new List<RadDesktopAlert>();

        /// <summary>
        /// useAnimation is ignored in this stub, so the alert opens and closes in a plain window
        /// with no animation, whereas Telerik animates the alert when it is true.
        /// </summary>
        public void ShowAlert(DesktopAlertParameters parameters, bool useAnimation = true)
        {
            var alert = new RadDesktopAlert { Header = parameters.Header, Content = parameters.Content, Icon = parameters.Icon };
            if (parameters.Click != null)
            {
                alert.Click += parameters.Click;
            }

            var body = new DockPanel { Margin = new Thickness(8) };
            if (parameters.Icon is UIElement icon)
            {
                if (icon is FrameworkElement fe)
                {
                    fe.Margin = parameters.IconMargin;
                }

                DockPanel.SetDock(icon, Dock.Left);
                body.Children.Add(icon);
            }

            var header = new TextBlock { Text = parameters.Header?.ToString(), FontWeight = FontWeights.Bold };
            DockPanel.SetDock(header, Dock.Top);
            body.Children.Add(header);
            body.Children.Add(new TextBlock { Text = parameters.Content?.ToString(), TextWrapping = TextWrapping.Wrap });
            alert.Content = body;

            var area = SystemParameters.WorkArea;
            var host = new Window
            {
                Content = alert,
                Width = 340,
                Height = 120,
                WindowStyle = WindowStyle.ToolWindow,
                ShowInTaskbar = false,
                Topmost = true,
                ShowActivated = false,
                Title = parameters.Header?.ToString() ?? string.Empty,
            };
            host.Left = area.Right - host.Width - 10;
            host.Top = area.Bottom - (host.Height + 10) * (alerts.Count + 1);
            host.Closed += (s, e) => alerts.Remove(alert);
            alert.Host = host;
            alerts.Add(alert);
            host.Show();

            var timer = new DispatcherTimer { Interval = parameters.ShowDuration };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                CloseAlert(alert);
            };
            timer.Start();
        }

        public void CloseAlert(RadDesktopAlert alert, bool useAnimation = true) => alert.Host?.Close();

        public void CloseAllAlerts(bool useAnimation = true)
        {
            foreach (var alert in alerts.ToList())
            {
                CloseAlert(alert);
            }
        }
    }

    /// <summary>Culture and string lookup for the controls' own texts.</summary>
    public class LocalizationManager
    {
        private static LocalizationManager manager = new LocalizationManager();

        public static LocalizationManager Manager
        {
            get => manager;
            set => manager = value ?? new LocalizationManager();
        }

        public static CultureInfo DefaultCulture { get; set; } = CultureInfo.CurrentUICulture;

        public static string GetString(string key) => Manager.GetStringOverride(key);

        /// <summary>
        /// Returns the key itself, so every lookup in this stub gives back its key, while Telerik
        /// returns the localized text stored for that key in the current culture.
        /// </summary>
        public virtual string GetStringOverride(string key) => key;
    }

    public enum IconsSet
    {
        Light,
        Dark,
        Modern,
    }

    public static class IconSources
    {
        /// <summary>
        /// Does nothing in this stub; in Telerik it switches the icon set that the controls use for
        /// their glyphs.
        /// </summary>
        public static void ChangeIconsSet(IconsSet iconsSet)
        {
        }
    }

    /// <summary>A plain command over an action and an optional predicate.</summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public DelegateCommand(Action<object> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => execute(parameter);
    }
}

namespace Telerik.Windows.Controls.Animation
{
    /// <summary>The animation namespace the interaction helper imports; animations are not played by the stand-in.</summary>
    public static class AnimationManager
    {
    }
}

// Stand-in for Telerik UI for WPF, written for this project: RadWindow (a headered content control shown in
// its own WPF host window), its closing event arguments, the dialog commands and RadWindowInteropHelper.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class WindowClosedEventArgs : RoutedEventArgs
    {
        public bool? DialogResult { get; set; }
    }

    public class WindowPreviewClosedEventArgs : RoutedEventArgs
    {
        public bool? Cancel { get; set; }

        public bool? DialogResult { get; set; }
    }

    /// <summary>The commands a dialog's buttons commit or cancel it through.</summary>
    public static class WindowCommands
    {
        /// <summary>
        /// No command bindings for these exist in this stub, so executing them does not close a
        /// RadWindow. In Telerik, Confirm closes it with a DialogResult of true and Cancel closes
        /// it with false.
        /// </summary>
        public static RoutedUICommand Confirm { get; } = new RoutedUICommand("OK", nameof(Confirm), typeof(WindowCommands));

        public static RoutedUICommand Cancel { get; } = new RoutedUICommand("Cancel", nameof(Cancel), typeof(WindowCommands));
    }

    public class RadWindow : HeaderedContentControl
    {
        public static readonly DependencyProperty WindowStartupLocationProperty = DependencyProperty.Register(
            nameof(WindowStartupLocation), typeof(WindowStartupLocation), typeof(RadWindow), new PropertyMetadata(WindowStartupLocation.Manual));

        public static readonly DependencyProperty WindowStateProperty = DependencyProperty.Register(
            nameof(WindowState), typeof(WindowState), typeof(RadWindow),
            new PropertyMetadata(WindowState.Normal, (d, e) => { if (((RadWindow)d).host is Window w) w.WindowState = (WindowState)e.NewValue; }));

        public static readonly DependencyProperty ResizeModeProperty = DependencyProperty.Register(
            nameof(ResizeMode), typeof(ResizeMode), typeof(RadWindow), new PropertyMetadata(ResizeMode.CanResize));

        public static readonly DependencyProperty IsTopmostProperty = DependencyProperty.Register(
            nameof(IsTopmost), typeof(bool), typeof(RadWindow),
            new PropertyMetadata(false, (d, e) => { if (((RadWindow)d).host is Window w) w.Topmost = (bool)e.NewValue; }));

        public static readonly DependencyProperty OwnerProperty = DependencyProperty.Register(
            nameof(Owner), typeof(ContentControl), typeof(RadWindow));

        public static readonly DependencyProperty LeftProperty = DependencyProperty.Register(
            nameof(Left), typeof(double), typeof(RadWindow), new PropertyMetadata(0d));

        public static readonly DependencyProperty TopProperty = DependencyProperty.Register(
            nameof(Top), typeof(double), typeof(RadWindow), new PropertyMetadata(0d));

        private Window host;

        public WindowStartupLocation WindowStartupLocation
        {
            get => (WindowStartupLocation)GetValue(WindowStartupLocationProperty);
            set => SetValue(WindowStartupLocationProperty, value);
        }

        public WindowState WindowState
        {
            get => (WindowState)GetValue(WindowStateProperty);
            set => SetValue(WindowStateProperty, value);
        }

        public ResizeMode ResizeMode
        {
            get => (ResizeMode)GetValue(ResizeModeProperty);
            set => SetValue(ResizeModeProperty, value);
        }

        public bool IsTopmost
        {
            get => (bool)GetValue(IsTopmostProperty);
            set => SetValue(IsTopmostProperty, value);
        }

        /// <summary>The window (or RadWindow) this one is shown over.</summary>
        public ContentControl Owner
        {
            get => (ContentControl)GetValue(OwnerProperty);
            set => SetValue(OwnerProperty, value);
        }

        public double Left
        {
            get => (double)GetValue(LeftProperty);
            set => SetValue(LeftProperty, value);
        }

        public double Top
        {
            get => (double)GetValue(TopProperty);
            set => SetValue(TopProperty, value);
        }

        public bool? DialogResult { get; set; }

        public bool IsOpen => host != null;

        public event EventHandler<WindowClosedEventArgs> Closed;

        public event EventHandler<WindowPreviewClosedEventArgs> PreviewClosed;

        public event EventHandler Activated;

        public void Show() => Open(false);

        /// <summary>
        /// This blocks until the host window closes and then returns DialogResult, as WPF's
        /// Window.ShowDialog does. Telerik's RadWindow.ShowDialog opens the window modally but does
        /// not wait for it to close.
        /// </summary>
        public bool? ShowDialog()
        {
            Open(true);
            return DialogResult;
        }

        public void Close() => host?.Close();

        public void BringToFront() => host?.Activate();

        public void Activate() => host?.Activate();

        protected virtual void OnActivated(EventArgs e) => Activated?.Invoke(this, e);

        protected override void OnHeaderChanged(object oldHeader, object newHeader)
        {
            base.OnHeaderChanged(oldHeader, newHeader);
            if (host != null)
            {
                host.Title = newHeader?.ToString() ?? string.Empty;
            }
        }

        protected virtual void OnClosed()
        {
        }

        private void Open(bool modal)
        {
            if (host != null)
            {
                host.Activate();
                return;
            }

            var owner = Owner as Window ?? (Owner as RadWindow)?.host ?? (Owner != null ? Window.GetWindow(Owner) : null);
            // Telerik's RadWindow draws its own frame. Here a plain WPF Window hosts the control,
            // and Left, Top, ResizeMode and WindowStartupLocation are copied to it only at
            // opening. Later changes to them, or moving the window, are not carried across.
            var window = new Window
            {
                Content = this,
                Title = Header?.ToString() ?? string.Empty,
                SizeToContent = double.IsNaN(Width) || double.IsNaN(Height) ? SizeToContent.WidthAndHeight : SizeToContent.Manual,
                WindowStartupLocation = WindowStartupLocation,
                ResizeMode = ResizeMode,
                Topmost = IsTopmost,
                WindowState = WindowState,
                Left = Left,
                Top = Top,
            };

            if (owner != null && owner.IsLoaded)
            {
                window.Owner = owner;
            }

            if (!double.IsNaN(Width))
            {
                window.Width = Width;
            }

            if (!double.IsNaN(Height))
            {
                window.Height = Height;
            }

            window.Closing += Host_Closing;
            window.Closed += Host_Closed;
            window.Activated += (s, e) => OnActivated(e);
            window.StateChanged += (s, e) => WindowState = window.WindowState;
            host = window;

            if (modal)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }

        private void Host_Closing(object sender, CancelEventArgs e)
        {
            var args = new WindowPreviewClosedEventArgs { DialogResult = DialogResult };
            PreviewClosed?.Invoke(this, args);
            e.Cancel = args.Cancel == true;
        }

        private void Host_Closed(object sender, EventArgs e)
        {
            var window = host;
            host = null;
            window.Content = null;
            OnClosed();
            Closed?.Invoke(this, new WindowClosedEventArgs { DialogResult = DialogResult });
        }
    }
}

namespace Telerik.Windows.Controls.Navigation
{
    /// <summary>Host-window settings kept as attached values on the window they were set on.</summary>
    public static class RadWindowInteropHelper
    {
        /// <summary>
        /// RadWindow here never reads these values, so they leave its host window unchanged. In
        /// Telerik they set how the window hosting a RadWindow handles transparency and clips its
        /// corners.
        /// </summary>
        public static readonly DependencyProperty AllowTransparencyProperty = DependencyProperty.RegisterAttached(
            "AllowTransparency", typeof(bool), typeof(RadWindowInteropHelper), new PropertyMetadata(true));

        public static readonly DependencyProperty ClipMaskCornerRadiusProperty = DependencyProperty.RegisterAttached(
            "ClipMaskCornerRadius", typeof(CornerRadius), typeof(RadWindowInteropHelper));

        public static readonly DependencyProperty OpaqueWindowBackgroundProperty = DependencyProperty.RegisterAttached(
            "OpaqueWindowBackground", typeof(Brush), typeof(RadWindowInteropHelper));

        public static bool GetAllowTransparency(DependencyObject element) => (bool)element.GetValue(AllowTransparencyProperty);

        public static void SetAllowTransparency(DependencyObject element, bool value) => element.SetValue(AllowTransparencyProperty, value);

        public static CornerRadius GetClipMaskCornerRadius(DependencyObject element) => (CornerRadius)element.GetValue(ClipMaskCornerRadiusProperty);

        public static void SetClipMaskCornerRadius(DependencyObject element, CornerRadius value) => element.SetValue(ClipMaskCornerRadiusProperty, value);

        public static Brush GetOpaqueWindowBackground(DependencyObject element) => (Brush)element.GetValue(OpaqueWindowBackgroundProperty);

        public static void SetOpaqueWindowBackground(DependencyObject element, Brush value) => element.SetValue(OpaqueWindowBackgroundProperty, value);
    }
}

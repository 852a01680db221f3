/*
 * Central place for showing things to the user in a WPF app: message boxes whose buttons, icon and
 * sound come from a UserMessageOption, modal and modeless windows built from a view type and a
 * view model type, desktop alerts, and messages queued until the main or login window is ready.
 * Message boxes go through MessageBoxHelper, and the queued path feeds ShowInfoMessageAsync once a
 * window is marked ready. All state is static and shared: two queues, two ready flags and one
 * lazily created alert manager.
 */
using Infrastructure.Common.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Infrastructure.Common.Interfaces.UI;
using Telerik.Windows.Controls.Animation;
using Infrastructure.Common.UIControls;

namespace Infrastructure.Common.Helpers
{
    public class UserInteractionHelper : BaseViewModel
    {
        /// <summary>
        /// Selects which queue and ready flag PushToWindow uses.
        /// </summary>
        public enum TargetWindow
        {
            Main,
            Login
        }

        /// <summary>
        /// Messages waiting for the main window; entries may be null and are skipped when flushed.
        /// </summary>
        private static readonly List<(string message, string title, UserMessageOption options)?> messagesStack =
            new List<(string message, string title, UserMessageOption options)?>();
        private static readonly List<(string message, string title, UserMessageOption options)?> loginMessages =
            new List<(string message, string title, UserMessageOption options)?>();
        /// <summary>
        /// Set when a window's queue is flushed; nothing resets them, so later pushes to that
        /// window are shown at once.
        /// </summary>
        private static bool _mainWinpulled;
        private static bool _loginWinPulled;
        /// <summary>
        /// Created on the first NotifyUser call and reused, so all alerts share one manager.
        /// </summary>
        private static RadDesktopAlertManager _manager;

        /// <summary>
        /// Meant for messages that need an answer; returns MessageBoxHelper's result, or Cancel
        /// when there is no Application object to show it on.
        /// </summary>
        public static async Task<MessageBoxResult> ShowMessageAsync(string message, string title = "",
            UserMessageOption options = UserMessageOption.Warning)
        {
            (MessageBoxButton button, MessageBoxImage image) = GetButtonAndImage(options);

            // OK-only options (Error, Information, Warning) are logged as misuse and break into an
            // attached debugger, yet the box is still shown.
            if (button == MessageBoxButton.OK)
            {
                LoggerHelper.Error(
                    "Bad MessageBox usage - this method should only be used for interactive messages. Use ShowInfoMessageAsync instead",
                    nameof(ShowMessageAsync));
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }

            if (Application.Current == null)
            {
                return MessageBoxResult.Cancel;
            }

            return await MessageBoxHelper.ShowAsync(message, title, button, image).ConfigureAwait(false);
        }

        /// <summary>
        /// Fire-and-forget counterpart for plain notices: being async void, callers cannot await or
        /// catch it, so failures while showing the box are logged instead.
        /// </summary>
        public static async void ShowInfoMessageAsync(string message, string title = "",
            UserMessageOption options = UserMessageOption.Warning)
        {
            (MessageBoxButton button, MessageBoxImage image) = GetButtonAndImage(options);

            // Options with more than an OK button are reported as misuse here, but the box is
            // still shown.
            if (button != MessageBoxButton.OK)
            {
                LoggerHelper.Error(
                    "Bad MessageBox usage - this method should only be used for informational messages. Use ShowMessage or ShowMessageAsync instead",
                    nameof(ShowInfoMessageAsync));
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }

            if (Application.Current == null)
            {
                return;
            }

            try
            {
                LoggerHelper.Trace($"message box: {message}", nameof(ShowInfoMessageAsync));
                await MessageBoxHelper.ShowAsync(message, title, button, image).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error($"failed to show message: {message}", ex, nameof(ShowInfoMessageAsync));
            }
        }

        /// <summary>
        ///     Shows model (dialog window)
        /// </summary>
        /// <typeparam name="TV"> View type</typeparam>
        /// <typeparam name="TVM">ViewModel type</typeparam>
        /// <param name="viewModelParams">ViewModel construction parameters</param>
        /// <returns>According ViewModel</returns>
        public static TVM ShowModelWindow<TV, TVM>(params object[] viewModelParams)
            where TV : RadWindow
            where TVM : class
        {
            try
            {
                // Blocks until the dialog closes, so the returned view model holds whatever the
                // dialog left in it; any exception is logged and null is returned.
                return ShowModelWindowInternal<TV, TVM>(viewModelParams);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message, nameof(ShowModelWindow));
            }

            return default;
        }

        /// <summary>
        ///     Shows a not model (dialog window)
        /// </summary>
        /// <typeparam name="TV"> View type</typeparam>
        /// <typeparam name="TVM">ViewModel type</typeparam>
        /// <param name="viewModelParams">ViewModel construction parameters</param>
        /// <returns>According ViewModel</returns>
        public static TVM ShowWindow<TV, TVM>(params object[] viewModelParams)
            where TV : Window
            where TVM : class
        {
            try
            {
                // Runs on the calling thread with no dispatcher hop, so this must be called from a
                // UI thread.
                TV view = Activator.CreateInstance<TV>();
                // The parameters choose the view model constructor by their runtime types.
                TVM viewModel = Activator.CreateInstance(typeof(TVM), viewModelParams) as TVM;
                view.DataContext = viewModel;

                // Show returns at once, so the view model comes back while the window is still
                // open; failures are swallowed and yield null.
                view.Show();
                return viewModel;
            }
            catch (Exception)
            {
                //ignore
            }

            return default;
        }

        /// <summary>
        /// Shows a desktop alert with an icon picked by kind; clicking a long alert reopens its
        /// text in a message box.
        /// </summary>
        public static void NotifyUser(string message,string title = "", UserNotifyIcon icon = UserNotifyIcon.Information)
        {
            ImageSource imgSrc;
            ThreadAwareBindableBase.OnUiThread(() =>
            {
                // Unknown icon kinds fall back to the Information bitmap.
                switch (icon)
                {
                    case UserNotifyIcon.CallEnded:
                        imgSrc = System.Windows.Application.Current?.FindResource("CallEnded48Bitmap") as ImageSource;
                        break;
                    case UserNotifyIcon.Information:
                        imgSrc = System.Windows.Application.Current?.FindResource("Information48Bitmap") as ImageSource;
                        break;
                    case UserNotifyIcon.Error:
                        imgSrc = System.Windows.Application.Current?.FindResource("Error48Bitmap") as ImageSource;
                        break;
                    default:
                        imgSrc = System.Windows.Application.Current?.FindResource("Information48Bitmap") as ImageSource;
                        break;
                }

                // Created inside the UI-thread callback on first use, so the manager and its exit
                // handler are set up once.
                if (_manager == null)
                {
                    _manager = new RadDesktopAlertManager();
                    if (System.Windows.Application.Current != null)
                    {
                        // Closes all open alerts when the application exits.
                        System.Windows.Application.Current.Exit += delegate(object o, ExitEventArgs args)
                        {
                            _manager.CloseAllAlerts(false);
                        };
                    }
                }

                // Without an Application nothing is shown, though the manager may already have
                // been created.
                if (System.Windows.Application.Current != null)
                {
                    DesktopAlertParameters alertParameters = new DesktopAlertParameters()
                    {
                        Header = title,
                        Content = message,
                        Icon = new System.Windows.Controls.Image {Source = imgSrc, Width = 48, Height = 48},
                        IconColumnWidth = 48,
                        IconMargin = new Thickness(10, 0, 20, 0),
                        Click = AlertToMsgBox,
                    };

                    _manager.ShowAlert(alertParameters, true);
                }
            });
        }

        /// <summary>
        ///     Shows popup message
        /// </summary>
        public static async void PushToWindow((string message, string title, UserMessageOption options)? message, TargetWindow win = TargetWindow.Main, bool pullAllNow = false)
        {
            // Before a window is marked ready, messages are only queued; the first call with
            // pullAllNow marks it ready, waits 1.5 s, then shows the queue in order and empties
            // it. Example: push A, push B, then push C with pullAllNow shows A, B, C.
            if (win == TargetWindow.Main)
            {
                if (_mainWinpulled)
                {
                    ToWindow(message);
                }
                else
                {
                    messagesStack.Add(message);
                    if (pullAllNow)
                    {
                        // The flag is set before the delay, so messages pushed during the wait are
                        // shown directly and can appear ahead of the queued ones.
                        _mainWinpulled = true;
                        await Task.Delay(TimeSpan.FromSeconds(1.5)); // So window is already loaded
                        messagesStack.ForEach(ToWindow);
                        messagesStack.Clear();
                    }
                }
            }
            else
            {
                if (_loginWinPulled)
                {
                    ToWindow(message);
                }
                else
                {
                    // Same queueing as for the main window, with trace logging for each pushed
                    // message.
                    loginMessages.Add(message);
                    LoggerHelper.Trace($"Message pushed to Login window:{message?.message ?? "No Message"}",
                        nameof(PushToWindow));
                    if (pullAllNow)
                    {
                        LoggerHelper.Trace("time to put messages upon Login Window", nameof(PushToWindow));
                        _loginWinPulled = true;
                        await Task.Delay(TimeSpan.FromSeconds(1.5)); // So window is already loaded
                        loginMessages.ForEach(ToWindow);
                        loginMessages.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Maps an option to a button set and icon, defaulting to OK and Warning, and plays a sound
        /// as a side effect for every listed option except the two question kinds; an unlisted
        /// option throws ArgumentOutOfRangeException.
        /// </summary>
        private static (MessageBoxButton button, MessageBoxImage image) GetButtonAndImage(
            UserMessageOption options)
        {
            MessageBoxButton button = MessageBoxButton.OK;
            MessageBoxImage image = MessageBoxImage.Warning;

            switch (options)
            {
                case UserMessageOption.WarningOkCancel:
                    button = MessageBoxButton.OKCancel;
                    SoundHelper.Play(SoundType.Warnning);
                    break;
                case UserMessageOption.Error:
                    button = MessageBoxButton.OK;
                    image = MessageBoxImage.Error;
                    SoundHelper.Play(SoundType.Error);
                    break;
                case UserMessageOption.Question:
                    button = MessageBoxButton.YesNo;
                    image = MessageBoxImage.Question;
                    break;
                case UserMessageOption.QuestionWithCancel:
                    button = MessageBoxButton.YesNoCancel;
                    image = MessageBoxImage.Question;
                    break;
                case UserMessageOption.Information:
                    image = MessageBoxImage.Information;
                    SoundHelper.Play(SoundType.Information);
                    break;
                case UserMessageOption.Warning:
                    SoundHelper.Play(SoundType.Warnning);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(options), options, null);
            }
            return (button, image);
        }

        private static TVM ShowModelWindowInternal<TV, TVM>(object[] viewModelParams)
            where TV : RadWindow
            where TVM : class
        {
            Window currentMainWindow = null;
            // MainWindow is read on the application's dispatcher because it belongs to the UI
            // thread; with no Application this throws and ShowModelWindow returns null.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>           { currentMainWindow = System.Windows.Application.Current.MainWindow; });
            TVM viewModel = null;
            TV view = null;

            // Invoke is synchronous, so the calling thread waits here until the dialog is closed.
            currentMainWindow.Dispatcher.Invoke(() =>
            {
                view = Activator.CreateInstance<TV>();
                viewModel = Activator.CreateInstance(typeof(TVM), viewModelParams) as TVM;
                view.DataContext = viewModel;
                view.Owner = currentMainWindow;

                // Returns focus to the main window as the dialog closes, unless the main window is
                // minimized.
                view.PreviewClosed += (s, e) =>
                {
                    if (currentMainWindow.WindowState != WindowState.Minimized)
                    {
                        currentMainWindow.Focus();
                    }
                };

                // Try to close the window - when view model requesting close
                if (viewModel is IClosableViewModel closableViewModel)
                {
                    // Lets the view model close its own dialog by raising OnRequestClose.
                    closableViewModel.OnRequestClose += (s, e) =>
                    {
                        view.Close();
                    };
                }
                
                try
                {
                    // If ShowDialog throws, the error is logged and the view model is still
                    // returned.
                    view.ShowDialog();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error($"Showing view {view.GetType().Name} failed", ex, nameof(ShowModelWindowInternal));
                }
            });
            return viewModel;
        }

        /// <summary>
        /// Null entries, such as a push made only to trigger a flush, are skipped; each message
        /// goes out as an informational box.
        /// </summary>
        private static void ToWindow((string message, string title, UserMessageOption options)? m)
        {
            if (m != null)
            {
                ShowInfoMessageAsync(m.Value.message, m.Value.title, m.Value.options);
            }
        }

        private static void AlertToMsgBox(object sender, RadRoutedEventArgs radRoutedEventArgs)
        {
            RadDesktopAlert alert = sender as RadDesktopAlert;
            // Only content longer than 200 characters is reopened in a message box; shorter alerts
            // do nothing on click.
            if (alert?.Content != null && alert.Content.ToString().Length > 200)
            {
                ShowInfoMessageAsync(alert.Content.ToString(), alert.Header.ToString(), UserMessageOption.Information);
            }
        }
    }
}

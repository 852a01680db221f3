/*
 * Runs the login window on its own STA thread with its own dispatcher loop, and reports whether
 * login succeeded. LoginAsync starts that thread and waits until either the shared view model's
 * LoginTask completes or the window closes. The result is then read from the dispatcher
 * information service. CloseLoginWindow marshals onto the login thread, closes the window and
 * shuts down its dispatcher, which ends the thread.
 */
using System;
using System.Composition;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Infrastructure.Authentication.ViewModels;
using Infrastructure.Authentication.Views;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Telerik.Windows.Controls;

namespace Infrastructure.Authentication.Services
{
    [Shared]
    [Export(typeof(IAuthenticationService))]
    public class AuthenticationService : IAuthenticationService
    {
        private readonly IDispatcherInformationService _dispatcherInfoService;
        private readonly LoginViewModel _model;
        /// <summary>
        /// Completed when the login window closes, so LoginAsync can return even if LoginTask never
        /// completes.
        /// </summary>
        private readonly TaskCompletionSource<bool> _loginTcs = new TaskCompletionSource<bool>();
        private LoginView _loginView;

        [ImportingConstructor]
        public AuthenticationService(LoginViewModel model, IDispatcherInformationService dispatcherInfoService)
        {
            _model = model;
            _dispatcherInfoService = dispatcherInfoService;
        }

        public async Task<bool> LoginAsync()
        {
            CreateLoginUiThread();
            // The outcome comes from IsIPRSLoggedIn, not from either task's value, so closing the
            // window early returns the current login state.
            await Task.WhenAny(_model.LoginTask, _loginTcs.Task).ConfigureAwait(false);
            return _dispatcherInfoService.IsIPRSLoggedIn;
        }

        private void LoginViewOnClosed(object sender, WindowClosedEventArgs windowClosedEventArgs)
        {
            _loginTcs.SetResult(true);
        }

        private void CreateLoginUiThread()
        {
            Thread thread = new Thread(ThreadStartingPoint);
            // WPF windows need an STA thread, and a background thread will not keep the process
            // alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Priority = ThreadPriority.Highest;
            thread.Start();
        }

        private void ThreadStartingPoint()
        {
            // Gives the model this thread's dispatcher so it can marshal work onto the login UI.
            _model.CurrentDispatcher = Dispatcher.CurrentDispatcher;
            _loginView = new LoginView { DataContext = _model };
            _loginView.Closed += LoginViewOnClosed;

            LoggerHelper.Trace("Show Login Window");
            _loginView.Show();
            _loginView.BringToFront();
            _loginView.IsTopmost = true;
            LoggerHelper.Trace("Login Window brought to front");

            var loginWindow = _loginView.GetVisualParent<Window>();
            Application.Current.Dispatcher.Invoke(
                delegate
                {
                    Application.Current.MainWindow = loginWindow;
                    UserInteractionHelper.PushToWindow(null, UserInteractionHelper.TargetWindow.Login, true);
                });
            // Blocks here, pumping messages, until InvokeShutdown is called on this dispatcher.
            Dispatcher.Run();
        }

        public void CloseLoginWindow()
        {
            _loginView?.Dispatcher?.Invoke(
                delegate
                {
                    var dispatcher = _loginView.Dispatcher;
                    // The handler is attached before Close, so the loop shuts down once the window
                    // has closed, which lets the thread exit.
                    _loginView.Closed += (_, _) => dispatcher.InvokeShutdown();
                    _loginView.Close();
                    _loginView = null;
                });
        }
    }
}

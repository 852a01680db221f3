/*
 * Starts the application from a splash screen and hosts Telerik pane groups as Prism regions. Run
 * disables automatic shutdown, refuses to start without an audio output device, and warns when the
 * stored data version is above 21. It then initializes the container, runs the storage upgrade and
 * starts login concurrently with building the shell and modules. The shell is shown only after a
 * successful login; otherwise, and whenever the shell closes, ShutdownAsync publishes a deferrable
 * Shutdown event before ending the application. RadPaneGroupRegionAdapter mirrors a region's
 * RadPane views into a RadPaneGroup.
 */
using System;
using System.Composition;
using System.Composition.Convention;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BusinessModules.StorageUpgradeModule;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Persistence;
using Prism.Commands;
using Prism.Events;
using Prism.Modularity;
using Prism.Regions;
using Telerik.Windows.Controls;
using System.Runtime;
using System.Windows.Threading;
using Infrastructure.Common.Enums;
using Infrastructure.Localization;

namespace MDC2000
{
    public class TornadoBootstrapper : Mef2Bootstrapper
    {
        /// <summary>
        /// Closed in Run right after login starts and before the UI is built.
        /// </summary>
        private readonly SplashScreen _splash;

        public TornadoBootstrapper(SplashScreen splash)
        {
            _splash = splash;
        }

        protected override DependencyObject CreateShell()
        {
            // The shell comes from the MEF container, so its imports are satisfied.
            return Container.GetExport<Shell>();
        }

        public override async void Run(bool runWithDefaultConfiguration)
        {
            // With explicit shutdown, no window closing during startup ends the process. This is
            // switched to OnMainWindowClose once the shell is the main window.
            Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            var deviceCount = SoundHelper.GetOutputDevicesCount();
            // Automatic shutdown is off, so this path must call Shutdown itself.
            if (deviceCount == 0)
            {
                MessageBox.Show(
                    "There is no at least one output device. Application is shut down.",
                    "Sound Error - MDC2000"
                );
                Application.Current.Shutdown();
                return;
            }


            // Stored versions are compared with 21. For example, 22 shows the downgrade warning
            // and 21 or lower continues silently; answering Yes proceeds anyway.
            bool downgrade = StorageServiceBase.CurrentVersion > 21;

            if (downgrade)
            {
                if (MessageBox.Show(
                        "Warning: Version downgrade detected. Application may misbehave or crash, data damage might occur. Do you want to continue?",
                        "Storage version mismatch", MessageBoxButton.YesNo,
                        MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    Application.Current.Shutdown();
                    return;
                }
            }

            // ConfigureAwait(true) resumes on the UI thread, which the later window and
            // Application.Current calls require.
            await InitAsync().ConfigureAwait(true);

            StorageUpgrade.Execute();


            //MDC-1205: Initialize restart helper
            RestartHelper.Init(Container.GetExport<ICommandLineService>());

            // Login is started but not awaited here, so the login window runs while the shell and
            // modules are built. Its result is awaited after InitUiAsync.
            Task<bool> authTask = AuthenticateUserAsync();

            _splash.Close();
            await InitUiAsync().ConfigureAwait(true);

            LoggerHelper.Trace("Shell UI initialized", nameof(Run));

            bool loggedIn = await authTask.ConfigureAwait(true);

            if (loggedIn)
            {
                // Assigned only after a successful login.
                RestartHelper.InfoService = Container.GetExport<IDispatcherInformationService>();

                var shell = (Shell)Shell;

                shell.Show();
                Application.Current.MainWindow = shell;
                // Set after MainWindow is assigned, so closing the shell is what ends the
                // application.
                Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
                // The Closing handler switches back to explicit shutdown so the Shutdown event can
                // finish first.
                shell.Closing += MainWindowOnClosing;
                CloseLoginWindow();

                UserInteractionHelper.PushToWindow(null, pullAllNow: true);
            }
            else
            {
                // A failed or cancelled login shuts down without ever showing the shell.
                await ShutdownAsync();
            }
        }

        private async Task InitUiAsync()
        {
            // Each ApplicationIdle yield lets the dispatcher handle pending input and rendering,
            // such as the login window, between the heavy startup steps.
            await Dispatcher.Yield(DispatcherPriority.ApplicationIdle);
            // Starts multicore JIT profiling for the UI phase under the name UI.Profile.
            ProfileOptimization.StartProfile("UI.Profile");
            Shell = CreateShell();
            await Dispatcher.Yield(DispatcherPriority.ApplicationIdle);
            // A null shell skips region setup and InitializeShell, but the modules are still
            // initialized.
            if (Shell != null)
            {
                // The region manager must be attached before UpdateRegions so regions declared in
                // the shell markup are registered.
                RegionManager.SetRegionManager(Shell, Container.GetExport<IRegionManager>());
                RegionManager.UpdateRegions();
                await Dispatcher.Yield(DispatcherPriority.ApplicationIdle);
                InitializeShell();
            }

            // One idle yield before each module keeps the UI responsive between module
            // initializations.
            foreach (var module in Modules)
            {
                await Dispatcher.Yield(DispatcherPriority.ApplicationIdle);
                module.Initialize();
            }
            await Dispatcher.Yield(DispatcherPriority.ApplicationIdle);
        }

        private void CloseLoginWindow()
        {
            var authService = Container.GetExport<IAuthenticationService>();
            authService.CloseLoginWindow();
        }

        private Task<bool> AuthenticateUserAsync()
        {
            var authService = Container.GetExport<IAuthenticationService>();
            return authService.LoginAsync();
        }

        /// <summary>
        /// async void event handler. The closing itself is not cancelled, and the process is ended
        /// by ShutdownAsync.
        /// </summary>
        private async void MainWindowOnClosing(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            LoggerHelper.Trace("main window closed", nameof(MainWindowOnClosing));
            try
            {
                // Wrapped in try because setting the mode during window closing may throw. The
                // failure is logged and shutdown continues.
                Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("Failed to defer shutdown", ex, nameof(MainWindowOnClosing));
            }

            await ShutdownAsync();
        }

        private async Task ShutdownAsync()
        {
            // The yield lets the caller, such as the Closing handler, return first. The
            // single-instance release below is skipped when the application is not a
            // DispatcherApp.
            await Task.Yield();

            (Application.Current as DispatcherApp)?.ReleaseSingleInstance();
            var deferral = new DeferralSource();

            var eventAggregator = Container.GetExport<IEventAggregator>();

            // Subscribers receive the deferral and may defer it to finish cleanup. When deferred,
            // the wait is capped at 30 seconds before Shutdown is called regardless.
            eventAggregator.GetEvent<Shutdown>().Publish(deferral);

            if (deferral.IsDeferred())
            {
                await deferral.WaitAsync(TimeSpan.FromSeconds(30)).ConfigureAwait(true);
            }

            Application.Current.Shutdown();
        }
    }

    /// <summary>
    /// Shared makes the container hand out a single adapter instance.
    /// </summary>
    [Export]
    [Shared]
    public class RadPaneGroupRegionAdapter : RegionAdapterBase<RadPaneGroup>
    {
        [ImportingConstructor]
        public RadPaneGroupRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        /// <summary>
        /// When a new region is created, this class is used to provide behaviors for it.
        /// <see cref="https://msdn.microsoft.com/en-us/library/gg406140(v=pandp.40).aspx"/>
        /// </summary>
        /// <param name="region">The new region being used..</param>
        /// <param name="regionTarget">The object to attach to.</param>
        protected override void Adapt(IRegion region, RadPaneGroup regionTarget)
        {
            // Only RadPane views are mirrored. Views of any other type are ignored in every
            // branch.
            region.Views.CollectionChanged += (s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (RadPane item in e.NewItems.OfType<RadPane>())
                        {
                            regionTarget.Items.Add(item);
                        }
                        break;

                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        // A pane is detached from whatever parent it has, which may differ from
                        // regionTarget if it was moved.
                        foreach (RadPane item in e.OldItems.OfType<RadPane>())
                        {
                            item.RemoveFromParent();
                        }
                        break;

                    case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                        // Old and new panes are paired in order. An old pane still inside an
                        // ItemsControl is swapped at its index; for example, with old [A,B] and
                        // new [C,D] in the group, A becomes C and B becomes D. The loop stops when
                        // the new panes run out. An old pane with no such parent is removed, and
                        // the current new pane is appended to regionTarget.
                        var oldItems = e.OldItems.OfType<RadPane>();
                        var newItems = e.NewItems.OfType<RadPane>().GetEnumerator();
                        newItems.MoveNext();
                        foreach (var item in oldItems)
                        {
                            if (item.Parent is ItemsControl ic && ic.Items.Contains(item))
                            {
                                ic.Items[ic.Items.IndexOf(item)] = newItems.Current;
                                if (!newItems.MoveNext())
                                {
                                    break;
                                }
                            }
                            else
                            {
                                item.RemoveFromParent();
                                regionTarget.Items.Add(newItems.Current);
                            }
                        }
                        break;

                    case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                        // ToList takes a snapshot first, because removing panes changes what
                        // EnumeratePanes walks.
                        regionTarget.EnumeratePanes().ToList().ForEach(p => p.RemoveFromParent());
                        break;
                }

            };

            // Views already present before the subscription are added once here. Later views
            // arrive through the handler above.
            foreach (RadPane view in region.Views.OfType<RadPane>())
            {
                regionTarget.Items.Add(view);
            }
        }

        protected override IRegion CreateRegion()
        {
            // AllActiveRegion keeps every view active, matching a group that shows all its panes.
            return new AllActiveRegion();
        }
    }
}

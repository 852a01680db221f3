/*
 * Starts the WPF dispatcher application and keeps it to one running instance. The static
 * constructor picks the native DLL folder and sets the text rendering mode. The instance
 * constructor loads saved brand resources and the culture, then shows the splash screen. OnStartup
 * takes a named mutex and only then runs the bootstrapper, which is given the splash screen. Later
 * launches reach the running instance through a named pipe so it brings its window to the front.
 * Exit and crash paths free the mutex and pipe, and a crash also writes a dump and restarts the
 * application.
 */
using Infrastructure.Common.Helpers;
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Timer = System.Timers.Timer;

namespace MDC2000
{
    /// <summary>
    /// Interaction logic for DispatcherApp.xaml
    /// </summary>
    public partial class DispatcherApp
    {
        /// <summary>
        /// Held only by the instance that won the single-instance check; it stays null in any
        /// process that shuts down instead.
        /// </summary>
        private Mutex _mutex;
        private TornadoBootstrapper _bootstrapper;
        private SplashScreen _splash;
        /// <summary>
        /// The current pipe server of the message pump; a new one is made for each signal, and it
        /// is closed on exit or crash.
        /// </summary>
        private NamedPipeServerStream _pipe;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// Runs before any instance code, so the native DLL folder for this bitness is on the
        /// search path before anything can load such a DLL.
        /// </summary>
        static DispatcherApp()
        {
            if (Environment.Is64BitProcess)
                SetDllDirectory("x64");
            else
                SetDllDirectory("x86");

            // Changes the default for every DependencyObject and marks it as inherited, so all
            // elements use Display text formatting unless they set another mode.
            TextOptions.TextFormattingModeProperty.OverrideMetadata(typeof(DependencyObject),
             new FrameworkPropertyMetadata(TextFormattingMode.Display,
                 FrameworkPropertyMetadataOptions.AffectsMeasure
                 | FrameworkPropertyMetadataOptions.AffectsRender
                 | FrameworkPropertyMetadataOptions.Inherits));

        }
        // ReSharper disable once IdentifierTypo
        private string _singleInstanceId = "MDC2000-SingleInstance";
        /// <summary>
        /// Stops the pipe message pump; ReleaseSingleInstance cancels it and sets it to null.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Handle application startup logic
        /// </summary>
        public DispatcherApp()
        {
            // Handlers are attached first, so a failure in the rest of the constructor also goes
            // through the crash path.
            SetupCrashHandling();

            var profileRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"DispatcherProfile");
            // CreateDirectory does nothing if the folder exists, so the multicore JIT profile can
            // be written on every start.
            Directory.CreateDirectory(profileRoot);
            ProfileOptimization.SetProfileRoot(profileRoot);
            ProfileOptimization.StartProfile("Startup.Profile");

            InitializeComponent();


            var savedBrandFile = Path.Combine(AccessControlHelper.GetProductAppDataFolder(), "Settings.xaml");
            if (File.Exists(savedBrandFile))
            {
                try
                {
                    // Resources whose keys the application does not define are logged and skipped
                    // in the loop below, so the saved file can only override existing keys.
                    var lastSavedBrand = new ResourceDictionary { Source = new Uri(savedBrandFile, UriKind.RelativeOrAbsolute) };
                    // A saved icon that is not packed into the application and whose file is gone
                    // is replaced by the current application resource, so a deleted custom image
                    // does not break branding.
                    if (lastSavedBrand["MTIconBitmap"] is Uri mTIconBitmapResource && !mTIconBitmapResource.AbsoluteUri.StartsWith("pack://application:") && !File.Exists(mTIconBitmapResource.LocalPath))
                    {
                        LoggerHelper.Error("logo image not found in stored path: " + mTIconBitmapResource.LocalPath + ", will back to default resource.");
                        lastSavedBrand.Remove("MTIconBitmap");
                        lastSavedBrand["MTIconBitmap"] = Current.Resources["MTIconBitmap"];
                    }
                    var splashImageResouce = lastSavedBrand["SplashImageURL"] as Uri;
                    if (splashImageResouce != null && !splashImageResouce.AbsoluteUri.StartsWith("pack://application:") && !File.Exists(splashImageResouce.LocalPath))
                    {
                        LoggerHelper.Error("splash image file not found in last saved path:" + splashImageResouce.LocalPath + ", will use default resource from application pack.");
                        lastSavedBrand.Remove("SplashImageURL");
                        lastSavedBrand["SplashImageURL"] = Current.Resources["SplashImageURL"];
                    }
                    // Copies the checked entries over the application resources; any exception
                    // here is logged, and the defaults from InitializeComponent stay in place.
                    foreach (DictionaryEntry item in lastSavedBrand)
                    {
                        if (!Current.Resources.Contains(item.Key))
                            LoggerHelper.Error("settings.xaml file was corrupted. bad key:" + item.Key);
                        else
                            Current.Resources[item.Key] = item.Value;
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("Fail to load previous settings, " + e.Message);

                }
            }

            //First run, Brand settings.xaml file doesn't exist so not overriding resources from setting.xaml
            else
            {
                // First run with no saved brand file: the company name comes from the registered
                // code, and one code also switches the icon and splash image before the file is
                // saved.
                var registeredCode = PinCodes.GetRegistered();
                Current.Resources["CompanyName"] = PinCodes.CompanyNames[registeredCode];
                if (registeredCode == "9898")
                {
                    Current.Resources["MTIconBitmap"] = new Uri("pack://application:,,,/Images/GalteTro_icon.ico", UriKind.RelativeOrAbsolute);
                    Current.Resources["SplashImageURL"] = new Uri("pack://application:,,,/Images/EvtaRo_splash_image.png", UriKind.RelativeOrAbsolute);
                }
                AccessControlHelper.SaveBrandFile();
            }
            try
            {
                // Runs on both paths, so SplashImageURL always holds a Uri before the splash is
                // shown.
                var savedCustomImagePath = Current.Resources["SplashImageURL"] as Uri;
                if (savedCustomImagePath == null)
                {
                    LoggerHelper.Error("SplashImageURL key not found in any resource settings file, will use default resource");
                    Current.Resources["SplashImageURL"] = new Uri("pack://application:,,,/Images/EvtaRo_splash_image.png", UriKind.RelativeOrAbsolute);
                }
                // If SelectedLanguage is missing or not a valid culture name, the exception is
                // logged and the default culture stays in use.
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(Current.Resources["SelectedLanguage"].ToString());
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(Current.Resources["SelectedLanguage"].ToString());
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e);

            }
            // Shown here and handed to the bootstrapper in OnStartup, which is expected to close
            // it.
            _splash = new SplashScreen();
            _splash.Show();
        }

        void SetupCrashHandling()
        {
            DispatcherUnhandledException += OnDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // If the check fails, it has already called Shutdown, so the bootstrapper is never
            // created.
            if (CheckSingleInstance())
            {
                _bootstrapper = new TornadoBootstrapper(_splash);
                _bootstrapper.Run();
            }
        }

        void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            OnCrash();
        }

        private void OnDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled stops WPF from ending the process itself, so OnCrash
            // can write a dump and restart.
            e.Handled = true;
            OnCrash();
        }

        void OnCrash()
        {
            // The static flag means only the first crash, from either handler, does the work;
            // later exceptions return at once.
            if (CrashHandled)
                return;

            CrashHandled = true;

            // Freed before the restart, so the new process can take the mutex and pipe name
            // instead of signalling this one.
            ReleaseSingleInstance();

            if (System.Diagnostics.Debugger.IsAttached)
                System.Diagnostics.Debugger.Break();

            CrashDumpHelper.CreateDump();

            RestartHelper.Restart(RestartReason.OnCrash);
        }

        private static bool CrashHandled { get; set; }


        /// <summary>
        /// Signal any already running instance through the method of writing something to the named pipe.
        /// </summary>
        private bool SendSignal()
        {
            try
            {
                // Uses the pipe name with the user SID added by CheckSingleInstance, so it reaches
                // the pump of the same user's instance.
                var pipeClient = new NamedPipeClientStream(".", this._singleInstanceId, PipeDirection.Out);
                // Waits up to 10000 ms; a timeout or any other error is logged and gives false,
                // which makes the caller retry the mutex.
                pipeClient.Connect(10000);
                pipeClient.WriteByte(1);
                pipeClient.Close();
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("Failed to activate existing Dispatcher instance", ex);

            }

            return false;
        }

        /// <summary>
        /// Handle being signalled by another instance to restore and activate it
        /// </summary>
        private void Activate()
        {
            LoggerHelper.Warn("Got signalled from other MDC2000 instance");

            // Without a main window there is nothing to bring forward, so this instance shuts
            // down.
            if (this.MainWindow == null)
            {
                LoggerHelper.Warn("Failed to bring window to the foreground, Shutting down");
                this.Shutdown();
                return;
            }

            this.MainWindow.Activate();
            this.MainWindow.Focus();
            // Activate alone does not restore a minimized window, so its state is set to Normal.
            if (this.MainWindow.WindowState == WindowState.Minimized)
            {
                this.MainWindow.WindowState = WindowState.Normal;
            }

            LoggerHelper.Warn("Activation succeed, Main window brought to the foreground");
        }
        public void ReleaseSingleInstance()
        {
            // ReleaseMutex throws ApplicationException when the calling thread does not own the
            // mutex, for example from a crash handler on another thread; the catch lets cleanup go
            // on.
            try { _mutex?.ReleaseMutex(); } catch (ApplicationException) { }
            _mutex?.Close();
            _mutex = null;

            // Cancelling ends the pump loop and its pending wait; the fields are set to null so a
            // second call does nothing.
            _cts?.Cancel();
            _cts = null;
            _pipe?.Close();
            _pipe = null;
        }
        protected override void OnExit(ExitEventArgs e)
        {
            ReleaseSingleInstance();
            base.OnExit(e);
        }

        /// <summary>
        /// Started from OnStartup on the UI thread; ConfigureAwait(true) brings each continuation
        /// back to that thread, so Activate can use MainWindow.
        /// </summary>
        private async void RunMessagePumpAsync(CancellationToken token)
        {
            var isClosed = new byte[1];
            while (!token.IsCancellationRequested)
            {
                try
                {


                    // One server instance at a time; Asynchronous is needed so the waits below can
                    // be cancelled.
                    _pipe = new NamedPipeServerStream(_singleInstanceId, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                    await _pipe.WaitForConnectionAsync(token).ConfigureAwait(true);
                    // The byte read is not checked; any connection ends in Activate.
                    await _pipe.ReadAsync(isClosed, 0, 1, token).ConfigureAwait(true);
                    _pipe.Close();
                    Activate();
                }
                catch { _pipe?.Close(); }
            }
        }


        /// <summary>
        /// Check if this is the only instance of Dispatcher that is running for this user and then take respective actions
        /// </summary>
        private bool CheckSingleInstance()
        {
            // The mutex keeps the name from before the user SID is added; only the pipe name below
            // carries the SID.
            var originalsingleInstanceId = _singleInstanceId;
            //We want process to be dependent on specific user : otherwise you could not start a second instance on a remote machine
            //for same or different users
            var currentUserSID = WindowsIdentity.GetCurrent().User?.Value;
            if (currentUserSID != null)
                _singleInstanceId += currentUserSID;

            var firstInstance = false;
            // With initiallyOwned true, firstInstance says whether this call created the mutex; if
            // so, this instance owns it and starts the pump.
            var mutex = new Mutex(true, originalsingleInstanceId, out firstInstance);
            if (firstInstance)
            {
                // We are not running already, create the MessagePump and then run the app
                this._mutex = mutex;
                RunMessagePumpAsync(this._cts.Token);
                return true;
            }

            //Running already, So signal it to bring it's window to the for-ground

            LoggerHelper.Warn("Other MDC2000 instance still alive, will signal it to bring it's main window to the forgraound");
            // Second launch: if the running instance gets the signal, this one shuts down below
            // without retrying.
            if (SendSignal())
            {
                LoggerHelper.Warn("Signal sent to existing MDC2000 to bring it's window to the forgraound, so shutting down");
            }
            else
            {
                LoggerHelper.Error("Failed to signal existing instance, may be previous instance had closed, will try again to create new instance");
                // The failed signal may mean the other process has just exited, so the mutex is
                // made again to see if it is now free.
                mutex.Dispose();
                mutex = new Mutex(true, originalsingleInstanceId, out firstInstance);
                if (firstInstance)
                {
                    // We are not running already, create the MessagePump and then run the app
                    this._mutex = mutex;
                    RunMessagePumpAsync(this._cts.Token);
                    return true;
                }
                LoggerHelper.Warn("Other MDC2000 instance still alive, but could not be signalled, will check if it might be active");
                var curentProc = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
                // More than one process with this name means another copy is still running even
                // though the mutex is taken and the pipe is not answering.
                if (curentProc.Length > 1)
                {
                    LoggerHelper.Warn("Existing MDC2000 instance is running and might be active. will try to kill it.");
                    try
                    {
                        // Kills every process of the same name but this one, then tries the mutex
                        // a third and last time.
                        foreach (var process in curentProc)
                        {
                            if (process.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
                                process.Kill();
                        }
                    
                    LoggerHelper.Warn("Existing MDC2000 instance successfully killed. now will try again to create a new instance");
                    mutex.Dispose();
                    mutex = new Mutex(true, originalsingleInstanceId, out firstInstance);
                    if (firstInstance)
                    {
                        // We are not running already, create the MessagePump and then run the app
                        this._mutex = mutex;
                        RunMessagePumpAsync(this._cts.Token);
                        return true;
                    }
                    LoggerHelper.Error("MDC2000 couldn't be started. will be no more tries.");

                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("Failed to kill other running instance ", e);
                    }
                }
            }
            // Reached on a sent signal, a third failed mutex attempt, or an error while killing;
            // Shutdown ends this instance, and false stops OnStartup from running the
            // bootstrapper.
            LoggerHelper.Error("Shutting down due to the signalling outcome mentioned above.");

            Shutdown();
            return false;
        }

    }
}

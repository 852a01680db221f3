/*
 * Restarts the WPF application for a given reason and, in the relaunched process, reads back why
 * it was restarted. Init parses the restart reason and credentials from the command line, reacts
 * to the reason, and subscribes to SignedInCompleted so that Restart can relaunch. Restart builds
 * arguments with PrepareArgs, which quotes values through Quote and appends the stored
 * command-line values, then starts a new process. Call Init first and set InfoService before
 * Restart: without the sign-in flag no relaunch occurs, and without InfoService no credentials are
 * passed on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using CommonServiceLocator;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;

namespace Infrastructure.Common.Helpers
{
    public static class RestartHelper
    {
        #region fields        

        /// <summary>
        /// Set true only by the SignedInCompleted subscription made in Init, and cleared by each
        /// Restart call.
        /// </summary>
        private static bool _isStarted;
       
        /// <summary>
        /// Kept from Init so that OnInit can read the installer path and PrepareArgs can forward
        /// the remaining values.
        /// </summary>
        private static ICommandLineService _commandLine;
       

        #endregion        

        public static void Restart(RestartReason reason, string startPath=null)
        {
            if (startPath == null)
            {
                startPath = System.Reflection.Assembly.GetEntryAssembly().Location;
            }

            // Before sign-in has completed, the app is shut down without starting a new process.
            if (!_isStarted)
            {
                LoggerHelper.Error("app crash during loading .xaml","Restart");
                Application.Current.Shutdown();
                return;
            }
            // Clearing the flag here means a second Restart before the next sign-in only shuts the
            // app down.
            _isStarted = false;

          
            if (reason == RestartReason.HasCrash)
            {
                var args = PrepareArgs(reason);
                // In the crash case the new process is started at once, before shutdown.
                Process.Start(startPath, args);
                try
                {
                    Application.Current.Shutdown();
                }
                catch (Exception)
                {
                    // If the direct Shutdown throws, for example because it was called off the UI
                    // thread, the call is retried on the UI dispatcher.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Application.Current.Shutdown();
                    });
                }

                return;
            }

            // None is not listed, so it does nothing here, although the sign-in flag has already
            // been cleared.
            if(reason == RestartReason.UserRequest ||
            reason == RestartReason.IdleTimeExceeded ||
            reason == RestartReason.MultiSessionChanged ||
            reason == RestartReason.SiteMoved ||
            reason == RestartReason.CannotGetOutputDevice ||
            reason == RestartReason.UpgradeVersion)
            {
                var args = PrepareArgs(reason);
                var startInfo = new ProcessStartInfo
                {
                    Arguments = args,
                    CreateNoWindow = false,
                    FileName = startPath,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    LoadUserProfile = true,
                    Verb = "runas"
                };
                // The relaunch is tied to the Exit event, so the new process starts only once this
                // application has actually exited.
                Application.Current.Exit += (s, e) =>
                {
                    Process.Start(startInfo);
                };
                var window = Application.Current.MainWindow;

                window?.Close();
            }          

        }

        #region serviecs

       

        /// <summary>
        /// When null, reasons that carry credentials get no leading arguments, and only the
        /// forwarded command-line values are passed on.
        /// </summary>
        public static IDispatcherInformationService InfoService { get; set; }
        #endregion

        #region prop

        public static string UserName { get; private set; }
        public static RestartReason Reason { get; private set; }
        public static string Password { get; private set; }

        #endregion

        #region api
        public static void Init(ICommandLineService commandLine)
        {
            _commandLine = commandLine;
            
            #region params

            // Parsing ignores case, and a missing or unrecognised value gives None.
            Reason = Enum.TryParse(commandLine.TryConsume("-restartreason"), true, out RestartReason restartReason) ? restartReason : RestartReason.None;

            UserName = commandLine.TryConsume("-username");
            

            Password = commandLine.TryConsume("-password");

            #endregion

            #region init process
            
            // The handler runs on the UI thread and is what makes a later Restart relaunch instead
            // of only shutting down.
            ServiceLocator.Current.TryResolve<Prism.Events.IEventAggregator>().GetEvent<SignedInCompleted>().Subscribe(() => { _isStarted = true; }, Prism.Events.ThreadOption.UIThread);

            OnInit();
            #endregion
        }

       
        #endregion

        #region helper methods

        private static void OnInit()
        {
            switch (Reason)
            {
                case RestartReason.UpgradeVersion:
                    // After an upgrade restart, the installer file named on the command line is
                    // deleted; a failed delete is logged and startup goes on.
                    var path = _commandLine.TryConsume("-installerpath");
                    if (path != null)
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Error("failed to delete setup file after auto upgrade version path=" +path , ex,"OnInit");
                        }
                    }

                    break;
                case RestartReason.MultiSessionChanged:
                    // The message goes to the main window here, while the idle-time message below
                    // goes to the login window.
                    UserInteractionHelper.PushToWindow((Localization.LocalizeMarkupExtension.Localize<string>("RestartAfterMultiSessionChanged_Message"),
                        Localization.LocalizeMarkupExtension.Localize<string>("AfterAutoRestart_Title"),
                        UserMessageOption.Information), UserInteractionHelper.TargetWindow.Main);
                    break;
                case RestartReason.SiteMoved:
                    UserInteractionHelper.PushToWindow((Localization.LocalizeMarkupExtension.Localize<string>("RestartAfterSiteMoved_Message"),
                        Localization.LocalizeMarkupExtension.Localize<string>("AfterAutoRestart_Title"),
                        UserMessageOption.Information), UserInteractionHelper.TargetWindow.Main);
                    break;
                case RestartReason.IdleTimeExceeded:
                    UserInteractionHelper.PushToWindow((Localization.LocalizeMarkupExtension.Localize<string>("IdletimeExpired_Msg"),
                        Localization.LocalizeMarkupExtension.Localize<string>("IdletimeExpired_Title"),
                        UserMessageOption.Information), UserInteractionHelper.TargetWindow.Login);
                    break;
                case RestartReason.None:
                case RestartReason.HasCrash:
                case RestartReason.UserRequest:
                case RestartReason.CannotGetOutputDevice:
                    break;
            }
        }


        /// <summary>
        /// For example, UserRequest gives "-restartreason UserRequest", followed by any stored
        /// command-line values.
        /// </summary>
        private static string PrepareArgs(RestartReason restartReason)
        {
            var result = string.Empty;

            switch (restartReason)
            {
                case RestartReason.None:
                case RestartReason.UserRequest:
                case RestartReason.IdleTimeExceeded:
                    result = $"-restartreason {restartReason}";
                    break;
                case RestartReason.HasCrash:
                case RestartReason.MultiSessionChanged:
                case RestartReason.SiteMoved:
                case RestartReason.CannotGetOutputDevice:
                    {
                        if (InfoService != null)
                        {
                            result = $"-restartreason {restartReason} -username {Quote(InfoService.StoredDetails.UserSipName)} -password {Quote(InfoService.StoredDetails.Password)}";
                        }
                        break;
                    }
                case RestartReason.UpgradeVersion:
                    {
                        if (InfoService != null)
                        {
                            // The upgrade form uses slash-prefixed key=value switches plus /SILENT
                            // and /NOCANCEL, unlike the space-separated pairs of the other
                            // reasons.
                            result = $"/-restartreason={restartReason} /-username={Quote(InfoService.StoredDetails.UserSipName)} /-password={Quote(InfoService.StoredDetails.Password)} /SILENT /NOCANCEL";
                        }
                        break;
                    }
            }

            if(_commandLine != null)
            {
                // Each stored key/value pair is appended as " key \"value\"", so values read at
                // startup are carried into the new process.
                result = _commandLine.Values.Aggregate(result, (current, kvp) => current + (" " + kvp.Key + " " + Quote(kvp.Value)));
            }
            
            
            return result;
        }

        // Quotes a value the way Windows splits a command line, so spaces, quotes and trailing
        // backslashes reach the restarted process unchanged.
        private static string Quote(string value) => "\"" + Regex.Replace(value ?? string.Empty, @"(\\*)(""|$)", m => m.Groups[1].Value + m.Groups[1].Value + (m.Groups[2].Length > 0 ? "\\\"" : string.Empty)) + "\"";
        #endregion
    }
}

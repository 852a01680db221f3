/*
 * Connects the recording manager to application events and to one window. The constructor
 * subscribes to privilege changes and play requests. OpenWindow reuses or creates the window,
 * giving its view model the same storage, dispatcher info and AudioPlayer that play requests use.
 * A play request finds the stored recording for a file and time and plays that segment. When
 * recording privilege becomes None, an open window is closed and a warning is shown.
 */
using Infrastructure.Common;
using System;
using System.Linq;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using BusinessModules.RecordingManagerModule.Views;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Events;
using IprsHandler;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using Infrastructure.Common.Enums;
using System.Windows;

namespace BusinessModules.RecordingManagerModule.ViewModels
{
    /// <summary>
    /// RecordingManagerCoreViewModel class.
    /// </summary>
    /// <seealso cref="Infrastructure.Common.BaseViewModel" />
    public class RecordingManagerCoreViewModel : BaseViewModel
    {
        private readonly IRecordingInfoStorageService _storage;

        private RecordingManagerWindow _window;

        private IDispatcherInformationService _dispatcherInfo;

        /// <summary>
        /// Holds service to have information about dispatcher and check permissions.
        /// </summary>
        public IDispatcherInformationService DispatcherInfo
        {
            get => _dispatcherInfo;
            set
            {
                if (Equals(_dispatcherInfo, value))
                {
                    return;
                }

                _dispatcherInfo = value;
                OnPropertyChanged(nameof(DispatcherInfo));
            }
        }

        private readonly AudioPlayer _player = new AudioPlayer();

        /// <summary>
        /// Match tolerance for play requests: times must differ by strictly less than 1 ms, so 0.5
        /// ms apart matches and exactly 1 ms apart does not.
        /// </summary>
        private static readonly TimeSpan delta = TimeSpan.FromMilliseconds(1);

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordingManagerCoreViewModel"/> class.
        /// </summary>
        public RecordingManagerCoreViewModel(IRecordingInfoStorageService strg, IDispatcherInformationService dis)
        {
            DispatcherInfo = dis;
            _storage = strg;
            OpenWindowCommand = new DelegateCommand(OpenWindow);
            SubscribeToEvents();
        }

        /// <summary>
        /// Subscribes to application-wide events.
        /// </summary>
        private void SubscribeToEvents()
        {
            // Privilege changes are handled on the UI thread because the handler may close the
            // window. Play requests use Prism's default publisher-thread option.
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated, ThreadOption.UIThread);
            EventService.GetEvent<RequestPlayItem>().Subscribe(OnRequestPlayItem);
        }

        private void OnPrivilegesUpdated(DispatcherPrivilege obj)
        {
            // The event payload is ignored; the decision uses the current state of DispatcherInfo.
            if(DispatcherInfo.RecordingPrivilege == RecordingOptions.None)
            {
                // The field is null until the window is first opened, and again after it closes.
                if(_window?.IsOpen == true)
                {
                    _window.Close();
                    UserInteractionHelper.ShowInfoMessageAsync(
                        LocalizeMarkupExtension.Localize<string>("RoleChangedCloseRecordingWindow_Msg", "", ""),
                        LocalizeMarkupExtension.Localize<string>("Error_Lbl", "", ""),
                        UserMessageOption.WarningMessage);
                }
            }
        }

        private void OnRequestPlayItem((string fileName, DateTime time) item)
        {
            // Linear search over every stored recording; the first match wins. The conditional
            // subtracts the earlier time from the later one, so the difference compared with delta
            // is never negative.
            var recording = _storage.GetAll().
                FirstOrDefault((e) => e.FileName == item.fileName && (e.DateTime >= item.time ? e.DateTime - item.time < delta : item.time - e.DateTime < delta));
            
            if(recording == null)
            {
                LoggerHelper.Error($"RecordingManagerCore: Unable to find recording at time {item.time} in file {item.fileName}");
                return;
            }
            // The stored Offset and Duration are read as ticks and passed with the request's file
            // name.
            _player.Play(item.fileName, TimeSpan.FromTicks(recording.Offset), TimeSpan.FromTicks(recording.Duration));
        }

        private void OpenWindow()
        {
            // An existing window is reused; only a new window gets a fresh view model, owned by
            // the main window.
            _window = _window ?? new RecordingManagerWindow { DataContext = new RecordingManagerViewModel(_storage, DispatcherInfo, _player), Owner = Application.Current.MainWindow };
            _window.PreviewClosed += (s, e) =>
            {
                // this prevents main window to go far behind other windows when closing
                var window = Application.Current?.MainWindow;
                if (window != null && window.WindowState != WindowState.Minimized)
                {
                    window.Focus();
                }
            };
            // Clearing the field lets the next OpenWindow build a new window and makes
            // OnPrivilegesUpdated skip closing.
            _window.Closed += (sender, args) => _window = null;
            _window.Show();
        }

        /// <summary>
        /// Gets the open window command.
        /// </summary>
        public ICommand OpenWindowCommand { get; }
    }
}

/*
 * Backs the main shell window: it exposes the ribbon and menu commands, the localized pane headers
 * and the product version, and it keeps the Telerik RadDocking layout as a string. When the view
 * loads, LoadedCommand snapshots the layout declared in XAML as the default, then applies the
 * stored layout and tab index. Closing the window writes them back, and ResetLayoutCommand
 * restores the snapshot. Event-aggregator subscriptions re-evaluate command availability when the
 * contact selection changes, unhide the chat pane on incoming messages and refresh the headers on
 * a language change. Talker, video, icon and company-name changes are passed to the view through
 * plain .NET events.
 */
namespace MDC2000
{
    using Infrastructure.Common;
    using Infrastructure.Common.Commands;
    using Infrastructure.Common.Enums;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Chat;
    using Infrastructure.Common.Interfaces.Contacts;
    using Infrastructure.Common.Interfaces.Services;
    using Infrastructure.Common.Events;
    using Infrastructure.Common.Storage;
    using Infrastructure.Common.UIControls.PersonalGroupContextMenu;
    using Infrastructure.Localization;
    using IprsHandler;
    using Prism.Commands;
    using DelegateCommand = Prism.Commands.DelegateCommand;
    using Prism.Events;
    using System;
    using System.IO;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;

    /// <summary>
    /// View model for the shell. Layout and tab state move between the docking control passed in by
    /// the view and DispatcherInfoService.StoredDetails.
    /// </summary>
    public class ShellViewModel : BaseViewModel
    {
        #region Private fields

        /// <summary>
        /// The shared settings view model; its values are re-read from resources each time the
        /// settings dialog opens.
        /// </summary>
        private readonly SettingsViewModel _settings;
        /// <summary>
        /// The layout applied on load and reset; when null or empty, the control keeps whatever
        /// layout it already shows.
        /// </summary>
        private string _dockingLayoutFromStorage;
        private readonly IContactsManagerPrismService _contactService;
        private readonly IITOService _ixnenixService;
        private readonly IPTXService _ptxService;
        /// <summary>
        /// Captured on load before any stored layout is applied, so it holds the XAML-declared
        /// layout; OverrideDefaultAndStorage replaces it.
        /// </summary>
        private string _defaultLayoutFromXaml;
        private IWfmProxyService _wfmProxyService;
        private ILwProxyService _lwProxyService;
        private DelegateCommand _startChatCommand;
        private DelegateCommand _logOutCommand;
        private DelegateCommand _groupIntoCommand;
        private DelegateCommand<object> _startAdHoCommand;
        private DelegateCommand<ContentControl> _showSettingsCommand;
        private DelegateCommand _showInfoCommand;
        private DelegateCommand _showManageMainWindowCommand;
        private DelegateCommand<object> _loadedCommand;
        private DelegateCommand<object> _closeWindowCommand;
        /// <summary>
        /// Persisted as StoredDetails.LastTabIndex on close and restored from it on load.
        /// </summary>
        private int _selectedIndex;
        private string _shellRibbonPaneGroupsAndContactsHdr;
        private string _shellRibbonTabInstantMessagesHdr;
        private string _shellRibbonPaneWorkspaceHdr;
        private string _shellRibbonPaneSelectedOtherTalkerHdr;
        private string _shellRibbonPaneRequestsToTalkHdr;
        private string _shellRibbonPaneEmergencyHdr;
        private string _shellRibbonPaneMapSectionHdr;
        private PersonalGroupContextMenuViewModel _pgContextMenuViewModel;
        private string _version;
        /// <summary>
        /// ChatHidden reads and writes through this pane, so the view must assign it before
        /// ChatHidden is used.
        /// </summary>
        private RadPane _chatPanel;

        #endregion Private fields

        #region Public properties,events and commands

        /// <summary>
        /// Carries the current ShowSelectedTalkerName value; the sender is always null.
        /// </summary>
        public event EventHandler<bool> TalkerPanelIsHiddenChanged;
        /// <summary>
        /// Carries no data; the handler decides the video pane's visibility itself.
        /// </summary>
        public event EventHandler TimeToUpdateVideoIsHidden;
        /// <summary>
        /// Raised with a null argument; only the signal matters.
        /// </summary>
        public event EventHandler<string> ChangeIcon;
        public event EventHandler<string> ChangeCompanyName;

        public IWfmProxyService WfmProxyService
        {
            get { return _wfmProxyService; }
            set
            {
                if (Equals(_wfmProxyService, value))
                {
                    return;
                }

                _wfmProxyService = value;
                OnPropertyChanged(() => WfmProxyService);
            }
        }

        public ILwProxyService LwProxyService
        {
            get { return _lwProxyService; }
            set
            {
                if (Equals(_lwProxyService, value))
                {
                    return;
                }

                _lwProxyService = value;
                OnPropertyChanged(() => LwProxyService);
            }
        }

        /// <summary>
        /// Commands are created before RegisterToEvents because its callbacks call
        /// RaiseCanExecuteChanged on them.
        /// </summary>
        public ShellViewModel(
            IEventAggregator es,
            SettingsViewModel sVm,
            IContactsManagerPrismService cmps,
            IDispatcherInformationService dis,
            IPTXService ps,
            IArchiveService arcService,
            IITOService ixnenixService,
            IWfmProxyService wfmProxyService,
            ILwProxyService lwProxy)
        {
            _settings = sVm;
            _ptxService = ps;
            _contactService = cmps;
            DispatcherInfoService = dis;
            ArchiveService = arcService;
            _ixnenixService = ixnenixService;
            _ptxService = ps;
            WfmProxyService = wfmProxyService;
            LwProxyService = lwProxy;

            StartChatCommand = (new StartChatCommand(es, _contactService)).Command;
            ShowSettingsCommand = new DelegateCommand<ContentControl>(ShowSettingsWindow);
            ShowInfoCommand = new DelegateCommand(ShowInfoWindow);
            ShowManageMainWindowCommand = new DelegateCommand(ShowManageMainWindow);
            LogOutCommand = new DelegateCommand(LogOutCommandExecute);
            LoadedCommand = new DelegateCommand<object>(LoadedCommandExecute);
            CloseWindowCommand = new DelegateCommand<object>(StoreCurrentLayout);
            // Uses StartAdHoCommandCanExecute as its enablement predicate, which is re-queried
            // whenever selected contacts' groups change.
            StartAdHoCommand = (new StartSessionCommand(EventService, StartAdHoCommandCanExecute)).Command;
            PgContextMenuViewModel = new PersonalGroupContextMenuViewModel(cmps, ps);
            ResetLayoutCommand = new DelegateCommand<object>(ResetCommandExecute);
            // Enabled only through GroupIntoCanExecute, which is re-queried on group changes.
            GroupIntoCommand = new DelegateCommand(() => { }, GroupIntoCanExecute);
            SelectedIndex = 0;
            // Version.ToString() yields all four components, for example 3.1.0.0.
            Version = GetProductVersion();

            // Sets the initial header text. The same method runs again on each LanguageChanged
            // event.
            UpdateLocalizedHeaders();
            RegisterToEvents();
        }

        private void ShowManageMainWindow()
        {
            UserInteractionHelper.ShowModelWindow<BusinessModules.ContactsModule.Views.ManageMainWindow, BusinessModules.ContactsModule.ViewModels.ManageTabsContainerViewModel>(DispatcherInfoService, _ixnenixService, _ptxService);
        }

        /// <summary>
        /// The argument is ignored. Only selected contacts whose State is not Detached count, and
        /// at least two are needed. Three selected with one detached gives 2 &gt; 1, so the command
        /// is enabled. Two selected with one detached gives 1, so it is disabled.
        /// </summary>
        private bool StartAdHoCommandCanExecute(object arg)
        {
            return _contactService.GetSelectedContacts().Count(contact => contact.State != ConnectionState.Detached) > 1;
        }

        // Contact commands.
        public DelegateCommand StartChatCommand
        {
            get { return _startChatCommand; }
            set
            {
                if (Equals(_startChatCommand, value))
                {
                    return;
                }
                _startChatCommand = value;
                OnPropertyChanged(() => StartChatCommand);
            }
        }

        // Menu commands.
        public DelegateCommand LogOutCommand
        {
            get { return _logOutCommand; }
            set
            {
                if (Equals(_logOutCommand, value))
                {
                    return;
                }
                _logOutCommand = value;
                OnPropertyChanged(() => LogOutCommand);
            }
        }

        public DelegateCommand GroupIntoCommand
        {
            get { return _groupIntoCommand; }
            set
            {
                if (Equals(_groupIntoCommand, value))
                {
                    return;
                }
                _groupIntoCommand = value;
                OnPropertyChanged(() => GroupIntoCommand);
            }
        }

        public DelegateCommand<object> StartAdHoCommand
        {
            get { return _startAdHoCommand; }
            set
            {
                if (Equals(_startAdHoCommand, value))
                {
                    return;
                }
                _startAdHoCommand = value;
                OnPropertyChanged(() => StartAdHoCommand);
            }
        }

        public DelegateCommand<ContentControl> ShowSettingsCommand
        {
            get { return _showSettingsCommand; }
            set
            {
                if (Equals(_showSettingsCommand, value))
                {
                    return;
                }
                _showSettingsCommand = value;
                OnPropertyChanged(() => ShowSettingsCommand);
            }
        }

        public DelegateCommand ShowInfoCommand
        {
            get { return _showInfoCommand; }
            set
            {
                if (Equals(_showInfoCommand, value))
                {
                    return;
                }
                _showInfoCommand = value;
                OnPropertyChanged(() => ShowInfoCommand);
            }
        }

        public DelegateCommand ShowManageMainWindowCommand
        {
            get { return _showManageMainWindowCommand; }
            set
            {
                if (Equals(_showManageMainWindowCommand, value))
                {
                    return;
                }
                _showManageMainWindowCommand = value;
                OnPropertyChanged(() => ShowManageMainWindowCommand);
            }
        }

        public DelegateCommand<object> LoadedCommand
        {
            get { return _loadedCommand; }
            set
            {
                if (Equals(_loadedCommand, value))
                {
                    return;
                }
                _loadedCommand = value;
                OnPropertyChanged(() => LoadedCommand);
            }
        }

        public DelegateCommand<object> ResetLayoutCommand { get; }

        public DelegateCommand<object> CloseWindowCommand
        {
            get { return _closeWindowCommand; }
            set
            {
                if (Equals(_closeWindowCommand, value))
                {
                    return;
                }
                _closeWindowCommand = value;
                OnPropertyChanged(() => CloseWindowCommand);
            }
        }

        public IDispatcherInformationService DispatcherInfoService { get; }

        public IArchiveService ArchiveService { get; }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value)
                {
                    return;
                }
                _selectedIndex = value;
                OnPropertyChanged(() => SelectedIndex);
            }
        }

        /// <summary>
        /// The header setters compare ordinally, so a language change raises PropertyChanged only
        /// for headers whose text actually differs.
        /// </summary>
        public string ShellRibbonPaneGroupsAndContactsHdr
        {
            get { return _shellRibbonPaneGroupsAndContactsHdr; }
            set
            {
                if (string.Equals(_shellRibbonPaneGroupsAndContactsHdr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _shellRibbonPaneGroupsAndContactsHdr = value;
                OnPropertyChanged(() => ShellRibbonPaneGroupsAndContactsHdr);
            }
        }

        public string ShellRibbonTabInstantMessagesHdr
        {
            get { return _shellRibbonTabInstantMessagesHdr; }
            set
            {
                if (string.Equals(_shellRibbonTabInstantMessagesHdr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _shellRibbonTabInstantMessagesHdr = value;
                OnPropertyChanged(() => ShellRibbonTabInstantMessagesHdr);
            }
        }

        public string ShellRibbonPaneWorkspaceHdr
        {
            get { return _shellRibbonPaneWorkspaceHdr; }
            set
            {
                if (string.Equals(_shellRibbonPaneWorkspaceHdr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _shellRibbonPaneWorkspaceHdr = value;
                OnPropertyChanged(() => ShellRibbonPaneWorkspaceHdr);
            }
        }

        public string ShellRibbonPaneSelectedOtherTalkerHdr
        {
            get { return _shellRibbonPaneSelectedOtherTalkerHdr; }
            set
            {
                if (string.Equals(_shellRibbonPaneSelectedOtherTalkerHdr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _shellRibbonPaneSelectedOtherTalkerHdr = value;
                OnPropertyChanged(() => ShellRibbonPaneSelectedOtherTalkerHdr);
            }
        }

        public string ShellRibbonPaneRequestsToTalkHdr
        {
            get { return _shellRibbonPaneRequestsToTalkHdr; }
            set
            {
                if (string.Equals(_shellRibbonPaneRequestsToTalkHdr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _shellRibbonPaneRequestsToTalkHdr = value;
                OnPropertyChanged(() => ShellRibbonPaneRequestsToTalkHdr);
            }
        }

        public string ShellRibbonPaneEmergencyHdr
        {
            get { return _shellRibbonPaneEmergencyHdr; }
            set
            {
                if (string.Equals(_shellRibbonPaneEmergencyHdr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _shellRibbonPaneEmergencyHdr = value;
                OnPropertyChanged(() => ShellRibbonPaneEmergencyHdr);
            }
        }

        public string ShellRibbonPaneMapSectionHdr
        {
            get { return _shellRibbonPaneMapSectionHdr; }
            set
            {
                if (string.Equals(_shellRibbonPaneMapSectionHdr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _shellRibbonPaneMapSectionHdr = value;
                OnPropertyChanged(() => ShellRibbonPaneMapSectionHdr);
            }
        }

        public PersonalGroupContextMenuViewModel PgContextMenuViewModel
        {
            get { return _pgContextMenuViewModel; }
            set
            {
                if (Equals(_pgContextMenuViewModel, value))
                {
                    return;
                }
                _pgContextMenuViewModel = value;
                OnPropertyChanged(() => PgContextMenuViewModel);
            }
        }

        public string Version
        {
            get { return _version; }
            set
            {
                if (string.Equals(_version, value, StringComparison.Ordinal))
                {
                    return;
                }
                _version = value;
                OnPropertyChanged(() => Version);
            }
        }

        /// <summary>
        /// Has no backing field; the value lives on ChatPanel.IsHidden.
        /// </summary>
        public bool ChatHidden
        {
            get { return ChatPanel.IsHidden; }
            set
            {
                if (ChatHidden == value)
                {
                    return;
                }

                ChatPanel.IsHidden = value;
                OnPropertyChanged(() => ChatHidden);
            }
        }

        public RadPane ChatPanel
        {
            get { return _chatPanel; }
            set
            {
                if (Equals(_chatPanel, value))
                {
                    return;
                }
                _chatPanel = value;
                // ChatHidden is raised too because its value now comes from a different pane.
                OnPropertyChanged(() => ChatHidden);
                OnPropertyChanged(() => ChatPanel);
            }
        }

        /// <summary>
        /// Each header is looked up by its resource key. The workspace header uses Workspace_Lbl
        /// rather than its property name.
        /// </summary>
        private void UpdateLocalizedHeaders()
        {
            ShellRibbonPaneGroupsAndContactsHdr = "ShellRibbonPaneGroupsAndContactsHdr".Localize();
            ShellRibbonTabInstantMessagesHdr = "ShellRibbonTabInstantMessagesHdr".Localize();
            ShellRibbonPaneWorkspaceHdr = "Workspace_Lbl".Localize();
            ShellRibbonPaneSelectedOtherTalkerHdr = "ShellRibbonPaneSelectedOtherTalkerHdr".Localize();
            ShellRibbonPaneRequestsToTalkHdr = "ShellRibbonPaneRequestsToTalkHdr".Localize();
            ShellRibbonPaneEmergencyHdr = "ShellRibbonPaneEmergencyHdr".Localize();
            ShellRibbonPaneMapSectionHdr = "ShellRibbonPaneMapSectionHdr".Localize();
        }

        private string GetProductVersion()
        {
            // The executing assembly is the one containing this class, so the version is that of
            // the shell.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        #endregion Public properties,events and commands

        #region Private methods

        /// <summary>
        /// The default must be snapshotted before the stored layout is loaded; otherwise a reset
        /// would return to the stored layout instead of the XAML one. The tab index is restored
        /// before the layout is applied.
        /// </summary>
        private void LoadedCommandExecute(object radDocking)
        {
            _defaultLayoutFromXaml = SaveLayoutToString(radDocking as RadDocking);
            _dockingLayoutFromStorage = DispatcherInfoService.StoredDetails.DockingLayout;

            SelectedIndex = DispatcherInfoService.StoredDetails.LastTabIndex;
            // Display to user.
            OnLoadLayoutSourceCommandExecuted(radDocking);
            UpdateVideoPanel();
        }

        /// <summary>
        /// The talker and video panes' visibility is pushed again because loading the default layout
        /// can show panes that the stored ShowSelectedTalkerName setting or "-video" keeps hidden. The
        /// default is written to storage before loading, so the reset also survives the next close.
        /// </summary>
        private void ResetCommandExecute(object dockingControl)
        {
            UpdateShowTalkerPanel();
            UpdateVideoPanel();

            DispatcherInfoService.StoredDetails.DockingLayout = _defaultLayoutFromXaml;
            DispatcherInfoService.StoredDetails.IsLayoutStoredWithMapSection = DispatcherInfoService.Privileges.HasFlag(DispatcherPrivilege.MapModule);
            _dockingLayoutFromStorage = DispatcherInfoService.StoredDetails.DockingLayout;
            // Display to user.
            OnLoadLayoutSourceCommandExecuted(dockingControl);
        }

        /// <summary>
        /// True when any selected contact belongs to at least one group of type PG_TALKGROUP. An
        /// empty selection gives false.
        /// </summary>
        private bool GroupIntoCanExecute()
        {
            return
                _contactService.GetSelectedContacts()
                    .Any(c => c.InGroups.Any(g => g.Type.Equals(PTXCallType.PG_TALKGROUP)));
        }

        /// <summary>
        /// Bound to window close. It saves the layout, whether the MapModule privilege was held
        /// when it was saved, and the current tab. The in-memory copy is updated as well, so a
        /// later load in the same session applies this layout.
        /// </summary>
        private void StoreCurrentLayout(object dockingControl)
        {
            _dockingLayoutFromStorage = SaveLayoutToString(dockingControl as RadDocking);
            DispatcherInfoService.StoredDetails.DockingLayout = _dockingLayoutFromStorage;
            DispatcherInfoService.StoredDetails.IsLayoutStoredWithMapSection = DispatcherInfoService.Privileges.HasFlag(DispatcherPrivilege.MapModule);
            DispatcherInfoService.StoredDetails.LastTabIndex = SelectedIndex;

        }

        /// <summary>
        /// Store current layout of dockingControl to default.
        /// </summary>
        public void OverrideDefaultAndStorage(object radDocking)
        {
            // Both the default snapshot and storage receive the same layout, so a later reset
            // returns here rather than to the XAML layout.
            _defaultLayoutFromXaml = SaveLayoutToString(radDocking as RadDocking);
            StoreCurrentLayout(radDocking);
        }

        /// <summary>
        /// A null or empty stored layout is skipped, leaving the control's current layout in place.
        /// </summary>
        private void OnLoadLayoutSourceCommandExecuted(object dockingControl)
        {
            if (!string.IsNullOrEmpty(_dockingLayoutFromStorage))
            {
                LoadLayoutFromString(dockingControl as RadDocking);
            }
        }

        private string SaveLayoutToString(RadDocking dockingControl)
        {
            // The control writes into the stream, which is then rewound. Without the Seek,
            // ReadToEnd would start at the end and return an empty string.
            var layoutStream = new MemoryStream();
            dockingControl.SaveLayout(layoutStream);
            layoutStream.Seek(0, SeekOrigin.Begin);
            var reader = new StreamReader(layoutStream);
            return reader.ReadToEnd();
        }

        private void LoadLayoutFromString(RadDocking dockingControl)
        {
            // The string is encoded as UTF-8, which matches the StreamReader default used when the
            // layout was saved.
            using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(_dockingLayoutFromStorage)))
            {
                stream.Seek(0, SeekOrigin.Begin);
                dockingControl.LoadLayout(stream);
            }
        }

        private void ShowSettingsWindow(ContentControl parent)
        {
            // Reloads the current resource values into the shared settings model so the dialog
            // opens with the live values.
            _settings.ReadCurrentResourceValues();
            var settingsWindow = new SettingsWindow { DataContext = _settings, Owner = parent };

            // Modal; this call blocks until the settings window closes, and parent becomes its
            // owner.
            settingsWindow.ShowDialog();
        }

        private void ShowInfoWindow()
        {
            // The info window receives every service this model holds.
            UserInteractionHelper.ShowModelWindow<InfoWindow, InfoViewModel>(DispatcherInfoService, ArchiveService, _ixnenixService, _ptxService, WfmProxyService, LwProxyService);
        }

        /// <summary>
        /// The privilege argument is ignored. The toolbar text resource is overwritten with
        /// DispatcherInfoService.Mdc2000or5000 only when it already exists as a string and differs.
        /// A missing or non-string resource is left untouched.
        /// </summary>
        private void OnPrivilegesUpdated(DispatcherPrivilege obj)
        {
            string resource = Application.Current.Resources["QuickAccessToolBarMdc2000textBlockKeyName"] as string;
            if (resource != null && resource != DispatcherInfoService.Mdc2000or5000)
            {
                Application.Current.Resources["QuickAccessToolBarMdc2000textBlockKeyName"] = DispatcherInfoService.Mdc2000or5000;
            }
        }

        /// <summary>
        /// Called for every incoming chat or text message; setting false on an already visible pane
        /// raises nothing.
        /// </summary>
        private void ShowChats()
        {
            ChatHidden = false;
        }

        private void UpdateShowTalkerPanel()
        {
            // Passes the stored setting itself, so the handler sets visibility from the value
            // rather than toggling it.
            TalkerPanelIsHiddenChanged?.Invoke(null, DispatcherInfoService.StoredDetails.ShowSelectedTalkerName);
        }

        private void UpdateVideoPanel()
        {
            TimeToUpdateVideoIsHidden?.Invoke(null, null);
        }

        private void OnIconChanged()
        {
            ChangeIcon?.Invoke(this, null);
        }

        private void OnCompanyNameChanged(string companyName)
        {
            ChangeCompanyName?.Invoke(this, companyName);
        }

        #endregion Private methods

        #region Command executions and CanCommands

        private void LogOutCommandExecute()
        {
            // Sign-out is done by restarting the application with the SIGN_OUT reason.
            RestartHelper.Restart(RestartReason.SIGN_OUT);
        }

        #endregion Command executions and CanCommands

        #region Subscriptions to events/notifications

        /// <summary>
        /// Group changes can affect all three contact commands, while a plain selection change only
        /// re-queries StartChatCommand.
        /// </summary>
        private void RegisterToEvents()
        {
            SubscribeToSelectedContactsGroupsChange(
                args =>
                {
                    GroupIntoCommand.RaiseCanExecuteChanged();
                    StartAdHoCommand.RaiseCanExecuteChanged();
                    StartChatCommand.RaiseCanExecuteChanged();
                });

            SubscribeToSelectedContactsChange(args => StartChatCommand.RaiseCanExecuteChanged());

            // The engine raises these on its callback thread; ShowChats reads and sets IsHidden on a
            // RadPane, which needs the UI thread. Passing false holds the subscription weakly, so it
            // does not keep this view model alive.
            EventService.GetEvent<NewIncomingChatMessageArrived>().Subscribe(args => ShowChats(), ThreadOption.UIThread, false);
            EventService.GetEvent<TextChatMessageReceived>().Subscribe(args => ShowChats(), ThreadOption.UIThread, false);
            // These three use Prism's default thread option, so the handlers run on whichever
            // thread publishes.
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated);
            EventService.GetEvent<IconChanged>().Subscribe(OnIconChanged);
            EventService.GetEvent<CompanyNameChanged>().Subscribe(OnCompanyNameChanged);
            // The Shell is built behind the login window, where the language may still be changed.
            EventService.GetEvent<LanguageChanged>().Subscribe(UpdateLocalizedHeaders, ThreadOption.UIThread);

            // Fires when the stored ShowSelectedTalkerName setting changes and pushes the new
            // value to the view.
            DispatcherInfoService.StoredDetails.OnPropertyChanges(s => s.ShowSelectedTalkerName)
                .Subscribe(v => { UpdateShowTalkerPanel(); });

            // Pushes the current setting once during construction, because the observable above
            // only reports later changes.
            UpdateShowTalkerPanel();
        }

        #endregion Subscriptions to events
    }
}

/*
 * Keeps the workspace's list of session containers and which one is selected, and routes PTT and
 * mute actions to them. SessionArrived and SessionClosed events, handled on the UI thread, create,
 * update and remove containers. The bound Sessions collection and the _sessions dictionary, keyed
 * by session data Id, change together; the dictionary can also map a second Id to an existing
 * container. External PTT buttons and the PTT-all and mute-all commands act on the selected
 * session or on every session. When a session is removed, the user gets a localized message: a
 * dialog for failures, a notification for ended calls.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Localization;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using Proxies.ProxyServices;
using Proxies.ProxyServices.PTX;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessModules.SessionModule.ViewModels
{
    public class WorkspaceViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// These three services are handed to every new SessionContainerViewModel; _ptxService is
        /// also used to finish a talker rejection.
        /// </summary>
        private readonly IContactsManagerPrismService _contactsService;
        private readonly IPTXService _ptxService;
        private readonly IRegionManager _regionManager;

        private SessionContainerViewModel _selectedSession;
        /// <summary>
        /// Holds the Id of the session that was selected when a non-radio session took over the
        /// selection on arrival, or 0 when nothing was selected. If the session that took over is
        /// removed while selected, this session is reselected when it is still in Sessions, and the
        /// field is then reset to 0.
        /// </summary>
        private ulong _kidnappedSessionID;
        /// <summary>
        /// The talker whose private session is requested when a rejection starts;
        /// EndSessionImmediately matches newly added sessions against its ID, and
        /// UnsubscribeEndImmediately clears it.
        /// </summary>
        private IContact _talkerToReject;

        private ObservableCollection<SessionContainerViewModel> _sessionList;
        /// <summary>
        /// Changed only by OnSelectNextSession here, which wraps it around the session count.
        /// </summary>
        private int _SelectedIndex;
        /// <summary>
        /// Remembers the last non-null selection when the selection is cleared. If that same
        /// container is selected again straight from null, the change still counts for storing the
        /// selected radio Id even when only one session exists.
        /// </summary>
        private ISessionContainerVM _checkManualSelectionAfterAutoSelection;
        private bool _muteAllIsChecked;
        private DelegateCommand _pttAllDown;
        private DelegateCommand<bool?> _muteAll;
        private DelegateCommand _pttAllUp;
        private string _muteAllBtnText;
        private string _muteAllTooltipText;

        /// <summary>
        /// Session data Id to container. OnSessionArrived checks it before creating a container,
        /// and OnRemoveSession checks it before removing one.
        /// </summary>
        private Dictionary<ulong, SessionContainerViewModel> _sessions = new Dictionary<ulong, SessionContainerViewModel>();

        #endregion

        #region Ctor

        /// <summary>
        /// Sessions is created before the commands because MuteAllCommand's CanExecute reads it.
        /// </summary>
        public WorkspaceViewModel(IRegionManager regionManager, IPTXService ptxService, IContactsManagerPrismService contactsService, IDispatcherInformationService dispatcherInfo)
        {
            DispatcherInfo = dispatcherInfo;

            _contactsService = contactsService;
            _ptxService = ptxService;
            _regionManager = regionManager;

            // Initialize
            Sessions = new ObservableCollection<SessionContainerViewModel>();

            // Mute-all can run only while at least one session exists; arrival and removal call
            // RaiseCanExecuteChanged so the button state follows the count.
            PTTAllDownCommand = new DelegateCommand(ExecutePTTAllDownCommand);
            MuteAllCommand = new DelegateCommand<bool?>(ExecuteMuteAll, (_) => Sessions.Any());
            PTTAllUpCommand = new DelegateCommand(ExecutePTTAllUpCommand);

            // Set Mute All Text Values
            UpdateIsCheckedLocalizedStrings();

            // Subscriptions come last, so no event handler runs before the collection, the
            // commands and the texts are set up.
            RegisterToEvents();
        }

        #endregion

        #region Properties

        public ObservableCollection<SessionContainerViewModel> Sessions
        {
            get => _sessionList;
            // Only a different collection instance raises the change. EndSessionImmediately is
            // attached to the instance that was current when a rejection started.
            set
            {
                if (Equals(_sessionList, value))
                {
                    return;
                }

                _sessionList = value;
                OnPropertyChanged(nameof(Sessions));
            }
        }

        public int SelectedIndex
        {
            get => _SelectedIndex;
            set
            {
                if (_SelectedIndex == value)
                {
                    return;
                }

                _SelectedIndex = value;
                OnPropertyChanged(nameof(SelectedIndex));
            }
        }

        public SessionContainerViewModel SelectedSession
        {
            get => _selectedSession;
            set
            {
                if (Equals(_selectedSession, value))
                {
                    return;
                }

                // On a change from a container to null, the old container is kept so that a later
                // reselection of it can be recognised.
                if (value == null && _selectedSession != null)
                {
                    _checkManualSelectionAfterAutoSelection = _selectedSession;
                }

                /* handle 2 case
                 * auto selection in initial state is 1.next session that may arrived (unset to a valid). 
                 * or 2.private call that may arrived (unset to a new private session)
                 * And this caused to don't have any any manual selection on SelectedSession property */
                var isSessionAutoSelectionOrManualSelectionSame = _selectedSession == null && value != null && _checkManualSelectionAfterAutoSelection == value;

                // The flag computed above is true only on a change from null to the container that
                // was selected just before the selection was cleared.
                _selectedSession = value;
                OnPropertyChanged(nameof(SelectedSession));

                // Published on every change, including null. With no selection both names in the
                // tuple are null.
                EventService.GetEvent<OtherTalkerInSelectedSessionChanged>()
                    .Publish((value?.CurrentCall?.CurrentTalker?.Name, value?.CurrentCall?.Identifier?.Name));

                // The selected radio Id is stored only when there is a real choice, which means
                // more than one session or a restored earlier selection. For example, a single
                // radio session that is auto-selected on arrival does not overwrite the stored Id.
                if (Sessions.Count > 1 || isSessionAutoSelectionOrManualSelectionSame)
                {
                    if (value?.CurrentCall?.Identifier?.Type == PTXCallType.Radio)
                    {
                        DispatcherInfo.StoredDetails.SelectedRadioID = value.SessionID;
                    }
                }
            }
        }

        public DelegateCommand PTTAllDownCommand
        {
            get => _pttAllDown;
            set
            {
                if (Equals(_pttAllDown, value))
                {
                    return;
                }

                _pttAllDown = value;
                OnPropertyChanged(nameof(PTTAllDownCommand));
            }
        }

        public DelegateCommand<bool?> MuteAllCommand
        {
            get => _muteAll;
            set
            {
                if (Equals(_muteAll, value))
                {
                    return;
                }

                _muteAll = value;
                OnPropertyChanged(nameof(MuteAllCommand));
            }
        }

        public DelegateCommand PTTAllUpCommand
        {
            get => _pttAllUp;
            set
            {
                if (Equals(_pttAllUp, value))
                {
                    return;
                }

                _pttAllUp = value;
                OnPropertyChanged(nameof(PTTAllUpCommand));
            }
        }

        public bool MuteAllIsChecked
        {
            get => _muteAllIsChecked;
            set
            {
                if (_muteAllIsChecked == value)
                {
                    return;
                }

                _muteAllIsChecked = value;
                OnPropertyChanged(nameof(MuteAllIsChecked));
                // Keeps the button text and tooltip in step with the toggle; the constructor and
                // LanguageChanged also call the same method.
                UpdateIsCheckedLocalizedStrings();
            }
        }

        public IDispatcherInformationService DispatcherInfo { get; }

        public string MuteAllBtnText
        {
            get => _muteAllBtnText;
            set
            {
                if (string.Equals(_muteAllBtnText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _muteAllBtnText = value;
                OnPropertyChanged(nameof(MuteAllBtnText));
            }
        }

        public string MuteAllTooltipText
        {
            get => _muteAllTooltipText;
            set
            {
                if (string.Equals(_muteAllTooltipText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _muteAllTooltipText = value;
                OnPropertyChanged(nameof(MuteAllTooltipText));
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// When checked, the button offers Unmute with the unmute-all tooltip; otherwise it offers
        /// Mute with the mute-all tooltip. The texts are looked up again each time, so a language
        /// change picks up the new strings.
        /// </summary>
        private void UpdateIsCheckedLocalizedStrings()
        {
            MuteAllBtnText = MuteAllIsChecked ? LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.Unmute_Lbl), "", "") : LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.Mute_Lbl), "", "");
            MuteAllTooltipText = MuteAllIsChecked ? LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.Mute_UnmuteAll_Tooltip_Lbl), "", "") : LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.Mute_MuteAll_Tooltip_Lbl), "", "");
        }

        /// <summary>
        /// Every handler runs on the UI thread, so each one can change Sessions, the selection and
        /// the bound properties directly.
        /// </summary>
        private void RegisterToEvents()
        {
            EventService.GetEvent<SessionArrived>().Subscribe(OnSessionArrived, ThreadOption.UIThread);
            EventService.GetEvent<SessionClosed>().Subscribe(OnRemoveSession, ThreadOption.UIThread);
            EventService.GetEvent<PTTButtonExternalDevice>().Subscribe(OnPttByExternalDevice, ThreadOption.UIThread);
            EventService.GetEvent<SelectNextSession>().Subscribe(OnSelectNextSession, ThreadOption.UIThread);
            EventService.GetEvent<LanguageChanged>().Subscribe(UpdateIsCheckedLocalizedStrings, ThreadOption.UIThread);
        }

        /// <summary>
        /// Does nothing with zero or one session; otherwise the index moves forward and wraps. With
        /// 3 sessions, index 2 goes to 0 and index 0 goes to 1.
        /// </summary>
        private void OnSelectNextSession()
        {
            if (Sessions.Count > 1)
            {
                if (SelectedIndex < Sessions.Count - 1)
                {
                    SelectedIndex++;
                }
                else
                {
                    SelectedIndex = 0;
                }
            }
        }

        private void OnPttByExternalDevice(bool isPressed)
        {
            LoggerHelper.Trace("called", nameof(OnPttByExternalDevice));

            #region Sticky PTT button Handling

            // In sticky mode only presses count. A press while sticky PTT is ongoing is turned
            // into a release further down, so each press toggles transmission.
            if (DispatcherInfo.StoredDetails.IsStickyPttExternal && !isPressed) // Ignore button Up
            {
                LoggerHelper.Trace("PTT Up ignored", nameof(OnPttByExternalDevice));
                return;
            }

            if (SelectedSession?.SessionPTTDataContext != null)
            {
                // The external-source flag is set before any Down or Up command runs on the
                // selected session's PTT context.
                SelectedSession.SessionPTTDataContext.PttFromExternal = true;
            }

            if (isPressed && SelectedSession?.SessionPTTDataContext?.IsStickyPttOngoing == true)
            {
                LoggerHelper.Trace("sticky PTT is ongoing, treat External Down like it is UP event", nameof(OnPttByExternalDevice));

                isPressed = false;
            }
            #endregion

            if (isPressed)
            {
                // When PTT is enabled, a press is a normal Down. When it is disabled, a press may
                // start a talker rejection instead.
                if (SelectedSession?.CurrentCall?.PTTEnabled == true)
                {
                    SelectedSession.SessionPTTDataContext?.DownCommand?.Execute();
                }
                else
                {
                    bool rejectTalkerSuccess = false;
                    // A rejection needs all four conditions: the setting allows it, the selected
                    // call is Private, the current talker is Granted, and the mic is not muted.
                    if (DispatcherInfo.StoredDetails.AllowTalkerRejectionRegardlessPriority &&
                        SelectedSession?.SessionPTTDataContext?.ContainerVM.CurrentCall?.Identifier?.Type == PTXCallType.Private &&
                        SelectedSession.SessionPTTDataContext.ContainerVM.CurrentCall.CurrentTalkerStatus == PTXTalkerStatus.Granted &&
                        !SelectedSession.SessionPTTDataContext.ContainerVM.CurrentCall.IsMicMuted)
                    {
                        _talkerToReject = SelectedSession.SessionPTTDataContext.ContainerVM.CurrentCall.CurrentTalker;

                        // Removing the handler before adding it keeps a single subscription even
                        // if a second rejection starts before the first new session arrives.
                        Sessions.CollectionChanged -= EndSessionImmediately;
                        Sessions.CollectionChanged += EndSessionImmediately;

                        // While this flag is set, a closed private session raises no user message
                        // in NotifyUserOnSessionRemoved; a release clears it.
                        SelectedSession.IsWaitingForCompleteTalkerRejection = true;
                        var sessionIdToTakeOver = SelectedSession.SessionID;

                        // Requests a private session with the talker. When that session is added
                        // to Sessions, EndSessionImmediately ends it.
                        EventService.GetEvent<StartPrivateSessionRequested>().Publish((_talkerToReject, null));

                        // The takeover is sent 0.5 seconds after the private session request and
                        // off the UI thread, so the button handler returns at once.
                        // The session id is taken when the button is pressed, so it is the
                        // selection at that moment that gets taken over.
                        Task.Run(async () => // Send Takeover with 0.5 seconds delay in other thread
                        {
                            await Task.Delay(TimeSpan.FromSeconds(0.5));
                            _ptxService.FinishRejectTalker(sessionIdToTakeOver);
                        });

                        rejectTalkerSuccess = true;

                        LoggerHelper.Trace("rejection started successfully", nameof(OnPttByExternalDevice));

                    }

                    // If no rejection was started, the press goes to the command for PTT while
                    // disabled.
                    if (!rejectTalkerSuccess)
                        SelectedSession?.SessionPTTDataContext?.DownDuringPTTDisabledCommand?.Execute();
                }
            }
            else
            {
                // A release, or a press turned into one, first clears the rejection wait flag and
                // then sends Up to the selected session only.
                if (SelectedSession != null)
                {
                    SelectedSession.IsWaitingForCompleteTalkerRejection = false;
                    SelectedSession.SessionPTTDataContext?.UpCommand?.Execute();
                }
            }
        }

        /// <summary>
        /// Reacts only to additions. It looks for an added container whose SessionID equals the
        /// rejected talker's ID, asks for that session to end, and detaches. Additions that don't
        /// match leave the handler attached for the next one.
        /// </summary>
        private void EndSessionImmediately(object sender, NotifyCollectionChangedEventArgs e)
        {
            LoggerHelper.Trace("called", nameof(EndSessionImmediately));

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var newSession = e.NewItems.OfType<SessionContainerViewModel>().FirstOrDefault(s => s.SessionID == _talkerToReject.ID);
                if (newSession != null)
                {
                    EventService.GetEvent<EndSessionRequested>().Publish(newSession);
                    UnsubscribeEndImmediately();
                }
            }
        }

        /// <summary>
        /// Called only after a match, so the handler ends at most one session for each rejection.
        /// </summary>
        private void UnsubscribeEndImmediately()
        {
            LoggerHelper.Trace("called", nameof(UnsubscribeEndImmediately));

            _talkerToReject = null;
            Sessions.CollectionChanged -= EndSessionImmediately;
        }

        private void OnSessionArrived(ISessionData data)
        {
            try
            {
                // A miss leaves session null, which leads either to the individual pre-handling
                // below or to creating a new container.
                _sessions.TryGetValue(data.Id, out SessionContainerViewModel session);

                #region Found exsting private position for invididual Pre-Handling
                // ChannelId is conference ID, so the CallFlags property will maintain SessionId to identify private call
                if (data.CallStatus == PTXCallStatus.Calling && data.Call.Identifier.Type == PTXCallType.Individual && session == null)
                {
                    // An Individual call in Calling state that arrives under an unknown Id reuses
                    // the container of an Individual session with the same name that is waiting
                    // for permission. That container is then also registered under the new Id, so
                    // later events for either Id reach it.
                    session = _sessions.FirstOrDefault(s => s.Value.CurrentCall.Identifier.Type == PTXCallType.Individual
                             && s.Value.CurrentCall.Identifier.Name.Equals(data.Call.Identifier.Name)
                             && s.Value.CurrentCall.CurrentCallStatus == PTXCallStatus.WaitingForPermission).Value;

                    _sessions[data.Id] = session;
                }
                #endregion

                #region update Exsting
                if (session != null)
                {
                    // Known sessions are updated in place, field by field. The Ended flag is not
                    // checked on this path, so data for an ended session still updates its
                    // container.
                    session.CurrentCall.Identifier.Type = data.Call.Identifier.Type;
                    session.CurrentCall.Identifier.PhonNumber = data.Call.Identifier.PhonNumber;
                    session.CurrentCall.Identifier.Name = data.Call.Identifier.Name;
                    session.CurrentCall.CurrentCallStatus = data.CallStatus;
                    session.CurrentCall.IsMicMuted = data.Call.IsMicMuted;
                } 
                #endregion

                #region create new
                else if (!data.Ended)
                {
                    // A new container is created only for data that has not ended. Ended data for
                    // an unknown Id changes nothing.
                    LoggerHelper.Debug($"add new session container for channel: {data.Id}", nameof(OnSessionArrived));

                    // assign it to ctor because we like CallVM to be read only
                    SessionContainerViewModel newSession = new SessionContainerViewModel(
                        data,
                        _regionManager,
                        _contactsService,
                        DispatcherInfo,
                        _ptxService);

                    // The dictionary entry is added before Sessions.Add. The add raises
                    // CollectionChanged, and during a talker rejection that can publish
                    // EndSessionRequested for this same container.
                    _sessions[data.Id] = newSession;

                    Sessions.Add(newSession);

                    // A non-radio session always takes the selection, and the previous selection's
                    // Id is kept so it can come back later. A radio session is selected only if it
                    // matches the stored radio Id or it is the only session; the first radio
                    // session to arrive, for example, is selected because the count is 1.
                    if (newSession.CurrentCall?.Identifier?.Type != PTXCallType.Radio)
                    {
                        //replce session if selected was radio
                        _kidnappedSessionID = SelectedSession?.SessionID ?? 0;
                        SelectedSession = newSession;
                    }
                    else
                    {
                        if (DispatcherInfo.StoredDetails.SelectedRadioID.Equals(newSession.SessionID) || Sessions.Count == 1)
                        {
                            SelectedSession = newSession;
                        }
                    }
                    // Any new session resets the mute-all toggle to unchecked and re-evaluates
                    // whether mute-all can run. Existing sessions' mute states are left as they
                    // are.
                    MuteAllIsChecked = false;
                    MuteAllCommand.RaiseCanExecuteChanged();
                }
                #endregion
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the subscription keeps receiving
                // later sessions.
                LoggerHelper.Error(e, nameof(OnSessionArrived));
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1541:Methods and properties should not be too complex", Justification = "<Pending>")]
        private void OnRemoveSession(ISessionData data)
        {
            try
            {
                _sessions.TryGetValue(data.Id, out SessionContainerViewModel session);
                // Removal happens only for a container that is known under this Id and is still in
                // the bound list.
                if (session != null && Sessions.Contains(session))
                {
                    LoggerHelper.Debug($"remove session container for channel: {data.Id}", nameof(OnRemoveSession));

                    var contactGroup = PTXContactGroup.Get(session.SessionID);
                    // Before disposal, a large contact group for this session gets a new
                    // LargeGroupInfo.
                    if (contactGroup != null && contactGroup.IsLarge)
                    {
                        contactGroup.LargeGroupInfo = new LargeGroupInfo(0, 0);
                    }

                    // The container is disposed before it leaves the collection and the
                    // dictionary.
                    session.Dispose();
                    Sessions.Remove(session);
                    _sessions.Remove(data.Id);

                    // Removing the selected session restores the session it displaced on arrival,
                    // if that session still exists. Otherwise the first remaining session is
                    // selected, or null if none is left.
                    if (session == SelectedSession)
                    {
                        SelectedSession = Sessions.FirstOrDefault(s => s.SessionID == _kidnappedSessionID);
                        if (SelectedSession == null)
                        {
                            SelectedSession = Sessions.FirstOrDefault();
                            // Remember the removed session so it is selected again when it returns
                            DispatcherInfo.StoredDetails.SelectedRadioID = session.SessionID;
                        }
                        _kidnappedSessionID = 0;
                    }

                    MuteAllCommand.RaiseCanExecuteChanged();
                }

                // A notification is attempted for every close event, even one with no matching
                // container; in that case the identifier passed is null.
                NotifyUserOnSessionRemoved(data.CallStatus, data.EndReason, data.FailReason, session?.CurrentCall?.Identifier);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(OnRemoveSession));
            }
        }

        private void NotifyUserOnSessionRemoved(PTXCallStatus status, IprsHandler.CallEndReason endReason, IprsHandler.CallFailReason failReason, ICallIdentifier callID)
        {
            #region ignore
            // Private sessions closed during a talker rejection end silently.
            if (callID != null && callID.Type == PTXCallType.Private && SelectedSession?.IsWaitingForCompleteTalkerRejection == true)
            {
                return;
            }
            #endregion

            // The first line of the message names the call type and name. It is empty when there
            // is no identifier.
            var userNotifyTitle1 = callID == null ? "" : callID.Type.FriendlyString() + " - " + callID.Name;
            var userNotifyTitle2 = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailed_Title), "", "");

            var userNotifyMessage = string.Empty;

            var userNotifyMessageOption = UserMessageOption.OK;
            var userNotifyIcon = UserNotifyIcon.Warning;

            var showDialog = true;

            // Failed shows a warning dialog titled CallFailed. Fail reasons not listed below leave
            // the reason text empty. SessionEnded shows an info notification, not a dialog. Any
            // other status falls through and shows a dialog holding only the title line.
            switch (status)
            {
                #region SessionEnded case
                case PTXCallStatus.Failed:
                    {
                        switch (failReason)
                        {
                            case IprsHandler.CallFailReason.InvalidNumber:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailedReasonInvalidNum_Msg), "", "");
                                break;
                            case IprsHandler.CallFailReason.NoSettingsInMuConfig:
                            // Configuration and priority failures are only logged, and the user
                            // sees nothing.
                            case IprsHandler.CallFailReason.InvalidMuConfig:
                            case IprsHandler.CallFailReason.InvalidPriority:
                                LoggerHelper.Error(string.Format("{0} call failed, {1}", callID, failReason), nameof(NotifyUserOnSessionRemoved));

                                return;

                            case IprsHandler.CallFailReason.NoPermmission:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailedReasonNoPermission_Msg), "", "") + " " + callID?.Name + ".";
                                break;
                            case IprsHandler.CallFailReason.NoCredit:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailedReasonNoCredit_Msg), "", "");
                                break;
                            case IprsHandler.CallFailReason.PrivateIsUnavailable:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailedReasonUserUnavailable_Msg), "", "");
                                break;
                            case IprsHandler.CallFailReason.ConferenceIsUnavailable:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailedReasonGroupUnavailable_Msg), "", "");
                                break;
                            case IprsHandler.CallFailReason.GroupDeleted:
                                LoggerHelper.Error(string.Format("{0} call failed {1}", failReason, callID), nameof(NotifyUserOnSessionRemoved));
                                // Connection not available. Please contact your system administrator for more information.

                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailedReasonNoVoc_Msg), "", "");
                                break;
                            case IprsHandler.CallFailReason.NoPermissionToSosBetweenDispatchers:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallFailedReasonNoSosBetweenDispatchers_Msg), "", "");
                                break;
                        }

                        break;
                    }

                case PTXCallStatus.SessionEnded:
                    {
                        userNotifyTitle2 = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEnded_Title), "", "");

                        userNotifyIcon = UserNotifyIcon.Info;

                        showDialog = false;

                        switch (endReason)
                        {
                            case IprsHandler.CallEndReason.Normal:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonNormally_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.GroupUnavailableForPrivate:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonGroupUn_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.AbortOutgoingPrivateCall:
                                // This reason is logged, and the user still gets a notification,
                                // with only the title line as its body.
                                LoggerHelper.Info($"call ended, Call origination aborted." + callID?.ToString(), nameof(NotifyUserOnSessionRemoved));
                                break;
                            case IprsHandler.CallEndReason.OutgoingPrivateCallLost:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonOutCall_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.IncomingPrivateCallLost:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReaonIncCall_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.InterruptedSendVoiceOfPrivateCallRequest:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonInteruptVoice_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.UserUnavailable:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasoUserUn_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.Terminated:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonTerminateNoPer_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.TerminateNoCredit:
                                LoggerHelper.Error(LocalizedResource.CallEndedReasonTerminateNoCredit_Msg + " => no credit.", nameof(NotifyUserOnSessionRemoved));
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonTerminateNoCredit_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.TerminateServerPermittedForOtherReasons:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonTerminateServer_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.SwitchCall1:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonPeerSwithCall_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.PeerLoggedOut:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonPeerLoggedOut_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.TimeOut:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.CallEndedReasonTimout_Msg), "", "");
                                break;
                            case IprsHandler.CallEndReason.Unknown:
                                userNotifyMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.UnknownReason_Msg), "", "");
                                break;
                            // No message at all for this end reason.
                            case IprsHandler.CallEndReason.TerminateAbort:
                                return; // TerminateAbort message ignored
                        }

                        break;
                    }
                default: break;
                #endregion
            }

            // The body is the title line, a newline, then the reason text.
            userNotifyMessage = userNotifyTitle1 + "\n" + userNotifyMessage;

            if (showDialog)
            {
                UserInteractionHelper.ShowInfoMessageAsync(userNotifyMessage, userNotifyTitle2, userNotifyMessageOption);
            }
            else
            {
                UserInteractionHelper.NotifyUser(userNotifyMessage, userNotifyTitle2, userNotifyIcon);
            }
        }

        private void ExecutePTTAllUpCommand()
        {
            // In sticky external mode a release from the all-PTT button is ignored, because
            // releasing is done by pressing again.
            if (DispatcherInfo.StoredDetails.IsStickyPttExternal)
            {
                LoggerHelper.Trace("Ignore UP from APB", nameof(ExecutePTTAllUpCommand));
                return; // Ignore Up in the APB
            }

            // Up is sent to every session, including ones whose PTT is disabled.
            foreach (var session in Sessions)
            {
                session.SessionPTTDataContext.UpCommand.Execute();
            }
        }

        private void ExecutePTTAllDownCommand()
        {
            // Only sessions with PTT enabled take part. If there are none, the user gets an info
            // message and no command runs.
            var pttActiveSessions = Sessions
                                    .Where(s => s.CurrentCall.PTTEnabled)
                                    .ToList();

            if (pttActiveSessions.Any())
            {
                if (DispatcherInfo.StoredDetails.IsStickyPttExternal)
                {
                    // Choose according to the current status of all sessions
                    if (pttActiveSessions.All(session => session.SessionPTTDataContext.IsStickyPttOngoing))
                    {
                        LoggerHelper.Trace("all the sessions are sticky PTT ongoing, treat like it is APB UP event", nameof(ExecutePTTAllDownCommand));

                        foreach (var session in pttActiveSessions)
                        {
                            session.SessionPTTDataContext.UpCommand.Execute();
                        }
                    }
                    else
                    {
                        LoggerHelper.Trace("Mixed session situation, Nothing or only part of the sessions are sticky PTT ongoing, make them all to be. it is APB Down event", nameof(ExecutePTTAllDownCommand));

                        foreach (var session in pttActiveSessions.Where(session => !session.SessionPTTDataContext.IsStickyPttOngoing))
                        {
                            session.SessionPTTDataContext.PttFromExternal = true;
                            session.SessionPTTDataContext.DownCommand.Execute();
                        }
                    }
                }
                else
                {
                    //Regular Handling
                    foreach (var session in pttActiveSessions)
                    {
                        session.SessionPTTDataContext.PttFromExternal = true;
                        session.SessionPTTDataContext.DownCommand.Execute();
                    }
                }
            }
            else
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.APBNoAnyEnabled_Msg), "", ""), LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.PTTAll_Lbl), "", ""));
            }
        }

        private void ExecuteMuteAll(bool? mute)
        {
            // A null argument counts as false and unmutes every session. A copy of the list is
            // iterated, and MuteAllIsChecked is not changed here.
            Sessions.ToList().ForEach(s => s.IsMuted = mute.GetValueOrDefault());
        }
        #endregion Private Methods
    }
}

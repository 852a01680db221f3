/*
 * Manages voice sessions. Request events from the UI and call events from the PTX service both
 * update a shared table of per-session data keyed by session id. Before placing or accepting a
 * call, the handlers check the limits: the radio session limit, a single occupied channel for
 * private, conference, private-group and ad hoc calls, and a single emergency session. When a
 * limit is hit, a localized explanation is shown; otherwise the work goes to IPTXService. PTX
 * notifications create or update table entries and are republished as session events. Ended and
 * failed calls are removed from the table. After an ad hoc call is started, a one-shot listener
 * waits for the new ad hoc group and adds the invited members to it.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.SOS;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Common.Services;
using IprsHandler;
using Prism.Events;
using Proxies.ProxyServices.PTX;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using BusinessModules.SessionModule.ViewModels;

namespace BusinessModules.SessionModule.Services
{
    /// <summary>
    /// Exported as Shared through System.Composition, so importers receive one instance and
    /// therefore see one session table and one set of event subscriptions.
    /// </summary>
    [Export(typeof(ISessionManagerPrismService)), Shared]
    public class SessionManagerPrismService : ISessionManagerPrismService
    {
        private readonly IContactsManagerPrismService _contactsService;
        private readonly IDispatcherInformationService _infoService;
        private readonly IEventAggregator _eventService;
        private readonly IPTXService _ptxService;
        private readonly RequestToTalkViewModel _rttViewModel;
        /// <summary>
        /// Entries are created lazily by GetOrCreateSessionData from accept, recording, PTT,
        /// end-status, new-call and end/fail events. They leave the table only in OnCallEnded and
        /// OnCallFailed. Some handlers run on the UI thread and others on background threads, so
        /// the table is a concurrent dictionary.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, SessionData> _sessionState = new ConcurrentDictionary<ulong, SessionData>();
        /// <summary>
        /// Holds the group collection that the pending ad hoc handler is attached to, so the
        /// handler can be detached from it once the expected group appears.
        /// </summary>
        private ObservableCollection<IContactGroup> _collectionToListen;
        /// <summary>
        /// At most one pending ad hoc listener is kept; starting another ad hoc call replaces it.
        /// </summary>
        private NotifyCollectionChangedEventHandler _pgAddedHandler;
        /// <summary>
        /// Taken only in OnAcceptCall, around creating the placeholder call, and in
        /// IsChannelOccupied, so the occupancy scan never sees a half-built entry from an accept.
        /// </summary>
        private readonly object _sessionDataLock = new object();

        #region constructors
        [ImportingConstructor]
        public SessionManagerPrismService(
            IEventAggregator es,
            IPTXService ps,
            IContactsManagerPrismService cs,
            IDispatcherInformationService ins,
            RequestToTalkViewModel rttViewModel
        )
        {
            _contactsService = cs;
            _infoService = ins;
            _rttViewModel = rttViewModel;
            _ptxService = ps;
            _eventService = es;
            // Subscriptions begin inside the constructor, after every dependency field has been
            // assigned, because the handlers use those fields.
            RegisterToEvents();
        }
        #endregion

        #region event subscription
        /// <summary>
        /// Group and private start, accept, reject, end and request-to-talk handlers run on
        /// background threads, while PTX notifications and the ad hoc, broadcast and SOS requests
        /// run on the UI thread. The two groups of handlers can therefore touch the session table
        /// at the same time.
        /// </summary>
        private void RegisterToEvents()
        {
            _eventService.GetEvent<StartBroadcastOrganizatioSessionRequested>().Subscribe(OnStartBroadcastOrgSessionRequested, ThreadOption.UIThread);
            _eventService.GetEvent<StartBroadcastGroupsSessionRequested>().Subscribe(OnStartBroadcastGroupsSessionRequested, ThreadOption.UIThread);
            _eventService.GetEvent<StartGroupSessionRequested>().Subscribe(OnStartGroupSessionRequested, ThreadOption.BackgroundThread);
            _eventService.GetEvent<StartPrivateSessionRequested>().Subscribe(OnStartPrivateSessionRequested, ThreadOption.BackgroundThread);
            _eventService.GetEvent<StartAdHocSessionRequested>().Subscribe(OnStartAdHocSessionRequested, ThreadOption.UIThread);
            _eventService.GetEvent<JoinOngoingAdHocSessionRequested>().Subscribe(OnJoinOngoingAdHoc, ThreadOption.UIThread);
            _eventService.GetEvent<AcceptAwaitedCallRequested>().Subscribe(OnAcceptCall, ThreadOption.BackgroundThread);
            _eventService.GetEvent<RejectAwaitedCallRequested>().Subscribe(OnRejectCall, ThreadOption.BackgroundThread);
            _eventService.GetEvent<PTXNewCallArrived>().Subscribe(OnNewCallArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PTXCallEnded>().Subscribe(OnCallEnded, ThreadOption.UIThread);
            _eventService.GetEvent<PTXCallFailed>().Subscribe(OnCallFailed, ThreadOption.UIThread);
            _eventService.GetEvent<PTXCallStatusChanged>().Subscribe(OnCallStatusChanged, ThreadOption.UIThread);
            _eventService.GetEvent<PTXPttStatusArrived>().Subscribe(OnPttStatusArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PTXEndStatusArrived>().Subscribe(OnEndStatusArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PTXAudioFileRecordArrived>().Subscribe(OnAudioFiledArrived, ThreadOption.UIThread);
            _eventService.GetEvent<EndSessionRequested>().Subscribe(OnEndSessionRequested, ThreadOption.BackgroundThread);
            _eventService.GetEvent<RequestToTalkRequested>().Subscribe(OnRequestToTalkRequested, ThreadOption.BackgroundThread);
            _eventService.GetEvent<SosCallRequested>().Subscribe(OnSosCallRequested, ThreadOption.UIThread);
            // When a group is added, it is dialed automatically if it is on the stored default
            // radio list.
            _eventService.GetEvent<PtxGroupAdded>().Subscribe(CallDefaultRadio, ThreadOption.UIThread);
        }
        #endregion

        /// <summary>
        /// Only sessions already in the table are updated; a status change for an unknown session
        /// id is dropped rather than creating an entry.
        /// </summary>
        private void OnCallStatusChanged((ulong sessionId, PTXCallStatus status) obj)
        {
            if (_sessionState.TryGetValue(obj.sessionId, out var data))
            {
                data.CallStatus = obj.status;
                // End reads the call's own status; session data made by a recording or PTT event may
                // have no call yet.
                if (data.Call != null)
                    data.Call.CurrentCallStatus = obj.status;
            }
        }

        /// <summary>
        /// Stores the recording flag, creating the entry if needed, then republishes the event with
        /// the tuple reordered as status, session id, path.
        /// </summary>
        private void OnAudioFiledArrived((string AppendingPath, ulong SesionID, bool RecStatus) obj)
        {
            GetOrCreateSessionData(obj.SesionID).Record = obj.RecStatus;
            _eventService.GetEvent<IsRecordingChanged>().Publish((obj.RecStatus, obj.SesionID, obj.AppendingPath));
        }

        /// <summary>
        /// The first half of the message describes the session the user asked for. The second half
        /// describes the call that holds the channel, and the general limits text follows. Example:
        /// asking for conference "Ops" while private call "Desk 4" is active gives Part1, the
        /// conference label, Part2, "Ops", then Part3, the private label, Part4, "Desk 4", Part5
        /// and "." before a blank line. Ad hoc sessions omit the name in either half.
        /// </summary>
        private string GetLimitSessionOutgoingMessage(string sessionType, string sessionName)
        {
            string messageLine1 = LocalizeMarkupExtension.Localize<string>("LimitSessionOutgoing_Part1_Msg") + " " + sessionType + " " + LocalizeMarkupExtension.Localize<string>("LimitSessionOutgoing_Part2_Msg") + " ";
            if (sessionType != LocalizeMarkupExtension.Localize<string>("AdHocSessionType_Lbl"))
                messageLine1 += sessionName + " ";

            // Uses the same type mask as IsChannelOccupied. A session with no call or identifier
            // gives a null result, and null > 0 is false, so such entries are skipped. The first
            // match in dictionary enumeration order is reported.
            SessionData activeCall = _sessionState.Values.FirstOrDefault(s => (s.Call?.Identifier?.Type & (PTXCallType.eTypeIp | PTXCallType.eTypeConference | PTXCallType.eTypePrivateGroup | PTXCallType.eTypeAdHoc)) > 0);
            // Reached when a caller found the channel occupied but no entry now matches; an empty
            // message is returned after logging.
            if (activeCall == null)
            {
                LoggerHelper.Error("session occupied but there is no occupied channel", nameof(GetLimitSessionOutgoingMessage));
                return string.Empty;
            }

            PTXCallType activeCallType = activeCall.Call.Identifier.Type;
            // Matched by exact type equality, so any type other than private group, IP or
            // conference is labelled as ad hoc.
            string typeName = activeCallType.Equals(PTXCallType.eTypePrivateGroup) ? LocalizeMarkupExtension.Localize<string>("PrivateGroup_Lbl") :
                activeCallType.Equals(PTXCallType.eTypeIp) ? LocalizeMarkupExtension.Localize<string>("PrivateSessionType_Lbl") :
                activeCallType.Equals(PTXCallType.eTypeConference) ? LocalizeMarkupExtension.Localize<string>("ConferenceGroupSessionType_Lbl") :
                LocalizeMarkupExtension.Localize<string>("AdHocSessionType_Lbl");

            string messageLine2 = LocalizeMarkupExtension.Localize<string>("LimitSessionOutgoing_Part3_Msg") + " " + typeName + " " + LocalizeMarkupExtension.Localize<string>("LimitSessionOutgoing_Part4_Msg") + " ";

            if (typeName != LocalizeMarkupExtension.Localize<string>("AdHocSessionType_Lbl"))
                messageLine2 += activeCall.Call.Identifier.Name + " ";

            messageLine2 += LocalizeMarkupExtension.Localize<string>("LimitSessionOutgoing_Part5_Msg") + ".";

            return messageLine1 + messageLine2 + "\n\n" + GetLimitSessionGeneralExplanationMessage();
        }

        private string GetLimitSessionRadioMessage(string radioName)
        {
            return LocalizeMarkupExtension.Localize<string>("LimitSessionRadio_Part1_Msg") + " " + radioName + " " + LocalizeMarkupExtension.Localize<string>("LimitSessionRadio_Part2_Msg") + "\n\n" + GetLimitSessionGeneralExplanationMessage();
        }

        private string GetLimitSessionSOSMessage()
        {
            return LocalizeMarkupExtension.Localize<string>("LimitSessionSOS_Msg") + "\n\n" + GetLimitSessionGeneralExplanationMessage();
        }

        private string GetLimitSessionGeneralExplanationMessage()
        {
            // Lists three limits: the configured RadioSessionLimit, then a fixed count of one for
            // each of the two remaining lines.
            return LocalizeMarkupExtension.Localize<string>("LimitSessionGeneralExplanation_Part1_Msg") + "\n-  " +
                LocalizeMarkupExtension.Localize<string>("LimitSessionGeneralExplanation_Part2_Msg") + " " + _infoService.RadioSessionLimit.ToString() + " " + LocalizeMarkupExtension.Localize<string>("LimitSessionGeneralExplanation_Part3_Msg") + "\n-  " +
                1.ToString() + " " + LocalizeMarkupExtension.Localize<string>("LimitSessionGeneralExplanation_Part4_Msg") + "\n-  " +
                1.ToString() + " " + LocalizeMarkupExtension.Localize<string>("LimitSessionGeneralExplanation_Part5_Msg") + ".";
        }

        /// <summary>
        /// Order: a session in eOngoingBreak ignores the accept. An occupied channel turns the
        /// incoming call into a request-to-talk. Only a free channel builds a placeholder call and
        /// accepts.
        /// </summary>
        private void OnAcceptCall(ICallable call)
        {
            if (_sessionState.ContainsKey(call.CallID()) && _sessionState[call.CallID()].CallStatus == PTXCallStatus.eOngoingBreak)
                return;

            if (IsChannelOccupied())
            {
                // The awaited call is rejected at the PTX level. It is then republished as a
                // received request-to-talk, so the caller can still be answered later from the RTT
                // list.
                OnRejectCall(call.CallID());
                _eventService.GetEvent<PtxRequestToTalkArrived>().Publish((call, CallLogRecordType.RttReceived, call.CallID(), null));

                // The limit dialog is shown only when auto-accept is off. With auto-accept on, the
                // rejection and the RTT entry happen silently.
                if (!_infoService.StoredDetails.AutoAcceptCalls)
                {
                    PTXCallType CallType = call.CallType();
                    string typeName = CallType.Equals(PTXCallType.eTypePrivateGroup) ? LocalizeMarkupExtension.Localize<string>("PrivateGroup_Lbl") :
                    CallType.Equals(PTXCallType.eTypeIp) ? LocalizeMarkupExtension.Localize<string>("PrivateSessionType_Lbl") :
                    CallType.Equals(PTXCallType.eTypeConference) ? LocalizeMarkupExtension.Localize<string>("ConferenceGroupSessionType_Lbl") :
                    LocalizeMarkupExtension.Localize<string>("AdHocSessionType_Lbl");

                    UserInteractionHelper.ShowInfoMessageAsync(
                        GetLimitSessionOutgoingMessage(typeName, call.Name),
                        LocalizeMarkupExtension.Localize<string>("LimitSession_Title"), UserMessageOption.Ok
                    );
                    return;
                }
            }
            else
            {
                // The entry is created before AcceptAwaitedCall is sent. Later PTX events for this
                // id then find it, and IsChannelOccupied immediately counts it as occupying the
                // channel.
                lock (_sessionDataLock)
                {
                    var sData = GetOrCreateSessionData(call.CallID());
                    // The placeholder uses the call id as phone number and session id. Mic mute is
                    // copied from the matching contact group, or false if there is none.
                    // OnNewCallArrived later replaces this object with the call reported by PTX.
                    sData.Call = new PTXCall(_ptxService, false)
                    {
                        Identifier = new PTXCallIdentifier()
                        {
                            PhonNumber = call.CallID(),
                            Name = call.Name,
                            Type = call.CallType(),
                            SessionID = call.CallID()
                        },
                        CurrentCallStatus = PTXCallStatus.eIncoming,
                        IsMicMuted = _contactsService.GetGroup(call.CallID())?.IsMicMuted ?? false
                    };
                    sData.CallStatus = PTXCallStatus.eIncoming;
                }

                _ptxService.AcceptAwaitedCall(call.CallID());
            }
        }

        private void OnRejectCall(ulong id)
        {
            _ptxService.RejectAwaitedCall(id);
        }

        /// <summary>
        /// True when any session's call type shares a flag with IP, conference, private group or ad
        /// hoc. Sessions without a call or identifier count as free, because the lifted comparison
        /// with null is false.
        /// </summary>
        private bool IsChannelOccupied()
        {
            lock (_sessionDataLock)
            {
                return _sessionState.Values.Any(s => (s.Call?.Identifier?.Type & (
                PTXCallType.eTypeIp |
                PTXCallType.eTypeConference |
                PTXCallType.eTypePrivateGroup |
                PTXCallType.eTypeAdHoc)) > 0);
            }
        }

        private void CallDefaultRadio(IContactGroup group)
        {
            // A null StoredDetails is treated as not being on the default list through the ??
            // false.
            if (_infoService.StoredDetails?.DefaultRadioList.Contains(group.CallID()) ?? false)
            {
                LoggerHelper.Info($"call default radio {group.Identifier?.ToString()}", nameof(CallDefaultRadio));
                // Broadcast sessions are counted by exact type. Example: with a limit of 2 and two
                // radio sessions open, the call is only logged, not dialed, and no dialog appears.
                // OnStartGroupSessionRequested would show a dialog in the same case.
                int currentCount = _sessionState.Values.Count(s => s.Call?.Identifier?.Type == PTXCallType.eTypeBroadCastGroup);
                if (currentCount < _infoService.RadioSessionLimit)
                    OnStartGroupSessionRequested(group);
                else
                    LoggerHelper.Error($"trying to initiate default call but limit exceeded, radios count:{currentCount.ToString()}", nameof(CallDefaultRadio));
            }
        }

        /// <summary>
        /// Checks run in this order: ignore a session in eOngoingBreak, apply the radio limit to
        /// broadcast groups, apply channel occupancy to every other group type, then accept a
        /// pending request-to-talk or dial.
        /// </summary>
        private void OnStartGroupSessionRequested(IContactGroup group)
        {
            if (_sessionState.ContainsKey(group.Identifier.ID) && _sessionState[group.Identifier.ID].CallStatus == PTXCallStatus.eOngoingBreak)
                return;

            // exceeding limit
            if (group.Identifier.Type == PTXCallType.eTypeBroadCastGroup)
            {
                // The comparison is >=, so with a limit of 3 a fourth radio is refused, and a
                // limit of 0 refuses every radio.
                if (_sessionState.Values.Count(s => s.Call?.Identifier?.Type == PTXCallType.eTypeBroadCastGroup) >= _infoService.RadioSessionLimit)
                {
                    UserInteractionHelper.ShowInfoMessageAsync(
                        GetLimitSessionRadioMessage(group.Name),
                        LocalizeMarkupExtension.Localize<string>("LimitSession_Title"), UserMessageOption.Ok
                    );
                    return;
                }
            }

            if (group.Identifier.Type != PTXCallType.eTypeBroadCastGroup && IsChannelOccupied())
            {
                // Only conference and private-group labels are possible here, because broadcast
                // groups never reach this branch.
                string typeName = group.Identifier.Type == PTXCallType.eTypeConference ? LocalizeMarkupExtension.Localize<string>("ConferenceGroupSessionType_Lbl") :
                    LocalizeMarkupExtension.Localize<string>("PrivateGroup_Lbl");
                UserInteractionHelper.ShowInfoMessageAsync(
                    GetLimitSessionOutgoingMessage(typeName, group.Name),
                    LocalizeMarkupExtension.Localize<string>("LimitSession_Title"), UserMessageOption.Ok
                );
                return;
            }

            // A pending request-to-talk from the same group is answered instead of placing a
            // separate call.
            if (_rttViewModel.HasRtt(group))
                _rttViewModel.AcceptRtt(group);
            else
                _ptxService.Call(group);
        }

        private void OnStartBroadcastOrgSessionRequested()
        {
            _ptxService.CallBroadcastOrganization();
        }

        private void OnStartBroadcastGroupsSessionRequested()
        {
            _ptxService.CallBroadcastGroups();
        }

        /// <summary>
        /// Emergency calls skip the occupancy and RTT checks but are limited to one open emergency
        /// session. Null flags are treated as non-emergency, because the lifted comparison with
        /// null is false.
        /// </summary>
        private void OnStartPrivateSessionRequested((IContact contact, ICallFlags flags) obj)
        {
            if (_sessionState.ContainsKey(obj.contact.ID) && _sessionState[obj.contact.ID].CallStatus == PTXCallStatus.eOngoingBreak)
                return;

            if (obj.flags?.Priority == SessionPriority.Emergency)
            {
                // Emergency sessions are detected by exact call type eTypeEmergency among the
                // sessions in the table.
                bool sosExists = _sessionState.Values.Any(s => s.Call?.Identifier?.Type == PTXCallType.eTypeEmergency);

                if (sosExists)
                {
                    UserInteractionHelper.ShowInfoMessageAsync(
                        GetLimitSessionSOSMessage(),
                        LocalizeMarkupExtension.Localize<string>("LimitSession_Title"), UserMessageOption.Ok
                    );
                    return;
                }
            }

            if (obj.flags?.Priority != SessionPriority.Emergency && IsChannelOccupied())
            {
                UserInteractionHelper.ShowInfoMessageAsync(
                        GetLimitSessionOutgoingMessage(LocalizeMarkupExtension.Localize<string>("PrivateSessionType_Lbl"), obj.contact.Name),
                        LocalizeMarkupExtension.Localize<string>("LimitSession_Title"), UserMessageOption.Ok
                    );
                return;
            }

            if (obj.flags?.Priority != SessionPriority.Emergency && _rttViewModel.HasRtt(obj.contact))
                _rttViewModel.AcceptRtt(obj.contact);
            else
            {
                // Null flags become Dnd priority when the stored CallDndUsers setting is on, and
                // Standard otherwise. The value tuple is a copy, so the publisher's flags are
                // unchanged.
                obj.flags = obj.flags ?? new CallFlags { Priority = _infoService.StoredDetails.CallDndUsers ? SessionPriority.Dnd : SessionPriority.Standard };
                _ptxService.Call(new List<IContact> { obj.contact }, obj.flags);
            }
        }

        /// <summary>
        /// Null members fall back to the currently selected contacts, and an empty list does
        /// nothing. The occupancy check runs before that fallback, so a refused request never reads
        /// the selection.
        /// </summary>
        private void OnStartAdHocSessionRequested(List<IContact> members)
        {
            if (IsChannelOccupied())
            {
                UserInteractionHelper.ShowInfoMessageAsync(
                    GetLimitSessionOutgoingMessage(LocalizeMarkupExtension.Localize<string>("AdHocSessionType_Lbl"), string.Empty),
                    LocalizeMarkupExtension.Localize<string>("LimitSession_Title"), UserMessageOption.Ok
                );
                return;
            }

            members = members ?? _contactsService.GetSelectedContacts().ToList();
            if (members.Any())
            {
                // The local short time string, for example "14:05", is sent as AdHocTimestamp. It
                // is later used to recognise the resulting group by its name.
                string adHocTimestamp = DateTime.Now.ToShortTimeString();
                _ptxService.Call(members, new CallFlags { AdHocTimestamp = adHocTimestamp, InitiatorEndsCall = true });
                // The listener is attached after Call returns, so it only catches group additions
                // raised after that point.
                AddInvitedToAdHoc(members, adHocTimestamp);
                _eventService.GetEvent<FocusOnGroupItemRequested>().Publish(null);
            }
        }

        /// <summary>
        /// Joining an ongoing ad hoc session has no occupancy check; an empty member list does
        /// nothing.
        /// </summary>
        private void OnJoinOngoingAdHoc((List<IContact> Members, ulong SessionId) obj)
        {
            if (obj.Members.Any())
            {
                _ptxService.JoinOngoingAdHoc(obj.Members, obj.SessionId);
                _eventService.GetEvent<FocusOnGroupItemRequested>().Publish(null);
            }
        }

        /// <summary>
        /// Any earlier pending handler is detached before a new one is attached, keeping one
        /// listener at a time. The lambda captures this call's members and timestamp.
        /// </summary>
        private void AddInvitedToAdHoc(List<IContact> members, string adHocTimestamp)
        {
            if (members.Any())
            {
                _collectionToListen = (ObservableCollection<IContactGroup>)_contactsService.GetPersonalAndAdHocGroups();
                if (_pgAddedHandler != null)
                {
                    _collectionToListen.CollectionChanged -= _pgAddedHandler;
                    _pgAddedHandler = null;
                }
                _pgAddedHandler = (_, e) => OnPgCollectionChanged(e, members, adHocTimestamp);
                _collectionToListen.CollectionChanged += _pgAddedHandler;
            }
            else
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("NewGroupMember_EmptyErr_Msg"),
                    LocalizeMarkupExtension.Localize<string>("GroupMemberErr_Title"), UserMessageOption.Cancel);
        }

        /// <summary>
        /// Reacts only to Add and looks only at the first new item. A group whose name contains the
        /// timestamp gets the members, and the handler detaches itself. Other additions leave it
        /// waiting.
        /// </summary>
        private void OnPgCollectionChanged(NotifyCollectionChangedEventArgs e, List<IContact> members, string groupName)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems[0] is IContactGroup group && group.Name.Contains(groupName))
                {
                    InternalAddInvitedToAdHoc(group, members);
                    _collectionToListen.CollectionChanged -= _pgAddedHandler;
                    _pgAddedHandler = null;
                }
            }
        }

        /// <summary>
        /// Non-ad-hoc groups are left unchanged. Each member is added to the group's Presence, and
        /// members whose state is not Unregistered are also marked as being in the session through
        /// PTXContact.AddToSession.
        /// </summary>
        private void InternalAddInvitedToAdHoc(IContactGroup group, List<IContact> members)
        {
            if (group.Identifier.Type.Equals(PTXCallType.eTypeAdHoc))
            {
                members.ForEach(c =>
                {
                    if (c.State != UserState.Unregistered)
                        ((PTXContact)c).AddToSession(group.Identifier.ID);
                    group.Presence.Add(c);
                });
            }
        }

        /// <summary>
        /// The session entry is not removed here. It is removed when the PTX ended or failed event
        /// arrives and OnCallEnded or OnCallFailed runs.
        /// </summary>
        private void OnEndSessionRequested(ISessionContainerVM obj)
        {
            var sessionID = obj.SessionID;
            if (obj.CurrentCall != null)
            {
                // Calls still awaiting answer or ringing are not left through LeaveCurrentCall;
                // dialing and established calls are.
                if (!obj.CurrentCall.CurrentCallStatus.Equals(PTXCallStatus.eAwaitingAnswer) &&
                    !obj.CurrentCall.CurrentCallStatus.Equals(PTXCallStatus.eIsRinging))
                {
                    _ptxService.LeaveCurrentCall(sessionID);
                }
            }

            // With no current call, the identifier is null and neither cleanup branch runs.
            var callIdentifier = obj.CurrentCall?.Identifier;
            if (callIdentifier?.Type == PTXCallType.eTypeAdHoc)
            {
                RemoveAdHocSessinoFromGroupList(sessionID);
            }
            else if (callIdentifier?.Type == PTXCallType.eTypeBroadCastGroup)
            {
                // Removing the session from DefaultRadioList stops CallDefaultRadio from dialing
                // this radio again when its group is added later.
                _infoService.StoredDetails.DefaultRadioList.Remove(callIdentifier.SessionID);
            }
        }

        /// <summary>
        /// Looks up the ad hoc group by type and session id and publishes its removal. When no
        /// group is found, nothing is published, so calling this for non-ad-hoc sessions from
        /// OnCallEnded and OnCallFailed has no effect.
        /// </summary>
        private void RemoveAdHocSessinoFromGroupList(ulong sessionID)
        {
            var group = PTXContactGroup.Get(new GroupIdentifier(PTXCallType.eTypeAdHoc, sessionID));
            if (group == null)
            {
                return;
            }
            _eventService.GetEvent<PtxGroupRemoved>().Publish(group);
        }

        /// <summary>
        /// A disabled status for an unknown session is dropped so it does not create an entry.
        /// Example: (false, 42) with no entry 42 publishes nothing, while (true, 42) creates entry
        /// 42 with EndEnabled true and publishes.
        /// </summary>
        private void OnEndStatusArrived((bool enabled, ulong sessionId) obj)
        {
            if (obj.enabled || _sessionState.TryGetValue(obj.sessionId, out _))
            {
                GetOrCreateSessionData(obj.sessionId).EndEnabled = obj.enabled;
                _eventService.GetEvent<EndEnabledChanged>().Publish(obj);
            }
        }

        /// <summary>
        /// Not a single atomic operation. TryGetValue and the indexer store are separate steps, and
        /// the indexer overwrites any entry for the id.
        /// </summary>
        private SessionData GetOrCreateSessionData(ulong id)
        {
            if (_sessionState.TryGetValue(id, out var data))
                return data;

            data = new SessionData(id);
            _sessionState[id] = data;
            return data;
        }

        /// <summary>
        /// Follows the same rule as OnEndStatusArrived: only an enabled PTT status may create a
        /// session entry.
        /// </summary>
        private void OnPttStatusArrived((bool enabled, ulong sessionId) obj)
        {
            if (obj.enabled || _sessionState.TryGetValue(obj.sessionId, out _))
            {
                GetOrCreateSessionData(obj.sessionId).PttEnabled = obj.enabled;
                _eventService.GetEvent<PTTEnabledChanged>().Publish(obj);
            }
        }

        /// <summary>
        /// Only incoming, dialing and P2P-initiated statuses record the PTX call object and
        /// announce SessionArrived. Other statuses arriving through this event are ignored.
        /// </summary>
        private void OnNewCallArrived((ICall call, PTXCallStatus status) obj)
        {
            switch (obj.status)
            {
                case PTXCallStatus.eIncoming:
                case PTXCallStatus.eIsDialing:
                case PTXCallStatus.eIpP2PInitiated:
                    var sData = GetOrCreateSessionData(obj.call.Identifier.SessionID);
                    sData.Call = obj.call;
                    sData.CallStatus = obj.status;
                    _eventService.GetEvent<SessionArrived>().Publish(sData);
                    break;
            }
        }

        /// <summary>
        /// Get-or-create ensures SessionClosed carries data even for a session never seen before.
        /// The entry is removed before publishing, so subscribers calling GetSessionData or
        /// GetOpenCount no longer find it.
        /// </summary>
        private void OnCallEnded((PTXCallStatus status, CallEndReason reason, ulong sesionID) obj)
        {
            var sData = GetOrCreateSessionData(obj.sesionID);
            sData.Ended = true;
            sData.CallStatus = obj.status;
            sData.EndReason = obj.reason;

            _sessionState.TryRemove(obj.sesionID, out _);

            _eventService.GetEvent<SessionClosed>().Publish(sData);

            RemoveAdHocSessinoFromGroupList(obj.sesionID);
        }

        /// <summary>
        /// Mirrors OnCallEnded, additionally marking the data as failed and recording the fail
        /// reason.
        /// </summary>
        private void OnCallFailed((PTXCallStatus status, CallFailReason reason, ulong sesionId) obj)
        {
            var sData = GetOrCreateSessionData(obj.sesionId);
            sData.Ended = true;
            sData.Failed = true;
            sData.CallStatus = obj.status;
            sData.FailReason = obj.reason;

            _sessionState.TryRemove(obj.sesionId, out _);

            _eventService.GetEvent<SessionClosed>().Publish(sData);

            RemoveAdHocSessinoFromGroupList(obj.sesionId);
        }

        /// <summary>
        /// A null contact sends a request-to-talk to each currently selected contact.
        /// </summary>
        private void OnRequestToTalkRequested(IContact obj)
        {
            if (obj != null)
                _ptxService.RequestToTalk(obj);
            else
            {
                foreach (var c in _contactsService.GetSelectedContacts())
                    _ptxService.RequestToTalk(c);
            }
        }

        /// <summary>
        /// An SOS record is resolved to a contact through the contacts service by its id. A bare
        /// contact is used as is, and any other object is ignored.
        /// </summary>
        private void OnSosCallRequested(object obj)
        {
            if (obj is ISosRecord sr)
                OnSosCallRequestedHelper(_contactsService.GetContact(sr.Contact.ID));
            else if (obj is IContact c)
                OnSosCallRequestedHelper(c);
        }

        /// <summary>
        /// The request goes back through StartPrivateSessionRequested rather than calling PTX
        /// directly, so the one-emergency-session check in OnStartPrivateSessionRequested applies.
        /// </summary>
        private void OnSosCallRequestedHelper(IContact contact)
        {
            var flags = new CallFlags
            {
                Priority = SessionPriority.Emergency,
                InitiatorEndsCall = true,
                NonInitiatorCannotLeave = true
            };
            _eventService.GetEvent<StartPrivateSessionRequested>().Publish((contact: contact, flags: flags));
        }

        #region public API
        /// <summary>
        /// Returns null for unknown ids, including sessions already removed after ending or
        /// failing.
        /// </summary>
        public ISessionData GetSessionData(ulong id)
        {
            _sessionState.TryGetValue(id, out var sd);
            return sd;
        }

        /// <summary>
        /// Sessions without a call type are skipped and IP peer-to-peer calls are not counted.
        /// Example: one broadcast, one emergency, one IpP2P and one conference session give Radio
        /// 1, SOS 1, Other 1.
        /// </summary>
        public OpenSessionsCount GetOpenCount()
        {
            OpenSessionsCount count = new OpenSessionsCount();
            foreach (var s in _sessionState.Values)
            {
                var callType = s.Call?.Identifier?.Type;
                if (callType.HasValue)
                {
                    if (callType.Equals(PTXCallType.eTypeBroadCastGroup))
                        count.Radio++;
                    else if (callType.Equals(PTXCallType.eTypeEmergency))
                        count.SOS++;
                    else if (callType.Equals(PTXCallType.eTypeIpP2P))
                        continue;
                    else
                        count.Other++;
                }
            }
            return count;
        }
        #endregion
    }
}

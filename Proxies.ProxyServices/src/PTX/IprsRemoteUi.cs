/*
 * Turns IPRS core callbacks into application state and Prism events. Most methods log the
 * callback, update the shared PTXContact, PTXContactGroup or PTXChat registries, and then publish
 * an event on the event aggregator for call, contact, group, chat and SOS subscribers. The core
 * arrives through Init, and OnTimer and QueryIncomingAlert call back into it with OnUiEvent.
 * Contact and group callbacks follow one pattern: note whether the entry already existed, get or
 * create it, change it, then publish Added or Updated. Call callbacks go through ReportNewCall,
 * which works out the call type and display name. The remaining methods show dialogs, store server
 * addresses, play sounds, download upgrades and restart after a site move.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using IprsHandler;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure;
using Infrastructure.Localization;
using Prism.Events;
using Proxies.ProxyServices.SOS;
using Proxies.ProxyServices.SOS.Objects;
using PTXCallType = Infrastructure.Common.Enums.PTXCallType;

namespace Proxies.ProxyServices.PTX
{
    /// <summary>
    /// Implements UI interface for IPRS/IPDS
    /// </summary>
    [Export(typeof (IIprsRemoteUi))]
    public class IprsRemoteUi : IIprsRemoteUi, IRemoteUi
    {
        /// <summary>
        /// Prism event aggregator. Most callbacks end by publishing on it after the registries have
        /// been updated, so subscribers read the new state.
        /// </summary>
        private readonly IEventAggregator _es;
        /// <summary>
        /// Dispatcher information that ShowMessage, the Set*SystemIP methods and
        /// MoveSiteByOrgReceived write into: the login flag, server addresses and the stored site.
        /// </summary>
        private readonly IDispatcherInformationService _di;
        /// <summary>
        /// Chat message store. Each text message callback updates it before publishing the matching
        /// TextChatMessageStateArrived or TextChatMessageReceived event.
        /// </summary>
        private readonly IImStorage _im;

        /// <summary>
        /// Null until Init runs. OnTimer and QueryIncomingAlert dereference it, so Init must come
        /// before the core sends those callbacks.
        /// </summary>
        private IIprsCore _core;
        /// <summary>
        /// Lets keep id of last incoming adhoc. 
        /// Need this to detect if in CallModified /GroupIdChanged event new group is incoming adhoc group
        /// in that case name of incoming addhoc should be set "Incoming Adhoc" 
        /// to detect if incoming or outgoing adhoc we need this id
        /// </summary>
        private ulong _lastIncomingAdHocId;
        /// <summary>
        /// Raised only from StateChanged when the state is NOT_LOGIN. Handlers are added by
        /// GetSignoutTask, and each one removes itself on its first run.
        /// </summary>
        private event Action OnSignOut;

        /// <summary>
        /// MEF builds this single export from the three imported services. The constructor only
        /// stores them, and the core arrives later through Init.
        /// </summary>
        [ImportingConstructor]
        public IprsRemoteUi(IEventAggregator es, IDispatcherInformationService di, IImStorage im)
        {
            _es = es;
            _di = di;
            _im = im;
        }

        /// <summary>
        /// Stores time stamp of last outgoing adhoc, add timestamp to adhoc title when call serverr received.
        /// Need this here, can't be done in core because timestamp is in local time
        /// </summary>
        public string LastOutgoingAdHocTimestamp { get; set; }

        #region iprs standard methods

        /// <summary>
        /// Only stores the core reference. Nothing else is set up here, so calling it again
        /// replaces the core used by later OnUiEvent calls.
        /// </summary>
        public void Init(IIprsCore core)
        {
            LoggerHelper.Debug("IprsRemoteUi: Init");
            _core = core;
        }

        /// <summary>
        /// Tells subscribers through PTXTerminate that the core is shutting down. No local state is
        /// cleared, and _core stays assigned.
        /// </summary>
        public bool Terminate()
        {
            LoggerHelper.Debug("IprsRemoteUi: Terminate");

            _es.GetEvent<PTXTerminate>().Publish();
            return true;
        }

        /// <summary>
        /// Passes the raw permission bitmask on unchanged. Interpreting the bits is left to
        /// subscribers of PTXLicensePermissionArrived.
        /// </summary>
        public bool SetLicensePermission(uint permissions)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SetLicensePermission services={permissions}");

            _es.GetEvent<PTXLicensePermissionArrived>().Publish(permissions);
            return true;
        }

        /// <summary>
        /// Returns whatever was last assigned to SupportedServices. If nothing was assigned, this
        /// is the property's default value.
        /// </summary>
        public ClientServices GetClientServices()
        {
            LoggerHelper.Debug("IprsRemoteUi: GetClientServices");

            return SupportedServices;
        }

        /// <summary>
        /// Forwards the privilege value as it is. Nothing is stored locally.
        /// </summary>
        public bool SetPrivileges(DispatcherPrivilege privilege)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SetPrivileges privileges={privilege}");

            _es.GetEvent<PTXPrivilegesArrived>().Publish(privilege);
            return true;
        }

        /// <summary>
        /// Passes each timer tick back to the core as UiEvent.Timer with a zero argument and no
        /// data pointer.
        /// </summary>
        public bool OnTimer()
        {
            LoggerHelper.Debug("IprsRemoteUi: OnTimer");

            // calling of OnUiEvent is mandatory for ending ECALL and campaign
            _core.OnUiEvent(UiEvent.Timer, 0, IntPtr.Zero);
            return true;
        }

        /// <summary>
        /// Publishes every state change. Only NOT_LOGIN also releases the tasks returned by
        /// GetSignoutTask.
        /// </summary>
        public bool StateChanged(UIOverallState state)
        {
            LoggerHelper.Debug($"IprsRemoteUi: StateChanged state={state}");

            // NOT_LOGIN (disconnected from the server)
            // LOGIN  (connected to the server)

            _es.GetEvent<PTXStateArrived>().Publish(state);

            // The state event is published before the sign-out waiters run. A delegate's
            // invocation list is fixed when it is invoked, so handlers that unsubscribe themselves
            // during this call still all run once.
            if (state == UIOverallState.NOT_LOGIN)
                OnSignOut?.Invoke();

            return true;
        }

        /// <summary>
        /// Publishes the dispatcher's own display name as the core reports it, with no
        /// localization.
        /// </summary>
        public bool SetMyName(string name)
        {
            LoggerHelper.Debug("IprsRemoteUi: SetMyName name=" + name);
            _es.GetEvent<PTXOwnNameArrived>().Publish(name);
            return true;
        }

        /// <summary>
        /// Shared by SetOriginatingCall, SetIncomingCall and CallModified. It drops a zero call id
        /// unless the call is a listening group call, derives the PTX type and display name, and
        /// publishes one PTXCall together with its status. The status picks the ad hoc branch: only
        /// Accepted counts as incoming, so Originating and Modified both get the outgoing timestamp
        /// name.
        /// </summary>
        private void ReportNewCall(PTXCallStatus status, SessionType callType, ulong callId, string callName, CallParameters? param, bool isInitiator, bool isMicMuted)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ReportNewCall status={status} callType={callType} callId={callId} callName={callName} param={param} isInitiator={isInitiator} isMicMuted={isMicMuted}");

            // empty callId can be received along with GROUP_CALL_TYPE_LISTENING, 
            // it should be ignored
            if (callId == 0d && callType != SessionType.GROUP_CALL_TYPE_LISTENING)
                return;

            // The base type comes from the session type. Then, in order: a Private call with
            // EMERGENCY priority becomes SOS; an AdHoc call is named; and an AdHoc call with
            // EMERGENCY priority becomes EmergencyGroup. The last conversion happens after naming,
            // so an emergency ad hoc call keeps the ad hoc label as its name.
            var type = callType.ToPtxCallType();
            // Terrestrial with emergency priority, setting ptx call type accordingly
            if (type == PTXCallType.Private && param != null && param?.m_priority == SessionPriority.EMERGENCY)
                type = PTXCallType.SOS;

            // For broadcast types the localized label replaces any name the core sent.
            if (type == PTXCallType.TotalBroadcast)
                callName = LocalizeMarkupExtension.Localize<string>("Broadcast_Lbl");
            if (type == PTXCallType.GroupBroadcast)
                callName = LocalizeMarkupExtension.Localize<string>("BroadcastGroupsRolePermission_Lbl");

            // The name chosen here depends only on the status passed in. Accepted always takes the
            // incoming label, and any other status takes the outgoing form.
            if (type == PTXCallType.AdHoc)
            {
                // communicator is not able to distinguish between incoming and outgoing calls on "title write" event
                // means it is not able to detect is this call is incoming 
                // we have to detect it via our member id !!!!(it is really bad, should be fixed in transport)
                // but call title sent will have our memerId for outgoing adhoc
                if (status == PTXCallStatus.Accepted)
                {
                    callName = LocalizeMarkupExtension.Localize<string>("IncomingAdhoc_Lbl");
                    // Recording the id lets ContactGroupCallChanged later name a newly met ad hoc
                    // group with the incoming label instead of the outgoing one.
                    _lastIncomingAdHocId = callId;
                }
                else
                {
                    // A timestamp T gives "T " followed by the localized ad hoc label. If the
                    // timestamp was never set, C# concatenation treats null as empty, and the name
                    // starts with a space.
                    callName = LastOutgoingAdHocTimestamp + " " + LocalizeMarkupExtension.Localize<string>("AdHoc_Lbl");
                }
            }
            // due to bug in communicator initiator call of EO is considered as ADHoc, below conversion is 
            // done as a workaround for this bug
            if (type == PTXCallType.AdHoc && param != null && param?.m_priority == SessionPriority.EMERGENCY)
                    type = PTXCallType.EmergencyGroup;

            // The call id fills both PhonNumber and SessionID, so subscribers can match this call
            // by either field against later status, fail and end events keyed by the same id.
            var identifier = new PTXCallIdentifier
            {
                PhonNumber = callId,
                Name = callName,
                Type = type,
                SessionID = callId
            };
            // The call is tied to the PTX service assigned to the PTX property. The initiator and
            // mute flags are copied straight from the caller.
            var call = new PTXCall(PTX, isInitiator) { Identifier = identifier, CurrentCallStatus = status, IsMicMuted = isMicMuted };
            // The status goes out next to the call as well as inside CurrentCallStatus.
            _es.GetEvent<PTXNewCallArrived>().Publish((call, status));
        }

        /// <summary>
        /// Reports a call this dispatcher started. The initiator is always true, and the status is
        /// Originating.
        /// </summary>
        public bool SetOriginatingCall(bool isMicMuted, SessionType callType, ulong callId, string callName, CallParameters? param)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SetOriginatingCall isMicMuted={isMicMuted} callType={callType} callId={callId} callName={callName} param={param}");
            ReportNewCall(PTXCallStatus.Originating, callType, callId, callName, param, true, isMicMuted);
            return true;
        }

        /// <summary>
        /// No new PTXCall is built here. Subscribers only get the id and Connected, and the type,
        /// name and parameters are only logged.
        /// </summary>
        public bool OriginatingCallConnected(bool isMicMuted, SessionType callType, ulong callId, string callName, CallParameters? param)
        {
            LoggerHelper.Debug($"IprsRemoteUi: OriginatingCallConnected isMicMuted={isMicMuted} callType={callType} callId={callId} callName={callName} param={param}");
            _es.GetEvent<PTXCallStatusChanged>().Publish((callId, PTXCallStatus.Connected));
            return true;
        }

        /// <summary>
        /// Publishes Failed with the core's reason. The call is identified only by its id, matching
        /// the SessionID set in ReportNewCall.
        /// </summary>
        public bool OriginatingCallFailed(CallFailReason reason, ulong callId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: OriginatingCallFailed reason={reason} callId={callId}");
            _es.GetEvent<PTXCallFailed>().Publish((PTXCallStatus.Failed, reason, callId));
            return true;
        }

        /// <summary>
        /// Resolves the caller into an ICallable and hands it to CallService as a request to talk.
        /// For a private call that is a contact; for every other type it is a group. Nothing is
        /// published on the call events here. The call becomes a PTXCall only when SetIncomingCall
        /// follows.
        /// </summary>
        public bool QueryIncomingCall(bool isMicMuted, SessionType callType, ulong callId, string callName, CallParameters? param)
        {
            LoggerHelper.Debug($"IprsRemoteUi: QueryIncomingCall callType={callType} callId={callId} callName={callName} param={param}");

            var type = callType.ToPtxCallType();

            ICallable callable;

            // A private call's id is the calling member's id. The core's name fills in a contact
            // only when the contact has no name yet, so a known name is never overwritten.
            if (type == PTXCallType.Private)
            {
                callable = PTXContact.GetOrCreate(callId);
                if (string.IsNullOrEmpty(callable.Name))
                    callable.Name = callName;
            }
            else
            {
                // Checked with Get first, so that a group that already exists keeps its name and
                // only a new group is named.
                var exGroup = PTXContactGroup.Get(callId);
                // create group if it wasn't created before
                if (exGroup == null)
                {
                    // A new group with an empty name keeps its default name, unless it is ad hoc,
                    // in which case it gets the incoming label.
                    exGroup = PTXContactGroup.GetOrCreate(new GroupIdentifier(type, callId));
                    // in case name is empty we have to revert to default name for particular call type
                    if (string.IsNullOrEmpty(callName))
                    {
                        if (exGroup.IsAdHoc)
                            exGroup.Name = LocalizeMarkupExtension.Localize<string>("IncomingAdhoc_Lbl");
                    }
                    // name has to be set only at creation
                    else
                        exGroup.Name = callName;
                }
                // Existing groups are passed on unchanged, even if the core now sends a different
                // name.
                callable = exGroup;
            }

            // Publish a RtT request to be processed by CallService
            _es.GetEvent<PtxRequestToTalkArrived>().Publish((callable, CallLogRecordType.IncomingCall, callId, null));
            return true;
        }

        /// <summary>
        /// A contact match wins over a group match for the same id. If neither registry knows the
        /// id, the published callable is null, and subscribers still receive the Canceled status
        /// and the id.
        /// </summary>
        public bool AbortQueryIncomingCall(ulong callId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: AbortQueryIncomingCall callId={callId}");
            ICallable callable = (ICallable)PTXContact.Get(callId) ?? PTXContactGroup.Get(callId);
            _es.GetEvent<PTXRequestToTalkCanceled>().Publish((PTXCallStatus.Canceled, callable, callId));
            return true;
        }

        /// <summary>
        /// Reports an accepted incoming call. The core's initiator flag is kept, and the Accepted
        /// status makes an ad hoc call take the incoming name.
        /// </summary>
        public bool SetIncomingCall(bool isMicMuted, bool isInitiator, SessionType callType, ulong callId,
            string callName, CallParameters? param)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SetIncomingCall callType={callType} callId={callId} callName={callName} param={param} isInitiator={isInitiator}");
            ReportNewCall(PTXCallStatus.Accepted, callType, callId, callName, param, isInitiator, isMicMuted);
            return true;
        }

        /// <summary>
        /// Only logs. The end of the call arrives separately through CallEnded.
        /// </summary>
        public bool CallDisconnecting()
        {
            LoggerHelper.Debug("IprsRemoteUi: CallDisconnecting");
            return true;
        }

        /// <summary>
        /// Publishes Ended with the core's reason and the call id. The contact and group registries
        /// are left untouched.
        /// </summary>
        public bool CallEnded(CallEndReason reason, ulong callId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: CallEnded reason={reason} callId={callId}");
            _es.GetEvent<PTXCallEnded>().Publish((PTXCallStatus.Ended, reason, callId));
            return true;
        }

        /// <summary>
        /// Each modification is published as a fresh PTXCall with status Modified and the initiator
        /// set to false. Because the status is not Accepted, an ad hoc call here is named with the
        /// outgoing timestamp form.
        /// </summary>
        public bool CallModified(SessionType callType, ulong callId, string callName, CallParameters? param, bool isMicMuted)
        {
            LoggerHelper.Debug($"IprsRemoteUi: CallModified callType={callType} callId={callId} callName={callName} param={param} isMuted={isMicMuted}");
            ReportNewCall(PTXCallStatus.Modified, callType, callId, callName, param, false, isMicMuted);
            return true;
        }

        /// <summary>
        /// Only logs the request and reports success.
        /// </summary>
        public bool ShowCallInfo(ulong userId, ulong callId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ShowCallInfo userId={userId} callId={callId}");
            return true;
        }

        /// <summary>
        /// Only logs the request and reports success.
        /// </summary>
        public bool ShowCallParticipants(ulong userId, ulong callId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ShowCallParticipants userId={userId} callId={callId}");
            return true;
        }

        /// <summary>
        /// Receiving this callback alone marks the group as large. The group is created if it is
        /// missing, and an Updated event is published even for a group just created here, without
        /// going through PublishGroupEvent.
        /// </summary>
        public bool GroupSessionInfoChanged(GroupType groupType, ulong callId, int totalUsers, int activeUsers)
        {
            LoggerHelper.Debug($"IprsRemoteUi: GroupSessionInfoChanged groupType={groupType} callId={callId} totalUsers={totalUsers} activeUsers={activeUsers}");

            // if this event is received, that means it is Large group
            // large group should be notified when we join group call (all- large groups , group - large-non-affiliated groups)
            var groupId = new GroupIdentifier(groupType.ToPtxCallType(), callId);
            // The group type is converted the same way as a call type, so the id built here
            // matches what QueryIncomingCall and ReportNewCall use.
            var group = PTXContactGroup.GetOrCreate(groupId);

            // these properties are required to distinct small from large groups
            group.IsLarge = true;
            // The state is forced to a clear call in progress, whatever the group's state was
            // before.
            group.State = GroupState.GroupCallInProgressInClear;
            // The total and active member counts are replaced on every callback, not merged.
            group.LargeGroupInfo =  new LargeGroupInfo(totalUsers, activeUsers);

            // update of large group params should be sent (for listening only it is the way to set that group is large)
            _es.GetEvent<PtxGroupUpdated>().Publish(group);
            return true;
        }

        /// <summary>
        /// GetGroup yields null for a zero id or a group that is not a cabinet group, and then
        /// nothing is changed or published.
        /// </summary>
        public bool GroupIsLargeChanged(GroupId groupId, bool isLarge)
        {
            LoggerHelper.Debug($"IprsRemoteUi: GroupIsLargeChanged ={groupId} isLarge={isLarge}");
            // existed reflects the registry before the lookup, and PublishGroupEvent uses it to
            // choose between Added and Updated.
            var group = GetGroup(groupId, out var existed);

            if (group != null)
            {
                group.IsLarge = isLarge;

                PublishGroupEvent(group, existed);
            }
            return true;
        }

        /// <summary>
        /// Uses the same filter and publish path as GroupIsLargeChanged, but updates the mute flag.
        /// </summary>
        public bool GroupIsMicMutedChanged(GroupId groupId, bool isMicMuted)
        {
            LoggerHelper.Debug($"IprsRemoteUi: GroupIsMicMutedChanged groupId={groupId} isMuted={isMicMuted}");
            var group = GetGroup(groupId, out var existed);

            if (group != null)
            {
                group.IsMicMuted = isMicMuted;

                PublishGroupEvent(group, existed);
            }
            return true;
        }

        #endregion
        ///
        /// Members
        /// 

        #region members

        private PTXContact GetContact(Contact contact, out bool existed)
        {
            // existed is read before GetOrCreate, so it reports whether the contact was known
            // before this callback. The state is always overwritten, while an empty name never
            // replaces a stored one.
            existed = PTXContact.Exists(contact.m_id);
            var ptxContact = PTXContact.GetOrCreate(contact.m_id);

            ptxContact.State = contact.m_state;

            if (!string.IsNullOrEmpty(contact.m_name))
                ptxContact.Name = contact.m_name;

            return ptxContact;
        }

        /// <summary>
        /// Adds the group to the contact's membership and publishes Added or Updated based on the
        /// contact's earlier presence. No group event is published.
        /// </summary>
        public bool ContactAddedToGroup(GroupId groupId, Contact contact)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ContactAdded {contact} to group {groupId}");
            var ptxContact = GetContact(contact, out var existed);

            ptxContact.AddGroup(groupId.ToGroupIdentifier());

            PublishContactEvent(ptxContact, existed);
            return true;
        }

        /// <summary>
        /// The caller's existed flag alone picks Updated or Added. The registry is not checked
        /// again, and the second tuple item is always null.
        /// </summary>
        private void PublishContactEvent(PTXContact contact, bool existed)
        {
            LoggerHelper.Debug($"IprsRemoteUi: PublishContactEvent contact={contact} existed={existed}");

            if (contact == null)
                return;

            // existed parameter is received directly from iprs, so all decisions can be made based on it
            // so it is not required for ui to check whether contact is exist or not
            if (existed)
                _es.GetEvent<PtxContactUpdated>().Publish((contact, null));
            else
                _es.GetEvent<PtxContactAdded>().Publish((contact, null));
        }

        /// <summary>
        /// Added is sent the first time a group is announced, and every later change sends Updated.
        /// </summary>
        private void PublishGroupEvent(PTXContactGroup group, bool existed)
        {
            LoggerHelper.Debug($"IprsRemoteUi: PublishGroupEvent group={group} existed={existed}");

            if (group == null)
                return;

            // EventState decides together with existed. A group that is in the registry but was
            // never announced through here, for example one created by GroupSessionInfoChanged,
            // still gets Added.
            if (existed && group.EventState == GroupEventState.AddedEventSent)
            {
                _es.GetEvent<PtxGroupUpdated>().Publish(group);
            }
            else
            {
                // EventState is set before publishing, so a subscriber that triggers another
                // change during the Added event gets Updated for it.
                group.EventState = GroupEventState.AddedEventSent;
                _es.GetEvent<PtxGroupAdded>().Publish(group);
            }
        }

        /// <summary>
        /// If the contact is unknown, nothing is published, and the callback still reports success.
        /// </summary>
        public bool ContactRemoved(GroupId groupId, ulong contactId)
        {
            var contact = PTXContact.Get(contactId);
            // The lookup uses Get, not GetOrCreate, so a removal never creates a contact.
            if (contact == null)
                return true;

            var groupIdent = groupId.ToGroupIdentifier();
            // Only the one group is removed from the contact's membership. The contact itself
            // stays in the registry.
            contact.RemoveGroup(groupIdent);
            LoggerHelper.Debug($"IprsRemoteUi: ContactRemoved group={groupId} contact={contactId}");

            // The contact-removed event carries the group, so subscribers can tell which
            // membership ended.
            _es.GetEvent<PtxContactRemoved>().Publish((contact, groupIdent));
            // Radio groups additionally notify session subscribers with the contact id and the
            // group id.
            if (groupIdent.Type.Equals(PTXCallType.Radio))
                _es.GetEvent<SessionContactRemoved>().Publish((contactId, groupIdent.ID));

            return true;
        }

        /// <summary>
        /// The contact is created if missing but is always published as Updated, never as Added.
        /// </summary>
        public bool ContactNameChanged(ulong contactId, string newName)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ContactNameChanged contactId={contactId} newName={newName}");
            
            var contact = PTXContact.GetOrCreate(contactId);
            contact.Name = newName;

            // The existed flag is passed as true without a lookup, so a contact first seen through
            // this callback reaches subscribers only as an update.
            PublishContactEvent(contact, true);
            return true;
        }

        /// <summary>
        /// Like ContactNameChanged, this creates the contact if needed and always publishes
        /// Updated. oldState is only logged.
        /// </summary>
        public bool ContactStateChanged(ulong userId, UserState oldState, UserState newState)
        {
            LoggerHelper.Debug($"IprsRemoteUi: contactId={userId} oldState={oldState} newState={newState}");

            var contact = PTXContact.GetOrCreate(userId);
            contact.State = newState;

            // The existed flag is always true here.
            PublishContactEvent(contact, true);
            return true;
        }

        #endregion members

        ///
        /// Groups
        /// 

        #region group

        private PTXContactGroup GetGroup(GroupId groupId, out bool existed)
        {
            // Cleared first so that both early null returns report the group as not existing.
            existed = false;

            // id = 0 means use member session
            if (groupId.m_id_num == 0)
            {
                // also bad event received, should return null
                return null;
            }

            // Only cabinet groups of type GROUP reach the registry. Every other kind returns null
            // and is never created.
            if (groupId.m_type.m_cab_type != CABGroupType.GROUP)
                return null;


            var groupIdent = groupId.ToGroupIdentifier();
            // Read before GetOrCreate, so it reflects the registry before this call, while the
            // return value always exists after it.
            existed = PTXContactGroup.Exists(groupIdent);

            return PTXContactGroup.GetOrCreate(groupIdent);
        }

        /// <summary>
        /// Copies the name, state, large, mute and affiliation fields from the core's record onto
        /// the group. A filtered id (zero, or not a cabinet group) changes nothing.
        /// </summary>
        public bool GroupAdded(Group pGroup)
        {
            var group = GetGroup(pGroup.m_id, out var existed);

            // existed is deliberately passed as false, so Added is sent even for a group that was
            // already known, and EventState becomes AddedEventSent.
            if (group != null)
            {
                group.Name = pGroup.m_name;
                group.State = pGroup.m_state;
                group.IsLarge = pGroup.m_bIsLargeGroup;
                group.IsMicMuted = pGroup.m_bIsMicMuted;
                group.IsAffiliated = pGroup.m_bIsAffiliated;

                LoggerHelper.Debug($"IprsRemoteUi: new GroupAdded {group}");
                
                // publish group
                PublishGroupEvent(group, false);
            }

            return true;
        }

        /// <summary>
        /// Removal happens only for a group that was known before this call.
        /// </summary>
        public bool GroupRemoved(GroupId groupId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: GroupRemoved {groupId}");
            
            var group = GetGroup(groupId, out var existed);
            // A group GetGroup filters out reports existed as false, so group is never null inside
            // this block.
            if (existed)
            {
                // Marked Removed before it leaves the registry, so subscribers still holding the
                // object can see that it is gone.
                group.EventState = GroupEventState.Removed;
                // The registry entry is removed before the event, so handlers that look the id up
                // find nothing.
                PTXContactGroup.TryRemove(groupId.ToGroupIdentifier());
                _es.GetEvent<PtxGroupRemoved>().Publish(group);
            }
            return true;
        }

        /// <summary>
        /// Sets the name on a known group or a newly created one, then publishes Added or Updated
        /// through PublishGroupEvent.
        /// </summary>
        public bool GroupNameChanged(GroupId groupId, string name)
        {
            LoggerHelper.Debug($"IprsRemoteUi: GroupNameChanged {groupId}, name={name}");

            var group = GetGroup(groupId, out var existed);

            // group could be another type as NotPtt or nonCabinet, should not be received by ui
            if (group != null)
            {
                group.Name = name;
                PublishGroupEvent(group, existed);
            }
            return true;
        }

        /// <summary>
        /// Same path as GroupNameChanged, replacing the group state instead.
        /// </summary>
        public bool GroupStateChanged(GroupId groupId, GroupState state)
        {
            LoggerHelper.Debug($"IprsRemoteUi: GroupStateChanged {groupId}, state={state}");

            var group = GetGroup(groupId, out var existed);

            if (group != null)
            {
                group.State = state;
                PublishGroupEvent(group, existed);
            }

            return true;
        }

        
        #endregion group

        /// <summary>
        /// Assigned after core is received, can be used from every place
        /// </summary>
        public IPTXService PTX { get; set; }

        /// <summary>
        /// Gets task which is completed when we are signed out via IPRS
        /// </summary>
        /// <returns></returns>
        public Task GetSignoutTask()
        {
            // Each call makes its own completion source, so several waiters can be pending at
            // once, and the next NOT_LOGIN completes every one of them.
            var tcs = new TaskCompletionSource<bool>();
            Action handler = null;
            handler = () =>
            {
                // The handler unsubscribes itself before completing, so a task completes at most
                // once and no handler outlives its sign-out.
                OnSignOut -= handler;
                tcs.TrySetResult(true);
            };
            // Subscribing after the last NOT_LOGIN has passed does not complete the task. It waits
            // for the next one.
            OnSignOut += handler;
            return tcs.Task;
        }


        /// <summary>
        /// Updates one contact's call membership for a group. When the contact is in an ad hoc call
        /// the registry has not seen yet, that ad hoc group is also created and announced. Added or
        /// Updated for the contact is published once, after all changes.
        /// </summary>
        public bool ContactGroupCallChanged(GroupId groupId, Contact contact, bool addedOrRemoved)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ContactGroupCallChanged group={groupId} contact={contact} addedOrRemoved={addedOrRemoved}");

            // existedContact is taken before any change, so a contact first seen here goes out as
            // Added.
            var ptxContact = GetContact(contact, out var existedContact);
            
            // we have to constract new groups list here to minimize number of events (event per group can be 
            // be published later, not here, all contacts in list will raise this)
            // also if group is mentioned in both lists it will not be removed

            var inGroups = new List<GroupIdentifier>(2)
            {
                groupId.ToGroupIdentifier()
            };
            
            // there is a complicated logic here - adhoc as secondary group is not known by ui,
            // so it should be created when required (when contact adhoc as filed is setup)
            if (contact.m_current_group_call_id.m_id_num != 0)
            {
                // Reached only for a nonzero current call id. A zero id leaves the ad hoc group to
                // be named later by GroupNameChanged.
                var adhocId = contact.m_current_group_call_id.ToGroupIdentifier();
                // Only an ad hoc id not yet in the registry is created here. An ad hoc group that
                // already exists is not added to inGroups.
                if (adhocId.Type == PTXCallType.AdHoc && !PTXContactGroup.Exists(adhocId))
                {
                    // The name depends on _lastIncomingAdHocId: an id that matches the last
                    // accepted ad hoc call gets the incoming label, and any other id gets the
                    // outgoing timestamp form.
                    var group = PTXContactGroup.GetOrCreate(adhocId);
                    // group is created by iprs for both incoming and outgoing adhoc's
                    // for incoming group name will be set later by groupNameChanged event (same for null values of m_current_group_call_id member)
                    // for outgoing adhoc group name will be set by "ContactJoinedReasonArrived" event which is delivered to calllogservice
                    group.Name = adhocId.ID == _lastIncomingAdHocId
                        ? LocalizeMarkupExtension.Localize<string>("IncomingAdhoc_Lbl")
                        : LastOutgoingAdHocTimestamp + " " + LocalizeMarkupExtension.Localize<string>("AdHoc_Lbl");
                    
                    // Added is published directly, without setting EventState, and the ad hoc id
                    // joins the list only when it differs from the target. For example, target
                    // group 10 with ad hoc call 55 gives the list 10 and 55, while ad hoc 10 gives
                    // just 10.
                    _es.GetEvent<PtxGroupAdded>().Publish(group);
                    // adding adhoc group to target group
                    if (adhocId.ID != groupId.m_id_num)
                        inGroups.Add(adhocId);
                }
            }
            
            // but it still wont be worked if these callds has come in unexpected order (not ContactGroupCallChanged->ContactGroupsDone)

            if (addedOrRemoved)
            {
                // Joining adds every group in the list to the contact's membership, but only the
                // target group's id to the contact's sessions.
                ptxContact.AddGroups(inGroups);
                // Leaving only removes the session. The group membership recorded here stays on
                // the contact.
                ptxContact.AddToSession(groupId.m_id_num);
            }
            else
                ptxContact.RemoveFromSession(groupId.m_id_num);

            PublishContactEvent(ptxContact, existedContact);
            return true;
        }

        #region not yet implemented iprs functions

        /// <summary>
        /// Acknowledges the alert to the core before anything else, then raises an incoming-alert
        /// request to talk for the sender. The timeout is only logged.
        /// </summary>
        public bool QueryIncomingAlert(ulong callId, string callName, uint timeoutMs)
        {
            // The acknowledgement is always the user-press event, sent with a zero argument and no
            // data pointer.
            const UiEvent uiEvent = UiEvent.UserPressAlert;
            LoggerHelper.Debug($"IprsRemoteUi: QueryIncomingAlert event:{uiEvent} name={callName} timeoutMs={timeoutMs}");

            // acknowledge alert, send "OnUiEvent" to ipds
            _core.OnUiEvent(uiEvent, 0, IntPtr.Zero);

            // The alert id is used as a contact id. The core's name is kept only if the contact
            // has none.
            var contact = PTXContact.GetOrCreate(callId);
            if (string.IsNullOrEmpty(contact.Name))
                contact.Name = callName;

            // CallService gets this through the same event as incoming calls, told apart by the
            // IncomingAlert record type.
            _es.GetEvent<PtxRequestToTalkArrived>().Publish((contact, CallLogRecordType.IncomingAlert, callId, null));
            return true;
        }

        /// <summary>
        /// Publishes who holds the floor in a call. Status and talker follow three cases: own talk
        /// gives PendingInviterAsk with no talker; another named talker gives PendingForOtherAsk
        /// with that contact; an empty name from someone else leaves NoTalker and a null talker.
        /// </summary>
        public bool SetCurrentTalker(bool isMe, string talkerName, ulong talkerId, ulong pCallId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SetCurrentTalker isMe={isMe} talkerName={talkerName} talkerId={talkerId} pCallId={pCallId}");

            // it is null for self talk, iprs does not sent SET_CURRENT_TALKER for ourselfs
            // so we have modify called ourself
            PTXTalkerStatus status = PTXTalkerStatus.NoTalker;
            // Stays null for own talk and for NoTalker, so subscribers must allow a null contact.
            PTXContact talker = null;
            if (isMe)
            {
                status = PTXTalkerStatus.PendingInviterAsk;
            }
            else if (!string.IsNullOrEmpty(talkerName))
            {
                // The talker is created by id if unknown, so a talker can be shown before any
                // membership callback has mentioned them.
                status = PTXTalkerStatus.PendingForOtherAsk;
                talker = PTXContact.GetOrCreate(talkerId);

                // A stored name made only of digits counts as a placeholder. For example, a
                // contact named "1234" takes the reported name, while a contact with letters in
                // its name keeps it.
                if (string.IsNullOrEmpty(talker.Name) || IsNumberOnly(talker.Name))
                    talker.Name = talkerName;

                // underhelming adding of talker: if talker not having id in contacks list it will be not added until 
                // MemberAddedToGroup event is delivered (delayed)

                if (PTXContactGroup.Get(pCallId) is PTXContactGroup group && !group.Presence.Contains(talker))
                {
                    // If the call's group exists and its presence list lacks the talker, the
                    // talker is attached to that group and to its session, then published as
                    // Updated.
                    talker.AddGroup(group.Identifier);
                    talker.AddToSession(pCallId);
                    PublishContactEvent(talker, true);
                }
            }

            // UTC time is taken when the callback arrives, so subscribers can order talker
            // changes.
            _es.GetEvent<PTXTalkerNameArrived>().Publish((status, talker, pCallId, DateTime.UtcNow));
            return true;
        }

        /// <summary>
        /// Returns true when every character is an ASCII digit. An empty string also gives true,
        /// which is why the caller checks for empty first.
        /// </summary>
        private bool IsNumberOnly(string str)
        {
            return str.All(c => c >= '0' && c <= '9');
        }


        /// <summary>
        /// Used to retrieve clientservices directly from core object
        /// </summary>
        public ClientServices SupportedServices { get; set; } 

        /// <summary>
        /// Messages that need no dialog are turned into events and return early. Every other
        /// message shows a dialog whose title defaults to the error label and whose text defaults
        /// to the enum name. A value not listed in the switch therefore still shows a dialog with
        /// its raw name.
        /// </summary>
        public bool ShowBriefMessage(UIBriefMessage msg, ulong id)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ShowBriefMessage msg={msg}, id={id}");
            string title = LocalizeMarkupExtension.Localize<string>("Error_Lbl");
            string message = msg.ToString();
            // Always an OK box. No case changes it.
            UserMessageOption options = UserMessageOption.OkBox;
            
            // first lets handle small bunch of messages we care here
            switch (msg)
            {
                // These four cases replace only the text and keep the default error title.
                case UIBriefMessage.PTX_LEE_GENERAL_ERROR:
                    message = LocalizeMarkupExtension.Localize<string>("PTXGEneralErr_Msg");
                    break;
                case UIBriefMessage.RECEIVER_NAME_ERROR_MEMBER_UNKNOWN:
                    message = LocalizeMarkupExtension.Localize<string>("PTXContactAnavailable_Msg");
                    break;
                case UIBriefMessage.ERROR_ADD_GROUP_MAX:
                    message = LocalizeMarkupExtension.Localize<string>("ErrMaxLimit_Msg");
                    break;
                case UIBriefMessage.ERROR_ADD_GROUP_MEMBERS:
                    message = LocalizeMarkupExtension.Localize<string>("ErrMaxMemInGroupLimit_Msg");
                    break;
                // Chat failures, bad PTT requests and incomplete member searches are handled by
                // subscribers, and no dialog is shown.
                case UIBriefMessage.CHAT_REQUEST_FAILED:
                    _es.GetEvent<ChatRequestFailed>().Publish();
                    return true;
                // A dialog appears only when the contact is known and still belongs to a contact
                // list group. Otherwise the message is logged, and the method returns without
                // showing anything.
                case UIBriefMessage.NO_PERMISSION_TO_DELETE_CONTACT:
                    title = LocalizeMarkupExtension.Localize<string>("NoPermit_Title");
                    var badRemoveContact = PTXContact.Get(id);
                    if (badRemoveContact != null)
                    {
                        // The name is looked up again by id. It is the same contact found just
                        // above, so the text is its name followed by the localized message.
                        if (badRemoveContact.InGroups.Any(g => g.Type.Equals(PTXCallType.ContactList)))
                        {
                            message = (PTXContact.Get(id)?.Name + " " +
                                       LocalizeMarkupExtension.Localize<string>("NoDeleteOCL_Msg"));
                        } 
                        else
                        {
                            // A known contact outside every contact list group produces only an
                            // error log.
                            LoggerHelper.Error($"{badRemoveContact.Name} bad remove requested, contact not exist in contact list, already removed");
                            return true;
                        }
                    }
                    else
                    {
                        // An unknown id produces only an error log.
                        LoggerHelper.Error($"uncertain reason, error about NO_PERMISSION_TO_DELETE_CONTACT");
                        return true;
                    }
                    break;
                // The id is passed on to PTT subscribers instead of being shown.
                case UIBriefMessage.BAD_PTT_REQUEST:
                    _es.GetEvent<PTXBadPTTArrived>().Publish(id);
                    return true;
                // Both the title and the text use the same localized label, and the text is
                // prefixed with the contact's name. An unknown id leaves the name empty, so the
                // text starts with a space.
                case UIBriefMessage.ERROR_ADD_MEMBER:
                    title = LocalizeMarkupExtension.Localize<string>("AlreadyExist_Title");
                    message = (PTXContact.Get(id)?.Name + " " +
                               LocalizeMarkupExtension.Localize<string>("AlreadyExist_Title"));
                    break;
                // Search subscribers get the same finish event that ShowSearchResults raises for
                // its last batch.
                case UIBriefMessage.MEMBER_LIST_SEARCH_INCOMPLETE:
                    _es.GetEvent<SearchContactResultFinished>().Publish();
                    return true;
            }

            LoggerHelper.Debug(message);

            // The dialog task is not awaited, so the core gets true before the user closes the
            // dialog.
            UserInteractionHelper.ShowInfoMessageAsync(message, title, options);
            return true;
        }

        /// <summary>
        /// Marks the dispatcher as logged out of IPRS for every message, shows a logged-out dialog,
        /// waits for it to close, then publishes PTXLoggedinElsewhere. A message outside the switch
        /// still goes through all steps, with an empty title and text.
        /// </summary>
        public async Task<bool> ShowMessage(UIMessage msg)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ShowMessage msg={msg}");
            // Cleared before the dialog, so other code sees the logged-out state while the user is
            // still reading.
            _di.IsIPRSLoggedIn = false;
            var message = string.Empty;
            var title = string.Empty;

            switch (msg)
            {
                // Four of the cases share the logged-out title and differ only in the text key.
                case UIMessage.DUPLICATED:
                    message = LocalizeMarkupExtension.Localize<string>("PTXLoggedOutElswhere_Msg");
                    title = LocalizeMarkupExtension.Localize<string>("PTXLoggedOut_Title");
                    break;
                case UIMessage.NO_PERMISSION:
                    message = LocalizeMarkupExtension.Localize<string>("PTXLoggedOutUserDelOrSusByAd_Msg");
                    title = LocalizeMarkupExtension.Localize<string>("PTXLoggedOut_Title");
                    break;
                case UIMessage.BILLING:
                    title = LocalizeMarkupExtension.Localize<string>("PTXLoggedOut_Title");
                    message = LocalizeMarkupExtension.Localize<string>("PTXLoggedOutNoCredit_Msg");
                    break;
                case UIMessage.BIND_ERROR:
                    title = LocalizeMarkupExtension.Localize<string>("PTXLoggedOut_Title");
                    message = LocalizeMarkupExtension.Localize<string>("PTXLoggedCannotBindSocket_Msg");
                    break;
                case UIMessage.USER_BLOCKED:
                    title = LocalizeMarkupExtension.Localize<string>("PTXLoggedOut_Title");
                    message = LocalizeMarkupExtension.Localize<string>("BlockedUser");
                    break;
            }

            // Only the resolved strings are logged here. The raw enum value was logged on entry.
            LoggerHelper.Debug("IprsRemoteUi: ShowMessage message=" + message + " title=" + title);
            await UserInteractionHelper.ShowMessageAsync(message, title);

            // Published only after the dialog is closed, so subscribers act after the user has
            // acknowledged it.
            _es.GetEvent<PTXLoggedinElsewhere>().Publish();
            return true;
        }

        public bool ShowActiveServer(string msg)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ShowActiveServer msg={msg}");
            return true;
        }

        public bool ShowDenial(DenialReason reason)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ShowDenial reason={reason}");
            _es.GetEvent<PTXSignInDenialArrived>().Publish(reason);
            return true;
        }

        public bool ShowPasswordDenial(DenialReason reason, string ixnenixAddress, uint maxAttempts, uint attempts)
        {
            LoggerHelper.Debug($"IprsRemoteUi: ShowPasswordDenial reason={reason} ixnenixAddress={ixnenixAddress} maxAttempts={maxAttempts} attempts={attempts}");
            _es.GetEvent<PTXPasswordDenialArrived>().Publish((reason, ixnenixAddress, maxAttempts, attempts));

            return true;
        }

        /// <summary>
        /// The address arrives as an unsigned number. IPAddress.Parse reads a single decimal number
        /// as the whole IPv4 address, most significant byte first, so 16777217 gives 1.0.0.1. The
        /// dotted string is then stored.
        /// </summary>
        public bool SetPrimarySystemIP(uint ip)
        {
            var ipAddress = IPAddress.Parse(ip.ToString()).ToString();

            _di.PrimarySystemIP = ipAddress;
            return true;
        }

        /// <summary>
        /// Same conversion as for the primary address, stored as the secondary server.
        /// </summary>
        public bool SetSecondarySystemIP(uint ip)
        {
            var ipAddress = IPAddress.Parse(ip.ToString()).ToString();

            _di.SecondarySystemIP = ipAddress;
            return true;
        }

        /// <summary>
        /// Same conversion again, stored as the server currently in use.
        /// </summary>
        public bool SetActiveSystemIP(uint ip)
        {
            var ipAddress = IPAddress.Parse(ip.ToString()).ToString();

            _di.ActiveSystemIP = ipAddress;

            return true;
        }

        /// <summary>
        /// Publishes whether the PTT button should be enabled for the given call id. No button
        /// state is kept here.
        /// </summary>
        public bool EnablePttButton(bool enable, ulong callId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: EnablePttButton enable={enable} callId={callId}");
            _es.GetEvent<PTXPttStatusArrived>().Publish((enable, callId));
            return true;
        }

        /// <summary>
        /// Publishes whether the end button should be enabled for the given call id.
        /// </summary>
        public bool EnableEndButton(bool enable, ulong callId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: EnableEndButton enable={enable} callId={callId}");
            _es.GetEvent<PTXEndStatusArrived>().Publish((enable, callId));
            return true;
        }

        /// <summary>
        /// Publishes the dispatcher's own member id.
        /// </summary>
        public bool SetMyId(ulong ownId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SetMyId type={ownId}");
            _es.GetEvent<PTXDispatcherOwnIDArrived>().Publish(ownId);
            return true;
        }

        // SOS
        public bool SosReceived(uint serverSosId, ulong senderId)
        {
            // The sender is created in the contact registry if unknown, so subscribers always get
            // a contact object.
            LoggerHelper.Debug($"IprsRemoteUi: SosReceived serverSosId={serverSosId} senderId={senderId}");
            var contact = PTXContact.GetOrCreate(senderId);

            // The server's SOS id goes out unchanged with the contact.
            _es.GetEvent<SosDirectReceived>().Publish((contact, serverSosId));

            return true;
        }

        /// <summary>
        /// Drops emergency end and request acknowledgement actions. Six action types become
        /// requests to talk with their own record types and pass extraData through. Every other
        /// action becomes an SosAction, which carries the contact that performed it and is
        /// published with the SOS id and the initiator.
        /// </summary>
        public bool SosActionRecevied(ulong initiatorId, global::IprsHandler.SosActionType actionType, ulong sosId, ulong byId, string extraData)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SosActionRecevied SosId={sosId} initiatorId={initiatorId}, actionType={actionType}, byId={byId}");
            if (actionType != global::IprsHandler.SosActionType.SOS_ACTION_EMG_END && actionType != global::IprsHandler.SosActionType.SOS_ACTION_REQUEST_ACKED)
            {
                // These six types are routed through CallService instead of the SOS action event.
                if (actionType == global::IprsHandler.SosActionType.SOS_ACTION_INVITE_TO_RTT_ENDED ||
                    actionType == global::IprsHandler.SosActionType.SOS_ACTION_INVITE_TO_RTT_PROGRESS ||
                    actionType == global::IprsHandler.SosActionType.SOS_ACTION_INVITE_TO_RTT_ACKED ||
                    actionType == global::IprsHandler.SosActionType.SOS_ACTION_CALL_IN_PROGRESS ||
                    actionType == global::IprsHandler.SosActionType.SOS_ACTION_NOTIFY_EMG ||
                    actionType == global::IprsHandler.SosActionType.SOS_ACTION_CATALOG_EMERGENCY)
                {
                    // do not convert id to hex string - PTX do it inside

                    var initiator = PTXContact.GetOrCreate(initiatorId);

                    // A new or unnamed initiator is shown by its decimal id until a real name
                    // arrives.
                    if (string.IsNullOrEmpty(initiator.Name))
                        initiator.Name = initiatorId.ToString();

                    // Each of the six types accepted by the outer test has its own case, so None
                    // is only a starting value. For example, CALL_IN_PROGRESS maps to IIRGroupCall
                    // and INVITE_TO_RTT_ACKED maps to IIRPrivateCall.
                    var recordtype = CallLogRecordType.None;
                    switch (actionType)
                    {
                        case global::IprsHandler.SosActionType.SOS_ACTION_NOTIFY_EMG:
                            recordtype = CallLogRecordType.SosNotifyEmergency;
                            break;
                        case global::IprsHandler.SosActionType.SOS_ACTION_CALL_IN_PROGRESS:
                            recordtype = CallLogRecordType.IIRGroupCall;
                            break;
                        case global::IprsHandler.SosActionType.SOS_ACTION_INVITE_TO_RTT_ACKED:
                            recordtype = CallLogRecordType.IIRPrivateCall;
                            break;
                        case global::IprsHandler.SosActionType.SOS_ACTION_INVITE_TO_RTT_ENDED:
                            recordtype = CallLogRecordType.SosInviteToRttEnded;
                            break;
                        case global::IprsHandler.SosActionType.SOS_ACTION_INVITE_TO_RTT_PROGRESS:
                            recordtype = CallLogRecordType.SosInviteToRttProgress;
                            break;
                        case global::IprsHandler.SosActionType.SOS_ACTION_CATALOG_EMERGENCY:
                            recordtype = CallLogRecordType.SosCatalog;
                            break;
                    }

                    // The initiator id fills the call id slot, and extraData is passed as the
                    // fourth item without being read.
                    _es.GetEvent<PtxRequestToTalkArrived>().Publish((initiator, recordtype, initiatorId, extraData));
                }
                else
                {
                    // byId names the contact who performed the action. Both it and the initiator
                    // are created if unknown.
                    var action = new SosAction(actionType, PTXContact.GetOrCreate(byId));
                    _es.GetEvent<PtxSosActionArrived>().Publish((sosId, action, PTXContact.GetOrCreate(initiatorId)));
                }
            }
            return true;
        }

        /// <summary>
        /// Only logs.
        /// </summary>
        public bool SosApproved()
        {
            LoggerHelper.Debug("IprsRemoteUi: SosApproved");
            return true;
        }

        /// <summary>
        /// Only logs the server's SOS id.
        /// </summary>
        public bool SosApprovedAcked(uint serverSosId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SosApprovedAcked serverSosId={serverSosId}");
            return true;
        }

        /// <summary>
        /// Only logs.
        /// </summary>
        public bool SosCleared()
        {
            LoggerHelper.Debug("IprsRemoteUi: SosCleared");
            return true;
        }

        /// <summary>
        /// Only logs the server's SOS id.
        /// </summary>
        public bool SosClearedAcked(uint serverSosId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: SosClearedAcked serverSosId={serverSosId}");
            return true;
        }

        // GPS and 3rd party
        public bool GpsForwardReceived(byte[] buffer)
        {
            // The raw buffer is forwarded without parsing.
            LoggerHelper.Debug("IprsRemoteUi: GpsForwardReceived");
            _es.GetEvent<GpsForwarderPacketReceived>().Publish(buffer);
            return true;
        }

        public bool ThirdPartyForwardReceived(byte[] buffer)
        {
            // The third-party buffer is forwarded unchanged, like the GPS one.
            LoggerHelper.Debug("IprsRemoteUi: ThirdPartyForwardReceived");
            _es.GetEvent<ThirdPartyForwarderPacketReceived>().Publish(buffer);
            return true;
        }

        /// <summary>
        /// Only two response codes change the contact's GPS state, and no event is published here.
        /// Any other code is only logged.
        /// </summary>
        public bool GpsRequestStatusReceived(ulong pTargetId, GpsResponseCode responseCode)
        {
            LoggerHelper.Debug($"IprsRemoteUi: GpsRequestStatusReceived pTargetId={pTargetId} responseCode={responseCode}");

            // The target is created if unknown, so its GPS state can be recorded before any other
            // callback mentions it.
            var contact = PTXContact.GetOrCreate(pTargetId);
            LoggerHelper.Debug($"GPS-request status return from server with code : {responseCode} for contact {contact.Name}");

            // The receiver shares no location, so the contact is marked as having the capability
            // off.
            if (responseCode == GpsResponseCode.NO_PERMISSION_RECEIVER_NOT_SHARING)
                // "I HAVE NO PERMISIONS" TO SEE OTHER MEMBERS
                contact.GpsState = GpsDataState.NoCapabilitySettingsOff;

            // Permission exists but no position has arrived yet.
            if (responseCode == GpsResponseCode.NO_GPS_DATA)
                // dispatcher see "PERMISSIONS" for other member but haven't GPS data yet
                contact.GpsState = GpsDataState.NoData;

            return true;
        }

        // Chat
        public bool TextMessageSent(uint messageId)
        {
            // The store is updated first, and then subscribers get a one-element set with the new
            // state.
            LoggerHelper.Debug($"IprsRemoteUi: TextMessageSent messageId={messageId}");
            // The store is told by message id alone, with the same id that TextMessageAdded
            // recorded.
            _im.MessageSent(messageId);
            _es.GetEvent<TextChatMessageStateArrived>()
                .Publish((PTXChatMessageState.Sent, new HashSet<uint> { messageId }));
            return true;
        }

        public bool TextMessageFailed(uint messageId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: TextMessageFailed messageId={messageId}");
            _im.MessageFailed(messageId);
            _es.GetEvent<TextChatMessageStateArrived>()
                .Publish((PTXChatMessageState.Failed, new HashSet<uint> { messageId }));
            return true;
        }

        public bool TextMessageDelivered(uint messageId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: TextMessageDelivered messageId={messageId}");
            _im.MessageDelivered(messageId);
            _es.GetEvent<TextChatMessageStateArrived>()
                .Publish((PTXChatMessageState.Delivered, new HashSet<uint> { messageId }));
            return true;
        }

        public bool TextMessageRead(uint messageId)
        {
            LoggerHelper.Debug($"IprsRemoteUi: TextMessageRead messageId={messageId}");
            _im.MessageRead(messageId);
            _es.GetEvent<TextChatMessageStateArrived>()
                .Publish((PTXChatMessageState.Read, new HashSet<uint> { messageId }));
            return true;
        }

        /// <summary>
        /// Marks several messages read at once, with a single event.
        /// </summary>
        public bool TextMessageBulkRead(uint[] messageIds)
        {
            LoggerHelper.Debug("IprsRemoteUi: TextMessageBulkRead messageIds=" + string.Join(",", messageIds));
            // The store receives the array as given, duplicates included.
            _im.MessageBulkRead(messageIds);
            // The set drops duplicate ids. For example, ids 3, 3 and 5 publish as 3 and 5.
            _es.GetEvent<TextChatMessageStateArrived>()
                .Publish((PTXChatMessageState.Read, new HashSet<uint>(messageIds)));
            return true;
        }

        /// <summary>
        /// Builds a chat message in the chat found or created from the dialog type and id. It is
        /// added to the store, published as received, and incoming messages are also published as
        /// new.
        /// </summary>
        public bool TextMessageAdded(TextDialogId textDialogId, bool incoming, uint messageId, ulong senderId,
            bool hasImage, string text)
        {
            LoggerHelper.Trace($"IprsRemoteUi: TextMessageAdded textDialogId={textDialogId} " +
                               $"incoming={incoming} messageId={messageId} senderId={senderId} hasImage={hasImage} text={text}");
            // Chats are keyed by dialog type and id together, so a contact and a group with the
            // same number get separate chats.
            var chat = PTXChat.GetOrCreate(new PTXChatId(textDialogId.m_Type, textDialogId.m_ID));
            switch (textDialogId.m_Type)
            {
                case TextDialogType.TEXT_DIALOG_TYPE_P2P:
                    // For a person-to-person dialog, the id is the other member's id, and that
                    // contact is created if unknown.
                    chat.Contact = PTXContact.GetOrCreate(textDialogId.m_ID);
                    break;
                case TextDialogType.TEXT_DIALOG_TYPE_P2G:
                    // For a group dialog, the group must already be known. Otherwise GroupId is
                    // set to null, because Get is used instead of GetOrCreate.
                    chat.GroupId = PTXContactGroup.Get(textDialogId.m_ID)?.Identifier;
                    break;
            }
            // The timestamp is local time at arrival, and the sender name is copied at this
            // moment, so later renames do not change it.
            var message = new PTXChatMessage(messageId, senderId, incoming)
            {
                Chat = chat,
                DateTime = DateTime.Now,
                SenderName = PTXContact.GetOrCreate(senderId).Name,
                MessageText = text,
                // all new incoming messages are not yet been read by user
                MessageState = incoming ? PTXChatMessageState.Received : PTXChatMessageState.New,
                SenderContact = PTXContact.GetOrCreate(senderId)
            };
            // The store gets the message before the events, so handlers can find it there.
            _im.MessageAdded(message, hasImage);
            _es.GetEvent<TextChatMessageReceived>().Publish((message, hasImage));
            // Only incoming messages raise the new-message event. Messages sent from this
            // dispatcher get only the general received event.
            if (incoming) _es.GetEvent<NewIncomingChatMessageArrived>().Publish(message);

            return true;
        }

        /// <summary>
        /// Creates the chat if needed so the state can be published even before any message exists
        /// in it.
        /// </summary>
        public bool TextDialogAvailabilityChanged(TextDialogId textDialogId, bool isAvailable)
        {
            LoggerHelper.Debug(
                $"IprsRemoteUi: TextDialogAvailabilityChanged textDialogId={textDialogId} isAvailable={isAvailable}");
            var chat = PTXChat.GetOrCreate(new PTXChatId(textDialogId.m_Type, textDialogId.m_ID));
            _es.GetEvent<TextChatStateChanged>()
                .Publish((chat, isAvailable ? PTXChatState.Available : PTXChatState.Unavailable));
            return true;
        }

        // Org contacts
        public bool ShowSearchResults(Contact[] contacts, bool isLast)
        {
            // Each contact becomes its own result event, carrying only its name and id.
            LoggerHelper.Debug("IprsRemoteUi: ShowSearchResults contacts=" + string.Join(",", contacts));
            foreach (var contact in contacts)
                _es.GetEvent<SearchContactResultReturned>()
                    .Publish(new PTXSearchContactResult {Name = contact.m_name, Id = contact.m_id});

            // The finish event marks the end of a search that may arrive in several batches.
            if (isLast)
                _es.GetEvent<SearchContactResultFinished>().Publish();
            return true;
        }

        /// <summary>
        /// Only logs the results. No event is published.
        /// </summary>
        public bool ShowOrgContactResults(Contact[] contacts)
        {
            LoggerHelper.Debug("IprsRemoteUi: ShowOrgContactResults contacts=" + string.Join(",", contacts));
            return true;
        }

        /// <summary>
        /// Should not be called because in communicator is not used
        /// </summary>
        /// <param name="priority"></param>
        /// <returns></returns>
        public bool SetTalkerPriority(ulong priority)
        {
            // Only logs the value.
            LoggerHelper.Debug($"IprsRemoteUi: SetTalkerPriority {priority}");
            return true;
        }

        /// <summary>
        /// Application plays his sounds, no need to do it via ui
        /// </summary>
        /// <param name="soundType"></param>
        /// <returns></returns>
        public bool PlaySound(IprsSounds soundType)
        {
            // Maps core sounds onto the application's own sound types. Several core sounds share
            // one sound. The listed silent sounds return true, and any value outside the switch
            // returns false.
            LoggerHelper.Debug($"IprsRemoteUi: PlaySound {soundType}");
            switch(soundType)
            {
                case IprsSounds.SND_BUSY:
                case IprsSounds.SND_ERROR:
                    SoundHelper.Play(SoundType.PTXAlert);
                    break;
                case IprsSounds.SND_NEW_CONTACT:
                case IprsSounds.SND_NEW_MSG:
                    SoundHelper.Play(SoundType.PTXMessage);
                    break;
                case IprsSounds.SND_NEW_CALL:
                case IprsSounds.SND_NEW_ALARM:
                    SoundHelper.Play(SoundType.PTXCall);
                    break;
                case IprsSounds.SND_DISCONNECT:
                    SoundHelper.Play(SoundType.PTXTerminate);
                    break;
                case IprsSounds.SND_KEY:
                case IprsSounds.SND_CONNECT:
                case IprsSounds.SND_PTT_GRANTED:
                case IprsSounds.SND_PTT_DENIED:
                case IprsSounds.SND_PTT_RELEASE:
                case IprsSounds.SND_NEW_SOS:
                case IprsSounds.SND_NEW_IMAGE:
                    break;
                default:
                    // Only values outside every case reach here.
                    return false;
            }
            return true;
        }

        #endregion not yet implemented iprs functions

        #region iprs upgrade and move

        /// <summary>
        /// Fetches an upgrade installer unless one for the same version is already on disk, then
        /// publishes the installer's path. Because the method is async void, the core's call
        /// returns once the first awaited step starts, and the outcome reaches the application only
        /// through PtxUpgradeVersionArrived.
        /// </summary>
        public async void UpgradeVersionReceived(string uri, uint version)
        {
            // A URI without a file extension is completed by scraping a file name from the page.
            // If that fails, an empty string is appended and the URI stays as it was.
            if (!Path.HasExtension(uri))
                uri += DownloadFileName(uri);
            // The packed version number decides the setup name, so two calls for the same version
            // produce the same name.
            var versionInformation = IPRSStructureToAppVersion(version);
            var folder = @"c:\temp\";
            var setupName = $"MDC2000 v{versionInformation}setup";
            var fileName = folder + setupName;
            
            // A failure to create or list the folder is logged and ends the upgrade before any
            // download.
            string[] exists;
            try
            {
                Directory.CreateDirectory(folder);
                exists = Directory.GetFiles(folder, setupName + "*");
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("failed to access upgrade folder:" + folder, ex);
                return;
            }
            // Any file whose name starts with the setup name counts, whatever its extension, so
            // the download is skipped.
            if (exists.Length > 0)
            {
                LoggerHelper.Debug("file already exist:" + exists[0]);
                return;
            }
               
            using (var client = new WebClient())
            {
                try
                {
                    LoggerHelper.Debug("request to download:" + fileName + " from uri:" + uri);
                    // The download goes to a temporary name first, and the rename happens only on
                    // success, so an .exe with this name exists only after a complete download.
                    await client.DownloadFileTaskAsync(new Uri(uri), fileName + ".MT_partial");
                    File.Move(fileName + ".MT_partial", fileName + ".exe");
                    LoggerHelper.Debug("upgrade version file download success.");
                    _es.GetEvent<PtxUpgradeVersionArrived>().Publish(fileName + ".exe");
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error("failed to download file, Uri=" + uri, ex);
                    // The partial file is removed after a failure so the prefix check allows a
                    // later attempt.
                    File.Delete(fileName + ".MT_partial");
                }
            }
        }

        /// <summary>
        /// Moves the dispatcher to another PTT server by fully qualified domain name, then
        /// restarts. The organization id is not used.
        /// </summary>
        public void MoveSiteByOrgReceived(string fqdn, uint organizationId)
        {
            // With no stored details or no site, only an error is logged.
            var site = _di.StoredDetails?.Site;
            if (site!=null)
            {
              // The same domain name means no change. Only a new domain name is stored and
              // triggers a restart.
              if (fqdn != _di.StoredDetails.Site.PTTServer)
                {
                    LoggerHelper.Debug("site fqdn updated, was " + _di.StoredDetails.Site.PTTServer + ", updated to " + fqdn);
                    _di.StoredDetails.Site.PTTServer = fqdn;
                    try
                    {
                        // The restart runs on the WPF UI thread. If there is no dispatcher,
                        // nothing runs, and exceptions from the restart are caught and logged.
                        Application.Current.Dispatcher?.Invoke(() => RestartHelper.Restart(RestartReason.SiteMigration));
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("failed to restart after site moved, ", e);
                    }
                }
                else
                {
                    // not an error, but informational
                    LoggerHelper.Trace("move to site request with same fqdn currently used, do nothing.");
                }
            }
            else
            {
                LoggerHelper.Error("can't move site due to currently used site is erroneous");
            }
        }

        /// <summary>
        /// Gets a setup file name by downloading the page behind the URI and taking the text
        /// between a script array marker and its closing bracket. Any failure, or a status other
        /// than OK, gives an empty string.
        /// </summary>
        private string DownloadFileName(string uri)
        {
            try
            {
                // A plain GET is sent. Network errors and non-success responses that raise
                // exceptions end in the catch below.
                var request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "GET";
                using (var webResponse = request.GetResponse())
                {
                    using (var stream = webResponse.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            using (var streamReader = new System.IO.StreamReader(stream))
                            {
                                // Only an OK response is parsed. Any other status falls through to
                                // the empty result.
                                if (((HttpWebResponse)webResponse).StatusCode.Equals(HttpStatusCode.OK))
                                {
                                    var location = streamReader.ReadToEnd();
                                    // The offset of 12 skips the marker itself. For a page
                                    // containing var arr = ["setup.exe"], the name starts right
                                    // after the opening quote.
                                    var startIndex = location.IndexOf("var arr = [\"", StringComparison.Ordinal) + 12;
                                    // The length runs up to the closing quote and bracket that
                                    // follow, so the example above returns setup.exe.
                                    var length = location.IndexOf("\"]", startIndex, StringComparison.Ordinal) -
                                                 startIndex;
                                    return location.Substring(startIndex, length);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and the method then logs the general failure and
                // returns empty.
                LoggerHelper.Error(ex);
            }

            LoggerHelper.Error("setup file name can't be resolved");
            // Callers append this result directly to the URI.
            return string.Empty;
        }

        #endregion iprs upgrade and move


        /// <summary>
        /// Publishes each address on its own event, in this order. Values are passed without
        /// checks, so null or empty strings reach subscribers as they are.
        /// </summary>
        public bool AddressesReceived(string archiverAddress, string ixnenixAddress, string wfmAddress,
            string lwAddress)
        {
            _es.GetEvent<PtxArchiverAddressArrived>().Publish(archiverAddress);
            _es.GetEvent<PtxIxnenixAddressArrived>().Publish(ixnenixAddress);
            _es.GetEvent<PtxWfmAddressArrived>().Publish(wfmAddress);
            _es.GetEvent<PtxLwAddressArrived>().Publish(lwAddress);
            return true;
        }

        /// <summary>
        /// Tells subscribers that the core asked for crypto keys. The keys are not supplied here.
        /// </summary>
        public bool CryptoKeysRequested()
        {
            _es.GetEvent<PtxCryptoKeysRequested>().Publish();
            return true;
        }

        /// <summary>
        /// The type value is passed on unchanged.
        /// </summary>
        public bool ArcivedInfoChanged(uint type)
        {
            _es.GetEvent<PtxArchivedInfoChanged>().Publish(type);
            return true;
        }

        /// <summary>
        /// Used due to firmware upgrade version format is different on qt GUI level 
        /// and interface level (communicator to iprs). 
        /// Convert IPRS Upgrade Version to 1.3.1.xx (as this serves App Version)
        /// </summary>
        /// <param name="ver">iprs versions packed in uint</param>
        /// <returns></returns>
        private Version IPRSStructureToAppVersion(uint ver)
        {
                // Unpacks 32 bits into four fields: the top 3 bits are major, the next 5 minor,
                // the next 8 patch and the low 16 build. For example, 0x21050010 gives 1.1.5.16.
                // Every field fits in an int, so the conversions cannot overflow.
                uint Major_Year = (ver & 0xE0000000) >> 29;
                uint Minor_Qtr = (ver & 0x1F000000) >> 24;
                uint PatchDay = (ver & 0xFF0000) >> 16;
                uint Build = (ver & 0xFFFF);

                return new Version(
                    Convert.ToInt32(Major_Year),
                    Convert.ToInt32(Minor_Qtr),
                    Convert.ToInt32(PatchDay),
                    Convert.ToInt32(Build)
                );
        }
    }
}

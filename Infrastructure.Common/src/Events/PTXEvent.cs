/*
 * Declares the Prism PubSubEvent types that modules use as message keys through the event
 * aggregator. A publisher and its subscribers get the same event instance by type and pass the
 * payload named in the generic argument. None of these classes adds members, so each one is
 * defined only by its name and payload type. Those without a type argument carry no data and only
 * signal that something happened. Since the aggregator keys on the class, two events with the same
 * payload type, such as the address events below, never reach each other's subscribers.
 */
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Common.Interfaces.SOS;
using Infrastructure.Common.Interfaces.WFM;
using IprsHandler;
using Prism.Events;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Events
{
    public class PTXTerminate : PubSubEvent { }
    public class PtxRequestGroupFinished : PubSubEvent { }
    public class PtxRequestContactListFinished : PubSubEvent { }
    public class PtxGroupAdded: PubSubEvent<IContactGroup> { }
    public class PtxGroupUpdated: PubSubEvent<IContactGroup> { }
    public class PtxGroupRemoved : PubSubEvent<IContactGroup> { }
    /// <summary>
    /// Carries the affected contact together with a List&lt;IContact&gt;. The same list reference
    /// goes to every subscriber, so one that changes the list changes what later subscribers see.
    /// </summary>
    public class PtxContactAdded : PubSubEvent<(IContact contact, List<IContact> contactList)> { }
    public class PtxContactUpdated : PubSubEvent<(IContact contact, List<IContact> contactList)> { }
    /// <summary>
    /// Removal carries a GroupIdentifier instead of a contact list, so it cannot share a handler
    /// signature with the add and update events above.
    /// </summary>
    public class PtxContactRemoved : PubSubEvent<(IContact contact, GroupIdentifier groupId)> { }
    public class PTXStateArrived : PubSubEvent<UIOverallState> { }
    public class PTXOwnNameArrived : PubSubEvent<string> { }
    public class PtxVersionArrived : PubSubEvent<string> { }
    public class PtxUpgradeVersionArrived : PubSubEvent<string> { }
    /// <summary>
    /// The payload is a bare uint with no named fields, so its meaning comes only from what the
    /// publisher puts in it.
    /// </summary>
    public class PtxArchivedInfoChanged : PubSubEvent<uint> { }
    public class PtxArchiverAddressArrived : PubSubEvent<string> { }
    public class PtxIxnenixAddressArrived : PubSubEvent<string> { }
    public class PtxWfmAddressArrived : PubSubEvent<string> { }
    public class PtxLwAddressArrived : PubSubEvent<string> { }
   
    public class PTXDispatcherOwnIDArrived : PubSubEvent<ulong> { }
    public class PTXLicensePermissionArrived : PubSubEvent<uint> { }
    public class PTXPrivilegesArrived : PubSubEvent<DispatcherPrivilege> { }
    /// <summary>
    /// The tuple elements have no names, so subscribers read them as Item1 to Item4: the talker
    /// status, the contact, the ulong and the DateTime, in that order.
    /// </summary>
    public class PTXTalkerNameArrived : PubSubEvent<(Enums.PTXTalkerStatus, IContact, ulong, DateTime)> { }
    /// <summary>
    /// PTT status and end status below share the (bool, ulong) shape. Separate classes keep their
    /// subscriptions apart even though the payloads are interchangeable.
    /// </summary>
    public class PTXPttStatusArrived : PubSubEvent<(bool status, ulong handle )> { }
    public class PTXAudioFileRecordArrived : PubSubEvent<(string fileName, ulong handle, bool isReceiving)> { }
    public class PTXEndStatusArrived : PubSubEvent<(bool status, ulong handle)> { }
    /// <summary>
    /// The tuple bundles the session to answer, the call-log record type, a dispatcher id and a
    /// caller name, so one publish gives subscribers everything in a single object.
    /// </summary>
    public class PtxRequestToTalkArrived : PubSubEvent<(ICallable session, CallLogRecordType callLogRecordType, ulong dispatcherId, string callerName)> { }

    public class TextChatCreated : PubSubEvent<IPTXChat> { }
    public class TextChatRemoved : PubSubEvent<IPTXChat> { }
    public class TextChatStateChanged : PubSubEvent<(IPTXChat chat, Enums.PTXChatState state)> { }
    /// <summary>
    /// The second field tells that the message carries a file: its text is the archiver key and
    /// the file name.
    /// </summary>
    public class TextChatMessageReceived : PubSubEvent<(IPTXChatMessage message, bool hasImage)> { }
    public class ChatRequestFailed : PubSubEvent { }

    /// <summary>
    /// One publish reports a single state for a whole set of message ids. Subscribers share the
    /// same HashSet instance.
    /// </summary>
    public class TextChatMessageStateArrived : PubSubEvent<(Enums.PTXChatMessageState state, HashSet<uint> ids)> { }
    public class TextChatHistoryConversationReceived : PubSubEvent<(IPTXChat chat, DateTime latestTimeStamp, int msgNum)> { }

    //Device
    public class PTXDeviceVolumeChangedByOther : PubSubEvent<(ulong Handle, int Id, EO.Wpf.CheckState state)> { }
    public class PTXBadPTTArrived : PubSubEvent<ulong> { }

    //Session
    public class OtherTalkerInSelectedSessionChanged : PubSubEvent<(string str, string pngLink)>{ }
    public class SessionContactRemoved : PubSubEvent<(ulong id, ulong session)> { }
    public class SessionContactAdded : PubSubEvent<(ulong id, ulong session)> { }
    public class FocusOnGroupItemRequested : PubSubEvent<IContactGroup> { }
    public class ContactsSelected : PubSubEvent<(IList<IContact> contact, IList<IContactGroup> group)> { }
    public class SignedInCompleted : PubSubEvent { }

    //Map
    public class MapTimespanChanged : PubSubEvent { }
    public class MapProviderChanged : PubSubEvent { }

    //Management
    public class PTTEnabledChanged : PubSubEvent<(bool CanTalk, ulong Handle)> { }
    public class EndEnabledChanged : PubSubEvent<(bool CanEnd, ulong Handle)> { }
    public class SessionArrived : PubSubEvent<ISessionData> { }
    public class SessionClosed : PubSubEvent<ISessionData> { }

    public class StartGroupSessionRequested : PubSubEvent<IContactGroup> { }
    public class StartBroadcastOrganizatioSessionRequested : PubSubEvent {}
    public class StartBroadcastGroupsSessionRequested : PubSubEvent { }
    public class StartPrivateSessionRequested : PubSubEvent<(IContact member, ICallFlags flags)> { }
    public class StartAdHocSessionRequested : PubSubEvent<List<IContact>> { }
    public class JoinOngoingAdHocSessionRequested : PubSubEvent<(List<IContact> members, ulong handle)> { }
    /// <summary>
    /// Accepting carries the whole ICallable. Rejecting, below, carries only a ulong, so a reject
    /// subscriber has no session object to work with.
    /// </summary>
    public class AcceptAwaitedCallRequested : PubSubEvent<ICallable> { }
    public class RejectAwaitedCallRequested : PubSubEvent<ulong> { }

    //PublicSearch
    public class SearchContactResultReturned : PubSubEvent<IContactSearchResult> { }
    public class SearchContactResultFinished : PubSubEvent { }
    public class SearchContactFailed : PubSubEvent { }

    //ChatRoom
    public class StartChatRequested: PubSubEvent { }
    public class ProcessContactChatRequested : PubSubEvent<IContact> { }
    public class ProcessGroupChatRequested : PubSubEvent<IContactGroup> { }
    public class NewChatSessionIsStarted : PubSubEvent { }
    public class NewContactAddedToGroupPresence : PubSubEvent<IContact> { }
    public class NewIncomingChatMessageArrived : PubSubEvent<IPTXChatMessage> { }

    // Ambiance Controller
    public class RequestToTalkRequested : PubSubEvent<IContact> { }
    public class EndSessionRequested : PubSubEvent<ISessionContainerVM> { }
    public class ContactListRefreshed : PubSubEvent { }
    // Ambiance Feature
    public class Shutdown : PubSubEvent<Helpers.DeferralSource> { }

    // Sos Caller
    public class SosDirectReceived : PubSubEvent<(IContact contact, uint syscode)> { }
    // EmergencySessions
    public class SosCallRequested : PubSubEvent<object> { }
    // SosRecording
    public class IsRecordingChanged : PubSubEvent<(bool value, ulong SOSHandle, string StreamName)>{ }
    public class RecordingCommentChanged : PubSubEvent<RecordingInfo> { }

    // SOS Feature
    public class MapIconIsBlinkChanged : PubSubEvent<ISosRecord> { }
    public class FocusMapOnContactLocationRequested : PubSubEvent<IContact> { }
    /// <summary>
    /// The payload is a Telerik map Location, which ties subscribers to the Telerik map control
    /// types.
    /// </summary>
    public class FocusMapOnHistoryLocationRequested : PubSubEvent<Telerik.Windows.Controls.Map.Location> { }
    public class ManageContactRequested : PubSubEvent<IContact> { }
    public class ShowNearestUsersAndCenterMapRequested : PubSubEvent<ISosRecord> { }
    public class HideNearestUsersOnTheMapRequested : PubSubEvent<ulong> { }
    // DaisyChain
    public class CurrentTalkerStartedSpeaking : PubSubEvent<(IContact contact, ulong handle, DateTime timestamp)> { }
    public class CurrentTalkerFinishedSpeaking : PubSubEvent<(IContact contact, ulong handle)> { }


    // Organization Settings
    public class IconChanged : PubSubEvent { }
    public class CompanyNameChanged : PubSubEvent<string> { }
    public class DeletePGRequested : PubSubEvent<IContactGroup> { }

    // Map
    public class MapIndexTabChanged : PubSubEvent<int> { }

    // PlacesOfInterest
    public class SyncGroupRequested : PubSubEvent<IContactGroup> { }



    // ContactList SyncGroupRequested, DeletePGRequested, RenamePGRequested, RemoveMemberRequested,
    public class RenamePGRequested : PubSubEvent <(IContactGroup group, string newname)> { }
    public class RemoveMemberRequested : PubSubEvent<(IContactGroup group, List<IContact> contacts)> { }
    public class GpsRefreshRequested : PubSubEvent<IContact> { }
    public class RemoveContactRequested : PubSubEvent<IContact> { }
    public class StartTrackingRequested : PubSubEvent<IContact> { }
    /// <summary>
    /// Both forwarder events pass raw byte arrays by reference. A subscriber that writes into the
    /// array changes the bytes the other subscribers read.
    /// </summary>
    public class GpsForwarderPacketReceived : PubSubEvent<byte[]> { }
    public class ThirdPartyForwarderPacketReceived : PubSubEvent<byte[]> { }

    /// <summary>
    /// The element names PlayFilePath and Date are compile-time labels only. Subscribers can also
    /// deconstruct the tuple by position.
    /// </summary>
    public class RequestPlayItem : PubSubEvent <(string PlayFilePath, DateTime Date)>  { }

    public class PTTButtonExternalDevice: PubSubEvent<bool> { }

    public class SelectNextSession : PubSubEvent { }
    public class SelectAllContactList : PubSubEvent { }
    public class UnselectAllContactList : PubSubEvent { }

    //Mission Control
    public class PrivilegesUpdated: PubSubEvent<DispatcherPrivilege> { }
    public class ArchiveLoggedInChanged : PubSubEvent<bool> { }

    // WFM USER
    public class WfmUserArrived: PubSubEvent <IWfmUserType> { }
    public class WfmUserUpdated : PubSubEvent<IWfmUserType> { }
    public class WfmUserDeleted : PubSubEvent<IWfmUserType> { }

    //MISSION
    public class ProxyWfmNewMissionAdded : PubSubEvent<IMissionType> { }
    public class WfmMissionArrived : PubSubEvent<IMissionType> { }
    public class ProxyWfmMissionUpdated : PubSubEvent<IMissionType> { }
    public class ProxyWfmMissionDeleted : PubSubEvent<IMissionType> { }
    public class WfmMissionDeleted : PubSubEvent<IMissionType> { }

    //LOCATION
    public class ProxyWfmNewLocationAdded : PubSubEvent<ILocationType> { }
    public class ProxyWfmLocationDeleted : PubSubEvent<ILocationType> { }

    //MISSION LIST
    public class ProxyWfmNewMissionListAdded : PubSubEvent<IMissionListType> { }
    public class ProxyWfmMissionListUpdated : PubSubEvent<IMissionListType> { }
    public class ProxyWfmMissionListDeleted : PubSubEvent<IMissionListType> { }

    //CHECK LIST TYPE
    public class ProxyWfmNewCheckListAdded : PubSubEvent<ICheckListType> { }
    public class ProxyWfmCheckListUpdated : PubSubEvent<ICheckListType> { }
    public class ProxyWfmCheckListDelete : PubSubEvent<ICheckListType> { }

    //QUESTION TYPE
    public class ProxyWfmNewQuestionAdded : PubSubEvent<IQuestionType> { }
    public class WfmNewQuestionAdded : PubSubEvent<IQuestionType> { }
    public class ProxyWfmQuestionUpdated : PubSubEvent<IQuestionType> { }
    public class ProxyWfmQuestionDelete : PubSubEvent<IQuestionType> { }
    public class WfmQuestionDeleted : PubSubEvent<IQuestionType> { }

    //REPORT HEADER
    public class WfmReportHeaderUpdated : PubSubEvent<IncidenceTypesOutputPair> { }
    public class WfmReportHeaderAdded : PubSubEvent<IncidenceTypesOutputPair> { }
    public class WfmReportHeaderDeleted : PubSubEvent<IncidenceTypesOutputPair> { }

    //MISSION LIST ASSIGNMENT
    public class ProxyWfmNewMissionListAssignmentAdded : PubSubEvent<IMissionListAssignmentType> { }
    public class WfmMissionListAssignmentArrived : PubSubEvent<IMissionListAssignmentType> { }
    public class ProxyWfmMissionListAssignmentUpdated : PubSubEvent<IMissionListAssignmentType> { }
    public class ProxyWfmMissionListAssignmentDeleted : PubSubEvent<IMissionListAssignmentType> { }
    public class WfmMissionListAssignmentDeleted : PubSubEvent<IMissionListAssignmentType> { }

    // ArchiveMonitor settings
    public class MapLayerAdded: PubSubEvent<UIControls.MapLayers.KmlFile> { }
    public class MapLayerDeleted : PubSubEvent<string> { }

    // LwControler settings
    public class LwProfileAssignmentChanged : PubSubEvent { }
}

/*
 * Declares the command surface of a PTT client: sign-in, list requests, calls and talk control,
 * chat, SOS, personal groups, recording, audio and logging settings, and messages to remote
 * contacts. Most members return void, so any outcome must reach callers by means other than the
 * return value. Per-call commands take a ulong session id, which ties them to one open session.
 */
using EO.Wpf;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Common.Enums;
using IprsHandler;
using System.Collections.Generic;
using System;

namespace Infrastructure.Common.Interfaces.Services
{
    public interface IPTXService
    {
        /// <summary>
        /// Returns a bool, one of the few commands here that report an outcome directly.
        /// </summary>
        bool SignIn(IUserProfileStoredDetails ins);
        void RequestGroupList();
        void RequestContactList();
        void RequestMembersForGroups(IEnumerable<GroupIdentifier> identifiers);
        void CallBroadcastOrganization();
        void CallBroadcastGroups();
        /// <summary>
        /// Calls a list of contacts with optional flags (null when omitted), or a whole group
        /// through the overload below.
        /// </summary>
        void Call(List<IContact> contact, ICallFlags callFlags = null);
        void Call(IContactGroup group);
        void LeaveCurrentCall(ulong sessionID);
		void JoinOngoingAdHoc(List<IContact> contacts, ulong sessionId);
        /// <summary>
        /// PTTDown and PTTUp come as a pair for the same session id.
        /// </summary>
        void PTTDown(ulong sessionID);
        void PTTUp(ulong sessionID);
        void AcceptAwaitedCall(ulong sessionID);
        void RejectAwaitedCall(ulong sessionID);
        void RequestToTalk(IContact contact);
        void RemoveContact(ulong contactId);
        void AddNewContact(ulong contactId, string name);
        void SyncContact(ulong contactId);
        void StartChat(PTXChatId chatID);
        void StartChat(GroupIdentifier group);
        void GetChatConversations();
        void GetChatConversationHistory(PTXChatId id);
        void ClearChatConversationHistory(PTXChatId id);
        /// <summary>
        /// id defaults to 0 and hasImage to false, so a plain text message needs only the chat id
        /// and the text.
        /// </summary>
        void SendTextMessage(PTXChatId chatId, string message, long id = 0, bool hasImage = false);
        void SosApprove(uint sosId);
        void SosClear(uint sosId);
        void StartRecordToFile(ICallIdentifier sessionID);
        void StopRecordToFile(ulong sessionID);
        bool SearchContact(PTXContactsSearchMode mode, string searchPhrase);
        void PersonalGroupAdd(string groupName);
        /// <summary>
        /// Each personal-group member change has a single-contact overload and an overload for many
        /// contacts.
        /// </summary>
        void PersonalGroupMembersAdd(ulong groupID, IEnumerable<IContact> members);
        void PersonalGroupMembersAdd(ulong groupID, IContact member);
        void PersonalGroupDelete(ulong pgID);
        void PersonalGroupMembersRemove(ulong groupID, IEnumerable<IContact> members);
        void PersonalGroupMembersRemove(ulong groupID, IContact member);
        void PersonalGroupEdit(ulong groupIdentifier, string newName);
        /// <summary>
        /// Mute state is given as an EO.Wpf CheckState beside the volume, and
        /// isDefaultNotFromSession defaults to false.
        /// </summary>
        void SetVoiceVolume(int value, ulong sessionID, EO.Wpf.CheckState muteState, bool isDefaultNotFromSession = false);
        void FinishRejectTalker(ulong sessionID);
        /// <summary>
        /// Returns the volume as a uint, while SetVoiceVolume takes an int.
        /// </summary>
        uint GetVoiceVolume(ulong sessionID);
        void SetLogLevel(ushort level, string folderPath);
        void RemoteRecord(bool open, ulong userID, ulong sessionID);
        void NotifyMessagesIncomingRead(ulong senderID, List<uint> unreadMessages);
        void SignOut();
        void SetOutputDevice(int deviceID, ulong sessionID);
        void SetInputDevice(int deviceID, ulong sessionID);
        void SendGpsRequest(IContact contact, bool requestPosition, bool requestTracking, bool requestExpiration);
        /// <summary>
        /// Sends a timeout in seconds, a level and a subject mask to the target contact and reports
        /// a bool.
        /// </summary>
        bool SendLogSettingsToTargetContact(ulong targetId, ushort logTimeoutInSec, Infrastructure.Common.Enums.LogLevel logLevel, LogSubject logSubjectMask);
        void BulkRemoveContact(ulong[] contactIds);
        string GetPTTServerVersion();
        string GetProtocolVersion();
        void SendSosAction(ulong initiatorId, SosActionType type, ulong sosId);
        /// <summary>
        /// Carries both a Version and a numeric versionCode, with takeVersionCode as a separate
        /// flag beside them.
        /// </summary>
        bool SendUpgradeVersion(ulong targetId, System.Version version, double versionCode, bool takeVersionCode, string uri);
        bool SendThirdPartyRequest(ulong targetId, IprsHandler.ThirdPartyTlvTypeValuePair[] buffer);
        bool SetCryptoKeys(byte[] buffer);
    }
}

/*
 * Connects native callbacks to a managed IRemoteUi implementation. GetRawRemoteUi fills a
 * RemoteUiRaw with function pointers, each created from a private delegate that wraps one of this
 * class's methods. When native code calls a pointer, the method converts the raw arguments into
 * managed strings, arrays and structs. These arguments are null-terminated character pointers,
 * length-sized byte buffers, struct pointers and contiguous Contact arrays. The method then
 * forwards them to _impl and returns a bool, in most cases the one _impl returned. The only state
 * besides _impl is _delegates, which keeps every delegate reachable so that its function pointer
 * stays valid while native code may call it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace IprsHandler
{
    /// <summary>
    /// Instance methods are the callback bodies. Their signatures must match the delegate type used
    /// for them in GetRawRemoteUi, or the function pointer would read arguments with the wrong
    /// layout.
    /// </summary>
    internal class RemoteUi
    {
        /// <summary>
        /// Receives every forwarded callback. It is never reassigned, so all pointers handed out by
        /// GetRawRemoteUi reach the same implementation.
        /// </summary>
        private readonly IRemoteUi _impl;
        /// <summary>
        /// Holds each delegate passed to GetPtr. A function pointer from
        /// Marshal.GetFunctionPointerForDelegate is valid only while its delegate is alive, and
        /// this list ties that lifetime to this RemoteUi instance.
        /// </summary>
        private readonly List<object> _delegates = new List<object>();
        /// <summary>
        /// impl is stored without a null check. A null impl only fails later, with a
        /// NullReferenceException inside the first callback that native code makes.
        /// </summary>
        public RemoteUi(IRemoteUi impl)
        {
            _impl = impl;
        }

        public bool Terminate()
        {
            return (_impl.Terminate());
        }

        public bool SetLicensePermissions(uint permissions)
        {
            return _impl.SetLicensePermission(permissions);
        }

        public ClientServices GetClientServices()
        {
            return _impl.GetClientServices();
        }
        public bool SetPrivileges(DispatcherPrivilege privilege)
        {
            return _impl.SetPrivileges(privilege);
        }

        public bool OnTimer()
        {
            return _impl.OnTimer();
        }

        public bool StateChanged(UIOverallState state)
        {
            return _impl.StateChanged(state);
        }

        public unsafe bool SetMyName(char* name)
        {
            // new string(char*) reads UTF-16 characters up to the first '\0' into a managed copy.
            // The name passed on does not depend on the native buffer after this call returns.
            string unloadName = new string(name);
            return (_impl.SetMyName(unloadName));
        }

        public unsafe bool SetOriginatingCall(bool isMicMuted, SessionType callType, ulong callId, char* callName, CallParameters* param)
        {
            string unloadName = new string(callName);
            // A null param pointer becomes a null CallParameters? rather than being dereferenced.
            // Otherwise *param copies the struct by value, so _impl gets data that stays valid
            // after the native call returns.
            CallParameters? parameters = param == null ? (CallParameters?)null : *param;
            return _impl.SetOriginatingCall(isMicMuted, callType, callId, unloadName, parameters);
        }

        public unsafe bool OriginatingCallConnected(bool isMicMuted, SessionType callType, ulong callId, char* callName, CallParameters* param)
        {
            string unloadName = new string(callName);
            // Same conversion as SetOriginatingCall: a null-terminated name copy and an optional
            // struct copy.
            CallParameters? parameters = param == null ? (CallParameters?)null : *param;
            return _impl.OriginatingCallConnected(isMicMuted, callType, callId, unloadName, parameters);
        }

        public bool OriginatingCallFailed(CallFailReason reason, ulong callId)
        {
            return _impl.OriginatingCallFailed(reason, callId);
        }

        public unsafe bool QueryIncomingCall(bool isMicMuted, SessionType callType, ulong callId, char* callName, CallParameters* param)
        {
            // Same conversion as SetOriginatingCall. The incoming call's name and optional
            // parameters are copied before forwarding.
            string unloadName = new string(callName);
            CallParameters? parameters = param == null ? (CallParameters?)null : *param;
            return _impl.QueryIncomingCall(isMicMuted, callType, callId, unloadName, parameters);
        }

        public bool AbortQueryIncomingCall(ulong callId)
        {
            return _impl.AbortQueryIncomingCall(callId);
        }

        public unsafe bool SetIncomingCall(bool isMicMuted, bool isInitiator, SessionType callType, ulong callId, char* callName, CallParameters* param)
        {
            // Unlike the other call callbacks, this one also carries isInitiator, which is why it
            // needs CallDelegate2 instead of CallDelegate.
            string unloadName = new string(callName);
            CallParameters? parameters = param == null ? (CallParameters?)null : *param;
            return _impl.SetIncomingCall(isMicMuted, isInitiator, callType, callId, unloadName, parameters);
        }

        public bool CallDisconnecting()
        {
            return _impl.CallDisconnecting();
        }

        public bool CallEnded(CallEndReason reason, ulong callId)
        {
            return _impl.CallEnded(reason, callId);
        }

        public unsafe bool CallModified(bool isMicMuted, SessionType callType, ulong callId, char* callName, CallParameters* param)
        {
            string unloadName = new string(callName);
            CallParameters? parameters = param == null ? (CallParameters?)null : *param;
            // The native order puts isMicMuted first, but _impl.CallModified takes it last. Keep
            // this argument order matched to the interface if either side changes.
            return _impl.CallModified(callType, callId, unloadName, parameters, isMicMuted);
        }

        public bool ShowCallInfo(ulong userId, ulong callId)
        {
            return _impl.ShowCallInfo(userId, callId);
        }

        public bool ShowCallParticipants(ulong userId, ulong callId)
        {
            return _impl.ShowCallParticipants(userId, callId);
        }

        public bool GroupSessionInfoChanged(GroupType groupType, ulong callId, int totalUsers, int activeUsers)
        {
            return _impl.GroupSessionInfoChanged(groupType, callId, totalUsers, activeUsers);
        }

        public bool GroupIsLargeChanged(IntPtr pGroupId, bool isLarge)
        {
            // PtrToStructure copies the native GroupId into a managed value, so pGroupId must
            // point to a valid GroupId for the duration of this call.
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            return _impl.GroupIsLargeChanged(groupId, isLarge);
        }

        public bool GroupIsMicMutedChanged(IntPtr pGroupId, bool isMicMuted)
        {
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            return _impl.GroupIsMicMutedChanged(groupId, isMicMuted);
        }

        public bool ContactAdded(IntPtr pGroupId, IntPtr pContact)
        {
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            // Both the group id and the contact are copied out of native memory before forwarding,
            // so nothing passed to _impl refers back to the pointers.
            var contact = Marshal.PtrToStructure<Contact>(pContact);
            return _impl.ContactAddedToGroup(groupId, contact);
        }

        public bool ContactRemoved(IntPtr pGroupId, ulong contactId)
        {
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            return _impl.ContactRemoved(groupId, contactId);
        }

        public unsafe bool ContactNameChanged(ulong contactId, char*newName)
        {
            // The new name is read up to its '\0' terminator and copied before forwarding.
            return _impl.ContactNameChanged(contactId, new string(newName));
        }

        public bool ContactStateChanged(ulong userId, UserState oldState, UserState newState)
        {
            return _impl.ContactStateChanged(userId, oldState, newState);
        }

        public bool GroupAdded(IntPtr pGroup)
        {
            // The whole Group struct is marshaled from pGroup. Its managed layout must match the
            // native one for the fields to land correctly.
            var group = Marshal.PtrToStructure<Group>(pGroup);
            return _impl.GroupAdded(group);
        }

        public bool GroupRemoved(IntPtr pGroupId)
        {
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            return _impl.GroupRemoved(groupId);
        }

        public unsafe bool GroupNameChanged(IntPtr pGroupId, char* name)
        {
            // The name is copied before the group id is marshaled. Both conversions finish before
            // _impl is called.
            var nameStr = new string(name);
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            return _impl.GroupNameChanged(groupId, nameStr);
        }

        public bool GroupStateChanged(IntPtr pGroupId, GroupState state)
        {
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            return _impl.GroupStateChanged(groupId, state);
        }

        public bool ContactGroupCallChanged(IntPtr pGroupId, IntPtr pContact, bool addedOrRemoved)
        {
            var groupId = Marshal.PtrToStructure<GroupId>(pGroupId);
            // addedOrRemoved is forwarded unchanged; this method copies the contact and group id
            // and does not read the flag.
            var contact = Marshal.PtrToStructure<Contact>(pContact);
            return _impl.ContactGroupCallChanged(groupId, contact, addedOrRemoved);
        }

        public unsafe bool QueryIncomingAlert(ulong callId, char* callName, uint timeoutMs)
        {
            // The caller's name string is copied; timeoutMs is passed through unchanged in
            // milliseconds.
            string unloadName = new string(callName);
            return _impl.QueryIncomingAlert(callId, unloadName, timeoutMs);
        }

        public unsafe bool SetCurrentTalker(bool isMe, char* talkerName, ulong talkerId, ulong callId)
        {
            var unloadName = new string(talkerName);
            return _impl.SetCurrentTalker(isMe, unloadName, talkerId, callId);
        }

        public bool ShowBriefMessage(UIBriefMessage msg, ulong id)
        {
            return _impl.ShowBriefMessage(msg, id);
        }
        
        public bool ShowMessage(UIMessage msg)
        {
            // ShowMessage on the implementation returns a task. .Result blocks the native calling
            // thread until that task completes, and a fault in the task surfaces here as an
            // AggregateException.
            return _impl.ShowMessage(msg).Result;
        }

        public unsafe bool ShowActiveServer(sbyte* msg)
        {
            // new string(sbyte*) reads 8-bit characters up to the first zero byte, unlike the
            // char* callbacks, which read UTF-16.
            var message = new string(msg);
            return _impl.ShowActiveServer(message);
        }

        public bool ShowDenial(DenialReason reason)
        {
            return _impl.ShowDenial(reason);
        }

        /// <summary>
        /// The address is not null-terminated, so exactly ixnenixAddressSize bytes are copied. ASCII
        /// decoding turns any byte above 127 into '?'.
        /// </summary>
        public unsafe bool ShowPasswordDenial(DenialReason reason, byte* ixnenixAddress, ushort ixnenixAddressSize, uint maxAttempts, uint attempts)
        {
            // A size of zero gives an empty array, so Marshal.Copy copies nothing and the
            // forwarded address is an empty string.
            byte[] ixnenixAddressAscii = new byte[ixnenixAddressSize];
            Marshal.Copy((IntPtr)ixnenixAddress, ixnenixAddressAscii, 0, ixnenixAddressSize);
            string ixnenixAddressStr = System.Text.Encoding.ASCII.GetString(ixnenixAddressAscii);
            return _impl.ShowPasswordDenial(reason, ixnenixAddressStr, maxAttempts, attempts);
        }

        public bool EnablePttButton(bool enable, ulong callId)
        {
            return _impl.EnablePttButton(enable, callId);
        }

        public bool EnableEndButton(bool enable, ulong callId)
        {
            return _impl.EnableEndButton(enable, callId);
        }

        public bool SetMyId(ulong ownId)
        {
            return _impl.SetMyId(ownId);
        }

        public bool SosReceived(uint serverSosId, ulong senderId)
        {
            return _impl.SosReceived(serverSosId, senderId);
        }

        public unsafe bool SosActionReceived(ulong initiatorId, SosActionType action, ulong sosId, ulong byId, byte* extraData, ushort extraDataSize)
        {
            // The extra data is exactly extraDataSize bytes with no terminator. ASCII decoding
            // maps any byte above 127 to '?', and a size of 0 forwards an empty string.
            byte[] extraDataAsScii = new byte[extraDataSize];
            Marshal.Copy((IntPtr)extraData, extraDataAsScii, 0, extraDataSize);
            string extraDataAsStr = Encoding.ASCII.GetString(extraDataAsScii);
            return _impl.SosActionRecevied(initiatorId, action, sosId, byId, extraDataAsStr);
        }

        public bool SosApproved()
        {
            return _impl.SosApproved();
        }

        public bool SosApprovedAcked(uint serverSosId)
        {
            return _impl.SosApprovedAcked(serverSosId);
        }

        public bool SosCleared()
        {
            return _impl.SosCleared();
        }

        public bool SosClearedAcked(uint serverSosId)
        {
            return _impl.SosClearedAcked(serverSosId);
        }

        public unsafe bool GpsForwardReceived(byte* buffer, ushort size)
        {
            // The GPS payload is forwarded as raw bytes, not decoded. A copy is needed so the
            // array stays usable after the native buffer goes away.
            byte[] bufferBytes = new byte[size];
            Marshal.Copy((IntPtr)buffer, bufferBytes, 0, size);
            return _impl.GpsForwardReceived(bufferBytes);
        }

        public unsafe bool ThirdpartyForwardReceived(byte* buffer, ushort size)
        {
            // Same byte copy as GpsForwardReceived. The raw table wires both slots with the same
            // delegate shape.
            byte[] bufferBytes = new byte[size];
            Marshal.Copy((IntPtr)buffer, bufferBytes, 0, size);
            return _impl.ThirdPartyForwardReceived(bufferBytes);
        }

        public bool GpsRequestStatusReceived(ulong targetId, GpsResponseCode responseCode)
        {
            return _impl.GpsRequestStatusReceived(targetId, responseCode);
        }

        public bool TextMessageSent(uint messageId)
        {
            return _impl.TextMessageSent(messageId);
        }

        public bool TextMessageFailed(uint messageId)
        {
            return _impl.TextMessageFailed(messageId);
        }

        public bool TextMessageDelivered(uint messageId)
        {
            return _impl.TextMessageDelivered(messageId);
        }

        public bool TextMessageRead(uint messageId)
        {
            return _impl.TextMessageRead(messageId);
        }

        public unsafe bool TextMessageBulkRead(uint* messageId, uint size)
        {
            // size counts uint elements, not bytes. For example, size 3 allocates three slots and
            // copies 3 * 4 = 12 bytes.
            uint[] messageIds = new uint[size];
            // fixed pins the managed array so the garbage collector cannot move it while
            // MemoryCopy writes into it.
            fixed (uint* copyMessageId = messageIds)
            {
                // The destination capacity equals the copy length, so MemoryCopy fits exactly.
                // With size 0 nothing is copied and _impl receives an empty array.
                Buffer.MemoryCopy(messageId, copyMessageId, size * sizeof(uint), size * sizeof(uint));
            }

            return _impl.TextMessageBulkRead(messageIds);
        }

        public unsafe bool TextMessageAdded(TextDialogId* textDialogId, bool incoming, uint messageId, ulong senderId, bool hasImage, char* text)
        {
            // The dereference copies the TextDialogId struct by value. textDialogId must be
            // non-null because no check precedes the read.
            var dialogId = *textDialogId;
            // The message text is read up to its '\0' terminator; hasImage and the ids pass
            // through unchanged.
            return _impl.TextMessageAdded(dialogId, incoming, messageId, senderId, hasImage, new string(text));
        }

        public unsafe bool TextDialogAvailabilityChanged(TextDialogId* textDialogId, bool isAvailable)
        {
            // The dialog id is copied by value before forwarding, like in TextMessageAdded.
            var dialogId = *textDialogId;
            return _impl.TextDialogAvailabilityChanged(dialogId, isAvailable);
        }

        public bool ShowSearchResults(int numContacts, IntPtr contacts)
        {
            // The native side passes numContacts Contact structs laid out back to back starting at
            // contacts. With zero contacts the loop never reads the pointer.
            Contact[] searchList = new Contact[numContacts];
            int contactSize = Marshal.SizeOf<Contact>();
            for (int i = 0; i < numContacts; i++)
            {
                // Element i starts contactSize * i bytes past the base. If Contact marshals to S
                // bytes, element 2 is read at contacts + 2S, so the managed layout of Contact must
                // match the native stride.
                searchList[i] = Marshal.PtrToStructure<Contact>(contacts + contactSize * i);
            }

            // The second argument is true only when fewer than 15 contacts arrived. For example,
            // 14 results pass true and 15 pass false.
            return _impl.ShowSearchResults(searchList, numContacts < 15);
        }

        public bool ShowOrgContactResults(int numContacts, IntPtr contacts)
        {
            Contact[] orgContactResults = new Contact[numContacts];
            int contactSize = Marshal.SizeOf<Contact>();
            for (int i = 0; i < numContacts; i++)
            {
                // Same back-to-back Contact layout as ShowSearchResults. Here the list is
                // forwarded without the count flag.
                orgContactResults[i] = Marshal.PtrToStructure<Contact>(contacts + contactSize * i);
            }

            return _impl.ShowOrgContactResults(orgContactResults);
        }

        public bool SetTalkerPriority(ulong priority)
        {
            return _impl.SetTalkerPriority(priority);
        }

        public bool PlaySound(IprsSounds soundType)
        {
            return _impl.PlaySound(soundType);
        }

        public unsafe bool UpgradeVersionReceived(byte* uri, ushort size, uint version)
        {
            byte[] buffer = new byte[size];
            // The uri arrives as size bytes with no terminator and is decoded as ASCII.
            Marshal.Copy((IntPtr)uri, buffer, 0, size);
            var str = System.Text.Encoding.ASCII.GetString(buffer);
            _impl.UpgradeVersionReceived(str, version);
            // Reports true once _impl has been called, without depending on any result from it.
            return true;
        }

        public unsafe bool MoveSiteByOrgReceived(byte* fqdn, ushort size, uint organizationId)
        {
            byte[] buffer = new byte[size];
            // The fqdn is length-sized rather than null-terminated, and is decoded the same way as
            // the upgrade uri.
            Marshal.Copy((IntPtr)fqdn, buffer, 0, size);
            var str = System.Text.Encoding.ASCII.GetString(buffer);
            _impl.MoveSiteByOrgReceived(str, organizationId);
            // As in UpgradeVersionReceived, true is returned whatever _impl does with the address.
            return true;
        }

        /// <summary>
        /// Four length-prefixed ASCII buffers arrive in a fixed order: archiver, ixnenix, wfm and lw.
        /// They are decoded in that same order and passed on positionally. Reordering the
        /// parameters here or in AddressesReceivedDelegate would swap the addresses.
        /// </summary>
        private unsafe bool AddressReceived(
            byte* archiveraddress,
            ushort archiverAddresssize,
            byte* itoaddress,
            ushort itoaddresssize,
            byte* wfmaddress,
            ushort wfmaddresssize,
            byte* lwaddress,
            ushort lwaddresssize)
        {
            // buffer is reassigned to a new array for each address because the four sizes differ.
            // Each string is decoded before the next reassignment, so the four results stay
            // independent.
            byte[] buffer = new byte[archiverAddresssize];
            Marshal.Copy((IntPtr)archiveraddress, buffer, 0, archiverAddresssize);
            var archiverStr = System.Text.Encoding.ASCII.GetString(buffer);
            buffer = new byte[itoaddresssize];
            Marshal.Copy((IntPtr)itoaddress, buffer, 0, itoaddresssize);
            var ixnenixStr = System.Text.Encoding.ASCII.GetString(buffer);
            buffer = new byte[wfmaddresssize];
            Marshal.Copy((IntPtr)wfmaddress, buffer, 0, wfmaddresssize);
            var wfmStr = System.Text.Encoding.ASCII.GetString(buffer);
            buffer = new byte[lwaddresssize];
            Marshal.Copy((IntPtr)lwaddress, buffer, 0, lwaddresssize);
            var lwStr = System.Text.Encoding.ASCII.GetString(buffer);
            return _impl.AddressesReceived(archiverStr, ixnenixStr, wfmStr, lwStr);
        }

        /// <summary>
        /// Private and not called from managed code here. It is reachable only through the
        /// CryptoKeysRequested slot of the raw table.
        /// </summary>
        private bool CryptoKeysRequested()
        {
            return _impl.CryptoKeysRequested();
        }

        private bool ArchivedInfoChanged(uint value)
        {
            // Private like CryptoKeysRequested. It returns true once the call completes, without
            // using any result from _impl.
            _impl.ArcivedInfoChanged(value);
            return true;
        }

        public bool SetPrimarySystemIP(uint ip)
        {
            // The address stays a 32-bit uint; this method does no byte-order or text conversion.
            return _impl.SetPrimarySystemIP(ip);
        }

        public bool SetSecondarySystemIP(uint ip)
        {
            return _impl.SetSecondarySystemIP(ip);
        }

        public bool SetActiveSystemIP(uint ip)
        {
            return _impl.SetActiveSystemIP(ip);
        }

        /// <summary>
        /// Adding value to _delegates before taking its pointer keeps the delegate reachable for
        /// this object's lifetime. Without that, the garbage collector could reclaim it and a later
        /// native call would jump to an invalid pointer.
        /// </summary>
        private IntPtr GetPtr<T>(T value)
        {
            _delegates.Add(value);
            return Marshal.GetFunctionPointerForDelegate(value);
        }

        /// <summary>
        /// Each call creates a fresh set of delegates and adds all of them to _delegates. The
        /// delegate type chosen for each slot fixes how the native argument list is read, so a
        /// slot's delegate, its wrapped method and the native signature must agree. Several slots
        /// share one delegate shape, for example the four UintDelegate text-message slots.
        /// AddressesReceived and CryptoKeysRequested point at private methods that exist only for
        /// this table.
        /// </summary>
        public unsafe RemoteUiRaw GetRawRemoteUi() =>
            new RemoteUiRaw
            {
                Terminate = GetPtr<BoolDelegate>(Terminate),
                SetLicensePermissions = GetPtr<SetLicensePermissionsDelegate>(SetLicensePermissions),
                GetClientServices = GetPtr<GetClientServicesDelegate>(GetClientServices),
                SetPrivileges = GetPtr<SetPrivilegesDelegate>(SetPrivileges),
                OnTimer = GetPtr<BoolDelegate>(OnTimer),
                StateChanged = GetPtr<StateChangedDelegate>(StateChanged),
                SetMyName = GetPtr<SetMyNameDelegate>(SetMyName),
                SetOriginatingCall = GetPtr<CallDelegate>(SetOriginatingCall),
                OriginatingCallConnected = GetPtr<CallDelegate>(OriginatingCallConnected),
                OriginatingCallFailed = GetPtr<CallFailDelegate>(OriginatingCallFailed),
                QueryIncomingCall = GetPtr<CallDelegate>(QueryIncomingCall),
                AbortQueryIncomingCall = GetPtr<UlongDelegate>(AbortQueryIncomingCall),
                SetIncomingCall = GetPtr<CallDelegate2>(SetIncomingCall),
                CallDisconnecting = GetPtr<BoolDelegate>(CallDisconnecting),
                CallEnded = GetPtr<CallEndedDelegate>(CallEnded),
                CallModified = GetPtr<CallDelegate>(CallModified),
                ShowCallInfo = GetPtr<ShowCallDelegate>(ShowCallInfo),
                ShowCallParticipants = GetPtr<ShowCallDelegate>(ShowCallParticipants),
                GroupSessionInfoChanged = GetPtr<GroupSessionInfoChangedDelegate>(GroupSessionInfoChanged),
                GroupIsLargeChanged = GetPtr<GroupBooleanChangedDelegate>(GroupIsLargeChanged),
                GroupIsMicMutedChanged = GetPtr<GroupBooleanChangedDelegate>(GroupIsMicMutedChanged),
                ContactAdded = GetPtr<Ptr2Delegate>(ContactAdded),
                ContactRemoved = GetPtr<PtrInt64Delegate>(ContactRemoved),
                ContactNameChanged = GetPtr<NameForIdDelegate>(ContactNameChanged),
                ContactStateChanged = GetPtr<ContactStateChangedDelegate>(ContactStateChanged),
                GroupAdded = GetPtr<PtrDelegate>(GroupAdded),
                GroupRemoved = GetPtr<GroupRemovedDelegate>(GroupRemoved),
                GroupNameChanged = GetPtr<NameForGroupIdDelegate>(GroupNameChanged),
                GroupStateChanged = GetPtr<StateForGroupIdDelegate>(GroupStateChanged),
                ContactGroupCallChanged = GetPtr<Ptr2BoolDelegate>(ContactGroupCallChanged),
                QueryIncomingAlert = GetPtr<QueryIncomingAlertDelegate>(QueryIncomingAlert),
                SetCurrentTalker = GetPtr<SetCurrentTalkerDelegate>(SetCurrentTalker),
                ShowBriefMessage = GetPtr<ShowBriefMessageDelegate>(ShowBriefMessage),
                ShowMessage = GetPtr<ShowMessageDelegate>(ShowMessage),
                ShowActiveServer = GetPtr<ShowActiveServerDelegate>(ShowActiveServer),
                ShowDenial = GetPtr<ShowDenialDelegate>(ShowDenial),
		        EnablePttButton = GetPtr<ButtonDelegate>(EnablePttButton),
		        EnableEndButton = GetPtr<ButtonDelegate>(EnableEndButton),
                SetMyID = GetPtr<UlongDelegate>(SetMyId),
                SosReceived = GetPtr<SosReceivedDelegate>(SosReceived),
                SosActionReceived = GetPtr<SosActionReceivedDelegate>(SosActionReceived),
                SosApproved = GetPtr<BoolDelegate>(SosApproved),
                SosApprovedAcked = GetPtr<UintDelegate>(SosApprovedAcked),
                SosCleared = GetPtr<BoolDelegate>(SosCleared),
                SosClearedAcked = GetPtr<UintDelegate>(SosClearedAcked),
                GpsForwardReceived = GetPtr<GpsForwardReceivedDelegate>(GpsForwardReceived),
                ThirdPartyForwardReceived = GetPtr<GpsForwardReceivedDelegate>(ThirdpartyForwardReceived),
                GpsRequestStatusReceived = GetPtr<GpsRequestStatusReceivedDelegate>(GpsRequestStatusReceived),
                TextMessageSent = GetPtr<UintDelegate>(TextMessageSent),
                TextMessageFailed = GetPtr<UintDelegate>(TextMessageFailed),
                TextMessageDelivered = GetPtr<UintDelegate>(TextMessageDelivered),
                TextMessageRead = GetPtr<UintDelegate>(TextMessageRead),
                TextMessageBulkRead = GetPtr<TextMessageBulkReadDelegate>(TextMessageBulkRead),
                TextMessageAdded = GetPtr<TextMessageAddedDelegate>(TextMessageAdded),
                TextDialogAvailabilityChanged = GetPtr<TextDialogAvailabilityChangedDelegate>
                    (TextDialogAvailabilityChanged),
                ShowSearchResults = GetPtr<ShowSearchResultsDelegate>(ShowSearchResults),
                ShowOrgContactResults = GetPtr<ShowSearchResultsDelegate>(ShowOrgContactResults),
                SetTalkerPriority = GetPtr<UlongDelegate>(SetTalkerPriority),
                PlaySoundUI = GetPtr<PlaySoundDelegate>(PlaySound),
                UpgradeVersionReceived = GetPtr<UpgradeVersionReceivedDelegate>(UpgradeVersionReceived),
                MoveSiteByOrgReceived = GetPtr<MoveSiteByOrgReceivedDelegate>(MoveSiteByOrgReceived),
                AddressesReceived = GetPtr<AddressesReceivedDelegate>(AddressReceived),
                CryptoKeysRequested = GetPtr<BoolDelegate>(CryptoKeysRequested),
                ArchivedInfoChanged = GetPtr<UintDelegate>(ArchivedInfoChanged),
                ShowPasswordDenial = GetPtr<ShowPasswordDenialDelegate>(ShowPasswordDenial),
                SetPrimarySystemIP = GetPtr<SetPrimarySystemIPDelegate>(SetPrimarySystemIP),
                SetSecondarySystemIP = GetPtr<SetSecondarySystemIPDelegate>(SetSecondarySystemIP),
                SetActiveSystemIP = GetPtr<SetActiveSystemIPDelegate>(SetActiveSystemIP)
            };

        //typedefs
        private delegate bool BoolDelegate();
        /// <summary>
        /// These delegates have no UnmanagedFunctionPointer attribute, so the platform's default
        /// calling convention applies. Their bool parameters and return values use default interop
        /// marshaling, which treats bool as a 4-byte value.
        /// </summary>
        private delegate bool GroupRemovedDelegate(IntPtr pGroupId);
        private unsafe delegate bool SetMyNameDelegate(char* name);
        private delegate bool SetLicensePermissionsDelegate(uint permissions);
        private unsafe delegate bool ShowActiveServerDelegate(sbyte* msg);
        private unsafe delegate bool NameForGroupIdDelegate(IntPtr pGroupId, char* name);
        private delegate bool PtrInt64Delegate(IntPtr ptr, ulong id);
        private delegate bool Ptr2Delegate(IntPtr ptr, IntPtr ptr2);
        private delegate bool Ptr2BoolDelegate(IntPtr ptr, IntPtr ptr2, bool addedOrRemoved);
        private delegate bool PtrDelegate(IntPtr ptr);
        private delegate bool StateChangedDelegate(UIOverallState state);
        private unsafe delegate bool StateForGroupIdDelegate(IntPtr pGroupId, GroupState state);
        private unsafe delegate bool CallFailDelegate(CallFailReason reason, ulong pCallId);
        private unsafe delegate bool CallEndedDelegate(CallEndReason reason, ulong pCallId);
        /// <summary>
        /// Shared by SetOriginatingCall, OriginatingCallConnected, QueryIncomingCall and
        /// CallModified. Changing it changes how native arguments are read for all four.
        /// </summary>
        private unsafe delegate bool CallDelegate(bool isMicMuted, SessionType callType, ulong pCallId, char* callName, CallParameters* param);
        /// <summary>
        /// Same as CallDelegate with isInitiator inserted second. It is used only by
        /// SetIncomingCall.
        /// </summary>
        private unsafe delegate bool CallDelegate2(bool isMicMuted, bool isInitiator, SessionType callType, ulong pCallId, char* callName, CallParameters* param);
        private unsafe delegate bool NameForIdDelegate(ulong id, char* name);
        private delegate bool ContactStateChangedDelegate(ulong userId, UserState oldState, UserState newState);
        private unsafe delegate bool SetCurrentTalkerDelegate(bool isMe, char* talkerName, ulong talkerId, ulong pCallId);
        private delegate bool ShowBriefMessageDelegate(UIBriefMessage msg, ulong id);
        private delegate bool ShowMessageDelegate(UIMessage msg);
        private delegate bool ShowDenialDelegate(DenialReason reason);
        private delegate bool ButtonDelegate(bool enable, ulong pCallId);
        private delegate bool UlongDelegate(ulong value);
        private unsafe delegate bool QueryIncomingAlertDelegate(ulong pCallId, char* callName, uint timeoutMs);
        private delegate bool SosReceivedDelegate(uint serverSosId, ulong senderId);
        private unsafe delegate bool SosActionReceivedDelegate(ulong initiatorId, SosActionType action, ulong sosId, ulong byId, byte* extraData, ushort extraDataSize);
        /// <summary>
        /// Used for both the GPS and third-party forward slots, since both take a byte pointer and
        /// a ushort length.
        /// </summary>
        private unsafe delegate bool GpsForwardReceivedDelegate(byte* buffer, ushort size);
        private delegate bool GpsRequestStatusReceivedDelegate(ulong pTargetId, GpsResponseCode responseCode);
        private unsafe delegate bool TextMessageAddedDelegate(TextDialogId* textDialogId, bool incoming, uint messageId, ulong senderId, bool hasImage, char* text);
        private unsafe delegate bool TextDialogAvailabilityChangedDelegate(TextDialogId* textDialogId, bool isAvailable);
        private delegate bool UintDelegate(uint value);
        private unsafe delegate bool TextMessageBulkReadDelegate(uint* messageId, uint size);
        private delegate bool ShowSearchResultsDelegate(int numContacts, IntPtr contacts);
        private delegate bool PlaySoundDelegate(IprsSounds soundType);
        private unsafe delegate bool UpgradeVersionReceivedDelegate(byte* uri, ushort size, uint version);
        private unsafe delegate bool MoveSiteByOrgReceivedDelegate(byte* fqdn, ushort size, uint organizationId);
        /// <summary>
        /// The four pointer/size pairs must stay in this order to match AddressReceived and the
        /// native caller.
        /// </summary>
        private unsafe delegate bool AddressesReceivedDelegate(byte* archiverAddress, ushort archiverAddressSize, byte* ixnenixAddress, ushort ixnenixAddressSize, byte* wfmAddress, ushort wfmAddressSize, byte* lwAddress, ushort lwaddresssize);
        private unsafe delegate bool GroupBooleanChangedDelegate(IntPtr gropuId, bool b);
        /// <summary>
        /// Returns the ClientServices struct by value to native code instead of a bool.
        /// </summary>
        private delegate ClientServices GetClientServicesDelegate();
        private delegate bool SetPrivilegesDelegate(DispatcherPrivilege services);
        private unsafe delegate bool ShowPasswordDenialDelegate(DenialReason reason, byte* ixnenixAddress, ushort ixnenixAddressSize, uint maxAttempts, uint attempts);
        private delegate bool ShowCallDelegate(ulong userId, ulong callId);
        private delegate bool GroupSessionInfoChangedDelegate(GroupType groupType, ulong pCallId, int totalUsers, int activeUsers);
        /// <summary>
        /// The primary, secondary and active IP delegates have the same shape. Each passes a 32-bit
        /// address as a uint.
        /// </summary>
        private delegate bool SetPrimarySystemIPDelegate(uint ip);
        private delegate bool SetSecondarySystemIPDelegate(uint ip);
        private delegate bool SetActiveSystemIPDelegate(uint ip);
    }
}

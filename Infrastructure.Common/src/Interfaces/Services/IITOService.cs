/*
 * Declares the contract for an account-administration service and the data shapes it trades in:
 * contacts (subscribers), groups, roles, license permissions, organizations, sites and versions.
 * Callers read lists and single items with the Get methods, then pass those same contact, group
 * and role objects back into the Update, Add and Remove methods. Ids travel as ulong, int or
 * string depending on the member, so callers must convert to the form each signature asks for.
 * Connection state is exposed beside the calls through IsLoggedIn, Error, Version and
 * GetBaseAddress.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IprsHandler;
using Infrastructure.Common.Enums;
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Services
{
	public interface IITOService
	{
		/// <summary>
		/// A settable list held on the service instance, so every caller sharing the service reads
		/// and can replace the same list.
		/// </summary>
		List<IIxnenixContact> BackupSubscribersList { get; set; }
		Task<IIxnenixContact> GetSubscriberAsync(ulong contactId);
		Task<IIxnenixContact> GetAdminOrSubscriberAsync(string userId);
		Task<IIxnenixGroup> GetGroupAsync(string groupId);
		Task<IIxnenixRole> GetRoleAsync(string roleId, string organizationId);
		Task<List<IIxnenixRole>> GetRolesByOrgNodeAsync(string orgNodeId);
		Task<List<IIxnenixContact>> GetDetailedOrganizationSubscribersAsync(string organizationId);
		/// <summary>
		/// Organization id is an int here, while GetDetailedOrganizationSubscribersAsync takes it
		/// as a string; offset and chunkSize pick the window of subscribers, and the bool flags
		/// choose which extra data is included.
		/// </summary>
		Task<List<IIxnenixContact>> GetDetailedOrganizationSubscribersByChunkAsync(int organizationId, int offset, int chunkSize, bool isIncludePhoneNumber, bool isIncludeIdentifiers, bool isIncludeRuntime,
			bool isPreloadIdentifiers);
		/// <summary>
		/// The return type has no Task in it, so whatever work produces each chunk runs on the
		/// thread that calls or enumerates it. The token is supplied at call time, and each element
		/// of the sequence is one chunk list.
		/// </summary>
		IEnumerable<List<IIxnenixContact>> YieldDetailedOrganizationSubscribersChunks(int organizationId, bool isIncludePhoneNumber, bool isIncludeIdentifiers, bool isIncludeRuntime, bool isIncludeLicense, bool isPreloadIdentifiers,
			bool isGiveResultImmediately, CancellationToken cts);
		/// <summary>
		/// Each of the four update calls returns Task&lt;string&gt;, where the remove calls return
		/// Task&lt;bool&gt;, so callers handle the two groups of results differently.
		/// </summary>
		Task<string> UpdateSubscriberNameAsync(IIxnenixContact contactSubscriber, string newContactName);
		Task<string> UpdateSubscriberPasswordAsync(IIxnenixContact contactSubscriber, string newPassword);
		Task<string> UpdateSubscriberLicensePermissionAsync(IIxnenixContact contactSubscriber, IIxnenixLicensePermission newLicensePermission);
		/// <summary>
		/// The role id is a plain ulong here, although IIxnenixContact.AdminRoleId is nullable, so
		/// a caller holding a null AdminRoleId must choose a value before calling.
		/// </summary>
		Task<string> UpdateSubscriberRoleAsync(IIxnenixContact contactSubscriber, ulong adminRoleId);
		/// <summary>
		/// Name, group id, organization, optional expiry and the selected and full member lists are
		/// passed together as one tuple.
		/// </summary>
		Task<bool> UpdateGroupAsync((string name, string id, int organizationId, DateTime? expiryDate, List<IIxnenixContact> newContactsSelected, List<IIxnenixContact> allContactsNicked) newGroupDetails);
		/// <summary>
		/// Input and result are both named tuples. The result's createdContactId is not nullable,
		/// so it holds some value even when isSucceeded is false, and callers should test
		/// isSucceeded before using the id. Three group lists travel together: all groups in the
		/// module, the selected ones and the newly selected ones.
		/// </summary>
		Task<(string failureOption, bool isSucceeded, ulong createdContactId)> AddNewSubscriberAsync((string name, int organizationId, string password, string phoneNumber, IIxnenixLicensePermission licensePermission, ulong adminRoleId,
			List<IIxnenixContact> contactsSelected, List<IIxnenixGroup> allGroupsInModule, List<IIxnenixGroup> groupsSelected, List<IIxnenixGroup> newGroupsSelected, bool wasImportPhoneNumber, string emailDomain) newSubscriberDetails);
		/// <summary>
		/// The nullable ulong result lets an implementation return no role id at all, so callers
		/// must handle null.
		/// </summary>
		Task<ulong?> AddNewRoleAsync(string newRoleName, int organizationId);
		/// <summary>
		/// The role id is a string and the organization id an int, and the full role object is
		/// passed beside the new name.
		/// </summary>
		Task<string> UpdateRoleAsync(string roleId, int organizationId, string roleName, IIxnenixRole role);
		/// <summary>
		/// Unlike UpdateGroupAsync, the tuple carries a GroupType and no id, and the call returns a
		/// string instead of a bool.
		/// </summary>
		Task<string> AddNewGroupAsync((string name, int organizationId, GroupType type, DateTime? expiryDate, List<IIxnenixContact> newContactsSelected, List<IIxnenixContact> allContactsNicked) newGroupDetails);
		Task<List<IIxnenixContact>> GetSubscribersAsync();
		Task<List<IIxnenixContact>> GetLwSubscribersAsync(string orgId);
		Task<List<IIxnenixLicenseViewModel>> GetLicenseTemplatesAsync();
		Task<List<IIxnenixOrganization>> GetAllOrganizationsAsync();
		Task<List<IIxnenixSite>> GetAllSitesAsync();
		Task<List<IIxnenixGroup>> GetOrganizationGroupsAsync(string organizationId);
		Task<List<IIxnenixGroup>> GetOclGroupsAsync(string organizationId);
		/// <summary>
		/// These three lookups key on a ulong contact id, while GetGroupSubscribersAsync below keys
		/// on a string group id.
		/// </summary>
		Task<List<IIxnenixContact>> GetContactsAsync(ulong contactId);
		Task<List<IIxnenixGroup>> GetContactGroupsAsync(ulong contactId);
		Task<List<IIxnenixGroup>> GetSubscriberContactListGroupsAsync(ulong contactId);
		Task<List<IIxnenixContact>> GetGroupSubscribersAsync(string groupId);
		/// <summary>
		/// Each remove call reports a bool; RemoveContactAsync identifies the contact by its owner
		/// id and phone number, not by the contact's own id.
		/// </summary>
		Task<bool> RemoveSubscriberAsync(string subscriberId);
		Task<bool> RemoveRoleAsync(string roleId, string organizationId);
		Task<bool> RemoveContactAsync(string ownerId, string contactPhone);
		/// <summary>
		/// Takes the whole group object together with a contact id string, unlike
		/// RemoveGroupFromOrganizationAsync, which needs only the group id.
		/// </summary>
		Task<bool> RemoveGroupAsync(IIxnenixGroup group, string contactId);
		Task<bool> RemoveGroupFromOrganizationAsync(string groupId);
		Task<bool> AddContactAsync(ulong ownerId, IIxnenixContact contact);
		Task<bool> UpdatePersonalContactsAsync(ulong ownerId, List<IIxnenixContact> selectedContacts);
		/// <summary>
		/// micMutedValue is an int, the same type as the non-null value of
		/// IIxnenixContact.ClientIsMicMuted.
		/// </summary>
		Task<bool> AddSubscriberToGroupAsync(string groupId, string contactId, int micMutedValue);
		Task<bool> UpdateSubscriberToGroupAsync(string groupId, string contactId, int micMutedValue);
		Task<bool> RemoveSubscriberFromGroupAsync(string groupId, string contactId);
		string GetBaseAddress();
		/// <summary>
		/// Read-only state members; they can be read at any time without awaiting a call.
		/// </summary>
		bool IsLoggedIn { get; }
		IIxnenixVersion Version { get; }
		string Error { get; }
		Task<string> GetHealthCheckAsync();
	}

	/// <summary>
	/// Contacts carry change notification for bindings and two CompareTo overloads: the
	/// object-based one from IComparable and a typed one, which overload resolution picks whenever
	/// the argument is statically an IIxnenixContact.
	/// </summary>
	public interface IIxnenixContact : IIxnenixContactOrGroup, INotifyPropertyChanged, IComparable
	{
		string PhoneNumber { get; set; }
		/// <summary>
		/// Nullable, so a contact can have no mic-muted value at all, as distinct from any
		/// particular int.
		/// </summary>
		int? ClientIsMicMuted { get; set; }
		IIxnenixLicenseViewModel License { get; set; }
		ulong? AdminRoleId { get; set; }
		ulong? PrimarySiteId { get; set; }
		ulong? SecondarySiteId { get; set; }
		string Password { get; set; }
		DateTime? CreationTime { get; set; }
		string Sip { get; set; }
		string Email { get; set; }
		string ClientVersion { get; set; }
		DateTime? LastRegistrationTime { get; set; }
		UserState State { get; set; }
		ClientType ClientType { get; set; }
		OsType OsType { get; set; }
		bool IsAndroid { get; }
		int CompareTo(IIxnenixContact obj2);
	}

	/// <summary>
	/// Shared base of contacts and groups, so one list can hold both and read Id, Name and
	/// OrganizationId without knowing which kind each item is. OrganizationId has no setter here.
	/// </summary>
	public interface IIxnenixContactOrGroup
	{
		ulong Id { get; set; }
		string Name { get; set; }
		int OrganizationId { get; }
	}

	/// <summary>
	/// Because the group type implements IEquatable of itself, List&lt;IIxnenixGroup&gt;.Contains,
	/// IndexOf and Remove use the implementer's Equals rather than reference equality.
	/// </summary>
	public interface IIxnenixGroup : IIxnenixContactOrGroup, IEquatable<IIxnenixGroup>, IComparable, INotifyPropertyChanged
	{
		/// <summary>
		/// Read-only on the interface; a group's type is supplied on creation through
		/// AddNewGroupAsync.
		/// </summary>
		GroupType Type { get; }
		int MemberCount { get; set; }
		DateTime? ExpiryDate { get; set; }
		bool IsMicMutedManagedContactInGroup { get; set; }
	}

	/// <summary>
	/// Every member is read-only, so a permission set is read through this interface, not edited
	/// through it. Four of the features are pairs of terminate and originate flags, not single
	/// bools.
	/// </summary>
	public interface IIxnenixLicensePermission : INotifyPropertyChanged, IEquatable<IIxnenixLicensePermission>, IComparable
	{
		string Name { get; }
		bool Radio { get; }
		bool StartOffNet { get; }
		bool Gps { get; }
		bool Sos { get; }
		bool Dispatcher { get; }
		bool PriorityCall { get; }
		IIxnenixLicenseTerminateAndOriginatePermission Im { get; }
		IIxnenixLicenseTerminateAndOriginatePermission Private { get; }
		IIxnenixLicenseTerminateAndOriginatePermission AdHoc { get; }
		IIxnenixLicenseTerminateAndOriginatePermission Conference { get; }
	}

	/// <summary>
	/// Splits one feature into two flags, receiving (Terminate) and starting (Originate).
	/// </summary>
	public interface IIxnenixLicenseTerminateAndOriginatePermission : INotifyPropertyChanged
	{
		bool Terminate { get; }
		bool Originate { get; }
	}

	/// <summary>
	/// Pairs a template name with its permission set; GetLicenseTemplatesAsync returns a list of
	/// these, and IIxnenixContact.License holds one.
	/// </summary>
	public interface IIxnenixLicenseViewModel : IEquatable<IIxnenixLicenseViewModel>, IComparable
	{
		string TemplateName { get; }
		IIxnenixLicensePermission Permission { get; }
	}

	public interface IIxnenixOrganization
	{
		int Id { get; }
		string Name { get; }
	}

	/// <summary>
	/// Role settings for both dispatcher and mobile clients. Id and OrganizationId are read-only,
	/// while the two PermissionChanged flags are settable markers beside the settings.
	/// </summary>
	public interface IIxnenixRole : INotifyPropertyChanged, IComparable
	{
		ulong Id { get; }
		string Name { get; set; }
		int OrganizationId { get; }
		bool BoolPermissionChanged { get; set; }
		bool NonBoolPermissionChanged { get; set; }
		bool IsExistDispatcherPermission { get; }
		bool IsExistMobilePermission { get; }
		bool IsExistMobileOrDispatcherPermission { get; }
		UserPriorityInSession SelectedUserPriority_Dispatcher { get; set; }
		AudioCodecPrivilege SelectedAudioCodec_Dispatcher { get; set; }
		RadioSessionsCount SelectedRadioSessions { get; set; }
		FencesLimitCount SelectedFencesLimit { get; set; }
		RecordingOptions SelectedRecordings { get; set; }
		bool IsIsAdminCheckBoxChecked { get; set; }
		bool IsBroadcastOrganizationCheckBoxChecked_Dispatcher { get; set; }
		bool IsBroadcastGroupsCheckBoxChecked_Dispatcher { get; set; }
		bool IsBroadcastTotalCheckBoxChecked { get; set; }
		bool IsBrandingCheckBoxChecked { get; set; }
		bool IsAmbientListeningCheckBoxChecked { get; set; }
		bool IsShowMapCheckBoxChecked { get; set; }
		bool IsBlockUsersPTTCheckBoxChecked { get; set; }
		bool IsEnableDeviceInfoChecked { get; set; }
		bool IsDisableModifySettingsChecked { get; set; }
		bool IsWfmCheckBoxChecked { get; set; }
		bool IsShowWFMUsersOnlyFromContactlistCheckBoxChecked { get; set; }
		bool IsIdleTimeCheckBoxChecked { get; set; }
		bool IsLoneworkerCapabilityCheckBoxChecked { get; set; }
		bool IsShowLWUsersFromContactlistCheckBoxChecked { get; set; }
		UserPriorityInSession SelectedUserPriority_Mobile { get; set; }
		DeviceLogOffAndExitPrivilege SelectedLogOffAndExit { get; set; }
		DevicePresencePrivilege SelectedPresence { get; set; }
		DevicePttGsmPriorityPrivlege SelectedPttAndGsmPriority { get; set; }
		DeviceIMCapabilityPrivilege SelectedImCapability { get; set; }
		DeviceMaxPrivateGroupSizePrivilege SelectedMaxGroupSize { get; set; }
		DeviceHardPttButtonPrivilege SelectedHardPtt { get; set; }
		SpeakerBoostCount SelectedSpeakerBoost { get; set; }
		DeviceEmergencyToneDurationPrivilege SelectedEmergencyToneDuration { get; set; }
		DeviceSendEmergencyAlertPrivilege SelectedSendEmergencyAlert { get; set; }
		DeviceSessionToRepeatPrivilege SelectedSessionToRepeat { get; set; }
		DeviceManDownGraceTimePrivilege SelectedManDownGraceTime { get; set; }
		DeviceImBroadcastPrivilege SelectedImBroadcast { get; set; }
		DeviceFcmPrivilege SelectedFcm { get; set; }
		DeviceJitterPrivilege SelectedJitter { get; set; }
		DeviceManDownSensitivityPrivilege SelectedManDownSensitivity { get; set; }
		DeviceCarModePrivilege SelectedCarMode { get; set; }
		DeviceImsiPrivilege SelectedConnectionWithImsi { get; set; }
		AudioCodecPrivilege SelectedAudioCodec_Mobile { get; set; }
		bool IsBroadcastOrganizationCheckBoxChecked_Mobile { get; set; }
		bool IsBroadcastGroupsCheckBoxChecked_Mobile { get; set; }
		bool IsLocationCheckBoxChecked { get; set; }
		bool IsEnableSosCheckBoxChecked { get; set; }
		bool IsMoreAccurateLocationCheckBoxChecked { get; set; }
		bool IsPersonalGroupCheckBoxChecked { get; set; }
		bool IsAdhocGroupCheckBoxChecked { get; set; }
		bool IsRadioChannelSpareCheckBoxChecked { get; set; }
		bool IsOneToOneCallSpareCheckBoxChecked { get; set; }
		bool IsEnableMultiChannelCheckBoxChecked { get; set; }
		bool IsEnableRecordingCheckBoxChecked { get; set; }
		bool IsSoftPttButtonCheckBoxChecked { get; set; }
		bool IsVibrateOnCallCheckBoxChecked { get; set; }
		bool IsForegroundInSessionCheckBoxChecked { get; set; }
		bool IsAlwaysOnTopCheckBoxChecked { get; set; }
		bool IsPabManageCheckBoxChecked { get; set; }
		bool IsQuickDialIsDefaultCheckBoxChecked { get; set; }
		bool IsCallAlertCheckBoxChecked { get; set; }
		bool IsPttToneOnConnectCheckBoxChecked { get; set; }
		bool IsPttToneOnTransmitCheckBoxChecked { get; set; }
		bool IsPttToneOnReceiveCheckBoxChecked { get; set; }
		bool IsPlayToneJoinCheckBoxChecked { get; set; }
		bool IsSpeakerTurnOnOffCheckBoxChecked { get; set; }
		bool IsRadioToneAfterDisconnectCheckBoxChecked { get; set; }
		bool IsAutoRecoveryCheckBoxChecked { get; set; }
		bool IsActivateDebugLogCheckBoxChecked { get; set; }
		bool IsMuteEmergencyIncomingPttToneCheckBoxChecked { get; set; }
		bool IsEmergencyModeRingCheckBoxChecked { get; set; }
		bool IsDisableIncomingEmergencySoundCheckBoxChecked { get; set; }
		bool IsEnableEditGroupCheckBoxChecked { get; set; }
		bool IsVibrateOnGroupCheckBoxChecked { get; set; }
		bool IsManDownCheckBoxChecked { get; set; }
		bool IsEnableEncryptionCheckBoxChecked { get; set; }
		bool IsMultimediaMessagingCheckBoxChecked { get; set; }
		bool IsForegroundOnAnyCallCheckBoxChecked { get; set; }
		bool IsDisableAdhocEmergencyChecked { get; set; }
		bool IsPopupAlertOnOneToOneCheckBoxChecked { get; set; }
		bool IsPttBlockCheckBoxChecked { get; set; }
		bool IsViewMapCheckBoxChecked { get; set; }
		bool IsWfmCapabilityCheckBoxChecked { get; set; }
		bool IsCodecAutomaticCheckBoxChecked { get; set; }
		bool IsLoanWorkerCompatibilityCheckBoxChecked { get; set; }
		bool IsAllowViewGroupMembersCheckBoxChecked { get; set; }
		bool IsAgcCheckBoxChecked { get; set; }
		bool IsNoiseSuppressionCheckBoxChecked { get; set; }
		/// <summary>
		/// Each copy method takes both roles explicitly, destination first and source second, so
		/// swapping the arguments overwrites the source instead.
		/// </summary>
		void CopyPermissions(IIxnenixRole dest, IIxnenixRole source);
		void CopyDispatcherPermissions(IIxnenixRole dest, IIxnenixRole source);
		void CopyMobilePermissions(IIxnenixRole dest, IIxnenixRole source);
		/// <summary>
		/// Compares the two roles passed in, not the instance it is called on, limited to mobile or
		/// dispatcher settings respectively.
		/// </summary>
		bool IsEqualMobilePermissions(IIxnenixRole role1, IIxnenixRole role2);
		bool IsEqualDispatcherPermissions(IIxnenixRole role1, IIxnenixRole role2);
	}

	public interface IIxnenixSite
	{
		string Id { get; }
		string Name { get; }
	}

	/// <summary>
	/// Three components are System.Version values, but Oracle is a plain string, so it cannot be
	/// compared with the others by Version ordering.
	/// </summary>
	public interface IIxnenixVersion
	{
		Version FrontEnd { get; }
		Version Api { get; }
		Version Mongo { get; }
		string Oracle { get; }
	}
}

/*
 * Wraps a native engine that is reached through function pointers. The constructor turns the
 * pointers in an IIprsCoreRaw value into typed Cdecl delegates and keeps its opaque instance
 * handle. Each public method forwards its arguments to one delegate, with that handle first. Data
 * crosses the boundary in one of three ways: managed arrays and strings are pinned with fixed; the
 * address of a stack local is passed and then copied into an out parameter; or unmanaged memory
 * from AllocHGlobal carries a structure in or out. The class keeps no managed state beyond the
 * handle and the cached delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace IprsHandler
{
    // https://stackoverflow.com/questions/23541845/can-i-marshal-extern-c-function-output-buffer-to-c-sharp-code
    internal class IprsCore : IIprsCore
    {
        /// <summary>
        /// Upper bound on server entries. SetServersInfo rejects longer arrays before their count
        /// reaches the engine. GetServersInfo sizes its receive buffer with this value and passes
        /// it to the engine as the capacity.
        /// </summary>
        private const int MAX_NUM_OF_SERVERS = 10;
        /// <summary>
        /// Longest version text the getters accept. Each version getter allocates this plus one, 12
        /// bytes in all. An 11-character version therefore still leaves a zero byte to end the
        /// string that new string(sbyte*) builds.
        /// </summary>
        private const int IPRS_MAX_VERSION_LEN = 11;

        /// <summary>
        /// Opaque native instance handle copied from the raw table. It is readonly and goes as the
        /// first argument of every delegate call, so all calls through one IprsCore act on the same
        /// engine instance.
        /// </summary>
        private readonly IntPtr _instance;
        /// <summary>
        /// Each delegate field wraps one native entry point, and its delegate type fixes the native
        /// signature and calling convention. Several fields share a type because their signatures
        /// match, not because their meaning does.
        /// </summary>
        private readonly SetInstanceIdDelegate _setInstanceId;
        private readonly IntGetterDelegate _getInstanceId;
        private readonly BasicDelegate _terminate;
        private readonly SignInDelegate _signIn;
        private readonly BasicDelegate _signOut;
        private readonly SetTimerDelegate _setTimer;
        private readonly UintSetterDelegate _killTimer;
        private readonly OnUiEventDelegate _onUiEvent;
        private readonly AddMembersToPGDelegate _addMembersToPG;
        /// <summary>
        /// Removal reuses AddMembersToPGDelegate because its native signature is the same as
        /// adding: instance, group id, id array and count.
        /// </summary>
        private readonly AddMembersToPGDelegate _removeMembersFromPG;
        private readonly GetGroupsDelegate _getGroups;
        private readonly GetContactByIdDelegate _getContactById;
        private readonly GetCallHistorySizeDelegate _getCallHistorySize;
        private readonly GetCallHistoryNumberDelegate _getCallHistoryNumber;
        private readonly GetCallHistoryRecordDelegate _getCallHistoryRecord;
        /// <summary>
        /// Typed as a uint setter only because the native shape is (instance, uint) returning bool.
        /// Here the uint is a call index and the bool is the answer to the query.
        /// </summary>
        private readonly UintSetterDelegate _isPttEnabled;
        private readonly BoolSetterDelegate _setPriorityCall;
        private readonly UintSetterDelegate _isEndEnabled;
        private readonly GetGroupMembersDelegate _getGroupMembers;
        private readonly BasicDelegate _voiceCallStarted;
        private readonly BasicDelegate _voiceCallEnded;
        /// <summary>
        /// BasicDelegate, (instance) returning bool, is shared by many entries here, command-like
        /// and query-like alike. What the returned bool means depends on the entry it is bound to.
        /// </summary>
        private readonly BasicDelegate _isVoiceCallOngoing;
        private readonly UintSetterDelegate _ipAddressChanged;
        private readonly BasicDelegate _isIncomingAudio;
        private readonly CanOriginateCallDelegate _canOriginateCall;
        private readonly OriginatePrivateCallDelegate _originatePrivateCall;
        private readonly OriginateGroupCallDelegate _originateGroupCall;
        private readonly OriginateAdHocCallDelegate _originateAdHocCall;
        private readonly JoinOngoingAdHocCallDelegate _joinOngoingAdHocCall;
        private readonly OriginateCallFromHistoryDelegate _originateCallFromHistory;
        private readonly BulkRemoveContactDelegate _bulkRemoveContact;
        private readonly NumericIdDelegate _sendAlertToContact;
        private readonly GetSupportedVocodersDelegate _getSupportedVocoders;
        private readonly SetVocoderDelegate _setVocoder;
        private readonly GetVocoderDelegate _getVocoder;
        private readonly SetServersInfoDelegate _setServersInfo;
        private readonly GetServersInfoDelegate _getServersInfo;
        private readonly GetActiveServerDelegate _getActiveServer;
        private readonly CharSetterDelegate _setUserName;
        private readonly CharGetterDelegate _getUserName;
        private readonly CharSetterDelegate _setUserPassword;
        private readonly CharGetterDelegate _getUserPassword;
        private readonly SetInitialUserStateDelegate _setInitialUserState;
        private readonly GetInitialUserStateDelegate _getInitialUserState;
        private readonly SetLogInAutomationLevelDelegate _setLogInAutomationLevel;
        private readonly GetLogInAutomationLevelDelegate _getLogInAutomationLevel;
        /// <summary>
        /// One BytePtrDelegate type serves all four version getters, and each one writes into a
        /// buffer supplied by the caller.
        /// </summary>
        private readonly BytePtrDelegate _getClientVersion;
        private readonly BytePtrDelegate _getProtocolVersion;
        private readonly BytePtrDelegate _getPttServerVersion;
        private readonly BytePtrDelegate _getCoreVersion;
        private readonly UintSetterDelegate _setNatInterval;
        private readonly UintGetterDelegate _getNatInterval;
        /// <summary>
        /// These three identity getters write a ulong through a pointer and return a separate bool
        /// result.
        /// </summary>
        private readonly UlongPtrDelegate _getDirectoryNumber;
        private readonly UlongPtrDelegate _getMobileSubscriberId;
        private readonly UlongPtrDelegate _getMobileEquipmentId;
        private readonly UintGetterDelegate _getCurrentIpAddress;
        private readonly BasicDelegate _setControlPortDefault;
        private readonly UshortSetterDelegate _setControlPort;
        private readonly BasicDelegate _isControlPortDefault;
        private readonly UshortGetterDelegate _getControlPort;
        private readonly UshortGetterDelegate _getCurrentControlPort;
        private readonly BasicDelegate _setAudioPortDefault;
        private readonly UshortSetterDelegate _setAudioPort;
        private readonly BasicDelegate _isAudioPortDefault;
        private readonly UshortGetterDelegate _getAudioPort;
        private readonly UshortGetterDelegate _getCurrentAudioPort;
        private readonly UshortSetterDelegate _setClientRemoteTcpPort;
        private readonly UshortGetterDelegate _getClientRemoteTcpPort;
        private readonly UshortSetterDelegate _setClientRemoteUpdatePort;
        private readonly UshortGetterDelegate _getClientRemoteUpdatePort;
        private readonly UshortSetterDelegate _setAudioRecordLength;
        private readonly UshortGetterDelegate _getAudioRecordLength;
        private readonly SetCoreDebugLogLevelDelegate _setCoreDebugLogLevel;
        private readonly BoolSetterDelegate _setNoConnMgr;
        private readonly BasicDelegate _getNoConnMgr;
        private readonly PrepareTextDialogDelegate _prepareTextDialog;
        private readonly SendTextMessageDelegate _sendTextMessage;
        private readonly SendBulkTextReadDelegate _sendBulkTextRead;
        private readonly AvailablePositionDataDelegate _availablePositionData;
        private readonly GetPositionDataDelegate _getPositionData;
        private readonly GpsSendDispatcherRequestDelegate _gpsSendDispatcherRequest;
        private readonly SendLogSettingsToTargetContactDelegate _sendLogSettingsToTargetContact;
        private readonly SendSosDelegate _sendSos;
        private readonly SendSosActionDelegate _sendSosAction;
        private readonly ExtendSosDelegate _extendSos;
        private readonly CancelSosDelegate _cancelSos;
        private readonly SosActionAllowedDelegate _sosActionAllowed;
        private readonly NumericIdDelegate _setSosRecipient;
        private readonly GetSosInfoDelegate _getSosInfo;
        private readonly UintSetterDelegate _sosApprove;
        private readonly UintSetterDelegate _sosClear;
        private readonly SendControlPttDelegate _sendControlPtt;
        private readonly BasicDelegate _presencePolling;
        private readonly NumericIdDelegate _getCallInfo;
        private readonly NumericIdDelegate _getCallParticipants;
        private readonly FileIndexDelegate _startRecordToFile;
        private readonly UintSetterDelegate _stopRecordToFile;
        private readonly FileIndexDelegate _startTransmitFromFile;
        private readonly UintSetterDelegate _stopTransmitFromFile;
        private readonly SetIntCallIdxDelegate _setWaveInputDevice;
        private readonly SetIntCallIdxDelegate _setWaveOutputDevice;
        private readonly IntSetterDelegate _setAudioInputSampleRate;
        private readonly IntSetterDelegate _setAudioOutputSampleRate;
        private readonly SetIntCallIdxDelegate _setAudioVolume;
        private readonly FinishRejectTalkerDelegate _finishRejectTalker;
        private readonly GetVolumeCallIdxDelegate _getAudioVolume;
        private readonly ByteSetterDelegate _setRetryTimeOut;
        private readonly ByteSetterDelegate _setNumRetries;
        private readonly UintSetterDelegate _setAudioJitterBufferSize;
        private readonly UintSetterDelegate _setAudioJitterPrefetchCount;
        private readonly GetIndexFromDisplayCallidDelegate _getIndexFromDisplayCallid;
        private readonly GetIdleCallIndexDelegate _getIdleCallIndex;
        private readonly SendContactUpdateDelegate _sendContactUpdate;
        private readonly SetAppVersionDelegate _setAppVersion;
        private readonly SendUpgradeVersionDelegage _sendUpgradeVersion;
        private readonly SendThirdPartyRequestDelegage _sendThirdPartyRequest;
        private readonly MoveToSiteDelegage _moveToSite;
        /// <summary>
        /// Takes a byte pointer plus a ushort length, so the buffer goes across as raw bytes rather
        /// than as a terminated string.
        /// </summary>
        private readonly BytePtrSizedDelegate _setCryptoKeys;
        private readonly EditPGNameDelegage _editPGName;

        /// <summary>
        /// Each Marshal.GetDelegateForFunctionPointer call builds its delegate once, here, so later
        /// method calls invoke cached delegates without any further lookup. A zero pointer in raw
        /// makes the call throw ArgumentNullException, so construction fails at once instead of at
        /// first use. The generic form needs each delegate type to carry a calling-convention
        /// attribute; every delegate type declared in this class has Cdecl.
        /// </summary>
        public IprsCore(IIprsCoreRaw raw)
        {
            // The handle is only copied. This class never frees or replaces it, so its lifetime
            // rests with whatever supplied raw.
            _instance           = raw.inst;
            // Field names are camel case while the raw table uses snake case, and each pairing
            // must be kept exact. GetDelegateForFunctionPointer cannot check a native signature,
            // so a pointer bound to a delegate of the wrong shape is not detected and corrupts the
            // call.
            _setInstanceId      = Marshal.GetDelegateForFunctionPointer<SetInstanceIdDelegate>(raw.set_instance_id);
            _getInstanceId      = Marshal.GetDelegateForFunctionPointer<IntGetterDelegate>(raw.get_instance_id);
            _terminate          = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.terminate);
            _signIn             = Marshal.GetDelegateForFunctionPointer<SignInDelegate>(raw.sign_in);
            _signOut            = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.sign_out);
            _setTimer           = Marshal.GetDelegateForFunctionPointer<SetTimerDelegate>(raw.set_timer);
            _killTimer          = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.kill_timer);
            _onUiEvent          = Marshal.GetDelegateForFunctionPointer<OnUiEventDelegate>(raw.on_ui_event);
            _addMembersToPG     = Marshal.GetDelegateForFunctionPointer<AddMembersToPGDelegate>(raw.add_member_to_pg);
            _removeMembersFromPG = Marshal.GetDelegateForFunctionPointer<AddMembersToPGDelegate>(raw.remove_member_from_pg);
            _getGroups          = Marshal.GetDelegateForFunctionPointer<GetGroupsDelegate>(raw.get_group);
            _getContactById     = Marshal.GetDelegateForFunctionPointer<GetContactByIdDelegate>(raw.get_contact_by_id);
            _isPttEnabled       = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.is_ptt_enabled);
            _setPriorityCall    = Marshal.GetDelegateForFunctionPointer<BoolSetterDelegate>(raw.set_priority_call);
            _isEndEnabled       = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.is_end_enabled);
            _getGroupMembers    = Marshal.GetDelegateForFunctionPointer<GetGroupMembersDelegate>(raw.get_group_members);
            _voiceCallStarted   = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.voice_call_started);
            _voiceCallEnded     = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.voice_call_ended);
            _isVoiceCallOngoing = Marshal.GetDelegateForFunctionPointer<BasicDelegate>( raw.is_voice_call_ongoing);
            _ipAddressChanged   = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.ip_address_changed);
            _isIncomingAudio    = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.is_incoming_audio);
            _canOriginateCall   = Marshal.GetDelegateForFunctionPointer<CanOriginateCallDelegate>(raw.can_originate_call);
            _originatePrivateCall = Marshal.GetDelegateForFunctionPointer<OriginatePrivateCallDelegate>(raw.originate_private_call);
            _originateGroupCall = Marshal.GetDelegateForFunctionPointer<OriginateGroupCallDelegate>(raw.originate_group_call);
            _originateAdHocCall = Marshal.GetDelegateForFunctionPointer<OriginateAdHocCallDelegate>(raw.originate_ad_hoc_call);
            _joinOngoingAdHocCall = Marshal.GetDelegateForFunctionPointer<JoinOngoingAdHocCallDelegate>(raw.join_ongoing_ad_hoc_call);
            _originateCallFromHistory = Marshal.GetDelegateForFunctionPointer<OriginateCallFromHistoryDelegate>(raw.originate_call_from_history);
            _bulkRemoveContact  = Marshal.GetDelegateForFunctionPointer<BulkRemoveContactDelegate>(raw.bulk_remove_contact);
            _sendAlertToContact = Marshal.GetDelegateForFunctionPointer<NumericIdDelegate>(raw.send_alert_to_contact);
            _getSupportedVocoders = Marshal.GetDelegateForFunctionPointer<GetSupportedVocodersDelegate>(raw.get_supported_vocoders);
            _setVocoder         = Marshal.GetDelegateForFunctionPointer<SetVocoderDelegate>(raw.set_vocoder);
            _getVocoder         = Marshal.GetDelegateForFunctionPointer<GetVocoderDelegate>(raw.get_vocoder);
            _setServersInfo     = Marshal.GetDelegateForFunctionPointer<SetServersInfoDelegate>(raw.set_servers_info);
            _getServersInfo     = Marshal.GetDelegateForFunctionPointer<GetServersInfoDelegate>(raw.get_servers_info);
            _getActiveServer    = Marshal.GetDelegateForFunctionPointer<GetActiveServerDelegate>(raw.get_active_server);
            _setUserName        = Marshal.GetDelegateForFunctionPointer<CharSetterDelegate>(raw.set_user_name);
            _getUserName        = Marshal.GetDelegateForFunctionPointer<CharGetterDelegate>(raw.get_user_name);
            _setUserPassword    = Marshal.GetDelegateForFunctionPointer<CharSetterDelegate>(raw.set_user_password);
            _getUserPassword    = Marshal.GetDelegateForFunctionPointer<CharGetterDelegate>(raw.get_user_password);
            _setInitialUserState = Marshal.GetDelegateForFunctionPointer<SetInitialUserStateDelegate>(raw.set_initial_user_state);
            _getInitialUserState = Marshal.GetDelegateForFunctionPointer<GetInitialUserStateDelegate>(raw.get_initial_user_state);
            _setLogInAutomationLevel = Marshal.GetDelegateForFunctionPointer<SetLogInAutomationLevelDelegate>(raw.set_log_in_automation_level);
            _getLogInAutomationLevel = Marshal.GetDelegateForFunctionPointer<GetLogInAutomationLevelDelegate>(raw.get_log_in_automation_level);
            _getClientVersion   = Marshal.GetDelegateForFunctionPointer<BytePtrDelegate>(raw.get_client_version);
            _getProtocolVersion = Marshal.GetDelegateForFunctionPointer<BytePtrDelegate>(raw.get_protocol_version);
            _getPttServerVersion = Marshal.GetDelegateForFunctionPointer<BytePtrDelegate>(raw.get_pttServer_version);
            _getCoreVersion     = Marshal.GetDelegateForFunctionPointer<BytePtrDelegate>(raw.get_core_version);
            _setNatInterval     = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.set_nat_interval);
            _getNatInterval     = Marshal.GetDelegateForFunctionPointer<UintGetterDelegate>(raw.get_nat_interval);
            _getDirectoryNumber = Marshal.GetDelegateForFunctionPointer<UlongPtrDelegate>(raw.get_directory_number);
            _getMobileSubscriberId = Marshal.GetDelegateForFunctionPointer<UlongPtrDelegate>(raw.get_mobile_subscriber_id);
            _getMobileEquipmentId = Marshal.GetDelegateForFunctionPointer<UlongPtrDelegate>(raw.get_mobile_equipment_id);
            _getCurrentIpAddress = Marshal.GetDelegateForFunctionPointer<UintGetterDelegate>(raw.get_current_ip_address);
            _setControlPortDefault = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.set_control_port_default);
            _setControlPort     = Marshal.GetDelegateForFunctionPointer<UshortSetterDelegate>(raw.set_control_port);
            _isControlPortDefault = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.is_control_port_default);
            _getControlPort     = Marshal.GetDelegateForFunctionPointer<UshortGetterDelegate>(raw.get_control_port);
            _getCurrentControlPort = Marshal.GetDelegateForFunctionPointer<UshortGetterDelegate>(raw.get_current_control_port);
            _setAudioPortDefault = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.set_audio_port_default);
            _setAudioPort       = Marshal.GetDelegateForFunctionPointer<UshortSetterDelegate>(raw.set_audio_port);
            _isAudioPortDefault = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.is_audio_port_default);
            _getAudioPort       = Marshal.GetDelegateForFunctionPointer<UshortGetterDelegate>(raw.get_audio_port);
            _getCurrentAudioPort = Marshal.GetDelegateForFunctionPointer<UshortGetterDelegate>(raw.get_current_audio_port);
            _setClientRemoteTcpPort = Marshal.GetDelegateForFunctionPointer<UshortSetterDelegate>(raw.set_client_remote_tcp_port);
            _getClientRemoteTcpPort = Marshal.GetDelegateForFunctionPointer<UshortGetterDelegate>(raw.get_client_remote_tcp_port);
            _setClientRemoteUpdatePort = Marshal.GetDelegateForFunctionPointer<UshortSetterDelegate>(raw.set_client_remote_update_port);
            _getClientRemoteUpdatePort = Marshal.GetDelegateForFunctionPointer<UshortGetterDelegate>(raw.get_client_remote_update_port);
            _setAudioRecordLength = Marshal.GetDelegateForFunctionPointer<UshortSetterDelegate>(raw.set_audio_record_length);
            _getAudioRecordLength = Marshal.GetDelegateForFunctionPointer<UshortGetterDelegate>(raw.get_audio_record_length);
            _setCoreDebugLogLevel = Marshal.GetDelegateForFunctionPointer<SetCoreDebugLogLevelDelegate>(raw.set_core_debug_log_level);
            _setNoConnMgr       = Marshal.GetDelegateForFunctionPointer<BoolSetterDelegate>(raw.set_no_conn_mgr);
            _getNoConnMgr       = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.get_no_conn_mgr);
            _prepareTextDialog  = Marshal.GetDelegateForFunctionPointer<PrepareTextDialogDelegate>(raw.prepare_text_dialog);
            _sendTextMessage    = Marshal.GetDelegateForFunctionPointer<SendTextMessageDelegate>(raw.send_text_message);
            _sendBulkTextRead   = Marshal.GetDelegateForFunctionPointer<SendBulkTextReadDelegate>(raw.send_bulk_text_read);
            _availablePositionData = Marshal.GetDelegateForFunctionPointer<AvailablePositionDataDelegate>(raw.available_position_data);
            _getPositionData    = Marshal.GetDelegateForFunctionPointer<GetPositionDataDelegate>(raw.get_position_data);
            _gpsSendDispatcherRequest = Marshal.GetDelegateForFunctionPointer<GpsSendDispatcherRequestDelegate>(raw.gps_send_dispatcher_request);
            _sendLogSettingsToTargetContact = Marshal.GetDelegateForFunctionPointer<SendLogSettingsToTargetContactDelegate>(raw.send_log_settings_to_target_contact);
            _sendSos            = Marshal.GetDelegateForFunctionPointer<SendSosDelegate>(raw.send_sos);
            _sendSosAction      = Marshal.GetDelegateForFunctionPointer<SendSosActionDelegate>(raw.send_sos_action);
            _extendSos          = Marshal.GetDelegateForFunctionPointer<ExtendSosDelegate>(raw.extend_sos);
            _cancelSos          = Marshal.GetDelegateForFunctionPointer<CancelSosDelegate>(raw.cancel_sos);
            _sosActionAllowed   = Marshal.GetDelegateForFunctionPointer<SosActionAllowedDelegate>(raw.sos_action_allowed);
            _setSosRecipient    = Marshal.GetDelegateForFunctionPointer<NumericIdDelegate>(raw.set_sos_recipient);
            _getSosInfo         = Marshal.GetDelegateForFunctionPointer<GetSosInfoDelegate>(raw.get_sos_info);
            _sosApprove         = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.sos_approve);
            _sosClear           = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.sos_clear);
            _sendControlPtt     = Marshal.GetDelegateForFunctionPointer<SendControlPttDelegate>(raw.send_control_ptt);
            _presencePolling    = Marshal.GetDelegateForFunctionPointer<BasicDelegate>(raw.presence_polling);
            _getCallInfo        = Marshal.GetDelegateForFunctionPointer<NumericIdDelegate>(raw.get_call_info);
            _getCallParticipants = Marshal.GetDelegateForFunctionPointer<NumericIdDelegate>(raw.get_call_participants);
            _startRecordToFile  = Marshal.GetDelegateForFunctionPointer<FileIndexDelegate>(raw.start_record_to_file);
            _stopRecordToFile   = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.stop_record_to_file);
            _startTransmitFromFile = Marshal.GetDelegateForFunctionPointer<FileIndexDelegate>(raw.start_transmit_from_file);
            _stopTransmitFromFile = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.stop_transmit_from_file);
            _setWaveInputDevice = Marshal.GetDelegateForFunctionPointer<SetIntCallIdxDelegate>(raw.set_wave_input_device);
            _setWaveOutputDevice = Marshal.GetDelegateForFunctionPointer<SetIntCallIdxDelegate>(raw.set_wave_output_device);
            _setAudioInputSampleRate = Marshal.GetDelegateForFunctionPointer<IntSetterDelegate>(raw.set_audio_input_sample_rate);
            _setAudioOutputSampleRate = Marshal.GetDelegateForFunctionPointer<IntSetterDelegate>(raw.set_audio_output_sample_rate);
            _setAudioVolume     = Marshal.GetDelegateForFunctionPointer<SetIntCallIdxDelegate>(raw.set_audio_volume);
            _finishRejectTalker = Marshal.GetDelegateForFunctionPointer<FinishRejectTalkerDelegate>(raw.finish_reject_talker);
            _setRetryTimeOut    = Marshal.GetDelegateForFunctionPointer<ByteSetterDelegate>(raw.set_retry_time_out);
            _setNumRetries      = Marshal.GetDelegateForFunctionPointer<ByteSetterDelegate>(raw.set_num_retries);
            _setAudioJitterBufferSize = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.set_audio_jitter_buffer_size);
            _setAudioJitterPrefetchCount = Marshal.GetDelegateForFunctionPointer<UintSetterDelegate>(raw.set_audio_jitter_prefetch_count);
            _getIndexFromDisplayCallid = Marshal.GetDelegateForFunctionPointer<GetIndexFromDisplayCallidDelegate>(raw.get_index_from_display_callid);
            _getIdleCallIndex   = Marshal.GetDelegateForFunctionPointer<GetIdleCallIndexDelegate>(raw.get_idle_call_index);
            _sendContactUpdate  = Marshal.GetDelegateForFunctionPointer<SendContactUpdateDelegate>(raw.send_contact_update);
            _getAudioVolume     = Marshal.GetDelegateForFunctionPointer<GetVolumeCallIdxDelegate>(raw.get_audio_volume);
            _setAppVersion      = Marshal.GetDelegateForFunctionPointer<SetAppVersionDelegate>(raw.set_app_version);
            _sendUpgradeVersion = Marshal.GetDelegateForFunctionPointer<SendUpgradeVersionDelegage>(raw.send_upgrade_version);
            _sendThirdPartyRequest = Marshal.GetDelegateForFunctionPointer<SendThirdPartyRequestDelegage>(raw.send_thirdparty_request);
            _moveToSite         = Marshal.GetDelegateForFunctionPointer<MoveToSiteDelegage>(raw.move_to_site);
            _setCryptoKeys      = Marshal.GetDelegateForFunctionPointer<BytePtrSizedDelegate>(raw.set_crypto_keys);
            _editPGName         = Marshal.GetDelegateForFunctionPointer<EditPGNameDelegage>(raw.edit_pg_name);
        }

        /// <summary>
        /// Like most wrappers below, this forwards straight through. The native result comes back
        /// through default bool marshalling: a four-byte value in which any nonzero value means
        /// true.
        /// </summary>
        public bool SetInstanceId(int instanceId)
        {
            return _setInstanceId(_instance, instanceId);
        }

        public int GetInstanceId()
        {
            return _getInstanceId(_instance);
        }

        public bool Terminate()
        {
            return _terminate( _instance);
        }

        /// <summary>
        /// The delegate declares error as out, so the marshaller passes the address of a
        /// CoreInitError and the engine writes the code through it.
        /// </summary>
        public bool SignIn(out CoreInitError error)
        {
            return _signIn( _instance, out error);
        }

        public bool SignOut()
        {
            return _signOut( _instance);
        }

        /// <summary>
        /// msFirst, msPeriodic and timerParam go through unchanged; timerParam is never
        /// dereferenced on this side. The engine's uint result is returned as is, and KillTimer
        /// takes a uint handle of the same type.
        /// </summary>
        public uint SetTimer(uint msFirst, uint msPeriodic, IntPtr timerParam)
        {
            return _setTimer( _instance, msFirst, msPeriodic, timerParam);
        }

        public bool KillTimer(uint handle)
        {
            return _killTimer( _instance, handle);
        }

        /// <summary>
        /// param2 is passed as a raw pointer. This class neither allocates nor frees what it points
        /// to, so that memory stays with the caller.
        /// </summary>
        public bool OnUiEvent(UiEvent evt, int param1, IntPtr param2)
        {
            return _onUiEvent( _instance, evt, param1, param2);
        }

        /// <summary>
        /// The ulong[] is blittable, so the default marshaller pins it and gives the engine a
        /// pointer to its elements for the call. The count is cast to ushort, then widened to the
        /// delegate's int, so only the low 16 bits survive: 70,000 members would be reported as
        /// 4,464. A null array throws NullReferenceException at .Length before any native call, and
        /// the engine's bool result is discarded.
        /// </summary>
        public void AddToPersonalGroup(ulong group, ulong[] members)
        {
            _addMembersToPG( _instance, group, members, (ushort)members.Length);
        }

        /// <summary>
        /// Marshals exactly as AddToPersonalGroup does, including the 16-bit count cast, and also
        /// discards the engine's bool result.
        /// </summary>
        public void RemoveFromPersonalGroup(ulong group, ulong[] members)
        {
            _removeMembersFromPG( _instance, group, members, (ushort)members.Length);
        }

        /// <summary>
        /// Returns the engine's raw pointer, with the count written through the out parameter.
        /// Nothing is copied or freed here, so the caller reads and manages that memory.
        /// </summary>
        public IntPtr GetGroups(out int count)
        {
            return _getGroups( _instance, out count);
        }

        public IntPtr GetGroupMembers(ulong groupNumId, out int size)
        {
            return _getGroupMembers( _instance, groupNumId, out size);
        }

        /// <summary>
        /// The engine returns a pointer to a Contact, or zero when it has none for the id. Zero
        /// maps to null.
        /// </summary>
        public Contact? GetContactById(ulong id)
        {
            var ptr = _getContactById( _instance, id);
            // PtrToStructure copies the native bytes into a new managed Contact, so the result
            // does not change when that native memory changes later. The native pointer itself is
            // not freed here.
            return ptr == IntPtr.Zero ? (Contact?)null : Marshal.PtrToStructure<Contact>(ptr);
        }

        public ushort GetCallHistorySize(CallLogRecordType type)
        {
            return _getCallHistorySize( _instance, type);
        }

        public bool GetCallHistoryNumber(CallLogRecordType type, ushort numberIndex, out CallRecordNumber callNumber)
        {
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CallRecordNumber)));
            var result = _getCallHistoryNumber( _instance, type, numberIndex, ptr);
            callNumber = result ? Marshal.PtrToStructure<CallRecordNumber>(ptr) : default;
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public bool GetCallHistoryRecord(CallLogRecordType type, ushort numberIndex, byte callIndex, out DateTime time)
        {
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IprsDateTime)));
            var result = _getCallHistoryRecord( _instance, type, numberIndex, callIndex, ptr);
            time = result ? Marshal.PtrToStructure<IprsDateTime>(ptr).ToDateTime() : default;
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public bool IsPttEnabled(uint callIndex)
        {
            return _isPttEnabled( _instance, callIndex);
        }

        public bool SetPriorityCall(bool isPriorityCall)
        {
            return _setPriorityCall( _instance, isPriorityCall);
        }

        public bool IsEndEnabled(uint callIndex)
        {
            return _isEndEnabled( _instance, callIndex);
        }

        public bool VoiceCallStarted()
        {
            return _voiceCallStarted( _instance);
        }

        public bool VoiceCallEnded()
        {
            return _voiceCallEnded( _instance);
        }

        public bool IsVoiceCallOngoing()
        {
            return _isVoiceCallOngoing( _instance);
        }

        public bool IpAddressChanged(uint newIpAddr)
        {
            return _ipAddressChanged( _instance, newIpAddr);
        }

        public bool IsIncomingAudio()
        {
            return _isIncomingAudio( _instance);
        }

        public bool CanOriginateCall(SessionType callType, ulong callId, uint callIndex)
        {
            return _canOriginateCall( _instance, callType, callId, callIndex);
        }

        public unsafe bool OriginatePrivateCall(ulong contactId, bool pttPressed, uint callIndex, CallParameters param)
        {
            // param is a by-value copy on this method's stack, so taking &param needs no fixed.
            // Anything the engine writes through the pointer never reaches the caller, and the
            // pointer is valid only until the call returns.
            return _originatePrivateCall( _instance, contactId, pttPressed, callIndex, &param);
        }

        /// <summary>
        /// Uses the same by-value &amp;param technique as OriginatePrivateCall, with the GroupType
        /// placed ahead of the group id.
        /// </summary>
        public unsafe bool OriginateGroupCall(GroupType groupType, ulong groupId, bool pttPressed, uint callIndex, CallParameters param)
        {
            return _originateGroupCall( _instance, groupType, groupId, pttPressed, callIndex, &param);
        }

        /// <summary>
        /// Both pointers are valid only during the call: the fixed block pins contactIds, and param
        /// lives on this method's stack. The count goes as a full int, unlike the ushort counts
        /// elsewhere. An empty array gives a null p and a count of zero. A null array also gives a
        /// null p, but contactIds.Length then throws NullReferenceException.
        /// </summary>
        public unsafe bool OriginateAdHocCall(ulong[] contactIds, bool pttPressed, uint callIndex, CallParameters param)
        {
            fixed (ulong* p = contactIds)
                return _originateAdHocCall( _instance, p, contactIds.Length, pttPressed, callIndex, &param);
        }

        /// <summary>
        /// Pins the id list exactly as OriginateAdHocCall does, with the same empty and null
        /// behaviour, but passes no CallParameters.
        /// </summary>
        public unsafe bool JoinOngoingAdHocCall(ulong[] contactIds, uint callIndex)
        {
            fixed (ulong* p = contactIds)
                return _joinOngoingAdHocCall( _instance, p, contactIds.Length, callIndex);
        }

        /// <summary>
        /// The CallRecordNumber goes through unmanaged memory rather than a stack pointer, so any
        /// marshalling attributes on the struct are applied by StructureToPtr.
        /// </summary>
        public bool OriginateCallFromHistory(CallRecordNumber call, bool pttPressed, uint callIndex)
        {
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CallRecordNumber)));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure whose fields would need releasing.
            Marshal.StructureToPtr(call, ptr, false);
            var result = _originateCallFromHistory( _instance, ptr, pttPressed, callIndex);
            // The block is freed as soon as the call returns, so the pointer must not be used by
            // the engine afterwards.
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Pins the array the same way as the ad hoc call methods: elements are pinned for the
        /// call, the count goes as an int, and a null array throws at .Length.
        /// </summary>
        public unsafe bool BulkRemoveContact(ulong[] contactIds)
        {
            fixed (ulong* p = contactIds)
                return _bulkRemoveContact( _instance, p, contactIds.Length);
        }

        public bool SendAlertToContact(ulong contactId)
        {
            return _sendAlertToContact( _instance, contactId);
        }

        public VocoderMask GetSupportedVocoders()
        {
            return _getSupportedVocoders( _instance);
        }

        public bool SetVocoder(Vocoder vocoder)
        {
            return _setVocoder( _instance, vocoder);
        }

        public Vocoder GetVocoder()
        {
            return _getVocoder( _instance);
        }

        /// <summary>
        /// ServerInfo must be an unmanaged struct for ServerInfo* to compile. Its layout is exactly
        /// what the engine receives.
        /// </summary>
        public unsafe bool SetServersInfo(ServerInfo[] serverInfos)
        {
            // More than ten entries are rejected before the engine sees them. Ten fits in a byte,
            // so the (byte) count cast below never loses bits. A null array throws
            // NullReferenceException here.
            if (serverInfos.Length > MAX_NUM_OF_SERVERS)
            {
                throw new ArgumentException("Max server count exceeded", nameof(serverInfos));
            }

            fixed (ServerInfo* p = serverInfos)
                return _setServersInfo( _instance, p, (byte)serverInfos.Length);
        }

        /// <summary>
        /// Fills a fixed-size buffer, then trims it to the count the engine reports.
        /// </summary>
        public unsafe ServerInfo[] GetServersInfo()
        {
            // Freshly allocated, so every slot starts as default(ServerInfo). The engine is told
            // MAX_NUM_OF_SERVERS as the buffer capacity.
            var infos = new ServerInfo[MAX_NUM_OF_SERVERS];
            byte rc;
            fixed (ServerInfo* p = infos)
                rc = _getServersInfo( _instance, p, MAX_NUM_OF_SERVERS);
            // Array.Resize keeps the first rc entries: an rc of 3 returns a three-element array,
            // and an rc of 0 returns an empty one. An rc above ten would extend the array with
            // default entries.
            Array.Resize(ref infos, rc);
            return infos;
        }

        /// <summary>
        /// An out parameter cannot have its address taken without pinning, so the engine writes
        /// into a stack local that is then copied out. serverInfo is assigned whether or not the
        /// call succeeds. On failure it holds whatever the engine left in info, which starts with
        /// all fields at their defaults.
        /// </summary>
        public unsafe bool GetActiveServer(out ServerInfo serverInfo)
        {
            var info = new ServerInfo();
            var result = _getActiveServer( _instance, &info);
            serverInfo = info;
            return result;
        }

        /// <summary>
        /// fixed on a string gives a pointer to its UTF-16 characters, which are followed in memory
        /// by a NUL character. The engine therefore receives a terminated wide string without a
        /// copy. A null userName gives a null pointer, which is passed on as is.
        /// </summary>
        public unsafe bool SetUserName(string userName)
        {
            fixed (char* p = userName)
                return _setUserName( _instance, p);
        }

        /// <summary>
        /// The engine returns a char* into its own memory. new string copies the UTF-16 characters
        /// up to the first NUL, so the result does not depend on that memory afterwards, and
        /// nothing is freed here.
        /// </summary>
        public unsafe string GetUserName()
        {
            return new string(_getUserName( _instance));
        }

        /// <summary>
        /// Passes the password exactly as SetUserName passes the user name: pinned, NUL-terminated
        /// UTF-16, with null passed as a null pointer.
        /// </summary>
        public unsafe bool SetUserPassword(string password)
        {
            fixed (char* p = password)
                return _setUserPassword( _instance, p);
        }

        public unsafe string GetUserPassword()
        {
            return new string(_getUserPassword( _instance));
        }

        public bool SetInitialUserState(UserState state)
        {
            return _setInitialUserState( _instance, state);
        }

        public UserState GetInitialUserState()
        {
            return _getInitialUserState( _instance);
        }

        public bool SetLogInAutomationLevel(CoreAutoLogInLevel level)
        {
            return _setLogInAutomationLevel( _instance, level);
        }

        public CoreAutoLogInLevel GetLogInAutomationLevel()
        {
            return _getLogInAutomationLevel( _instance);
        }

        /// <summary>
        /// The buffer is a new zeroed sbyte array pinned for the call. The engine writes into it
        /// through a byte pointer, and new string(sbyte*) reads up to the first zero byte. If the
        /// engine writes nothing, the result is an empty string. version is set whether or not
        /// result is true.
        /// </summary>
        public unsafe bool GetClientVersion(out string version)
        {
            fixed (sbyte* v = new sbyte[IPRS_MAX_VERSION_LEN + 1])
            {
                var result =  _getClientVersion( _instance, (byte*)v);
                // Must run inside the fixed block, because v stops pointing at pinned memory once
                // the block exits.
                version = new string(v);
                return result;
            }
        }

        /// <summary>
        /// Same buffer handling as GetClientVersion, bound to the protocol version entry point.
        /// </summary>
        public unsafe bool GetProtocolVersion(out string version)
        {
            fixed (sbyte* v = new sbyte[IPRS_MAX_VERSION_LEN + 1])
            {
                var result = _getProtocolVersion(_instance, (byte*)v);
                version = new string(v);
                return result;
            }
        }
        /// <summary>
        /// Same buffer handling as GetClientVersion, bound to the PTT server version entry point.
        /// </summary>
        public unsafe bool GetPttServerVersion(out string version)
        {
            fixed (sbyte* v = new sbyte[IPRS_MAX_VERSION_LEN + 1])
            {
                var result = _getPttServerVersion(_instance, (byte*)v);
                version = new string(v);
                return result;
            }
        }

        /// <summary>
        /// Same buffer handling as GetClientVersion, bound to the core version entry point.
        /// </summary>
        public unsafe bool GetCoreVersion(out string version)
        {
            fixed (sbyte* v = new sbyte[IPRS_MAX_VERSION_LEN + 1])
            {
                var result = _getCoreVersion(_instance, (byte*)v);
                version = new string(v);
                return result;
            }
        }

        public bool SetNatInterval(uint interval)
        {
            return _setNatInterval( _instance, interval);
        }

        public uint GetNatInterval()
        {
            return _getNatInterval( _instance);
        }

        /// <summary>
        /// The local starts at 0, so dn is 0 if the engine returns without writing. A local is used
        /// because an out parameter cannot have its address taken without pinning.
        /// </summary>
        public unsafe bool GetDirectoryNumber(out ulong dn)
        {
            var v = 0UL;
            var result = _getDirectoryNumber( _instance, &v);
            dn = v;
            return result;
        }

        /// <summary>
        /// Same local-then-copy pattern as GetDirectoryNumber, so msid is 0 if nothing is written.
        /// </summary>
        public unsafe bool GetMobileSubscriberId(out ulong msid)
        {
            var v = 0UL;
            var result = _getMobileSubscriberId( _instance, &v);
            msid = v;
            return result;
        }

        /// <summary>
        /// Same local-then-copy pattern as GetDirectoryNumber, so meid is 0 if nothing is written.
        /// </summary>
        public unsafe bool GetMobileEquipmentId(out ulong meid)
        {
            var v = 0UL;
            var result = _getMobileEquipmentId( _instance, &v);
            meid = v;
            return result;
        }

        /// <summary>
        /// Returned as the engine's raw uint, in whatever byte order the engine uses.
        /// IpAddressChanged takes an address in the same uint form.
        /// </summary>
        public uint GetCurrentIpAddress()
        {
            return _getCurrentIpAddress( _instance);
        }

        /// <summary>
        /// The control port has four entry points: set-default, is-default, a configured getter and
        /// a current getter. GetControlPort and GetCurrentControlPort call two different native
        /// functions, so their values can differ. The audio port methods below follow the same
        /// layout.
        /// </summary>
        public bool SetControlPortDefault()
        {
            return _setControlPortDefault( _instance);
        }

        public bool SetControlPort(ushort portNum)
        {
            return _setControlPort( _instance, portNum);
        }

        public bool IsControlPortDefault()
        {
            return _isControlPortDefault( _instance);
        }

        public ushort GetControlPort()
        {
            return _getControlPort( _instance);
        }

        public ushort GetCurrentControlPort()
        {
            return _getCurrentControlPort( _instance);
        }

        public bool SetAudioPortDefault()
        {
            return _setAudioPortDefault( _instance);
        }

        public bool SetAudioPort(ushort portNum)
        {
            return _setAudioPort( _instance, portNum);
        }

        public bool IsAudioPortDefault()
        {
            return _isAudioPortDefault( _instance);
        }

        public ushort GetAudioPort()
        {
            return _getAudioPort( _instance);
        }

        public ushort GetCurrentAudioPort()
        {
            return _getCurrentAudioPort( _instance);
        }

        public bool SetClientRemoteTcpPort(ushort portNum)
        {
            return _setClientRemoteTcpPort( _instance, portNum);
        }

        public ushort GetClientRemoteTcpPort()
        {
            return _getClientRemoteTcpPort( _instance);
        }

        public bool SetClientRemoteUpdatePort(ushort portNum)
        {
            return _setClientRemoteUpdatePort( _instance, portNum);
        }

        public ushort GetClientRemoteUpdatePort()
        {
            return _getClientRemoteUpdatePort( _instance);
        }

        public bool SetAudioRecordLength(ushort length)
        {
            return _setAudioRecordLength( _instance, length);
        }

        public ushort GetAudioRecordLength()
        {
            return _getAudioRecordLength( _instance);
        }

        /// <summary>
        /// debugLogDir is pinned and passed as a NUL-terminated UTF-16 string, while the level goes
        /// as a ushort.
        /// </summary>
        public unsafe bool SetCoreDebugLogLevel(ushort debugLogLevel, string debugLogDir)
        {
            fixed (char* p = debugLogDir)
                return _setCoreDebugLogLevel( _instance, debugLogLevel, p);
        }

        public bool SetNoConnMgr(bool bNoConnMgr)
        {
            return _setNoConnMgr( _instance, bNoConnMgr);
        }

        public bool GetNoConnMgr()
        {
            return _getNoConnMgr( _instance);
        }

        /// <summary>
        /// recipient is a by-value copy on this stack, so its address needs no pinning, and the
        /// engine sees only this copy. isNew goes through a local because an out parameter cannot
        /// have its address taken. This bool* addresses a one-byte managed bool, not the four-byte
        /// form used for by-value bool arguments.
        /// </summary>
        public unsafe bool PrepareTextDialog(TextDialogId recipient, out bool isNew)
        {
            var isNewTemp = false;
            var result = _prepareTextDialog(_instance, &recipient, &isNewTemp);
            isNew = isNewTemp;
            return result;
        }

        /// <summary>
        /// Pins message and passes its UTF-16 length, which counts characters, not bytes. The
        /// (ushort) cast keeps the low 16 bits, so a 70,000-character message is sent with length
        /// 4,464. The dialog id is a by-value copy whose address is taken without pinning. A null
        /// message gives a null pointer in fixed, but message.Length then throws
        /// NullReferenceException.
        /// </summary>
        public unsafe bool SendTextMessage(TextDialogId textDialogId, string message, int messageId, bool hasImage)
        {
            fixed (char* p = message)
                return _sendTextMessage( _instance, &textDialogId, p, (ushort)message.Length, messageId, hasImage);
        }

        /// <summary>
        /// The native order here is id, count, pointer, whereas most entries put the pointer before
        /// its count. The count is cast to ushort and keeps only the low 16 bits.
        /// </summary>
        public unsafe bool SendBulkTextRead(ulong recipientId, uint[] messageIds)
        {
            fixed (uint* p = messageIds)
                return _sendBulkTextRead(_instance, recipientId, (ushort)messageIds.Length, p);
        }

        public ulong AvailablePositionData()
        {
            return _availablePositionData( _instance);
        }

        /// <summary>
        /// Same local-then-copy pattern, so data is 0 when the engine does not write through the
        /// pointer.
        /// </summary>
        public unsafe bool GetPositionData(GpsDataType type, out int data)
        {
            var v = 0;
            var result = _getPositionData( _instance, type, &v);
            data = v;
            return result;
        }

        /// <summary>
        /// All six arguments go by value, and each bool is marshalled as a four-byte BOOL.
        /// </summary>
        public bool GpsSendDispatcherRequest(ulong recipientId, bool requestLocation, bool requestTracking, ushort trackingValue, bool requestExpiration, ushort expirationValue)
        {
            return _gpsSendDispatcherRequest( _instance, recipientId, requestLocation, requestTracking, trackingValue, requestExpiration, expirationValue);
        }

        public bool SendLogSettingsToTargetContact(ulong targetId, ushort logTimeoutInSec, byte logLevel, uint logSubjectMask)
        {
            return _sendLogSettingsToTargetContact( _instance, targetId, logTimeoutInSec, logLevel, logSubjectMask);
        }

        /// <summary>
        /// text is pinned and passed with its UTF-16 length cast to ushort. An empty string gives a
        /// non-null pointer with length 0; null throws at text.Length. duration is a single byte, 0
        /// to 255.
        /// </summary>
        public unsafe bool SendSos(SosPriority priority, byte duration, string text)
        {
            fixed (char* p = text)
                return _sendSos( _instance, priority, duration, p, (ushort)text.Length);
        }

        public bool SendSosAction(ulong initatorClientId, SosActionType action, ulong sosId)
        {
            return _sendSosAction( _instance, initatorClientId, action, sosId);
        }

        /// <summary>
        /// Pins the string and casts its length to ushort as SendSos does, but passes no priority.
        /// </summary>
        public unsafe bool ExtendSos(byte duration, string text)
        {
            fixed (char* p = text)
                return _extendSos( _instance, duration, p, (ushort)text.Length);
        }

        /// <summary>
        /// Passes only the pinned text and its ushort length. An empty string gives a non-null
        /// pointer with length 0, while null throws at text.Length.
        /// </summary>
        public unsafe bool CancelSos(string text)
        {
            fixed (char* p = text)
                return _cancelSos( _instance, p, (ushort)text.Length);
        }

        public bool SosActionAllowed(ESosAction action)
        {
            return _sosActionAllowed( _instance, action);
        }

        public bool SetSosRecipient(ulong recipientId)
        {
            return _setSosRecipient( _instance, recipientId);
        }

        /// <summary>
        /// Same stack-local-then-copy approach as GetActiveServer. SosInfo must be an unmanaged
        /// struct for SosInfo* to compile.
        /// </summary>
        public unsafe bool GetSosInfo(out SosInfo sosInfo)
        {
            var info = new SosInfo();
            var result = _getSosInfo( _instance, &info);
            sosInfo = info;
            return result;
        }

        public bool SosApprove(uint serverSosId)
        {
            return _sosApprove( _instance, serverSosId);
        }

        public bool SosClear(uint serverSosId)
        {
            return _sosClear( _instance, serverSosId);
        }

        /// <summary>
        /// contactId is a by-value parameter, so &amp;contactId points at this method's own copy.
        /// The engine can read it, but nothing it writes there reaches the caller.
        /// </summary>
        public unsafe bool SendControlPtt(bool bStartRecord, bool bSilent, ulong contactId, uint callIndex)
        {
            return _sendControlPtt( _instance, bStartRecord, bSilent, &contactId, callIndex);
        }

        public bool PresencePolling()
        {
            return _presencePolling( _instance);
        }

        public bool GetCallInfo(ulong contactId)
        {
            return _getCallInfo( _instance, contactId);
        }

        public bool GetCallParticipants(ulong callId)
        {
            return _getCallParticipants( _instance, callId);
        }

        /// <summary>
        /// fileName is pinned and passed as a NUL-terminated UTF-16 path, with no length argument
        /// alongside it.
        /// </summary>
        public unsafe bool StartRecordToFile(string fileName, uint callIndex)
        {
            fixed (char* p = fileName)
                return _startRecordToFile( _instance, p, callIndex);
        }

        public bool StopRecordToFile(uint callIndex)
        {
            return _stopRecordToFile( _instance, callIndex);
        }

        /// <summary>
        /// Passes the path exactly as StartRecordToFile does: pinned, NUL-terminated and without a
        /// length.
        /// </summary>
        public unsafe bool StartTransmitFromFile(string fileName, uint callIndex)
        {
            fixed (char* p = fileName)
                return _startTransmitFromFile( _instance, p, callIndex);
        }

        public bool StopTransmitFromFile(uint callIndex)
        {
            return _stopTransmitFromFile( _instance, callIndex);
        }

        /// <summary>
        /// SetWaveInputDevice, SetWaveOutputDevice and SetAudioVolume share SetIntCallIdxDelegate,
        /// which takes an int value followed by a uint call index.
        /// </summary>
        public bool SetWaveInputDevice(int deviceId, uint callIndex)
        {
            return _setWaveInputDevice( _instance, deviceId, callIndex);
        }

        public bool SetWaveOutputDevice(int deviceId, uint callIndex)
        {
            return _setWaveOutputDevice( _instance, deviceId, callIndex);
        }

        public bool SetAudioInputSampleRate(int sampleRate)
        {
            return _setAudioInputSampleRate( _instance, sampleRate);
        }

        public bool SetAudioOutputSampleRate(int sampleRate)
        {
            return _setAudioOutputSampleRate( _instance, sampleRate);
        }

        public bool SetAudioVolume(int audioVolume, uint callIndex)
        {
            return _setAudioVolume( _instance, audioVolume, callIndex);
        }

        public bool FinishRejectTalker(uint callIndex)
        {
            return _finishRejectTalker( _instance, callIndex);
        }

        /// <summary>
        /// Returns a uint, while SetAudioVolume takes an int, so the two directions use different
        /// integer types for the volume.
        /// </summary>
        public uint GetAudioVolume(uint callIndex)
        {
            return _getAudioVolume( _instance, callIndex);
        }

        /// <summary>
        /// SetRetryTimeOut and SetNumRetries each pass a single byte, so both values range from 0
        /// to 255.
        /// </summary>
        public bool SetRetryTimeOut(byte retryTimeOut)
        {
            return _setRetryTimeOut( _instance, retryTimeOut);
        }

        public bool SetNumRetries(byte numRetries)
        {
            return _setNumRetries( _instance, numRetries);
        }

        public bool SetAudioJitterBufferSize(uint size)
        {
            return _setAudioJitterBufferSize( _instance, size);
        }

        public bool SetAudioJitterPrefetchCount(uint count)
        {
            return _setAudioJitterPrefetchCount( _instance, count);
        }

        /// <summary>
        /// The native entry takes the output pointer first and the call id second. The local starts
        /// at 0, so callIndex is 0 when the engine does not write it.
        /// </summary>
        public unsafe bool GetIndexFromDisplayCallid(out uint callIndex, ulong callId)
        {
            var index = 0U;
            var result = _getIndexFromDisplayCallid( _instance, &index, callId);
            callIndex = index;
            return result;
        }

        /// <summary>
        /// Same pattern as GetIndexFromDisplayCallid, but with no id argument.
        /// </summary>
        public unsafe bool GetIdleCallIndex(out uint callIndex)
        {
            var index = 0U;
            var result = _getIdleCallIndex( _instance, &index);
            callIndex = index;
            return result;
        }

        public bool SendContactUpdate(ulong clientId, ulong contactId, bool bAction)
        {
            return _sendContactUpdate( _instance, clientId, contactId, bAction);
        }

        public bool SetAppVersion(uint version)
        {
            return _setAppVersion( _instance, version);
        }

        /// <summary>
        /// uri is pinned and passed as a NUL-terminated string with no length, and version goes as
        /// a uint.
        /// </summary>
        public unsafe bool SendUpgradeVersion(ulong targetId, uint version, string uri)
        {
            fixed (char* p = uri)
                return _sendUpgradeVersion( _instance, targetId, version, p);
        }

        /// <summary>
        /// Pinning the pair array requires ThirdPartyTlvTypeValuePair to be an unmanaged struct.
        /// The count is in elements, not bytes, and is cast to ushort.
        /// </summary>
        public unsafe bool SendThirdPartyRequest(ulong targetId, ThirdPartyTlvTypeValuePair[] buffer)
        {
            fixed (ThirdPartyTlvTypeValuePair* p = buffer)
                return _sendThirdPartyRequest( _instance, targetId, p, (ushort)buffer.Length);
        }

        /// <summary>
        /// fqdn is pinned and passed as a NUL-terminated UTF-16 string, while orgId goes by value.
        /// </summary>
        public unsafe bool MoveToSite(uint orgId, string fqdn)
        {
            fixed (char* p = fqdn)
                return _moveToSite( _instance, orgId, p);
        }

        /// <summary>
        /// The byte array is pinned, and its length in bytes is cast to ushort. An empty array
        /// gives a null pointer with length 0.
        /// </summary>
        public unsafe bool SetCryptoKeys(byte[] buffer)
        {
            fixed (byte* p = buffer)
                return _setCryptoKeys( _instance, p, (ushort)buffer.Length);
        }

        /// <summary>
        /// The engine's bool result is discarded, so this method returns nothing about whether the
        /// rename was accepted.
        /// </summary>
        public unsafe void EditPGName(ulong groupId, string newName)
        {
            fixed (char* p = newName)
                _editPGName( _instance, groupId, p);
        }

        /// <summary>
        /// Unlike the unsafe delegates below, this one takes a managed ulong[], so the interop
        /// marshaller supplies the pinned pointer rather than a fixed block. The count parameter is
        /// an int, although the callers pass a ushort-cast length.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool AddMembersToPGDelegate(IntPtr inst, ulong groupId, ulong[] contactIds, int num_contacts);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate ulong AvailablePositionDataDelegate(IntPtr inst);

        /// <summary>
        /// Every delegate type here is Cdecl, so the caller removes the arguments from the stack.
        /// The attribute must match the convention of the native exports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool BasicDelegate(IntPtr inst);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool BoolSetterDelegate(IntPtr inst, bool value);

        /// <summary>
        /// A raw pointer parameter bypasses marshalling, so the caller must pin the array, as
        /// BulkRemoveContact does with fixed.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool BulkRemoveContactDelegate(IntPtr inst, ulong* pContactIds, int numContacts);

        /// <summary>
        /// The engine writes into the buffer this pointer addresses. No size is passed, so the
        /// buffer length is fixed only on this side, by IPRS_MAX_VERSION_LEN.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool BytePtrDelegate(IntPtr inst, byte* data);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool BytePtrSizedDelegate(IntPtr inst, byte* data, ushort size);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool ByteSetterDelegate(IntPtr inst, byte value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool CanOriginateCallDelegate(IntPtr inst, SessionType callType, ulong pCallId, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool CancelSosDelegate(IntPtr inst, char* text, ushort textLength);

        /// <summary>
        /// Returns a raw char*, which the marshaller neither converts nor frees. The wrappers copy
        /// it into a string at once.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate char* CharGetterDelegate(IntPtr inst);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool CharSetterDelegate(IntPtr inst, char* pUserName);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool EditPGNameDelegage(IntPtr inst, ulong groupId, char* newName);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool ExtendSosDelegate(IntPtr inst, byte duration, char* text, ushort textLength);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool FileIndexDelegate(IntPtr inst, char* fileName, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool FinishRejectTalkerDelegate(IntPtr inst, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool GetActiveServerDelegate(IntPtr inst, ServerInfo* serverInfo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool GetCallHistoryNumberDelegate(IntPtr inst, CallLogRecordType type, ushort numberIndex, IntPtr callNumber);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool GetCallHistoryRecordDelegate(IntPtr inst, CallLogRecordType type, ushort numberIndex, byte callIndex, IntPtr callInfo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate ushort GetCallHistorySizeDelegate(IntPtr inst, CallLogRecordType type);

        /// <summary>
        /// Returns a raw IntPtr rather than a Contact, so that a zero result can be mapped to null
        /// before PtrToStructure runs.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetContactByIdDelegate(IntPtr inst, ulong pContactId);

        /// <summary>
        /// out int size is marshalled as a pointer to an int that the engine fills.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetGroupMembersDelegate(IntPtr inst, ulong groupNumId, out int size);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetGroupsDelegate(IntPtr inst, out int count);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool GetIdleCallIndexDelegate(IntPtr inst, uint* callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool GetIndexFromDisplayCallidDelegate(IntPtr inst, uint* callIndex, ulong pCallId);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate UserState GetInitialUserStateDelegate(IntPtr inst);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate CoreAutoLogInLevel GetLogInAutomationLevelDelegate(IntPtr inst);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool GetPositionDataDelegate(IntPtr inst, GpsDataType type, int* data);

        /// <summary>
        /// Returns the number of entries written as a byte, while maxServers tells the engine the
        /// capacity of the buffer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate byte GetServersInfoDelegate(IntPtr inst, ServerInfo* serverInfos, byte maxServers);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool GetSosInfoDelegate(IntPtr inst, SosInfo* sosInfo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate VocoderMask GetSupportedVocodersDelegate(IntPtr inst);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Vocoder GetVocoderDelegate(IntPtr inst);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate uint GetVolumeCallIdxDelegate(IntPtr inst, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool GpsSendDispatcherRequestDelegate(IntPtr inst, ulong recipientId, bool requestLocation, bool requestTracking, ushort trackingValue, bool requestExpiration, ushort expirationValue);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int IntGetterDelegate(IntPtr inst);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool IntSetterDelegate(IntPtr inst, int value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool JoinOngoingAdHocCallDelegate(IntPtr inst, ulong* pContactIds, int numContacts, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool MoveToSiteDelegage(IntPtr inst, uint orgId, char* fqdn);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool NumericIdDelegate(IntPtr inst, ulong id);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool OnUiEventDelegate(IntPtr inst, UiEvent evt, int param1, IntPtr param2);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool OriginateAdHocCallDelegate(IntPtr inst, ulong* pContactIds, int numContacts, bool pttPressed, uint callIndex, CallParameters* param);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool OriginateCallFromHistoryDelegate(IntPtr inst, IntPtr call, bool pttPressed, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool OriginateGroupCallDelegate(IntPtr inst, GroupType groupType, ulong pGroupId, bool pttPressed, uint callIndex, CallParameters* param);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool OriginatePrivateCallDelegate(IntPtr inst, ulong pContactId, bool pttPressed, uint callIndex, CallParameters* param);

        /// <summary>
        /// Both parameters are raw pointers that bypass marshalling, and isNew addresses a one-byte
        /// bool.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool PrepareTextDialogDelegate(IntPtr inst, TextDialogId* recipient, bool* isNew);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SendBulkTextReadDelegate(IntPtr inst, ulong recipientId, ushort numIds, uint* messageIds);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SendContactUpdateDelegate(IntPtr inst, ulong clientId, ulong contactId, bool bAction);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SendControlPttDelegate(IntPtr inst, bool bStartRecord, bool bSilent, ulong* contactId, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SendLogSettingsToTargetContactDelegate(IntPtr inst, ulong targetId, ushort logLevel, byte logTimeout, uint logSubjectMask);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SendSosActionDelegate(IntPtr inst, ulong initatorClientId, SosActionType action, ulong sosId);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SendSosDelegate(IntPtr inst, SosPriority priority, byte duration, char* text, ushort textLength);

        /// <summary>
        /// TextDialogId goes as a raw pointer, and length is a ushort count of UTF-16 characters,
        /// not bytes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SendTextMessageDelegate(IntPtr inst, TextDialogId* textDialogId, char* message, ushort length, int messageId, bool hasImage);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SendThirdPartyRequestDelegage(IntPtr inst, ulong targetId, ThirdPartyTlvTypeValuePair* buffer, ushort size);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SendUpgradeVersionDelegage(IntPtr inst, ulong targetId, uint version, char* uri);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SetAppVersionDelegate(IntPtr inst, uint version);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SetCoreDebugLogLevelDelegate(IntPtr inst, ushort debugLogLevel, char* debugLogDir);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SetInitialUserStateDelegate(IntPtr inst, UserState value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SetInstanceIdDelegate(IntPtr inst, int instanceId);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SetIntCallIdxDelegate(IntPtr inst, int value, uint callIndex);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SetLogInAutomationLevelDelegate(IntPtr inst, CoreAutoLogInLevel value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool SetServersInfoDelegate(IntPtr inst, ServerInfo* serverInfos, byte numServers);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate uint SetTimerDelegate(IntPtr inst, uint msFirst, uint msPeriodic, IntPtr timerParam);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SetVocoderDelegate(IntPtr inst, Vocoder vocoder);

        /// <summary>
        /// out CoreInitError makes the marshaller pass the address of the error value, so the size
        /// of the enum must match what the engine writes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SignInDelegate(IntPtr inst, out CoreInitError pError);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool SosActionAllowedDelegate(IntPtr inst, ESosAction action);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate uint UintGetterDelegate(IntPtr inst);

        /// <summary>
        /// Shared by entries whose uint is a call index, a server SOS id, an IP address, an
        /// interval, a size or a count. The type name describes the shape only.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool UintSetterDelegate(IntPtr inst, uint value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool UlongPtrDelegate(IntPtr inst, ulong* data);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate ushort UshortGetterDelegate(IntPtr inst);

        /// <summary>
        /// In these delegates, bool parameters and results use the default four-byte BOOL
        /// marshalling, while ushort travels as a two-byte integer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool UshortSetterDelegate(IntPtr inst, ushort value);
    }
}

/*
 * Collects string identifiers as compile-time constants, so code can refer to each one by a C#
 * name instead of repeating the literal. Because they are const, their values are copied into
 * every assembly that uses them at compile time. Changing a value therefore takes effect in other
 * assemblies only after those are rebuilt. No two constants here share a value, so each value maps
 * back to exactly one member.
 */
namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Has only const members and no instance state. Members are read through the type name, for
    /// example IxnenixResourceId.ImsiResource.
    /// </summary>
    public class IxnenixResourceId
    {
        /// <summary>
        /// Most values are the snake_case form of the member name with a "_resource" suffix. The
        /// exceptions noted below mean values cannot be derived from names by that rule.
        /// </summary>
        public const string AdministrationResource = "administration_resource";
        public const string ResellerResource = "reseller_resource";
        public const string OrganizationResource = "organization_resource";
        public const string SubscriberResource = "subscriber_resource";
        public const string LicenseResource = "license_resource";
        public const string GroupResource = "group_resource";
        public const string UserPriorityInSessionResource = "user_priority_in_session_resource";
        public const string BroadcastCapabilitiesResource = "broadcast_capabilities_resource";
        public const string ContactsLicenseResource = "contacts_license_resource";
        public const string ContactsContactListResource = "contacts_contact_list_resource";
        public const string ContactGroupResource = "contact_group_resource";
        /// <summary>
        /// The value is "recording_resource", not a plural form, and is separate from
        /// "enable_recording_resource" below.
        /// </summary>
        public const string RecordingsResource = "recording_resource";
        public const string BrandingResource = "branding_resource";
        public const string AmbientListeningResource = "ambient_listening_resource";
        public const string ShowMapResource = "show_map_resource";
        public const string IsAdminResource = "is_admin_resource";
        public const string BlockUsersPTTResource = "block_user_ptt_resource";
        /// <summary>
        /// DeviceInfo and DisableModifySettings have no "Resource" in their names, yet their values
        /// still end in "_resource".
        /// </summary>
        public const string DeviceInfo = "device_info_resource";
        public const string DisableModifySettings = "disable_modify_settings_resource";
        public const string RadioSessionsResource = "radio_sessions_resource";
        public const string FencesLimitResource = "fences_limit_resource";
        public const string WfmResource = "wfm_resource";
        /// <summary>
        /// This value and the one for ShowLWUsersFromContactlist have no "_resource" suffix, and
        /// the member name's "Only" does not appear in the value.
        /// </summary>
        public const string ShowWFMUsersOnlyFromContactlist = "show_wfm_users_from_contact_list";
        /// <summary>
        /// "idle_time" also has no suffix.
        /// </summary>
        public const string IdleTime = "idle_time";
        /// <summary>
        /// The value text differs from the member name and must be matched exactly as written. It
        /// shares its "loan_worker" start with LoanWorkerCompatibilityResource, which is a separate
        /// value.
        /// </summary>
        public const string LoneworkerCapability = "loan_worker_resource";
        public const string ShowLWUsersFromContactlist = "show_lw_users_from_contact_list";
        /// <summary>
        /// The value "dis_audio_codec" is distinct from "audio_codec",
        /// "audio_codec_in_use_resource" and "audio_codec_automatic".
        /// </summary>
        public const string AudioCodecDispatcherResource = "dis_audio_codec";
        public const string LogOffAndExitResource = "log_off_and_exit_resource";
        public const string ConnectivityResource = "connectivity_resource";
        public const string PersonalGroupResource = "personal_group_resource";
        public const string AdhocGroupResource = "adhoc_group_resource";
        public const string RadioChannelSpareResource = "radio_channel_spare_resource";
        public const string PresenceResource = "presence_resource";
        public const string PhoneCallPresenceResource = "phone_call_presence_resource";
        public const string PttGsmPriorityResource = "ptt_gsm_priority_resource";
        public const string ImCapabilityResource = "im_capability_resource";
        public const string LocationResource = "location_resource";
        public const string SoftPttButtonResource = "soft_ptt_button_resource";
        public const string OneToOneCallSpareResource = "one_to_one_call_spare_resource";
        public const string QuickDialResource = "quick_dial_resource";
        public const string CallAlertResource = "call_alert_resource";
        public const string EnableSosResource = "enable_sos_resource";
        public const string EnablePriorityCallResource = "enable_priority_call_resource";
        public const string VibrateOnCallResource = "vibrate_on_call_resource";
        public const string HideSoftPttKeyResource = "hide_soft_ptt_key_resource";
        public const string MoreAccurateLocationResource = "more_accurate_location_resource";
        public const string ForegroundInSessionResource = "foreground_in_session_resource";
        public const string PttToneOnConnectResource = "ptt_tone_on_connect_resource";
        public const string PttToneOnTransmitResource = "ptt_tone_on_transmit_resource";
        public const string PttToneOnReceiveResource = "ptt_tone_on_receive_resource";
        public const string PlayToneJoinResource = "play_tone_join_resource";
        public const string EditServerIpResource = "edit_server_ip_resource";
        public const string MaxGroupSizeResource = "max_group_size_resource";
        public const string AlwaysOnTopResource = "always_on_top_resource";
        public const string AudioCodecInUseResource = "audio_codec_in_use_resource";
        public const string PabManageResource = "pab_manage_resource";
        public const string SpeakerTurnOnOffResource = "speaker_turn_on_off_resource";
        public const string HardPttResource = "hard_ptt_resource";
        public const string HardPttButtonMenuResource = "hard_ptt_button_menu_resource";
        public const string AutoCheckForUpdateResource = "auto_check_for_update_resource";
        public const string AutoRecoveryResource = "auto_recovery_resource";
        public const string ActivateDebugLogResource = "activate_debug_log_resource";
        public const string ActiveInRoamingResource = "active_in_roaming_resource";
        public const string AutoSignInResource = "auto_sign_in_resource";
        public const string QuickDialIsDefaultResource = "quick_dial_is_default_resource";
        public const string RadioToneAfterDisconnectResource = "radio_tone_after_disconnect_resource";
        public const string EnableEncryptionResource = "enable_encryption_resource";
        public const string EnableMultiChannelResource = "enable_multi_channel_resource";
        public const string EnableRecordingResource = "enable_recording_resource";
        public const string SpeakerBoostResource = "speaker_boost_resource";
        public const string MuteEmergencyIncomingPttToneResource = "mute_emergency_incoming_ptt_tone_resource";
        public const string EmergencyModeRingResource = "emergency_mode_ring_resource";
        public const string EmergencyToneDurationResource = "emergency_tone_duration_resource";
        public const string SendEmergencyAlertResource = "send_emergency_alert_resource";
        public const string DisableIncomingEmergencySoundResource = "disable_incoming_emergency_sound_resource";
        public const string EnableEditGroupResource = "enable_edit_group_resource";
        public const string SessionToRepeatResource = "session_to_repeat_resource";
        public const string EnableSecurityMicrophoneMonitoringResource = "enable_security_microphone_monitoring_resource";
        public const string EnableSecurityMicrophoneMonitoringOnPttResource = "enable_security_microphone_monitoring_on_ptt_resource";
        public const string EnableSecurityMicrophoneUseSelectedAppsResource = "enable_security_microphone_use_selected_apps_resource";
        public const string VibrateOnGroupResource = "vibrate_on_group_resource";
        public const string ManDownResource = "man_down_resource";
        public const string MultimediaMessagingResource = "multimedia_messaging_resource";
        public const string ManDownGraceTimeResource = "man_down_grace_time_resource";
        public const string ImBroadcastResource = "im_broadcast_resource";
        public const string FcmResource = "fcm_resource";
        public const string JitterResource = "jitter_resource";
        public const string ForegroundOnAnyCallResource = "foreground_on_any_call_resource";
        public const string ManDownSensitivityResource = "man_down_sensitivity_resource";
        public const string DisableAdhocEmergencyResource = "disable_adhoc_emergency_resource";
        /// <summary>
        /// "car_mode" has no suffix, unlike the other Device-related values around it.
        /// </summary>
        public const string CarModeResource = "car_mode";
        public const string ImsiResource = "imsi_resource";
        public const string PopupAlertOnOneToOneResource = "popup_alert_on_one_to_one_resource";
        /// <summary>
        /// From here to the end, no value carries the "_resource" suffix. Some sit close to earlier
        /// values, such as "ptt_block" and "block_user_ptt_resource", or "view_map" and
        /// "show_map_resource", and each is a separate identifier.
        /// </summary>
        public const string PttBlockResource = "ptt_block";
        public const string ViewMapResource = "view_map";
        public const string WfmCapabilityResource = "wfm_capability";
        public const string LoanWorkerCompatibilityResource = "loan_worker_compatibility";
        public const string AllowViewGroupMembersResource = "allow_view_group_members";
        public const string AudioCodecAutomaticResource = "audio_codec_automatic";
        /// <summary>
        /// The value "agc_control" does not follow the member name, which ends in Resource.
        /// </summary>
        public const string AgcResource = "agc_control";
        public const string NoiseSuppressionResource = "noise_suppression";
        /// <summary>
        /// The shortest audio codec value, "audio_codec", is one of four distinct codec values in
        /// this class.
        /// </summary>
        public const string AudioCodecMobileResource = "audio_codec";
    }
}

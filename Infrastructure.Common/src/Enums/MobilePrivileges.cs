/*
 * Two 64-bit flag words that give a name to each bit of a ulong privilege value. Members ending in
 * BitA, BitB, BitC and so on are adjacent bits that together hold one small number, not separate
 * switches. The aliases at the end of each enum reuse existing bits and add no new ones.
 */
using System;

namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// All 64 bits from 0 to 63 are taken in this word, so a new flag here has no free bit.
    /// </summary>
    [Flags]
    public enum MobilePrivileges1 : ulong
    {
        /// <summary>
        /// LogOffAndExitBitA and BitB form a two-bit field from 0 to 3. Read it as (value &amp;
        /// (BitA | BitB)) &gt;&gt; 0.
        /// </summary>
        LogOffAndExitBitA = 1UL << 0,
        LogOffAndExitBitB = 1UL << 1,
        Connectivity = 1UL << 2,
        PersonalGroup = 1UL << 3,
        AdhocGroup = 1UL << 4,
        RadioChannel = 1UL << 5,
        PresenceBitA = 1UL << 6,
        PresenceBitB = 1UL << 7,
        PhoneCallPresenceA = 1UL << 8,
        PhoneCallPresenceB = 1UL << 9,
        /// <summary>
        /// PTTGsmPriority is a two-bit field at bits 10 and 11, read with mask 0xC00 and a right
        /// shift of 10. For example, a word where only 0x800 is set gives 2.
        /// </summary>
        PTTGsmPriorityBitA = 1UL << 10,
        PTTGsmPriorityBitB = 1UL << 11,
        /// <summary>
        /// IMCapability spans bits 12 to 14, a three-bit field from 0 to 7.
        /// </summary>
        IMCapabilityBitA = 1UL << 12,
        IMCapabilityBitB = 1UL << 13,
        IMCapabilityBitC = 1UL << 14,
        Location = 1UL << 15,
        SoftPTTButtonBitA = 1UL << 16,
        SoftPTTButtonBitB = 1UL << 17,
        OneToOneCall = 1UL << 18,
        QuickDial = 1UL << 19,
        CallAlert = 1UL << 20,
        EnableSOS = 1UL << 21,
        EnablePriorityCall = 1UL << 22,
        VibrateOnCall = 1UL << 23,
        HideSoftPttKey = 1UL << 24,
        MoreAccurteLocation = 1UL << 25,
        ForgroundInSession = 1UL << 26,
        PttToneOnConnect = 1UL << 27,
        PttToneOnTransmit = 1UL << 28,
        PttToneOnRecieve = 1UL << 29,
        PlayToneJoin = 1UL << 30,
        EditServerIp = 1UL << 31,

        /// <summary>
        /// The upper half starts here. The 1UL operand matters: with an int, C# masks the shift
        /// count to 5 bits, so 1 &lt;&lt; 32 would be 1.
        /// </summary>
        MaxGroupSizeBitA = 1UL << 32,
        MaxGroupSizeBitB = 1UL << 33,
        AlwaysOnTop = 1UL << 34,
        AudioCodacInUseA = 1UL << 35,
        AudioCodacInUseB = 1UL << 36,
        AudioCodacInUseC = 1UL << 37,
        /// <summary>
        /// UserPriority spans bits 38 to 41, a four-bit field from 0 to 15, read as (value &gt;&gt;
        /// 38) &amp; 0xF.
        /// </summary>
        UserPriorityBitA = 1UL << 38,
        UserPriorityBitB = 1UL << 39,
        UserPriorityBitC = 1UL << 40,
        UserPriorityBitD = 1UL << 41,
        AddressBookManage = 1UL << 42,
        SpeakerTurnOnOff = 1UL << 43,
        BroadcastCapabilityBitA = 1UL << 44,
        BroadcastCapabilityBitB = 1UL << 45,
        BroadcastCapabilityBitC = 1UL << 46,
        /// <summary>
        /// HardPTTButton spans bits 47 to 49, a three-bit field from 0 to 7.
        /// </summary>
        HardPTTButtonBitA = 1UL << 47,
        HardPTTButtonBitB = 1UL << 48,
        HardPTTButtonBitC = 1UL << 49,
        HardPttButtonMenu = 1UL << 50,
        AutoCHeckForUpdate = 1UL << 51,
        AutoRecovery = 1UL << 52,
        ActivateDebugLog = 1UL << 53,
        ActiveInRoaming = 1UL << 54,
        AutoSignIn = 1UL << 55,
        QuickDialIsDefault = 1UL << 56,
        PlayToneInDisconnection = 1UL << 57,
        EnableEncryption = 1UL << 58,
        MultiChannal = 1UL << 59,
        Recording = 1UL << 60,
        MuteEmergencyIncomingPttTone = 1UL << 61,
        EmergencyModeRing = 1UL << 62,
        /// <summary>
        /// Bit 63 is the sign bit, so a word with this flag set turns negative when cast to long.
        /// </summary>
        EmergencyToneDuration = 1UL << 63,

        // names the contacts module uses for the members above
        IPDispatch = RadioChannel,
        /// <summary>
        /// Each alias has the same value as its target, so setting one sets both. Because two names
        /// share a value, ToString may print either name.
        /// </summary>
        GSM = OneToOneCall,
        EmergencyAlert = EnableSOS,
        Vibrate = VibrateOnCall,
        MultiChannel = MultiChannal,
    }

    /// <summary>
    /// This is the second privilege word, and it also uses every bit from 0 to 63.
    /// </summary>
    [Flags]
    public enum MobilePrivileges2 : ulong
    {
        SendEmergencyAlert = 1UL << 0,
        DisableIncomingEmergencySound = 1UL << 1,
        EnableEditGroup = 1UL << 2,
        EnableSecurityMicrophoneMonitoring = 1UL << 3,
        EnableSecurityMicrophoneMonitoringOnPtt = 1UL << 4,
        EnableSecurityMicrophoneUseSelectedApps = 1UL << 5,
        VibrateOnGroup = 1UL << 6,
        ManDown = 1UL << 7,
        MultimediaMessaging = 1UL << 8,
        ForegroundOnAnyCall = 1UL << 9,
        DisableAdhocEmergency = 1UL << 10,
        EnableCallwaitpopup = 1UL << 11,
        EnableViewGroup = 1UL << 12,
        /// <summary>
        /// Reserve and Spare members still occupy fixed positions. Renaming them keeps stored words
        /// readable; changing their shifts moves every stored bit.
        /// </summary>
        ReserveTopic61 = 1UL << 13,
        EnableShowMap = 1UL << 14,
        WFMCapability = 1UL << 15,
        Agc = 1UL << 16,
        NoiseSuppression = 1UL << 17,
        IsCodecAuto = 1UL << 18,
        /// <summary>
        /// ManDownGraceTime is a two-bit field at bits 19 and 20, read with mask 0x180000 and a
        /// right shift of 19.
        /// </summary>
        ManDownGraceTimeBitA = 1UL << 19,
        ManDownGraceTimeBitB = 1UL << 20,
        ImBroadcastBitA = 1UL << 21,
        ImBroadcastBitB = 1UL << 22,
        FcmBitA = 1UL << 23,
        FcmBitB = 1UL << 24,
        JitterBitA = 1UL << 25,
        JitterBitB = 1UL << 26,
        ManDownSensitivityBitA = 1UL << 27,
        ManDownSensitivityBitB = 1UL << 28,
        CarModeBitA = 1UL << 29,
        CarModeBitB = 1UL << 30,
        ReserveTopic73BitA = 1UL << 31,
        ReserveTopic73BitB = 1UL << 32,
        ReserveTopic74BitA = 1UL << 33,
        ReserveTopic74BitB = 1UL << 34,
        ReserveTopic75BitA = 1UL << 35,
        ReserveTopic75BitB = 1UL << 36,
        ReserveTopic75BitC = 1UL << 37,
        /// <summary>
        /// SessionToRepeat spans bits 38 to 40, read as (value &gt;&gt; 38) &amp; 0x7.
        /// </summary>
        SessionToRepeatBitA = 1UL << 38,
        SessionToRepeatBitB = 1UL << 39,
        SessionToRepeatBitC = 1UL << 40,
        Spare77BitA = 1UL << 41,
        Spare77BitB = 1UL << 42,
        Spare77BitC = 1UL << 43,
        /// <summary>
        /// LoneWorkerCapability spans bits 44 to 46, read as (value &gt;&gt; 44) &amp; 0x7.
        /// </summary>
        LoneWorkerCapabilityBitA = 1UL << 44,
        LoneWorkerCapabilityBitB = 1UL << 45,
        LoneWorkerCapabilityBitC = 1UL << 46,
        ReserveTopic79BitA = 1UL << 47,
        ReserveTopic79BitB = 1UL << 48,
        ReserveTopic79BitC = 1UL << 49,
        ReserveTopic79BitD = 1UL << 50,
        ReserveTopic80BitA = 1UL << 51,
        ReserveTopic80BitB = 1UL << 52,
        ReserveTopic80BitC = 1UL << 53,
        ReserveTopic80BitD = 1UL << 54,
        ReserveTopic81BitA = 1UL << 55,
        ReserveTopic81BitB = 1UL << 56,
        ReserveTopic81BitC = 1UL << 57,
        ReserveTopic81BitD = 1UL << 58,
        ReserveTopic82BitA = 1UL << 59,
        ReserveTopic82BitB = 1UL << 60,
        ReserveTopic82BitC = 1UL << 61,
        ReserveTopic82BitD = 1UL << 62,
        ReserveTopic82BitE = 1UL << 63,

        // names the contacts module uses for the members above
        IsAgc = Agc,
        IsNoiseSuppression = NoiseSuppression,
        CodecAuto = IsCodecAuto,
    }
}

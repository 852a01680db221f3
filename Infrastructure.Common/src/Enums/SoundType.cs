/*
 * Names the sounds the application plays; each alias equals the member above it, so several names
 * pick the same sound.
 */
namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Members are numbered in the order listed; reordering them changes values that may be stored.
    /// </summary>
    public enum SoundType
    {
        SOSAlert,
        SosAlertsSoundType = SOSAlert,
        NewSosAlarm = SOSAlert,
        /// <summary>
        /// An alias does not advance the count: the next new member is one past the member it
        /// copies, so IncomingCallRing is 1, not 3.
        /// </summary>
        IncomingCallRing,
        PTXCall = IncomingCallRing,
        Error,
        BadSound = Error,
        Warnning,
        Alert,
        PTXAlert = Alert,
        AlertSound = Alert,
        Information,
        IMReceived,
        UnreadIm = IMReceived,
        PTXMessage = IMReceived,
        ChatAlert = IMReceived,
        PttPress,
        PttPressedSound = PttPress,
        PttRelease,
        PttRelesedSound = PttRelease,
        PttPressByOther,
        PttInPressedSound = PttPressByOther,
        PttReleaseByOther,
        PttInRelesedSound = PttReleaseByOther,
        FenceAlarm,
        IMRecieivedInActiveChat,
        IncomingIm = IMRecieivedInActiveChat,
        RequestToTalk,
        DispatcherRequestToTalk = RequestToTalk,
        RTTSound = RequestToTalk,
        /// <summary>
        /// CallEnded is the last distinct member, at 14, and PTXTerminate shares that value.
        /// </summary>
        CallEnded,
        PTXTerminate = CallEnded
    }
}

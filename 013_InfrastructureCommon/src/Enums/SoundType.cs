namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Members are numbered in the order listed; reordering them changes values that may be stored.
    /// </summary>
    public enum SoundType
    {
        SOSAlert,
        IncomingCallRing,
        Error,
        Warnning,
        Alert,
        Information,
        IMReceived,
        PttPress,
        PttRelease,
        PttPressByOther,
        PttReleaseByOther,
        FenceAlarm,
        IMRecieivedInActiveChat
    }
}

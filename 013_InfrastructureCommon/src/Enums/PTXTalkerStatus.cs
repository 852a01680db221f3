namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Members are numbered 0 to 3 in the order listed.
    /// </summary>
    public enum PTXTalkerStatus
    {
        None,
        ListenFinished = None,
        Finished = None,
        Idle = None,
        NoTalker = None,
        Zero,
        You,
        Speaking = You,
        Granted = You,
        OurTurn = You,
        Other,
        OtherSide = Other,
        Recording,
        NotSupported,
        PendingForOtherAsk,
        PendingInviterAsk
    }
}

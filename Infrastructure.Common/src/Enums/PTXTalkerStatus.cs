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
        // the dispatcher holds the floor
        PendingInviterAsk = You,
        OurTurn = You,
        Recording = You,
        NotSupported = You,
        Other,
        // another talker holds the floor
        PendingForOtherAsk = Other,
        Speaking = Other,
        Granted = Other,
        OtherSide = Other
    }
}

namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Members are numbered from 0 in the order listed; reordering them changes their numeric
    /// values.
    /// </summary>
    public enum PTXChatMessageState
    {
        Read,
        Waiting,
        Delivered,
        Sent,
        Failed,
        Error,
        IncomingUnread,
        IncomingRead
    }
}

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
        InitSending = Waiting,
        Delivered,
        DeliveredToDispatcher = Delivered,
        Arrived = Delivered,
        Sent,
        Failed,
        Error,
        IncomingUnread,
        Received = IncomingUnread,
        New = IncomingUnread,
        IncomingRead,
        IncomingMessageRead = IncomingRead,
        None
    }
}

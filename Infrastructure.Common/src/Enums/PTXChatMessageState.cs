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
        // an outgoing message not yet sent
        InitSending = Waiting,
        New = Waiting,
        Delivered,
        Sent,
        Failed,
        Error,
        IncomingUnread,
        // an incoming message the dispatcher has not read yet
        Received = IncomingUnread,
        Arrived = IncomingUnread,
        DeliveredToDispatcher = IncomingUnread,
        IncomingRead,
        IncomingMessageRead = IncomingRead,
        None
    }
}

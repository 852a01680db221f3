using Infrastructure.Common.Enums;
using LiteDB;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.Chat
{
    /// <summary>
    /// Class to hold dialog infos
    /// </summary>
    public class ImDialog
    {
        /// <summary>
        /// Identifier of the dialog.
        /// </summary>
        public ulong DialogId { get; set; }
        /// <summary>
        /// Time of the last message in the dialog
        /// </summary>
        public DateTime LastMessage { get; set; }
        /// <summary>
        /// Number of messages in this dialog
        /// </summary>
        public int MessageCount { get; set; }
        /// <summary>
        /// Indicates whether the dialog is a group message or not.
        /// </summary>
        public StoredDialogType DialogType { get; set; }
        /// <summary>
        /// Name of the dialog
        /// </summary>
        public string DialogName { get; set; }
    }

    /// <summary>
    /// Class to hold dialogs
    /// </summary>
    public class DbDialog
    {
        /// <summary>
        /// Database key of the dialog; it is a long while ImDialog.DialogId is a ulong, so ids
        /// above long.MaxValue cannot map directly.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Messages in the dialog
        /// </summary>
        public List<DbMessage> Messages { get; set; }
        /// <summary>
        /// Indicates whether the dialog is a group message or not.
        /// </summary>
        public StoredDialogType DialogType { get; set; }

        public string DialogName { get; set; }
    }

    /// <summary>
    /// Class to hold messages
    /// </summary>
    public class DbMessage
    {
        /// <summary>
        /// Identifier of the message in the database
        /// </summary>
        [BsonId]
        public ObjectId Id { get; set; }
        /// <summary>
        /// Numeric identifier of the contact linked to the dialog this message is in
        /// </summary>
        public ulong DialogID { get; set; }
        /// <summary>
        /// Numeric identifier of the contact having sent this message
        /// </summary>
        public ulong SenderID { get; set; }
        /// <summary>
        /// Name of the contact having sent the message.
        /// </summary>
        public string SenderName { get; set; }
        /// <summary>
        /// Indicates the index of the message from the sender
        /// </summary>
        public long IndexFromSender { get; set; }
        /// <summary>
        /// Text of the Message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Time of the message reception
        /// </summary>
        public DateTime MessageTimeStamp { get; set; }
        /// <summary>
        /// Indicates whether the message is incoming, or local user requested.
        /// </summary>
        public bool IsIncoming { get; set; }

        /// <summary>
        /// Ack counters of the message; delivery or read by all can be judged by comparing them
        /// with NumReceivers.
        /// </summary>
        public int NumDeliveredAcks { get; set; }
        public int NumReadAcks { get; set; }
        public int NumReceivers { get; set; }

        /// <summary>
        /// Chat state of the message, kept beside the ack counters.
        /// </summary>
        public PTXChatMessageState Status { get; set; }

        /// <summary>
        /// Only a flag; the image data is not stored in this record.
        /// </summary>
        public bool HasImage { get; set; }
    }

    /// <summary>
    /// Maps call types from the data core onto the stored dialog kinds.
    /// </summary>
    public static class StoredDialogTypeExtension
    {
        /// <summary>
        /// Convert dataCore call type to stored dialog type.
        /// </summary>
        /// <param name="call">The data core call type.</param>
        /// <returns>The converted stored dialog type computed from call type.</returns>
        public static StoredDialogType FromCallType(PTXCallType? call)
        {
            // A null call yields Unknown, never an exception.
            if (call == null) return StoredDialogType.Unknown;
            switch (call)
            {
                case PTXCallType.Private:
                    return StoredDialogType.Contact;
                // Radio and conference calls are both stored as group dialogs.
                case PTXCallType.Radio:
                case PTXCallType.Conference:
                    return StoredDialogType.Group;
                // Any call type not listed above is stored as Unknown.
                default:
                    return StoredDialogType.Unknown;
            }
        }
    }
}

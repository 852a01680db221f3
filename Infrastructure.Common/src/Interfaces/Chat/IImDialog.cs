/*
 * Chat contracts: a chat tied to a contact or a group, with an id and a state, and a message that
 * belongs to a chat. StoredDialogType labels stored dialogs, with Unknown (0) as the default and
 * Single and Multi as aliases.
 */
using System.Net.Mime;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Contacts;
using System;
using System.ComponentModel;
using System.IO;

namespace Infrastructure.Common.Interfaces.Chat
{
    public enum StoredDialogType
    {
        Unknown,
        Contact,
        Single = Contact,
        Group,
        Multi = Group
    }

    public interface IPTXChat : INotifyPropertyChanged
    {
        IContact Contact { get; set; }
        GroupIdentifier GroupId { get; set; }
        PTXChatId ChatId { get; }
        PTXChatState State { get; set; }
    }
    
    /// <summary>
    /// Id, SenderId and Incoming are read-only, so they stay fixed once a message exists; text,
    /// state, time and file info can change.
    /// </summary>
    public interface IPTXChatMessage : IEquatable<IPTXChatMessage>
    {
        IPTXChat Chat { get; set; }
        string MessageText { get; set; }
        ulong SenderId { get; }
        string SenderName { get; set; }
        uint Id { get; }
        DateTime DateTime { get; set; }
        bool Incoming { get; }
        IContact SenderContact { get; set; }
        PTXChatMessageState MessageState { get; set; }
        IImFileInfo FileInfo { get; set; }
        bool IsContainsLink { get; set; }
        bool IsAudio { get; set; }
    }
}

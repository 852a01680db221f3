/*
 * A bindable chat message whose identity is fixed at construction by Id, SenderId and Incoming.
 * Its text, sender name and contact, time, delivery state, attachment and flags can change and
 * notify listeners. Equality through IEquatable and the hash code use only the three identity
 * fields, so updating the text or state of a message does not change which message it is.
 */
namespace Proxies.ProxyServices.PTX
{
    using System;

    using Infrastructure.Common;
    using Infrastructure.Common.Enums;
    using Infrastructure.Common.Interfaces.Chat;
    using Infrastructure.Common.Interfaces.Contacts;

    public class PTXChatMessage : BaseViewModel, IPTXChatMessage, IEquatable<IPTXChatMessage>
    {
        /// <summary>
        /// The three identity values have no setters afterward, which keeps the hash code stable
        /// while the message sits in a hashed collection.
        /// </summary>
        public PTXChatMessage(uint id, ulong senderId, bool incoming)
        {
            this.Id = id;
            this.SenderId = senderId;
            this.Incoming = incoming;
        }

        private IPTXChat chat;

        private string messageText;

        private string senderName;

        private DateTime dateTime;

        private PTXChatMessageState messageState;

        private IImFileInfo fileInfo;

        private bool containsLink;

        private bool isAudio;

        private IContact senderContact;

        public IPTXChat Chat
        {
            get => this.chat;
            set
            {
                if (object.Equals(this.chat, value))
                {
                    return;
                }

                this.chat = value;
                this.OnPropertyChanged();
            }
        }

        public string MessageText
        {
            get => this.messageText;
            set
            {
                if (string.Equals(this.messageText, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.messageText = value;
                this.OnPropertyChanged();
            }
        }

        public ulong SenderId { get; }

        public string SenderName
        {
            get => this.senderName;
            set
            {
                if (string.Equals(this.senderName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.senderName = value;
                this.OnPropertyChanged();
            }
        }

        public uint Id { get; }

        public DateTime DateTime
        {
            get => this.dateTime;
            set
            {
                if (DateTime.Equals(this.dateTime, value))
                {
                    return;
                }

                this.dateTime = value;
                this.OnPropertyChanged();
            }
        }

        public bool Incoming { get; }

        public PTXChatMessageState MessageState
        {
            get => this.messageState;
            set
            {
                if (this.messageState == value)
                {
                    return;
                }

                this.messageState = value;
                this.OnPropertyChanged();
            }
        }

        public IImFileInfo FileInfo
        {
            get => this.fileInfo;
            set
            {
                if (object.Equals(this.fileInfo, value))
                {
                    return;
                }

                this.fileInfo = value;
                this.OnPropertyChanged();
            }
        }

        public bool IsContainsLink
        {
            get => this.containsLink;
            set
            {
                if (this.containsLink == value)
                {
                    return;
                }

                this.containsLink = value;
                this.OnPropertyChanged();
            }
        }

        public bool IsAudio
        {
            get => this.isAudio;
            set
            {
                if (this.isAudio == value)
                {
                    return;
                }

                this.isAudio = value;
                this.OnPropertyChanged();
            }
        }

        public IContact SenderContact
        {
            get => this.senderContact;
            set
            {
                if (object.Equals(this.senderContact, value))
                {
                    return;
                }

                this.senderContact = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// A null message is unequal. Otherwise Id, Incoming and SenderId must all match, and every
        /// mutable property is ignored.
        /// </summary>
        public bool Equals(IPTXChatMessage otherMsg)
        {
            if (otherMsg != null && this.Id.Equals(otherMsg.Id) && this.Incoming.Equals(otherMsg.Incoming) && this.SenderId.Equals(otherMsg.SenderId))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Defers to BaseViewModel instead of the three-field comparison. Equality reached through
        /// object, such as object.Equals or a collection that does not use IEquatable, therefore
        /// follows the base class.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        /// <summary>
        /// Id * 23 is uint arithmetic, and adding the bool hash (1 for true, 0 for false) widens
        /// the sum to long. The cast back to int and the int multiply wrap in the default unchecked
        /// context, and SenderId is cut to its low 32 bits. Example: Id 5, Incoming true and
        /// SenderId 100 give 5*23+1 = 116, then 116*23 = 2668, plus 100 = 2768.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(this.Id * 23 + this.Incoming.GetHashCode()) * 23 + (int)this.SenderId;
        }
    }
}

/*
 * Keeps one shared chat object per PTXChatId in a process-wide concurrent dictionary, so every
 * lookup of the same id returns the same instance with its bindable Contact, GroupId and State.
 * Callers build the id from a contact or a group with GetChatId. They then obtain the instance
 * with GetOrCreate, or with Get when they need to know whether it already exists.
 */
namespace Proxies.ProxyServices.PTX
{
    using System.Collections.Concurrent;

    using Infrastructure.Common.Enums;
    using Infrastructure.Common.Interfaces.Chat;
    using Infrastructure.Common.Interfaces.Contacts;
    using Prism.Mvvm;

    public class PTXChat : BindableBase, IPTXChat
    {
        private IContact contact;

        private GroupIdentifier groupId;

        private PTXChatId chatId;

        private PTXChatState state;

        /// <summary>
        /// Private so that instances come only from GetOrCreate, keeping one object per id.
        /// </summary>
        private PTXChat()
        {
        }

        public IContact Contact
        {
            get => this.contact;
            set
            {
                if (object.Equals(this.contact, value))
                {
                    return;
                }

                this.contact = value;
                this.OnPropertyChanged();
            }
        }

        public GroupIdentifier GroupId
        {
            get => this.groupId;
            set
            {
                if (object.Equals(this.groupId, value))
                {
                    return;
                }

                this.groupId = value;
                this.OnPropertyChanged();
            }
        }

        public PTXChatId ChatId
        {
            get => this.chatId;
            private set
            {
                if (this.chatId == value)
                {
                    return;
                }

                this.chatId = value;
                this.OnPropertyChanged();
            }
        }

        public PTXChatState State
        {
            get => this.state;
            set
            {
                if (this.state == value)
                {
                    return;
                }

                this.state = value;
                this.OnPropertyChanged();
            }
        }

        private static readonly ConcurrentDictionary<PTXChatId, PTXChat> chatDict
            = new ConcurrentDictionary<PTXChatId, PTXChat>();

        /// <summary>
        /// New chats start Inactive. Under concurrent calls GetOrAdd may run the factory more than
        /// once, but only one instance is stored and returned to all callers.
        /// </summary>
        public static PTXChat GetOrCreate(PTXChatId id)
            => chatDict.GetOrAdd(id, s => new PTXChat { ChatId = id, State = PTXChatState.Inactive });

        /// <summary>
        /// Returns null when no chat was created for the id; it never creates one.
        /// </summary>
        public static PTXChat Get(PTXChatId id)
        {
            chatDict.TryGetValue(id, out var chat);
            return chat;
        }

        /// <summary>
        /// Contacts map to point-to-point instant dialogs and groups to group instant dialogs, each
        /// keyed by its ID. contact and groupIdentifier are dereferenced, so neither may be null.
        /// </summary>
        public static PTXChatId GetChatId(IContact contact) => new PTXChatId(IprsHandler.TextDialogType.TDT_P2P_INSTANT, contact.ID);

        public static PTXChatId GetChatId(GroupIdentifier groupIdentifier) => new PTXChatId(IprsHandler.TextDialogType.TDT_GROUP_INSTANT, groupIdentifier.ID);
    }
}

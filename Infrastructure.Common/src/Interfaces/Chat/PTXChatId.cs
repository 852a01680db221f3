using IprsHandler;

namespace Infrastructure.Common.Interfaces.Chat
{
    /// <summary>
    /// Identity of a text chat: the dialog type and id the core knows it by. Equal type and id
    /// mean the same chat.
    /// </summary>
    public class PTXChatId
    {
        public PTXChatId(TextDialogType type, ulong id)
        {
            Type = type;
            Id = id;
        }

        public TextDialogType Type { get; }
        public ulong Id { get; }

        public TextDialogId ToDialogId() => new TextDialogId { m_Type = Type, m_ID = Id };

        public override bool Equals(object obj) => obj is PTXChatId other && other.Type == Type && other.Id == Id;

        public override int GetHashCode() => ((int)Type * 397) ^ Id.GetHashCode();

        public static bool operator ==(PTXChatId left, PTXChatId right) => Equals(left, right);

        public static bool operator !=(PTXChatId left, PTXChatId right) => !Equals(left, right);

        public override string ToString() => $"{Type}:{Id}";
    }
}

using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Interfaces.Contacts
{
    /// <summary>
    /// Identity of a group: its call type and id. Equal type and id mean the same group, so it
    /// serves as a dictionary key.
    /// </summary>
    public class GroupIdentifier
    {
        public GroupIdentifier()
        {
        }

        public GroupIdentifier(PTXCallType type, ulong id = 0)
        {
            Type = type;
            ID = id;
        }

        public PTXCallType Type { get; set; }
        public ulong ID { get; set; }

        public override bool Equals(object obj) => obj is GroupIdentifier other && other.Type == Type && other.ID == ID;

        public override int GetHashCode() => ((int)Type * 397) ^ ID.GetHashCode();

        public static bool operator ==(GroupIdentifier left, GroupIdentifier right) => Equals(left, right);

        public static bool operator !=(GroupIdentifier left, GroupIdentifier right) => !Equals(left, right);

        public override string ToString() => $"{Type}:{ID}";
    }
}

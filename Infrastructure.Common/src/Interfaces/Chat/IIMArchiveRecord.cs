/*
 * One archived IM record: time, text, sender and recipient ids and names, status, an int message
 * type and a WPF ImageSource icon.
 */
using System.Windows.Media;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Interfaces.Chat
{
    public interface IIMArchiveRecord
    {
        System.DateTime TimeStamp { get; set; }
        string Text { get; set; }
        ulong SenderID { get; set; }
        string SenderName { get; set; }
        ulong RecipientID { get; set; }
        string RecipientName { get; set; }
        IMArchiveStatus Status { get; set; }
        int MessageType { get; set; }
        ImageSource FileTypeIcon { get; set; }
    }
}

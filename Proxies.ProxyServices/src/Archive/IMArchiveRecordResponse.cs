/*
 * Maps one archived instant-message JSON record onto IIMArchiveRecord, renaming snake_case fields
 * such as sender_id and recipient_name to properties, with sentAt read as the TimeStamp.
 */
using System;
using System.Windows.Media;

using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Chat;

using Newtonsoft.Json;

namespace Proxies.ProxyServices.Archive
{
    public class IMArchiveRecordResponse : IIMArchiveRecord
    {
        [JsonProperty("sentAt")]
        public DateTime TimeStamp { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("sender_id")]
        public ulong SenderID { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        [JsonProperty("recipient_id")]
        public ulong RecipientID { get; set; }

        [JsonProperty("recipient_name")]
        public string RecipientName { get; set; }

        [JsonProperty("status")]
        public IMArchiveStatus Status { get; set; }

        /// <summary>
        /// Kept as a raw int, unlike status, which converts into the IMArchiveStatus enum.
        /// </summary>
        [JsonProperty("message_type")]
        public int MessageType { get; set; }

        /// <summary>
        /// No JSON key above maps to this image, so it stays null unless assigned separately.
        /// </summary>
        public ImageSource FileTypeIcon { get; set; }
    }
}

/*
 * Flat form of a mission assignment, and the shape that ExceptionOccurrenceType carries. It holds
 * user ids, mission_id, priority, a time window, locations, and lists of QR and NFC codes. Its
 * StoredRecurrenceRule is a plain string rather than a StoredRecurrenceRuleType, so an exception
 * occurrence cannot nest a further full rule.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionAssignmentOutputType : IMissionAssignmentOutputType
    {

        [JsonProperty("user_id")]
        public ICollection<string> UserId { get; set; }

        [JsonProperty("mission_id")]
        public object MissionId { get; set; }

        public OneToTenPriority? Priority { get; set; }
        public object StartTime { get; set; }
        public object EndTime { get; set; }
        public ICollection<LocationOutputPair> LocationCollection { get; set; }

        [JsonProperty("PR_QRCodecollection")]
        public ICollection<string> PrQrCodecollection { get; set; }
        public ICollection<string> NfcCollection { get; set; }
        public string StoredRecurrenceRule { get; set; }
        public ICollection<WfmUserType> Users { get; set; }
    }
}

/*
 * Flat form of a mission-list assignment, and the shape that ExceptionOccurrenceMissionListType
 * carries. It holds user ids, missionList_id, a time window, locations, and lists of QR and NFC
 * codes. It has no priority, and its StoredRecurrenceRule is a plain string, so exceptions do not
 * nest further rules.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionListAssignmentOutputType : IMissionListAssignmentOutputType
    {        
        [JsonProperty("user_id")]
        public ICollection<string> UserId { get; set; }

        [JsonProperty("missionList_id")]
        public object MissionListId { get; set; }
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

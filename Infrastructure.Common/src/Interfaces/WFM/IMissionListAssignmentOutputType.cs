/*
 * A mission-list assignment as returned: user ids, mission-list id, start and end times, location
 * points, QR and NFC code lists, a recurrence rule held as a string, and the users.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IMissionListAssignmentOutputType
    {
        ICollection<String> UserId { get; set; }
        Object MissionListId { get; set; }
        Object StartTime { get; set; }
        Object EndTime { get; set; }
        ICollection<LocationOutputPair> LocationCollection { get; set; }
        ICollection<String> PrQrCodecollection { get; set; }
        ICollection<String> NfcCollection { get; set; }
        String StoredRecurrenceRule { get; set; }
        ICollection<WfmUserType> Users { get; set; }
    }
}

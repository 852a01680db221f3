/*
 * A mission assignment as returned: user ids, mission id, priority, start and end times, location
 * points, QR and NFC lists, a recurrence rule and users. Its rule is a plain string and its
 * locations are coordinate pairs.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IMissionAssignmentOutputType
    {
        ICollection<string> UserId { get; set; }
        Object MissionId { get; set; }
        OneToTenPriority? Priority { get; set; }
        Object StartTime { get; set; }
        Object EndTime { get; set; }
        ICollection<LocationOutputPair> LocationCollection { get; set; }
        ICollection<String> PrQrCodecollection { get; set; }
        ICollection<String> NfcCollection { get; set; }
        String StoredRecurrenceRule { get; set; }
        ICollection<WfmUserType> Users { get; set; }
    }
}

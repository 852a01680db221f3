/*
 * A tracking-data record for one user: id, user id and WfmUserType, OrgId, creation and update
 * times, and readings for movement, speed, offline and no-location time, battery, NoPttIm, the OK
 * button, PIN, and QR, NFC and fingerprint scans. Every reading is a string, and Timestamp is kept
 * apart from CreatedAt and UpdatedAt.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILwTrackingDataType
    {
        Object Id { get; set; }
        String UserId { get; set; }
        WfmUserType User { get; set; }
        Int32? OrgId { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        String MovementSensitivity { get; set; }
        String NoMovementTime { get; set; }
        String HighSpeedValue { get; set; }
        String OffLineTime { get; set; }
        String NoLocationTime { get; set; }
        String LowBatteryPercentage { get; set; }
        String BatteryTemperature { get; set; }
        String NoPttImTime { get; set; }
        String IAmOkButtonTime { get; set; }
        String PinCode { get; set; }
        String QrScan { get; set; }
        String NfcScan { get; set; }
        String FingerprintScan { get; set; }
        DateTimeOffset? Timestamp { get; set; }
    }
}

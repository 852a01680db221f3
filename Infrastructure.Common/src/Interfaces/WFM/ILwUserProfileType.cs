/*
 * A user's profile: an id, the user by id and WfmUserType, OrgId, creation and update times,
 * on-screen and double-press button flags, a manual-deactivation flag, a pre-alarm time, a
 * tracking flag, a sensor list, and one settings object per alarm kind, covering movement, no
 * movement, high speed, offline, no location, low battery, battery temperature, NoPttIm, wrong
 * PIN, the OK button, and QR, NFC and fingerprint scans.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILwUserProfileType
    {
        Object Id                             { get; set; }
        String UserId                         { get; set; }
        WfmUserType User                       { get; set; }
        Int32? OrgId                         { get; set; }
        DateTimeOffset? CreatedAt                 { get; set; }
        DateTimeOffset? UpdatedAt                 { get; set; }
        Boolean? OnScreenButton                   { get; set; }
        Boolean? EmergencyButtonDoublePress       { get; set; }
        Boolean? AllowManualDeactivation          { get; set; }
        Int32? PreAlarmTime                  { get; set; }
        /// <summary>
        /// TiltsShakenDropped is typed MovementType, so tilt, shake and drop share one settings
        /// object.
        /// </summary>
        MovementType TiltsShakenDropped           { get; set; }
        NoMovementType NoMovement                  { get; set; }
        HighSpeedType HighSpeed                   { get; set; }
        OffLineType OffLine                      { get; set; }
        NoLocationType NoLocation                  { get; set; }
        LowBatteryType LowBattery                   { get; set; }
        BatteryHighTemperatureType BatteryHighTemperature    { get; set; }
        NoPttImType NoPttIm                     { get; set; }
        WrongPinType WrongPinCode                  { get; set; }
        OkButtonType IAmOkButton                   { get; set; }
        QrScanType QrScan                       { get; set; }
        NfcScanType NfcScan                      { get; set; }
        FingerPrintScanType FingerprintScan               { get; set; }
        Boolean? IsTracking                       { get; set; }
        ICollection<SensorType> Sensor                     { get; set; }

    }
}

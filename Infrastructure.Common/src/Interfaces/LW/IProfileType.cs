/*
 * Describes a lone-worker alarm profile for an organization. Each alarm kind is a nested settings
 * object, and every settings interface shown for these kinds carries Timer,
 * NumberOfRepetitiveAlarms and IsSelected alongside its own thresholds. Profile-wide fields cover
 * the on-screen and double-press emergency buttons, manual deactivation, a pre-alarm time and
 * tracking, and Sensor lists the device's sensors.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IProfileType
    {
        object Id { get; set; }

        string Name { get; set; }

        MovementType TiltsShakenDropped { get; set; }

        NoMovementType NoMovement { get; set; }

        HighSpeedType HighSpeed { get; set; }

        OffLineType OffLine { get; set; }

        NoLocationType NoLocation { get; set; }

        LowBatteryType LowBattery { get; set; }

        BatteryHighTemperatureType BatteryHighTemperature { get; set; }

        NoPttImType NoPttIm { get; set; }

        WrongPinType WrongPinCode { get; set; }

        OkButtonType IAmOkButton { get; set; }

        QrScanType QrScan { get; set; }

        NfcScanType NfcScan { get; set; }

        FingerPrintScanType FingerprintScan { get; set; }

        int? OrgId { get; set; }

        System.DateTimeOffset? CreatedAt { get; set; }

        System.DateTimeOffset? UpdatedAt { get; set; }

        bool? OnScreenButton { get; set; }

        bool? EmergencyButtonDoublePress { get; set; }

        bool? AllowManualDeactivation { get; set; }

        int? PreAlarmTime { get; set; }

        bool? IsTracking { get; set; }

        System.Collections.Generic.ICollection<SensorType> Sensor { get; set; }
    }
}

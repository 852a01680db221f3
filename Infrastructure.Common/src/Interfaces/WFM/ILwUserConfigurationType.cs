/*
 * Describes a per-user configuration record: its ids, the nullable button and pre-alarm options,
 * and one string setting for each named event, such as NoMovement or LowBattery.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILwUserConfigurationType
    {
        string Id { get; set; }
        string UserId { get; set; }
        /// <summary>
        /// OrgId and every flag are nullable, so an unset value stays distinct from false or zero.
        /// </summary>
        int? OrgId { get; set; }
        bool? OnScreenButton { get; set; }
        bool? EmergencyButtonDoublePress { get; set; }
        bool? AllowManualDeactivation { get; set; }
        int? PreAlarmTime { get; set; }
        string TiltsShakenDropped { get; set; }
        string NoMovement { get; set; }
        string HighSpeed { get; set; }
        string OffLine { get; set; }
        string NoLocation { get; set; }
        string LowBattery { get; set; }
        string BatteryHighTemperature { get; set; }
        string NoPttIm { get; set; }
        string WrongPinCode { get; set; }
        string IAmOkButton { get; set; }
        string QrScan { get; set; }
        string NfcScan { get; set; }
        string FingerprintScan { get; set; }
        bool? IsTracking { get; set; }
    }
}

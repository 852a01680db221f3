/*
 * Describes one lone-worker event record tied to an SOS id, a user and an organization. Unlike the
 * typed profile settings, every sensor threshold here, from MovementSensitivity to
 * FingerprintScan, is held as a string. The record also carries its event kind, remarks, an open
 * flag and the list of actions taken on it.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IEventType
    {
        object Id { get; set; }

        decimal? SosId { get; set; }

        string UserId { get; set; }

        string Name { get; set; }

        int? OrgId { get; set; }

        System.DateTimeOffset? CreatedAt { get; set; }

        System.DateTimeOffset? UpdatedAt { get; set; }

        string MovementSensitivity { get; set; }

        string NoMovementTime { get; set; }

        string HighSpeedValue { get; set; }

        string OffLineTime { get; set; }

        string NoLocationTime { get; set; }

        string LowBatteryPercentage { get; set; }

        string BatteryTemperature { get; set; }

        string NoPttImTime { get; set; }

        string IAmOkButtonTime { get; set; }

        string PinCode { get; set; }

        string QrScan { get; set; }

        string NfcScan { get; set; }

        string FingerprintScan { get; set; }

        System.DateTimeOffset? Timestamp { get; set; }

        EnumType? EventEnum { get; set; }

        string EventRemakrs { get; set; }

        bool? IsOpenEvent { get; set; }

        System.Collections.Generic.ICollection<ActionsType> Actions { get; set; }
    }
}

/*
 * Nullable alarm settings, with separate flags for missing GPS and for missing Wi-Fi or cellular
 * location.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface INoLocationType
    {
        int? Timer { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
        bool? IgnoreIfCharging { get; set; }
        bool? NoGps { get; set; }
        bool? NoWifiCellularLocation { get; set; }
    }
}

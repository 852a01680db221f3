/*
 * Alarm settings for lost location, with separate flags for missing GPS and missing Wi-Fi or
 * cellular location.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface INoLocationType
    {
        int? Timer { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IgnoreIfCharging { get; set; }

        bool? NoGps { get; set; }

        bool? NoWifiCellularLocation { get; set; }

        bool? IsSelected { get; set; }
    }
}

/*
 * Holds admin and IPRS credentials, source and destination FQDNs and organization ids, with change
 * notifications; also defines GPS request result and position method codes.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.Services
{
    public interface IFqdnService: System.ComponentModel.INotifyPropertyChanged
    {
        string AdminUserName { get; set; }

        string IprsUserName { get; set; }

        string AdminUserPass { get; set; }

        string IprsUserPass { get; set; }

        string SourceFqdn { get; set; }

        string DestFqdn { get; set; }

        bool AllDataEntered { get; }

        List<IOrgId> OrgIds { get; set; }
    }

    public enum GpsRequestResult
    {
        Unknown = 0,
        Success = 1,
        NoCapability = 2,
        NoData = 3,
        Fail = 4
    }

    public enum GpsPositionMethod
    {
        Unknown = 0,
        Satellite = 1,
        /// <summary>
        /// An alias with the same value 1 as Satellite, so the two compare equal.
        /// </summary>
        Gps = Satellite,
        WifiOrNetwork = 2
    }
}

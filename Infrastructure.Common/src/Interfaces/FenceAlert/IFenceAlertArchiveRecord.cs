/*
 * One archived fence alert: fence and user, a coordinate string, alert mode, time, position
 * method, satellite counts, SNR and accuracy, a Guid id and the creator profile id.
 */
using System;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Services;

namespace Infrastructure.Common.Interfaces.FenceAlert
{
    public interface IFenceAlertArchiveRecord
    {
        string FenceName { get; set; }
        string UserId { get; set; }
        string UserName { get; set; }
        string Coordinate { get; set; }
        FenceMode Alert { get; set; }
        DateTime Time { get; set; }
        GpsPositionMethod Method { get; set; }
        int SatelliteCount { get; set; }
        int SatelliteInUseCount { get; set; }
        int SnrAverage { get; set; }
        int Accuracy { get; set; }
        Guid Id { get; set; }
        int CreatorProfileID { get; set; }
    }
}

/*
 * Low-battery alarm settings: timer, low percentage, repetitive-alarm count and ignore-if-charging
 * flag, all nullable.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILowBatteryType
    {
        Int32? Timer { get; set; }

        Int32? LowPercentage { get; set; }

        Int32? NumberOfRepetitiveAlarms { get; set; }

        Boolean? IgnoreIfCharging { get; set; }

    }
}

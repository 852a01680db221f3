/*
 * High-speed alarm settings; HighSpeed is a string while the timer, sensitivity and repeat count
 * are nullable integers.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IHighSpeedType
    {
        Int32? Timer { get; set; }
        Int32? Sensitivity { get; set; }
        String HighSpeed { get; set; }
        Int32? NumberOfRepetitiveAlarms { get; set; }
        Boolean? IgnoreIfCharging { get; set; }
    }
}

/*
 * Scan-failure total for one site, named by string.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IFailedScans
    {
        String Site{ get; set; }
        Int32? TotalScans { get; set; }
    }
}

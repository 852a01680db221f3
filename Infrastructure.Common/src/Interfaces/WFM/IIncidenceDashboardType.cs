/*
 * One incident type name with its nullable count.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IIncidenceDashboardType
    {
        String IncidentType { get; set; }
        Int32? Counts { get; set; }
    }
}

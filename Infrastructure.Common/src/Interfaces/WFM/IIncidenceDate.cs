/*
 * One incident date, held as a string, with its count.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IIncidenceDate
    {
        String IncidentDate { get; set; }
        Int32? Counts { get; set; }
    }
}

/*
 * One break: an optional Activity type, a category, and scheduled and actual start and end times,
 * all held as strings.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IBreaksType
    {
        Activity? Type { get; set; }
        String Category { get; set; }
        String ScheduledStart { get; set; }
        String ScheduledEnd { get; set; }
        String ActualStart { get; set; }
        String ActualEnd { get; set; }
    }
}

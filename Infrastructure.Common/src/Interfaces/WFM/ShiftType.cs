/*
 * One timesheet detail row: an optional activity value, a category, and scheduled and actual times
 * as strings.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ShiftType: IShiftType
    {
        public Activity? Type { get; set; }
        public string Category { get; set; }
        public string Scheduled { get; set; }
        public string Actual { get; set; }
    }
}

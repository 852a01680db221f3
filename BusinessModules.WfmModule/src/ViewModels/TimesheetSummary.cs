/*
 * Totals break, work and overall hours for one user over a From–To range. The totals are computed
 * once, in the constructor, from a list of timesheet view models; later changes to that list do
 * not update them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessModules.WfmModule.ViewModels
{
    public class TimesheetSummary
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public double TotalBreakHours { get; set; }
        public double TotalWorkHours { get; set; }
        public double TotalHours { get; set; }

        public TimesheetSummary(string userId, string userName, DateTime from, DateTime to, List<UserTimesheetViewModel> timesheets)
        {
            this.UserId = userId;
            this.UserName = userName;
            this.From = from;
            this.To = to;
            // Each summary value is turned into text and parsed as a date-time, and only its time
            // of day is added. So "07:30" adds 7.5 hours, while null or unparsable values add
            // zero. A null list throws.
            this.TotalBreakHours = timesheets.Sum(ts => DateTimeOffset.TryParse(ts.Summary.RestHours?.ToString(), out DateTimeOffset parsedValue) ? parsedValue.TimeOfDay.TotalHours : 0d);
            this.TotalWorkHours = timesheets.Sum(ts => DateTimeOffset.TryParse(ts.Summary.WorkHours?.ToString(), out DateTimeOffset parsedValue) ? parsedValue.TimeOfDay.TotalHours : 0d);
            this.TotalHours = timesheets.Sum(ts => DateTimeOffset.TryParse(ts.Summary.TotalHours?.ToString(), out DateTimeOffset parsedValue) ? parsedValue.TimeOfDay.TotalHours : 0d);
        }
    }
}

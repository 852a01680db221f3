// Stand-in for Telerik UI for WPF, written for this project: recurrence patterns and their iCalendar
// RRULE text form ("FREQ=WEEKLY;INTERVAL=1;BYDAY=MO,WE;COUNT=5").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Telerik.Windows.Controls.ScheduleView
{
    public enum RecurrenceFrequency
    {
        None,
        Secondly,
        Minutely,
        Hourly,
        Daily,
        Weekly,
        Monthly,
        Yearly,
    }

    [Flags]
    public enum RecurrenceDays
    {
        None = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        WeekDays = Monday | Tuesday | Wednesday | Thursday | Friday,
        WeekendDays = Saturday | Sunday,
        EveryDay = WeekDays | WeekendDays,
    }

    public class RecurrencePattern
    {
        public RecurrenceFrequency Frequency { get; set; }

        public int Interval { get; set; } = 1;

        public RecurrenceDays DaysOfWeekMask { get; set; }

        public int? DayOfMonth { get; set; }

        public int? MonthOfYear { get; set; }

        public int? DayOrdinal { get; set; }

        public int? MaxOccurrences { get; set; }

        public DateTime? RepeatUntil { get; set; }

        public DayOfWeek? FirstDayOfWeek { get; set; }

        public RecurrencePattern Copy() => (RecurrencePattern)MemberwiseClone();

        public override bool Equals(object obj) =>
            obj is RecurrencePattern p && p.Frequency == Frequency && p.Interval == Interval && p.DaysOfWeekMask == DaysOfWeekMask &&
            p.DayOfMonth == DayOfMonth && p.MonthOfYear == MonthOfYear && p.DayOrdinal == DayOrdinal &&
            p.MaxOccurrences == MaxOccurrences && p.RepeatUntil == RepeatUntil && p.FirstDayOfWeek == FirstDayOfWeek;

        public override int GetHashCode() => (Frequency, Interval, DaysOfWeekMask, DayOfMonth, MonthOfYear, MaxOccurrences).GetHashCode();
    }
}

namespace Telerik.Windows.Controls.ScheduleView.ICalendar
{
    public static class RecurrencePatternHelper
    {
        private static readonly (RecurrenceDays Day, string Code)[] Days =
        {
            (RecurrenceDays.Monday, "MO"), (RecurrenceDays.Tuesday, "TU"), (RecurrenceDays.Wednesday, "WE"), (RecurrenceDays.Thursday, "TH"),
            (RecurrenceDays.Friday, "FR"), (RecurrenceDays.Saturday, "SA"), (RecurrenceDays.Sunday, "SU"),
        };

        private const string UntilFormat = "yyyyMMdd'T'HHmmss";

        public static string RecurrencePatternToString(RecurrencePattern pattern)
        {
            if (pattern == null)
            {
                return null;
            }

            var parts = new List<string> { "FREQ=" + pattern.Frequency.ToString().ToUpperInvariant() };
            if (pattern.Interval > 1)
            {
                parts.Add("INTERVAL=" + pattern.Interval.ToString(CultureInfo.InvariantCulture));
            }

            if (pattern.MaxOccurrences.HasValue)
            {
                parts.Add("COUNT=" + pattern.MaxOccurrences.Value.ToString(CultureInfo.InvariantCulture));
            }

            if (pattern.RepeatUntil.HasValue)
            {
                parts.Add("UNTIL=" + pattern.RepeatUntil.Value.ToString(UntilFormat, CultureInfo.InvariantCulture));
            }

            if (pattern.DaysOfWeekMask != RecurrenceDays.None)
            {
                var ordinal = pattern.DayOrdinal?.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
                parts.Add("BYDAY=" + string.Join(",", Days.Where(d => pattern.DaysOfWeekMask.HasFlag(d.Day)).Select(d => ordinal + d.Code)));
            }

            if (pattern.DayOfMonth.HasValue)
            {
                parts.Add("BYMONTHDAY=" + pattern.DayOfMonth.Value.ToString(CultureInfo.InvariantCulture));
            }

            if (pattern.MonthOfYear.HasValue)
            {
                parts.Add("BYMONTH=" + pattern.MonthOfYear.Value.ToString(CultureInfo.InvariantCulture));
            }

            if (pattern.FirstDayOfWeek.HasValue)
            {
                parts.Add("WKST=" + Days.First(d => d.Day.ToString() == pattern.FirstDayOfWeek.Value.ToString()).Code);
            }

            return string.Join(";", parts);
        }

        public static bool TryParseRecurrencePattern(string text, out RecurrencePattern pattern)
        {
            pattern = null;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            var result = new RecurrencePattern();
            var body = text.Trim();
            if (body.StartsWith("RRULE:", StringComparison.OrdinalIgnoreCase))
            {
                body = body.Substring(6);
            }

            foreach (var part in body.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = part.Split('=');
                if (pair.Length != 2)
                {
                    return false;
                }

                var value = pair[1].Trim();
                switch (pair[0].Trim().ToUpperInvariant())
                {
                    case "FREQ":
                        if (!Enum.TryParse(value, true, out RecurrenceFrequency frequency))
                        {
                            return false;
                        }

                        result.Frequency = frequency;
                        break;
                    case "INTERVAL":
                        if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var interval))
                        {
                            return false;
                        }

                        result.Interval = interval;
                        break;
                    case "COUNT":
                        if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var count))
                        {
                            return false;
                        }

                        result.MaxOccurrences = count;
                        break;
                    case "UNTIL":
                        if (!DateTime.TryParseExact(value.TrimEnd('Z'), new[] { UntilFormat, "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var until))
                        {
                            return false;
                        }

                        result.RepeatUntil = until;
                        break;
                    case "BYDAY":
                        foreach (var day in value.Split(','))
                        {
                            var code = day.Length >= 2 ? day.Substring(day.Length - 2).ToUpperInvariant() : day;
                            var match = Days.FirstOrDefault(d => d.Code == code);
                            if (match.Code == null)
                            {
                                return false;
                            }

                            result.DaysOfWeekMask |= match.Day;
                            if (day.Length > 2 && int.TryParse(day.Substring(0, day.Length - 2), NumberStyles.Integer, CultureInfo.InvariantCulture, out var ordinal))
                            {
                                result.DayOrdinal = ordinal;
                            }
                        }

                        break;
                    case "BYMONTHDAY":
                        result.DayOfMonth = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "BYMONTH":
                        result.MonthOfYear = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "WKST":
                        var first = Days.FirstOrDefault(d => d.Code == value.ToUpperInvariant());
                        if (first.Code == null)
                        {
                            return false;
                        }

                        result.FirstDayOfWeek = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), first.Day.ToString());
                        break;
                }
            }

            if (result.Frequency == RecurrenceFrequency.None)
            {
                return false;
            }

            pattern = result;
            return true;
        }
    }
}

/*
 * Turns a value holding a date and time into its time of day as decimal hours, or an empty string
 * when the value is null or won't parse.
 */
using System;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        private static string FormatNullableDateTimeOffset(object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }
            else
            {
                DateTimeOffset val;
                // The value is parsed from its ToString text, so the current culture decides what
                // parses.
                if (!DateTimeOffset.TryParse(obj.ToString(), out val))
                {
                    return string.Empty;
                }
                else
                {
                    // For 13:45 this gives "13.75"; the date and offset are dropped.
                    return val.TimeOfDay.TotalHours.ToString("0.00");
                }
            }
        }
    }
}

/*
 * Formats a DateTime or TimeSpan with the given format string, then swaps each digit of the result
 * for the default culture's native digit through the string extension.
 */
using System;

namespace Infrastructure.Common.Extensions
{
    public static class DateTimeExtension
    {
        public static string ToNativeDigits(this DateTime input, string dateTimeStringFormat)
        {
            return input.ToString(dateTimeStringFormat).ToNativeDigits();
        }

        public static string ToNativeDigits(this TimeSpan input, string dateTimeStringFormat)
        {
            return input.ToString(dateTimeStringFormat).ToNativeDigits();
        }
    }
}

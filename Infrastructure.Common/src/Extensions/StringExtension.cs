/*
 * Text helpers for display: converting digits to the default culture's native digits and cutting
 * long strings to a length with an ellipsis appended.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.Windows.Controls;

namespace Infrastructure.Common.Extensions
{
    //http://stackoverflow.com/questions/27606550/how-to-change-float-digits-to-hindi-language-digits

    public static class StringExtension
    {
        public static string ToNativeDigits(this string input)
        {
            StringBuilder sb = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                if (char.IsDigit(c))
                {
                    // GetNumericValue gives 0 to 9 for any Unicode decimal digit, which indexes
                    // the ten-entry NativeDigits table of the Telerik default culture.
                    string numberText = LocalizationManager.DefaultCulture.NumberFormat.NativeDigits[(int) char.GetNumericValue(c)];
                    sb.Append(numberText);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static string Ellipsis => "...";

        /// <summary>
        /// Example: "abcdefghijkl" with 10 becomes "abcdefghij..."; a string of exactly 10
        /// characters stays as it is.
        /// </summary>
        public static string ShortString(this string input, int maxLength = 10)
        {
            return input.Length > maxLength
                       ? input.Substring(0, maxLength) + Ellipsis
                       : input;
        }

        public static string ShortManyStrings(IEnumerable<string> input, int maxItemLength = 10)
        {
            string result = string.Join(", ", input.Select(s => ShortString(s,maxItemLength)));

            // Drops the ellipsis of the last item only, so ["ab", "abcdefghijkl"] gives "ab,
            // abcdefghij" while earlier shortened items keep their dots.
            if (result.EndsWith(Ellipsis))
            {
                result = result.Substring(0, result.Length- Ellipsis.Length);
            }

            return result;
        }
    }
}

using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Common.Data.Base
{
    /// <summary>
    /// Orders names by their text prefix, and by the leading number when the prefixes are equal.
    /// </summary>
    public class SleeveComparer : IComparer<string>
    {
        /// <summary>
        /// Regular expression which should match most file paths
        /// </summary>
        const string SLEEVE_SORT_REGEX = @"([^0-9]*)([\d+]*[.]?[\d]*)";

        /// <summary>
        /// Performs a two level comparison on two strings containing file paths or other common data
        /// Entirely string comparison if regular expression matching is not possible or fails to 
        /// find expected data pattern
        /// </summary>
        /// <param name="x">first item to compare</param>
        /// <param name="y">second item to compare</param>
        /// <returns>Returns an integer that indicates sorting order: 0, +1, or -1
        /// if x = y then 0
        /// if x > y then +1
        /// if x < y then -1
        /// </returns>
        public int Compare(string x, string y)
        {
            // The pattern can match an empty string, so Success is true for any input and the
            // groups always exist.
            Regex re = new Regex(SLEEVE_SORT_REGEX);

            // try to match using regular expression
            Match match1 = re.Match(x);
            Match match2 = re.Match(y);

            // text before the number differs
            if (match1.Success && match2.Success && match1.Groups[1].Value != match2.Groups[1].Value)
            {
                // Different prefixes fall back to ordinal-by-culture string order of the whole
                // names.
                return x.CompareTo(y);
            }
            else
            {
                // string match successful
                if (match1.Success && match2.Success)
                {
                    // sometimes match doesn't find a group
                    if (match1.Groups.Count > 2 && match2.Groups.Count > 2)
                    {
                        // if there were numbers
                        if (match1.Groups[2].Value.Length > 0 && match2.Groups[2].Value.Length > 0)
                        {
                            // we are looking for number patterns
                            // NOTE: not all cultures use . as decimal separator, some use ,
                            // so the numbers are parsed with the invariant culture

                            double i, j;

                            // try to parse all numbers from data set
                            double.TryParse(match1.Groups[2].Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out i);
                            // A failed parse leaves 0, so such a value sorts as zero. Example:
                            // "PE110" before "PE160" even though both share "PE"; "DN9" before
                            // "DN10", unlike plain string order.
                            double.TryParse(match2.Groups[2].Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out j);

                            // compare values
                            return i.CompareTo(j);

                        }
                    }
                }
            }
            // fall back to plain string comparison
            return x.CompareTo(y);
        }
    }
}

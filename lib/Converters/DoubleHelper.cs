/*
 * Shared display and parsing logic for number converters. Convert only calls ToString on the
 * value. ConvertBack strips extra separators from typed text, treats a comma as a decimal point
 * and parses with the invariant culture, returning 0 when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Converters
{
	public class DoubleHelper
	{
		private static CultureInfo swissCulture = new CultureInfo("de-CH");

		public string StringFormat { get; set; } = "0:0.00";

		public object Convert(object value, CultureInfo culture = null)
		{
			return value.ToString();
		}

		public object ConvertBack(object value, CultureInfo culture)
		{
			string actualValue = value.ToString();
			if (string.IsNullOrEmpty(actualValue))
				return 0.0d;
			// The lone minus comes back as a char, not a double, which MinMaxConverter passes
			// through without clamping.
			if (actualValue == "-")
				return '-';

			actualValue = SplitAtString(actualValue, '.');
			actualValue = SplitAtString(actualValue, ',');

			var (success, resultValue) = ParseDouble(actualValue, swissCulture);

			if (success)
				return resultValue;

			return 0.0d;
		}

		private string SplitAtString(string value, char split)
		{
			// When there is more than one separator, everything from the last one onward is
			// dropped, so "1.2.3" becomes "1.2".
			if (value.Count(c => c == split) > 1)
			{
				value = value.Remove(value.LastIndexOf(split));
			}
			if (split != '.')
			{
				value = value.Replace(split, '.');
			}

			return value;
		}

		private (bool Success, double ResultValue) ParseDouble(string value, CultureInfo culture)
		{
			value = value.Replace(",", ".");

			bool success = double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var resultValue);

			return (success, resultValue);
		}
	}
}

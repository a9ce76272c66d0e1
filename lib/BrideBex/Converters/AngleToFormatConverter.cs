/*
 * Normalizes angles into the range 0 up to but not including 360 for a WPF binding, in both
 * directions, reading a comma as a decimal point. Convert yields the normalized value as a string,
 * and ConvertBack yields it as a double.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace BrideBex.Converters
{
	public class AngleToFormatConverter : IValueConverter
	{
		public string StringFormat { get; set; } = "0:0.00";

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return "0.0";

			string actualValue = value.ToString();

			actualValue = actualValue.Replace(",", ".");

			if (!double.TryParse(actualValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var actualValueDouble))
				actualValueDouble = 0.0;

			actualValueDouble = CutToRange(actualValueDouble);

			return actualValueDouble.ToString();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A value that is not a string fails the as cast, so it also returns an int 0 here.
			if (value == null || string.IsNullOrEmpty(value as string))
				return 0;

			string actualValue = value.ToString();

			if (!string.IsNullOrEmpty(actualValue) && actualValue == "-")
				return "-";

			double actualValueDouble = 0.0d;
			actualValue = actualValue.Replace(",", ".");

			double.TryParse(actualValue, NumberStyles.Any, CultureInfo.InvariantCulture, out actualValueDouble);

			return CutToRange(actualValueDouble);
		}

		private double CutToRange(double angle)
		{
			// Negative angles wrap from the top, so -30 gives 30 and then 330, -360 gives 0, and
			// 725 gives 5.
			double resultAngle = Math.Abs(angle) % 360.0d;

			if (angle < 0.0d && resultAngle != 0.0d)
				return 360.0d - resultAngle;
			else
				return resultAngle;
		}
	}
}

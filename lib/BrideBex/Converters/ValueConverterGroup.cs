/*
 * Chains a list of converters so one binding can use several: Convert runs them in list order,
 * each taking the previous result, and ConvertBack runs them in reverse order. Each one receives
 * the same targetType and parameter, and an empty group returns the value unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace BrideBex.Converters
{
	public class ValueConverterGroup : List<IValueConverter>, IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return this.Aggregate(value, (current, converter) => converter.Convert(current, targetType, parameter, culture));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var reversed = Enumerable.Reverse(this);
			return reversed.Aggregate(value, (current, converter) => converter.ConvertBack(current, targetType, parameter, culture));
		}
	}
}

/*
 * Thin WPF converter that hands both directions to a DoubleHelper, so its display and parsing
 * rules come from that helper, and StringFormat reads and writes the helper's own property.
 */
using Converters;
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace BrideBex.Converters
{
	public class DoubleToFormatConverter : IValueConverter
	{
		private DoubleHelper doubleHelper = new DoubleHelper();

		public string StringFormat { get => doubleHelper.StringFormat; set => doubleHelper.StringFormat = value; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return doubleHelper.Convert(value, culture);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return doubleHelper.ConvertBack(value, culture);
		}
	}
}

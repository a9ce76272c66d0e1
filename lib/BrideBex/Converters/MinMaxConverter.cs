/*
 * Clamps numbers between the Min and Max dependency properties in both binding directions. Convert
 * parses the source through its invariant string form and clamps it before DoubleHelper formats
 * it. ConvertBack lets DoubleHelper parse the typed text and clamps the result only when it is a
 * double.
 */
using Converters;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace BrideBex.Converters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class MinMaxConverter : Freezable, IValueConverter
	{
		private DoubleHelper doubleHelper = new DoubleHelper();

		public string StringFormat { get => doubleHelper.StringFormat; set => doubleHelper.StringFormat = value; }

		public static readonly DependencyProperty MinProperty =
			DependencyProperty.Register("Min", typeof(double), typeof(MinMaxConverter), new PropertyMetadata(double.MinValue));


		public double Min
		{
			get { return (double)GetValue(MinProperty); }
			set { SetValue(MinProperty, value); }
		}

		public static readonly DependencyProperty MaxProperty =
			DependencyProperty.Register("Max", typeof(double), typeof(MinMaxConverter), new PropertyMetadata(double.MaxValue));

		public double Max
		{
			get { return (double)GetValue(MaxProperty); }
			set { SetValue(MaxProperty, value); }
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double toConvert = 0;
			// Anything that does not parse, including null, leaves toConvert at 0, which is then
			// clamped.
			double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out toConvert);

			toConvert = Limit(toConvert);

			return doubleHelper.Convert(toConvert, culture);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A lone minus comes back as typed, not as a number.
			object converted = doubleHelper.ConvertBack(value, culture);
			return converted is double number ? Limit(number) : converted;
		}

		private double Limit(double value)
		{
			// Max is applied before Min, so with Min 5 and Max 2 a value of 3 becomes 2 and then
			// 5.
			if (value > Max)
				value = Max;
			if (value < Min)
				value = Min;

			return value;
		}

		/// <summary>
		/// Freezable requires this factory to make new instances, for example when the converter is
		/// cloned.
		/// </summary>
		protected override Freezable CreateInstanceCore()
		{
			return new MinMaxConverter();
		}
	}
}

/*
 * Converts angles for WPF bindings: Convert turns radians into degrees and ConvertBack turns
 * degrees into radians, both through RhinoMath. Decimal, float, double, int, short and
 * numeric-string values are handled; anything else is returned unchanged.
 */
using Rhino;
using System;
using System.Globalization;
using System.Windows.Data;

namespace RhinoWindows.Converters
{
  public class ToDegressConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Convert(value, true);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Convert(value, false);
		}

		#endregion


		public object Convert(object value, bool toDegrees)
		{
			if (value == null)
				return null;

			// Boxed decimals pass this test; the value goes through double and comes back as a
			// decimal, so π/2 becomes about 90.
			if(value is decimal?)
			{
				decimal d = (decimal?)value ?? 0;
				double val = (double)d;
				val = ConvertHelper(val, toDegrees);
				decimal? res = new decimal(val);
				return res;
			}
			if (value is string)
			{
				double val;
				// This parse uses the current culture, and a string that fails is returned as it
				// is.
				if (!double.TryParse((string)value, out val))
					return value;
				return ConvertHelper(val, toDegrees);
			}
			else if (value is float)
				return (float)ConvertHelper((float)value, toDegrees);
			else if (value is double || value is int || value is short)
				return ConvertHelper(System.Convert.ToDouble(value), toDegrees);
			else
				return value;
		}

		double ConvertHelper(double value, bool toDegrees)
		{
			if (!toDegrees)
				return RhinoMath.ToRadians(value);
			else
				return RhinoMath.ToDegrees(value);
		}
	}
}

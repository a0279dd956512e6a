/*
 * Converts numeric and string values to doubles or display strings for WPF bindings. Parsing uses
 * invariant culture with float number styles, and NaN stands in for values that cannot be read as
 * numbers.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RhinoWindows.Converters
{
  public class DoubleConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A string target formats numbers to at most three decimals, e.g. 1.23456 gives
			// "1.235" and 2.5 gives "2.5"; a parsable string is returned unchanged and anything
			// else gives NaN.
			if (typeof(string).Equals(targetType))
				return ConvertToString(value);

			if (typeof(double) != targetType)
				throw new Exception("Target type is not double.");

			if (value is double)
				return value;

			if (value == null)
				return double.NaN;

			if (ValueIsNumber(value))
				return System.Convert.ToDouble(value);

			string strVal = value as string;
			if (strVal == null)
				throw new Exception("Value to convert is not a string.");

			double newVal;
			if (double.TryParse(strVal, NumberStyles.Float, CultureInfo.InvariantCulture, out newVal))
				return newVal;

			return double.NaN;
		}

		private bool ValueIsNumber(object value)
		{
			return value is double
			|| value is int
			|| value is float
			|| value is long
			|| value is decimal
			|| value is short;
		}

		private object ConvertToString(object value)
		{
			if (ValueIsNumber(value))
			{
				var res = System.Convert.ToDouble(value).ToString("0.###", CultureInfo.InvariantCulture);
				return res;
			}

			double test;
			if (value is string && double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out test))
				return value;
			return double.NaN;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Back-conversion to double follows the same rules but gives NaN instead of throwing;
			// other target types get the value unchanged.
			if (typeof(double) == targetType)
			{
				if (ValueIsNumber(value))
					return System.Convert.ToDouble(value);

				double res;
				if (value is string && double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out res))
					return res;

				return double.NaN;
			}

			return value;
		}

		#endregion
	}
}

/*
 * Binds an enum value to a checkbox or radio button by comparing value and parameter as text,
 * ignoring case.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RhinoWindows.Converters
{
  public class EnumToBoolConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || parameter == null)
				return false;

			string orderState = value.ToString();
			string state = parameter.ToString();

			// For example, an enum value Top with parameter "top" gives true.
			return orderState.Equals(state, System.StringComparison.OrdinalIgnoreCase);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || parameter == null)
				return null;

			string stateToSet = parameter.ToString();
			// A checked state parses the parameter into the target enum type; unchecked or null
			// input gives null.
			if ((bool)value)
				return Enum.Parse(targetType, stateToSet, true);
			else
				return null;
		}

		#endregion
	}
}

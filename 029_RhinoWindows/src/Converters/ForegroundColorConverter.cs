/*
 * Picks a readable text colour for a given background colour of either colour type by delegating
 * to ColorButton.ForegroundColorFromBackground. One-way only.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace RhinoWindows.Converters
{
  public class ForegroundColorConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (typeof(System.Windows.Media.Color) != targetType)
				throw new Exception("Target type is not System.Windows.Media.Color.");

			// Anything that is not a colour, null included, gets the system control-text colour.
			if (!(value is System.Windows.Media.Color || value is System.Drawing.Color))
				return System.Windows.SystemColors.ControlTextColor;

			if (value is System.Windows.Media.Color)
				return Controls.ColorButton.ForegroundColorFromBackground((System.Windows.Media.Color)value);

			// A System.Drawing.Color is copied into a WPF colour with the same ARGB channels
			// before choosing the foreground.
			var col = (System.Drawing.Color)value;
			return Controls.ColorButton.ForegroundColorFromBackground(System.Windows.Media.Color.FromArgb(col.A, col.R, col.G, col.B));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}

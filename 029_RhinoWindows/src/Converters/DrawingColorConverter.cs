/*
 * Converts between System.Drawing.Color and WPF's System.Windows.Media.Color channel by channel in
 * both directions. A value already of the target type passes through, null becomes the system
 * control colour, and a wrong target or value type throws.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace RhinoWindows.Converters
{
  public class DrawingColorConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (typeof(System.Windows.Media.Color) != targetType)
				throw new Exception("Target type is not System.Windows.Media.Color.");

			if (value is System.Windows.Media.Color)
				return value;

			// Null gives the system control colour rather than a transparent or black default.
			if (value == null)
				return System.Windows.SystemColors.ControlColor;

			if (!(value is System.Drawing.Color))
				throw new Exception("Value to convert is not a System.Drawing.Color.");

			var col = (System.Drawing.Color)value;
			return System.Windows.Media.Color.FromArgb(col.A, col.R, col.G, col.B);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (typeof(System.Drawing.Color) != targetType)
				throw new Exception("Target type is not System.Drawing.Color.");

			// Null maps to the WinForms control colour, mirroring the forward direction.
			if (value == null)
				return System.Drawing.SystemColors.Control;

			if (value is System.Drawing.Color)
				return value;

			if (!(value is System.Windows.Media.Color))
				throw new Exception("Value to convert is not a System.Drawing.Color.");

			var col = (System.Windows.Media.Color)value;
			return System.Drawing.Color.FromArgb(col.A, col.R, col.G, col.B);
		}

		#endregion
	}
}

/*
 * Turns a System.Drawing Icon or Image into a WPF image source for binding. Any other value, and
 * every back-conversion, yields null.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace RhinoWindows.Converters
{
  public class ImageConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null)
				return null;

			Icon icon = value as Icon;
			if (icon != null)
			{
        var bmopts = BitmapSizeOptions.FromEmptyOptions();
        // Int32Rect.Empty takes the whole icon, and the empty size options keep its own size.
        var res = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, bmopts);
        return res;
			}

			Image img = value as Image;
			if (img == null)
				return null;

			// Other images are encoded as PNG into a memory stream and decoded by BitmapImage
			// between BeginInit and EndInit.
			var bitmapImage = new BitmapImage();
			bitmapImage.BeginInit();
			MemoryStream memoryStream = new MemoryStream();
      var format = ImageFormat.Png;
			img.Save(memoryStream, format);
			// The stream must be rewound after saving, or decoding would start at its end.
			memoryStream.Seek(0, SeekOrigin.Begin);
			bitmapImage.StreamSource = memoryStream;
			bitmapImage.EndInit();
			return bitmapImage;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return null;
		}

		#endregion
	}
}

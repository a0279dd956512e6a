// Run-time stand-in for WPF's binding value converter contract (WPF does not run on Mono).
using System.Globalization;
namespace System.Windows.Data
{
  public interface IValueConverter
  {
    object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
  }
}

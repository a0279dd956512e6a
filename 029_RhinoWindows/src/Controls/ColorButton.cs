using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RhinoWindows.Controls
{
  /// <summary>
  /// WPF button filled with a colour; its text colour is chosen to stay readable on it.
  /// </summary>
  public class ColorButton : Button
  {
    Color m_color = Colors.Black;

    public ColorButton()
    {
      UpdateBrushes();
    }

    public event RoutedPropertyChangedEventHandler<Color> ColorChanged;

    public Color Color
    {
      get { return m_color; }
      set
      {
        if (m_color == value)
          return;
        var old = m_color;
        m_color = value;
        UpdateBrushes();
        ColorChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<Color>(old, value));
      }
    }

    void UpdateBrushes()
    {
      Background = new SolidColorBrush(m_color);
      Foreground = new SolidColorBrush(ForegroundColorFromBackground(m_color));
    }

    /// <summary>
    /// Black on light colours, white on dark ones (perceived brightness below half).
    /// </summary>
    public static Color ForegroundColorFromBackground(Color background)
    {
      var brightness = 0.299 * background.R + 0.587 * background.G + 0.114 * background.B;
      return brightness < 128 ? Colors.White : Colors.Black;
    }
  }
}

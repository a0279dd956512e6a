// Stand-in for the Eto.Wpf platform's colour conversions (the platform package is not served).
namespace Eto.Wpf
{
  public static class WpfConversions
  {
    public static Eto.Drawing.Color ToEto(this System.Windows.Media.Color value)
    {
      return Eto.Drawing.Color.FromArgb(value.R, value.G, value.B, value.A);
    }

    public static System.Windows.Media.Color ToWpf(this Eto.Drawing.Color value)
    {
      return System.Windows.Media.Color.FromArgb((byte)value.Ab, (byte)value.Rb, (byte)value.Gb, (byte)value.Bb);
    }
  }
}

// Stand-in for the CAD host's hue-saturation-lightness colour: the lightness of a colour.
using System;
using System.Drawing;
namespace Rhino.Display
{
  public struct ColorHSL
  {
    public ColorHSL(Color rgb) { L = (Math.Max(rgb.R, Math.Max(rgb.G, rgb.B)) + Math.Min(rgb.R, Math.Min(rgb.G, rgb.B))) / 510.0; }
    /// <summary>Lightness, 0 to 1.</summary>
    public double L { get; }
  }
}

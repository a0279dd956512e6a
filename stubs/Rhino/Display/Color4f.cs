// Stand-in for the CAD host's floating-point colour (channels 0 to 1): conversion and blending.
using System;
using System.Drawing;
namespace Rhino.Display
{
  [Serializable]
  public struct Color4f
  {
    public Color4f(float red, float green, float blue, float alpha) { R = red; G = green; B = blue; A = alpha; }
    public Color4f(Color color) : this(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f) { }
    public float R { get; }
    public float G { get; }
    public float B { get; }
    public float A { get; }
    /// <summary>This colour moved the fraction t towards another.</summary>
    public Color4f BlendTo(float t, Color4f col) { return new Color4f(R + (col.R - R) * t, G + (col.G - G) * t, B + (col.B - B) * t, A + (col.A - A) * t); }
    public Color AsSystemColor()
    {
      Func<float, int> c = v => Math.Max(0, Math.Min(255, (int)Math.Round(v * 255)));
      return Color.FromArgb(c(A), c(R), c(G), c(B));
    }
  }
}

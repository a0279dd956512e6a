// Stand-in for the CAD host's object properties page kinds.
namespace Rhino.UI
{
  public enum PropertyPageType { Custom = 0, Material = 1, Light = 2, Dimension = 3, Leader = 4, Text = 5, Hatch = 6, Dot = 7, ObjectProperties = 8, Display = 9, ClippingPlane = 10 }
}

// Stand-in for the CAD host's cage geometry (the curve or surface a morph follows); kernel work, held as data only.
namespace Rhino.Geometry
{
  public class MorphControl : GeometryBase
  {
    public NurbsCurve Curve { get; set; }
    public Surface Surface { get; set; }
    public override GeometryBase Duplicate() { return new MorphControl { Curve = Curve, Surface = Surface }; }
  }
}

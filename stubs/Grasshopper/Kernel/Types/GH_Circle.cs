// Stand-in for the node-editor host's GH_Circle.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Circle : GH_GeometricGoo<Circle>
  {
    public GH_Circle() { }
    public GH_Circle(Circle circle) : base(circle) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Circle";
    public override string TypeDescription => "Contains a collection of circles";
    public override BoundingBox Boundingbox => new ArcCurve(m_value).GetBoundingBox(true);
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Circle(m_value);
    public override IGH_GeometricGoo Transform(Transform xform) => new GH_Curve(new ArcCurve(m_value)).Transform(xform);
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Curve(new ArcCurve(m_value)).Morph(xmorph);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      if (source is Circle c) { m_value = c; return true; }
      return false;
    }
  }
}

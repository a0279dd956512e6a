// Stand-in for the node-editor host's GH_Arc.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Arc : GH_GeometricGoo<Arc>
  {
    public GH_Arc() { }
    public GH_Arc(Arc arc) : base(arc) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Arc";
    public override string TypeDescription => "Contains a collection of arcs";
    public override BoundingBox Boundingbox => m_value.BoundingBox;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Arc(m_value);
    public override IGH_GeometricGoo Transform(Transform xform) { var a = m_value; return a.Transform(xform) ? new GH_Arc(a) : null; }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Curve(new ArcCurve(m_value)).Morph(xmorph);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Arc a: m_value = a; return true;
        case Circle c: m_value = new Arc(c, 2 * System.Math.PI); return true;
        case ArcCurve ac: m_value = ac.Arc; return true;
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Curve)) { target = (Q)(object)new ArcCurve(m_value); return true; }
      return base.CastTo(ref target);
    }
    public override string ToString() => $"Arc(C({m_value.Center}) R({m_value.Radius}) A({m_value.AngleDomain}))";
  }
}

// Stand-in for the node-editor host's GH_Curve.
using System.Linq;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Curve : GH_GeometricGoo<Curve>
  {
    public GH_Curve() { }
    public GH_Curve(Curve curve) : base(curve) { }
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Curve";
    public override string TypeDescription => "Contains a collection of generic curves";
    public override BoundingBox Boundingbox => m_value?.GetBoundingBox(true) ?? BoundingBox.Empty;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Curve(m_value?.DuplicateCurve());
    public override IGH_GeometricGoo Transform(Transform xform)
    {
      var c = m_value?.DuplicateCurve();
      if (c == null) return null;
      if (!c.Transform(xform)) { c = c.ToNurbsCurve(); if (c == null || !c.Transform(xform)) return null; }
      return new GH_Curve(c);
    }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
    {
      Curve c = m_value?.DuplicateCurve();
      if (c != null && !SpaceMorph.IsMorphable(c)) c = c.ToNurbsCurve();
      return c != null && xmorph.Morph(c) ? new GH_Curve(c) : null;
    }
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Curve c: m_value = c; return true;
        case Line l: m_value = new LineCurve(l); return true;
        case Arc a: m_value = new ArcCurve(a); return true;
        case Circle ci: m_value = new ArcCurve(ci); return true;
        case Polyline p: m_value = new PolylineCurve(p); return true;
        case Rectangle3d r: m_value = r.ToPolyline().ToPolylineCurve(); return true;
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Line) && m_value is LineCurve lc) { target = (Q)(object)lc.Line; return true; }
      if (typeof(Q) == typeof(Arc) && m_value is ArcCurve ac) { target = (Q)(object)ac.Arc; return true; }
      if (typeof(Q) == typeof(Circle) && m_value is ArcCurve cc && cc.IsCompleteCircle) { target = (Q)(object)new Circle(cc.Arc.Plane, cc.Radius); return true; }
      if (typeof(Q) == typeof(Polyline) && m_value is PolylineCurve pc) { target = (Q)(object)pc.ToPolyline(); return true; }
      return base.CastTo(ref target);
    }
    public override string ToString()
    {
      switch (m_value)
      {
        case null: return "Null";
        case LineCurve l: return $"LineCurve({l.Line.From}; {l.Line.To}) D({l.Domain})";
        case PolylineCurve p: return $"PolylineCurve({string.Join("; ", Enumerable.Range(0, p.PointCount).Select(p.Point))}) D({p.Domain})";
        case ArcCurve a: return $"ArcCurve(C({a.Arc.Center}) R({a.Radius}) A({a.AngleRadians})) D({a.Domain})";
        case NurbsCurve n: return $"NurbsCurve(degree {n.Degree}; {string.Join("; ", n.ControlPoints)}) D({n.Domain})";
      }
      return m_value.GetType().Name;
    }
  }
}

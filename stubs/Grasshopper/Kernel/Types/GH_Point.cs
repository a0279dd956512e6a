// Stand-in for the node-editor host's GH_Point.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Point : GH_GeometricGoo<Point3d>
  {
    public GH_Point() { }
    public GH_Point(Point3d point) : base(point) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Point";
    public override string TypeDescription => "Contains a collection of three-dimensional points";
    public override BoundingBox Boundingbox => new BoundingBox(m_value, m_value);
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Point(m_value);
    public override IGH_GeometricGoo Transform(Transform xform) => new GH_Point(xform * m_value);
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Point(xmorph.MorphPoint(m_value));
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Point3d p: m_value = p; return true;
        case Point p: m_value = p.Location; return true;
        case Vector3d v: m_value = new Point3d(v); return true;
        case Plane pl: m_value = pl.Origin; return true;
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Vector3d)) { target = (Q)(object)new Vector3d(m_value); return true; }
      if (typeof(Q) == typeof(Plane)) { var p = Plane.WorldXY; p.Origin = m_value; target = (Q)(object)p; return true; }
      return base.CastTo(ref target);
    }
  }
}

// Stand-in for the node-editor host's GH_Vector.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Vector : GH_GeometricGoo<Vector3d>
  {
    public GH_Vector() { }
    public GH_Vector(Vector3d vector) : base(vector) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Vector";
    public override string TypeDescription => "Contains a collection of three-dimensional vectors";
    public override BoundingBox Boundingbox => new BoundingBox(Point3d.Origin, new Point3d(m_value));
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Vector(m_value);
    public override IGH_GeometricGoo Transform(Transform xform) => new GH_Vector(xform * m_value);
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => DuplicateGeometry();
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Vector3d v: m_value = v; return true;
        case Point3d p: m_value = new Vector3d(p); return true;
        case Line l: m_value = l.Direction; return true;
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Point3d)) { target = (Q)(object)new Point3d(m_value); return true; }
      return base.CastTo(ref target);
    }
  }
}

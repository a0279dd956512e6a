// Stand-in for the node-editor host's GH_GeometricGoo<T>.
using System;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public abstract class GH_GeometricGoo<T> : GH_Goo<T>, IGH_GeometricGoo
  {
    protected GH_GeometricGoo() { }
    protected GH_GeometricGoo(T internal_data) : base(internal_data) { }
    public abstract BoundingBox Boundingbox { get; }
    public Guid ReferenceID { get; set; }
    public bool IsReferencedGeometry => ReferenceID != Guid.Empty;
    public bool IsGeometryLoaded => m_value != null;
    public override IGH_Goo Duplicate() => DuplicateGeometry();
    public abstract IGH_GeometricGoo DuplicateGeometry();
    public virtual BoundingBox GetBoundingBox(Transform xform) { var b = Boundingbox; b.Transform(xform); return b; }
    public abstract IGH_GeometricGoo Transform(Transform xform);
    public abstract IGH_GeometricGoo Morph(SpaceMorph xmorph);
    public virtual void ClearCaches() { }
  }
}

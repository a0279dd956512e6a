// Stand-in for the node-editor host's GH_Surface: a brep with a single face.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  [System.Runtime.InteropServices.Guid("08514101-7683-4e44-a98b-6ce48e7dbc94")] // the type id GH_TypeLib gives
  public class GH_Surface : GH_GeometricGoo<Brep>
  {
    public GH_Surface() { }
    public GH_Surface(Brep brep) : base(brep) { }
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Surface";
    public override string TypeDescription => "Contains a collection of generic surfaces";
    public BrepFace Face => m_value?.Faces[0];
    public bool IsPointOnFace(double u, double v) => Face.IsPointOnFace(u, v) != PointFaceRelation.Exterior;
    public override BoundingBox Boundingbox => m_value?.GetBoundingBox(true) ?? BoundingBox.Empty;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Surface(m_value?.DuplicateBrep());
    public override IGH_GeometricGoo Transform(Transform xform) { var b = m_value?.DuplicateBrep(); return b != null && b.Transform(xform) ? new GH_Surface(b) : null; }
    /// <summary>
    /// Null in this stub; Grasshopper's GH_Surface returns a morphed copy.
    /// </summary>
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => null;
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      // Only single-surface Breps cast here; Grasshopper's GH_Surface also accepts Surface
      // objects.
      if (!(source is Brep b) || !b.IsSurface) return false;
      m_value = b;
      return true;
    }
    public override string ToString() => m_value?.ToString() ?? "Null";
  }
}

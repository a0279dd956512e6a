// Stand-in for the node-editor host's IGH_GeometricGoo: goo that can be transformed and morphed.
using System;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public interface IGH_GeometricGoo : IGH_Goo
  {
    BoundingBox Boundingbox { get; }
    Guid ReferenceID { get; set; }
    bool IsReferencedGeometry { get; }
    bool IsGeometryLoaded { get; }
    IGH_GeometricGoo DuplicateGeometry();
    BoundingBox GetBoundingBox(Transform xform);
    IGH_GeometricGoo Transform(Transform xform);
    IGH_GeometricGoo Morph(SpaceMorph xmorph);
    void ClearCaches();
  }
}

// Stand-in for the CAD host's SpaceMorph: morphs the point data of the kinds a stand-in stores
// (polylines, control-point curves, meshes); lines and kernel kinds are refused as the host refuses them.
using System;
namespace Rhino.Geometry
{
  public abstract class SpaceMorph
  {
    public abstract Point3d MorphPoint(Point3d point);
    public double Tolerance { get; set; }
    public bool QuickPreview { get; set; }
    public bool PreserveStructure { get; set; }
    public static bool IsMorphable(GeometryBase geometry) => geometry is PolylineCurve || geometry is NurbsCurve || geometry is Mesh;
    public bool Morph(GeometryBase geometry)
    {
      switch (geometry)
      {
        case PolylineCurve p:
          for (int i = 0; i < p.PointCount; i++) p.SetPoint(i, MorphPoint(p.Point(i)));
          return true;
        case NurbsCurve n:
          return n.Morph(MorphPoint);
        case Mesh m:
          for (int i = 0; i < m.Vertices.Count; i++) m.Vertices.SetVertex(i, MorphPoint(m.Vertices.Point3dAt(i)));
          m.Normals.ComputeNormals();
          return true;
      }
      return false;
    }
  }
}

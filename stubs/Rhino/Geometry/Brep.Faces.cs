// Stand-in for the CAD host's Brep faces: six quads for a box, one for a flat box (a single planar face).
using System.Linq;
using Rhino.Geometry.Collections;
namespace Rhino.Geometry
{
  public partial class Brep
  {
    static readonly int[][] Quads = { new[] { 0, 1, 2, 3 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 1, 2, 6, 5 }, new[] { 2, 3, 7, 6 }, new[] { 3, 0, 4, 7 } };
    public BrepFaceList Faces
    {
      get
      {
        var faces = m_corners.Length != 8 ? new System.Collections.Generic.List<BrepFace>()
          : Quads.Select(q => new BrepFace(q.Select(i => m_corners[i]).ToArray())).Where(f => f.IsValid).ToList();
        if (faces.Count == 6) faces[0] = new BrepFace(new[] { 0, 3, 2, 1 }.Select(i => m_corners[i]).ToArray()); // a solid's bottom faces out too
        return new BrepFaceList(faces.Count == 6 ? faces : faces.Take(1).ToList());
      }
    }
    public bool IsSurface => Faces.Count == 1;
  }
}

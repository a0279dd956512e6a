// Stand-in for the CAD host's BrepFaceList: the faces of a brep.
using System.Collections;
using System.Collections.Generic;
namespace Rhino.Geometry.Collections
{
  public class BrepFaceList : IEnumerable<BrepFace>
  {
    readonly List<BrepFace> m_faces;
    internal BrepFaceList(List<BrepFace> faces) { m_faces = faces; }
    public int Count => m_faces.Count;
    public BrepFace this[int index] => m_faces[index];
    public IEnumerator<BrepFace> GetEnumerator() => m_faces.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => m_faces.GetEnumerator();
  }
}

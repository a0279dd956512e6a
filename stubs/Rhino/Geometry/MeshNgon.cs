// Stand-in for the CAD host's MeshNgon (boundary vertex indices and the faces it covers).
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshNgon
  {
    uint[] _boundary = new uint[0];
    uint[] _faces = new uint[0];

    public static MeshNgon Create(IList<int> meshVertexIndexList, IList<int> meshFaceIndexList)
    {
      var ngon = new MeshNgon();
      ngon.Set(meshVertexIndexList, meshFaceIndexList);
      return ngon;
    }

    public void Set(IList<int> meshVertexIndexList, IList<int> meshFaceIndexList)
    {
      _boundary = meshVertexIndexList.Select(i => (uint)i).ToArray();
      _faces = meshFaceIndexList.Select(i => (uint)i).ToArray();
    }

    public int BoundaryVertexCount => _boundary.Length;
    public int FaceCount => _faces.Length;
    /// <summary>Boundary vertex index at position i.</summary>
    public int this[int index] => (int)_boundary[index];
    public uint[] BoundaryVertexIndexList() => (uint[])_boundary.Clone();
    public uint[] FaceIndexList() => (uint[])_faces.Clone();
    internal MeshNgon Remap(System.Func<int, int> vertexMap, System.Func<int, int> faceMap)
    {
      return Create(_boundary.Select(v => vertexMap((int)v)).ToList(), _faces.Select(f => faceMap((int)f)).ToList());
    }
  }
}

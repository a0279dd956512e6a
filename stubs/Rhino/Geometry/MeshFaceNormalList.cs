// Stand-in for the CAD host's mesh face normal list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshFaceNormalList : IEnumerable<Vector3f>
  {
    readonly Mesh _m;
    internal MeshFaceNormalList(Mesh m) { _m = m; }

    public int Count => _m.FN.Count;
    public Vector3f this[int index] { get => _m.FN[index]; set => _m.FN[index] = value; }
    public int AddFaceNormal(Vector3f normal) { _m.FN.Add(normal); return _m.FN.Count - 1; }
    public int AddFaceNormal(Vector3d normal) => AddFaceNormal((Vector3f)normal);
    public bool SetFaceNormal(int index, Vector3f normal)
    {
      if (index < 0 || index >= _m.FN.Count) return false;
      _m.FN[index] = normal; return true;
    }
    public bool SetFaceNormal(int index, Vector3d normal) => SetFaceNormal(index, (Vector3f)normal);

    public bool ComputeFaceNormals()
    {
      _m.FN.Clear();
      for (int fi = 0; fi < _m.F.Count; fi++) _m.FN.Add((Vector3f)_m.FaceNormal(fi));
      return true;
    }

    public void Clear() => _m.FN.Clear();
    public IEnumerator<Vector3f> GetEnumerator() => _m.FN.ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}

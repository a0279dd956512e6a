// Stand-in for the CAD host's mesh ngon list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshNgonList : IEnumerable<MeshNgon>
  {
    readonly Mesh _m;
    internal MeshNgonList(Mesh m) { _m = m; }

    public int Count => _m.NG.Count;
    public MeshNgon this[int index] => _m.NG[index];
    public MeshNgon GetNgon(int index) => _m.NG[index];
    public int AddNgon(MeshNgon ngon) { _m.NG.Add(ngon); return _m.NG.Count - 1; }
    public bool SetNgon(int index, MeshNgon ngon)
    {
      if (index < 0 || index >= _m.NG.Count) return false;
      _m.NG[index] = ngon; return true;
    }
    public void RemoveAt(int index) => _m.NG.RemoveAt(index);
    public void Clear() => _m.NG.Clear();

    /// <summary>Index of the ngon holding the face, or -1.</summary>
    public int NgonIndexFromFaceIndex(int meshFaceIndex)
    {
      for (int i = 0; i < _m.NG.Count; i++)
        if (_m.NG[i].FaceIndexList().Contains((uint)meshFaceIndex)) return i;
      return -1;
    }

    public IEnumerator<MeshNgon> GetEnumerator() => _m.NG.ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}

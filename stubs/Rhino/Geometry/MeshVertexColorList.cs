// Stand-in for the CAD host's mesh vertex colour list.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshVertexColorList : IEnumerable<Color>
  {
    readonly Mesh _m;
    internal MeshVertexColorList(Mesh m) { _m = m; }

    public int Count => _m.VC.Count;
    public Color this[int index] { get => _m.VC[index]; set => _m.VC[index] = value; }
    public int Add(Color color) { _m.VC.Add(color); return _m.VC.Count - 1; }
    public int Add(int red, int green, int blue) => Add(Color.FromArgb(red, green, blue));
    public bool SetColor(int index, Color color)
    {
      if (index < 0 || index >= _m.VC.Count) return false;
      _m.VC[index] = color; return true;
    }
    public void Clear() => _m.VC.Clear();
    public IEnumerator<Color> GetEnumerator() => _m.VC.ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}

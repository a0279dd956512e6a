// Stand-in for the CAD host's mesh texture coordinate list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshTextureCoordinateList : IEnumerable<Point2f>
  {
    readonly Mesh _m;
    internal MeshTextureCoordinateList(Mesh m) { _m = m; }

    public int Count => _m.TC.Count;
    public Point2f this[int index] { get => _m.TC[index]; set => _m.TC[index] = value; }
    public int Add(Point2f tc) { _m.TC.Add(tc); return _m.TC.Count - 1; }
    public int Add(float s, float t) => Add(new Point2f(s, t));
    public int Add(double s, double t) => Add(new Point2f(s, t));
    public bool SetTextureCoordinate(int index, Point2f tc)
    {
      if (index < 0 || index >= _m.TC.Count) return false;
      _m.TC[index] = tc; return true;
    }
    public void Clear() => _m.TC.Clear();
    public IEnumerator<Point2f> GetEnumerator() => _m.TC.ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}

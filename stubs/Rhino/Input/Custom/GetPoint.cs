// Stand-in for the CAD host's point input: an answer "x,y,z" (or "x,y") picks the point.
using System.Globalization;
using Rhino.Geometry;
namespace Rhino.Input.Custom
{
  public partial class GetPoint : GetBaseClass
  {
    Point3d _point = Point3d.Unset;
    public GetResult Get()
    {
      var result = Read(ParsePoint, GetResult.Point);
      if (result == GetResult.Point) PointPicked();
      return result;
    }
    public Point3d Point() { return _point; }

    bool ParsePoint(string s)
    {
      var p = s.Split(',');
      var v = new double[3];
      if (p.Length < 2 || p.Length > 3) return false;
      for (int i = 0; i < p.Length; i++)
        if (!double.TryParse(p[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return false;
      // Here "x,y" gives world z = 0; the host reads typed points in the construction plane.
      _point = new Point3d(v[0], v[1], v[2]);
      return true;
    }
  }
}

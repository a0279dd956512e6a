// Stand-in for the CAD host's DisplayBitmapDrawList: the points and colours of a sprite cloud.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rhino.Geometry;
namespace Rhino.Display
{
  public class DisplayBitmapDrawList
  {
    public int MaximumCachedSortLists { get; set; }
    public Point3d[] Points { get; private set; } = new Point3d[0];
    public Color[] Colors { get; private set; } = new Color[0];
    public void SetPoints(IEnumerable<Point3d> points, IEnumerable<Color> colors) { Points = points.ToArray(); Colors = colors.ToArray(); }
  }
}

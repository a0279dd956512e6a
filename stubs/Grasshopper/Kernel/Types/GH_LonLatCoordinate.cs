// Stand-in for the node-editor host's GH_LonLatCoordinate: a place on Earth in degrees, cast from a point (X longitude, Y latitude).
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_LonLatCoordinate : GH_Goo<Point2d>
  {
    public GH_LonLatCoordinate() { }
    public GH_LonLatCoordinate(double longitude, double latitude) : base(new Point2d(longitude, latitude)) { }
    public double Longitude => m_value.X;
    public double Latitude => m_value.Y;
    public override bool IsValid => Latitude >= -90 && Latitude <= 90;
    public override string TypeName => "Location";
    public override string TypeDescription => "Contains a collection of longitude/latitude coordinates";
    public override IGH_Goo Duplicate() => new GH_LonLatCoordinate(Longitude, Latitude);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      if (!(source is Point3d p)) return false;
      m_value = new Point2d(p.X, p.Y);
      return true;
    }
    public override string ToString() => System.FormattableString.Invariant($"Lon {Longitude}, Lat {Latitude}");
  }
}

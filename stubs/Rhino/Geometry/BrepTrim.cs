// Stand-in for the CAD host's brep trim (a face's parameter-space edge curve; kernel data, stand-in breps hold none).
namespace Rhino.Geometry
{
  public class BrepTrim
  {
    internal BrepTrim() { }
    public BrepFace Face => null;
    public Interval Domain => Interval.Unset;
    public bool IsReversed() => false;
    public Point3d PointAt(double t) => Point3d.Unset;
    public bool GetTrimParameter(double edgeParameter, out double trimParameter) { trimParameter = RhinoMath.UnsetValue; return false; }
  }
}

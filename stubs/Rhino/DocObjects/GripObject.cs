// Stand-in for the CAD host's grip (an editing point of an object shown with its points on): the control points of
// curves, in order along the curve, so a grip's neighbours are the points before and after it (a 1 x n point grid).
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public class GripObject : RhinoObject
  {
    internal GripObject(RhinoObject owner, int index, Point3d location)
    {
      Owner = owner;
      Index = index;
      OriginalLocation = CurrentLocation = location;
      Document = owner.Document;
      Id = System.Guid.NewGuid();
    }
    internal RhinoObject Owner { get; set; }
    public int Index { get; }
    public System.Guid OwnerId => Owner.Id;
    public Point3d OriginalLocation { get; internal set; }
    Point3d m_current;
    public Point3d CurrentLocation { get { return m_current; } set { m_current = value; Geometry = new Point(value); } }
    public override ObjectType ObjectType => ObjectType.Grip;

    public void Move(Point3d newLocation) { CurrentLocation = newLocation; }
    public void Move(Vector3d delta) { CurrentLocation = CurrentLocation + delta; }
    public void Move(Transform xform) { CurrentLocation = xform * CurrentLocation; }

    /// <summary>The grip di steps further along the curve (dj and dk step across a grid a curve does not have).</summary>
    public GripObject NeighborGrip(int directionI, int directionJ, int directionK, bool wrap)
    {
      var grips = Owner.Grips;
      if (directionJ != 0 || directionK != 0 || grips == null) return null;
      int i = Index + directionI;
      if (wrap && (Owner.Geometry as Curve)?.IsClosed == true) i = (i % grips.Count + grips.Count) % grips.Count;
      return i >= 0 && i < grips.Count ? grips[i] : null;
    }

    /// <summary>Along the control polygon at this grip, across it in the curve's plane (world Z for a curve in no plane), and that plane's normal.</summary>
    public bool GetGripDirections(out Vector3d u, out Vector3d v, out Vector3d normal)
    {
      var before = NeighborGrip(-1, 0, 0, true) ?? this;
      var after = NeighborGrip(1, 0, 0, true) ?? this;
      u = after.OriginalLocation - before.OriginalLocation;
      normal = (Owner.Geometry as Curve)?.TryGetPlane(out Plane plane) == true ? plane.ZAxis : Vector3d.ZAxis;
      v = Vector3d.CrossProduct(normal, u);
      if (!u.Unitize() || !v.Unitize()) return false;
      normal = Vector3d.CrossProduct(u, v);
      return normal.Unitize();
    }

    public bool GetCurveParameters(out double t)
    {
      t = RhinoMath.UnsetValue;
      return Owner.Geometry is Curve c && c.ClosestPoint(OriginalLocation, out t);
    }
    public bool GetSurfaceParameters(out double u, out double v) { u = v = RhinoMath.UnsetValue; return false; }
    public bool GetCageParameters(out double u, out double v, out double w) { u = v = w = RhinoMath.UnsetValue; return false; }
  }
}

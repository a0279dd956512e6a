// Stand-in for the CAD host's Brep, closest point: the nearest of its faces' closest points.
namespace Rhino.Geometry
{
  public partial class Brep
  {
    public Point3d ClosestPoint(Point3d testPoint) => ClosestPoint(testPoint, out Point3d p, out _, out _, out _, 0, out _) ? p : Point3d.Unset;
    public bool ClosestPoint(Point3d testPoint, out Point3d closestPoint, out ComponentIndex ci, out double s, out double t, double maximumDistance, out Vector3d normal)
    {
      closestPoint = Point3d.Unset; ci = ComponentIndex.Unset; s = t = RhinoMath.UnsetValue; normal = Vector3d.Unset;
      var faces = Faces;
      for (int i = 0; i < faces.Count; i++)
        if (faces[i].ClosestPoint(testPoint, out double u, out double v) && !(testPoint.DistanceTo(faces[i].PointAt(u, v)) >= testPoint.DistanceTo(closestPoint)))
        {
          // Always reports a face, where the host reports the edge or vertex the point lies on.
          closestPoint = faces[i].PointAt(u, v); ci = new ComponentIndex(ComponentIndexType.BrepFace, i); s = u; t = v; normal = faces[i].NormalAt(u, v);
        }
      return closestPoint.IsValid && (maximumDistance <= 0 || testPoint.DistanceTo(closestPoint) <= maximumDistance);
    }
  }
}

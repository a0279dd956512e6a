// Stand-in for the CAD host's PointFaceRelation: where a {u,v} point lies against a face's trims.
namespace Rhino.Geometry
{
  public enum PointFaceRelation { Exterior = 0, Interior = 1, Boundary = 2 }
}

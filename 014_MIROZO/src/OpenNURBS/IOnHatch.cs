/*
 * Extends IOnGeometry with hatch queries: a duplicate, the plane, and the pattern rotation, scale
 * and index. Loops are read by index, either as IOnHatchLoop or as a 3D curve.
 */
namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public interface IOnHatch : IOnGeometry
  {
    OnHatch DuplicateHatch();

    IOnPlane Plane();

    double PatternRotation();

    double PatternScale();

    int LoopCount();

    IOnHatchLoop Loop( int index );

    OnCurve LoopCurve3d( int index );

    int PatternIndex();

  }
}

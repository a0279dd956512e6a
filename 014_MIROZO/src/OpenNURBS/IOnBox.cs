/*
 * Declares a box given by a plane and three intervals dx, dy and dz, with queries for validity,
 * center, corners, bounding box, evaluation from three parameters, closest point, degeneracy,
 * volume and area.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Box for equivalent functionality")]
  public interface IOnBox
  {
    IOnPlane plane { get; }
    IOnInterval dx { get; }
    IOnInterval dy { get; }
    IOnInterval dz { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    On3dPoint Center();

    /// <summary>
    /// Both GetCorners overloads use out, so unlike the ref methods the caller need not initialize
    /// the argument, and the implementation must assign it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCorners(out ArrayOn3dPoint corners);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCorners(out On3dPoint[] corners);

    OnBoundingBox BoundingBox();

    On3dPoint PointAt(double r, double s, double t);

    On3dPoint ClosestPointTo(IOn3dPoint test_point);

    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint point, ref double r, ref double s, ref double t);

    int IsDegenerate(double tolerance);

    double Volume();
    double Area();
  }
}

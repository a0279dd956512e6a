/*
 * Describes an obsolete, read-only line segment given by two endpoints, from and to. It offers
 * queries for validity, bounding boxes, planarity, length, direction, evaluation, closest points,
 * distances and surface intersection. Many queries come as overload chains in which each longer
 * overload appends one more trailing argument, such as a grow flag, a transform, a tolerance or a
 * parameter domain. Results that a method cannot return directly are written through ref
 * arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete("See Rhino.Geometry.Line for equivalent functionality")]
  public interface IOnLine
  {
    IOn3dPoint from { get; }

    IOn3dPoint to { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    OnBoundingBox BoundingBox();

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBoundingBox(ref OnBoundingBox bbox);

    /// <summary>
    /// bGrowBox is passed as an int rather than a bool, so it does not get the single-byte
    /// marshalling used for the bool return values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox(ref OnBoundingBox tight_bbox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform);

    [return: MarshalAs(UnmanagedType.U1)]
    bool InPlane(ref OnPlane plane);

    [return: MarshalAs(UnmanagedType.U1)]
    bool InPlane(ref OnPlane plane, double tolerance);

    //////////
    // Returns:
    //   If IsValid() is true, the length of the line is returned.
    //   If IsValid() is false, zero is returned.
    double Length();
    //////////
    // Returns:
    //   to minus from.
    On3dVector Direction();
    //////////
    // Returns:
    //   Unit direction of the line.
    On3dVector Tangent();

    On3dPoint PointAt(double t);

    On3dPoint ClosestPointTo(IOn3dPoint test_point);

    /// <summary>
    /// Unlike the overload above, this one returns a success flag and writes the line parameter of
    /// the closest point into t, a double of the kind PointAt takes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint test_point, ref double t);

    double DistanceTo(IOn3dPoint test_point);

    /// <summary>
    /// MinimumDistanceTo, MaximumDistanceTo and IsFartherThan each have one overload taking another
    /// line and one taking a point.
    /// </summary>
    double MinimumDistanceTo(IOnLine L);

    double MinimumDistanceTo(IOn3dPoint P);

    double MaximumDistanceTo(IOnLine L);

    double MaximumDistanceTo(IOn3dPoint P);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnLine L);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOn3dPoint P);

    /// <summary>
    /// The intersection overloads write their events into x through ref and return an int. Each
    /// longer overload adds, in order, the intersection tolerance, the overlap tolerance, the line
    /// domain, and then the surface's u and v domains.
    /// </summary>
    int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x);

    int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x,
      double intersection_tolerance);

    int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x,
      double intersection_tolerance, double overlap_tolerance);

    int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x,
      double intersection_tolerance, double overlap_tolerance,
      IOnInterval line_domain);

    int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x,
      double intersection_tolerance, double overlap_tolerance,
      IOnInterval line_domain, IOnInterval surfaceB_udomain);

    int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x,
      double intersection_tolerance, double overlap_tolerance,
      IOnInterval line_domain, IOnInterval surfaceB_udomain,
      IOnInterval surfaceB_vdomain);
  }
}

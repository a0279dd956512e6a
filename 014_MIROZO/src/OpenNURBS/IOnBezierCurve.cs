/*
 * Declares the read-only contract for a Bezier curve. It covers layout values for control-point
 * storage, evaluation at a parameter, control-point access, bounding boxes, splitting,
 * closest-point searches, and intersection with other curves and surfaces. Callers read the
 * curve's shape through the counts and Domain(), then evaluate it with PointAt or with the Ev*
 * calls, which fill by-reference results and return a flag. Other IOnBezierCurve or
 * IOnBezierSurface values go into the intersection calls, whose results land in an ArrayOnX_EVENT
 * passed by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// The attribute makes every use of the interface raise a compiler warning naming the replacement
  /// type, but it does not stop compilation.
  /// </summary>
  [Obsolete("See Rhino.Geometry.BezierCurve for equivalent functionality")]
  public interface IOnBezierCurve
  {
    /// <summary>
    /// These layout values have getters only, so callers can read them but cannot change them
    /// through this interface.
    /// </summary>
    int m_dim
    {
      get;
    }

    int m_is_rat
    {
      get;
    }

    int m_order
    {
      get;
    }

    int m_cv_stride
    {
      get;
    }

    int m_cv_capacity
    {
      get;
    }

    /// <summary>
    /// UnmanagedType.U1 makes the bool cross the native boundary as one byte instead of the default
    /// four-byte Win32 BOOL, and it is repeated on every bool return below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    void Dump(ref OnTextLog arg1);

    int Dimension();

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBoundingBox(ref OnBoundingBox bbox);

    /// <summary>
    /// bGrowBox is an int rather than a bool, so it is marshaled as a four-byte integer flag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox);

    OnBoundingBox BoundingBox();

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox(ref OnBoundingBox tight_bbox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform);

    OnInterval Domain();

    /// <summary>
    /// PointAt, DerivativeAt, TangentAt and CurvatureAt return their values directly and so have no
    /// channel to report failure, while the Ev* methods below return a success flag.
    /// </summary>
    On3dPoint PointAt(double t);

    On3dVector DerivativeAt(double t);

    On3dVector TangentAt(double t);

    On3dVector CurvatureAt(double t);

    /// <summary>
    /// Each Ev* method takes its outputs by ref, so the caller must pass definitely assigned
    /// variables and should check the returned flag before trusting them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool EvPoint(double t, ref On3dPoint point);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Ev1Der(double t, ref On3dPoint point,ref On3dVector first_derivative);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Ev2Der(double t, ref On3dPoint point, ref On3dVector first_derivative, ref On3dVector second_derivative);

    [return: MarshalAs(UnmanagedType.U1)]
    bool EvTangent(double t, ref On3dPoint point, ref On3dVector tangent);

    [return: MarshalAs(UnmanagedType.U1)]
    bool EvCurvature(double t, ref On3dPoint point, ref On3dVector tangent, ref On3dVector kappa);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetNurbForm(ref OnNurbsCurve nurbs_curve);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsRational();

    int CVSize();

    int CVCount();

    int Order();

    int Degree();

    IOn.point_style CVStyle();

    double Weight(int cv_index);

    /// <summary>
    /// The two GetCV overloads differ only in the point type taken by ref.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCV(int cv_index, ref On4dPoint point);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCV(int cv_index, ref On3dPoint point);

    /// <summary>
    /// Split takes the concrete OnBezierCurve type by ref for both halves, not the interface, so
    /// the caller must hold concrete variables to receive them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Split(double t, ref OnBezierCurve left_side, ref OnBezierCurve right_side);

    double ControlPolygonLength();

    /// <summary>
    /// Across the GetClosestPoint overloads, a distance limit and then a sub-domain are appended,
    /// and t is by ref, so it needs a value before the call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref double t);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref double t, double maximum_distance);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref double t, double maximum_distance, IOnInterval sub_domain);

    /// <summary>
    /// The local variants differ from GetClosestPoint by the extra seed_parameter passed by value
    /// ahead of the ref result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalClosestPoint(IOn3dPoint P, double seed_parameter, ref double t);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalClosestPoint(IOn3dPoint P, double seed_parameter, ref double t, IOnInterval sub_domain);

    /// <summary>
    /// The other curve is taken through the interface, so any implementation can be passed; both
    /// seeds go in by value and both solved parameters come back by ref.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalCurveIntersection(IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalCurveIntersection(IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t, IOnInterval this_domain);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalCurveIntersection(IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t, IOnInterval this_domain, IOnInterval other_domain);

    /// <summary>
    /// IntersectSelf and IntersectCurve fill the ArrayOnX_EVENT passed by ref and return an int,
    /// and their overloads append, in order, the intersection tolerance, the overlap tolerance and
    /// each curve's domain.
    /// </summary>
    int IntersectSelf(ref ArrayOnX_EVENT x);

    int IntersectSelf(ref ArrayOnX_EVENT x, double intersection_tolerance);

    int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x);

    int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance);

    int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance);

    int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval bezierA_domain);

    int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval bezierA_domain, IOnInterval bezierB_domain);

    /// <summary>
    /// Three seeds are needed, one for the curve parameter t and one each for the surface
    /// parameters u and v, and all three results return by ref; the overloads append domains for t,
    /// u and v in that order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalSurfaceIntersection(IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalSurfaceIntersection(IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, IOnInterval tdomain);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalSurfaceIntersection(IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, IOnInterval tdomain, IOnInterval udomain);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalSurfaceIntersection(IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, IOnInterval tdomain, IOnInterval udomain, IOnInterval vdomain);

    /// <summary>
    /// IntersectSurface follows the same overload pattern as IntersectCurve, ending with separate u
    /// and v domains for the surface.
    /// </summary>
    int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x);

    int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance);

    int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance);

    int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance,
    IOnInterval bezierA_domain);

    int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance,
      IOnInterval bezierA_domain, IOnInterval bezsrfB_udomain);

    int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance,
      IOnInterval bezierA_domain, IOnInterval bezsrfB_udomain, IOnInterval bezsrfB_vdomain);
  }
}

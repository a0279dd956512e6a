using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Read-only view of a circle given by a plane and a radius, with the center and normal coming
  /// from that plane.
  /// </summary>
  [Obsolete("See Rhino.Geometry.Circle for equivalent functionality") ]
  public interface IOnCircle
  {
    IOnPlane plane
    {
      get;
    }

    double radius
    {
      get;
    }

    /// <summary>
    ///   Determines whether [is valid]. 
    /// </summary>
    /// <returns>returns true if circle radius is positive.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    /// <summary>
    /// This overload takes no tolerance, while the one below takes an explicit tolerance as arg2.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsInPlane([In] IOnPlane arg1);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsInPlane([In] IOnPlane arg1,
                   double arg2);

    double Diameter();

    double Circumference();

    IOn3dPoint Center();

    IOn3dVector Normal();

    OnBoundingBox BoundingBox();

    /// <summary>
    /// The overloads differ only in optional arguments: bGrowBox is an int flag, and xform
    /// transforms the circle before the box is computed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox([In, Out] ref OnBoundingBox tight_bbox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox([In, Out] ref OnBoundingBox tight_bbox,
                             int bGrowBox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTightBoundingBox([In, Out] ref OnBoundingBox tight_bbox,
                             int bGrowBox,
                             [In] IOnXform xform);

    /// <summary>
    ///   Point on the circle at a parameter.
    /// </summary>
    /// <param name="t">t</param>
    /// <returns>
    ///   If t = 0.0, the "6 o'clock" point of the circle is returned.
    ///   If t = 0.5 pi, the "9 o'clock" point of the circle is returned.
    ///   If t = pi, the "12 o'clock point of the circle is returned.
    ///   If t = 1.5 pi, the "3 o'clock point of the circle is returned 
    ///   for a right hand plane.  A left hand plane results in the opposite
    ///   orientation.
    /// </returns>
    On3dPoint PointAt(double t);

    /// <summary>
    ///   The circles derivative at the given paramter.
    /// </summary>
    /// <param name="derivative">
    ///   1 or 2.  Nothing more is implemented as of this
    ///   writing.
    /// </param>
    /// <param name="t">t</param>
    /// <returns>the derivative</returns>
    On3dVector DerivativeAt(int derivative, double t);

    /// <summary>
    ///   Unit tangent to circle at a point.
    /// 
    ///   Note: this is a wrapper for DerivativeAt(1,...).Unitize.
    /// </summary>
    /// <param name="t">t</param>
    /// <returns>circle unit tangent</returns>
    On3dVector TangentAt(double t);

    /// <summary>
    /// This function returns the closest point on the circle to
    /// the given test point.  If you are serious about finding
    /// the exact closest point you should use the function below that
    /// has a double* t parameter and and then evaluate the circle at t.
    /// </summary>
    /// <param name="point"> arg1</param>
    /// <returns> closest point on circle</returns>
    On3dPoint ClosestPointTo(IOn3dPoint point);

    /// <summary>
    /// The parameter t goes through ref, so the caller must supply a variable, and it is to be read
    /// only when the method returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo([In] IOn3dPoint point, [In, Out] ref double t);

    double EquationAt(IOn2dPoint plane_point);

    On2dVector GradientAt(IOn2dPoint plane_point);

    /// <summary>
    /// Returns an int status rather than a bool, so a result of zero should not be read as success.
    /// </summary>
    int GetNurbForm([In, Out] ref OnNurbsCurve nurbs_curve);

    /// <summary>
    /// NURBS-form parameters differ from radian parameters, so use these two converters rather than
    /// using one value as the other.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetRadianFromNurbFormParameter([In] double nurbs_parameter,
                      [In, Out]ref double circle_radians_parameter);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetNurbFormParameterFromRadian([In] double circle_radians_parameter,
                      [In, Out] ref double nurbs_parameter);
  }
}

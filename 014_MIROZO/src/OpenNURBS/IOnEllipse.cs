/*
 * Declares read-only ellipse queries: plane, center, normal, radii and foci, plus points,
 * derivatives, tangents and curvature at a parameter. It also covers closest points, an implicit
 * equation with its gradient at 2D points, and NURBS conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Ellipse for equivalent functionality")]
  public interface IOnEllipse
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCircle();

    double GetRadius( int axis);

    IOn3dPoint Center();

    IOn3dVector Normal();

    IOnPlane plane { get; }

	/// <summary>
	/// IndexerName exposes this getter-only int indexer as radius instead of Item. GetRadius also
	/// takes an int axis argument.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("radius")]
    double this[int index1] { get; }

    IOnPlane GetPlane();

    double FocalDistance();

    /// <summary>
    /// GetFoci fills two caller-supplied points through ref and returns success as a bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetFoci(ref On3dPoint F1, ref On3dPoint F2);

    On3dPoint PointAt(double t);

    On3dVector DerivativeAt(int derivative, double t);

    On3dVector TangentAt(double t);

    On3dVector CurvatureAt(double t);

    On3dPoint ClosestPointTo( IOn3dPoint arg1);

    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint arg1, ref double arg2);

    double EquationAt(IOn2dPoint arg1);

    On2dVector GradientAt(IOn2dPoint arg1);

    int GetNurbForm(ref OnNurbsCurve arg1);
  }
}

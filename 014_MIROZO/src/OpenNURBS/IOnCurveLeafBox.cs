/*
 * Declares the queries for a leaf box around a piece of curve. They cover distances to other leaf
 * boxes, bounding boxes, planes, lines and points, a farther-than test for each of these, point
 * evaluation, and access to the box's stored lines, plane equation, radius and flags. Each bool
 * result carries a MarshalAs U1 attribute, so it crosses interop as one byte rather than the
 * default four-byte form.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnCurveLeafBox
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);

    /// <summary>
    /// There are seven MinimumDistanceTo overloads, for surface leaf boxes, curve leaf boxes,
    /// bounding boxes, plane equations, planes, lines and points. The MaximumDistanceTo set has
    /// five, with no surface leaf box or line form.
    /// </summary>
    double MinimumDistanceTo(IOnSurfaceLeafBox srfleafbox);

    double MinimumDistanceTo(IOnCurveLeafBox crvleafbox);

    double MinimumDistanceTo(IOnBoundingBox bbox);

    double MinimumDistanceTo(IOnPlaneEquation plane_equation);

    double MinimumDistanceTo(IOnPlane plane);

    double MinimumDistanceTo(IOnLine L);

    double MinimumDistanceTo(IOn3dPoint P);

    double MaximumDistanceTo(IOnCurveLeafBox crvleafbox);

    double MaximumDistanceTo(IOnBoundingBox bbox);

    double MaximumDistanceTo(IOnPlaneEquation plane_equation);

    double MaximumDistanceTo(IOnPlane plane);

    double MaximumDistanceTo(IOn3dPoint P);

    /// <summary>
    /// Each IsFartherThan overload takes the threshold d before the other object and accepts the
    /// same seven argument kinds as MinimumDistanceTo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnSurfaceLeafBox srfleafbox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnCurveLeafBox crvleafbox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnBoundingBox bbox);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnPlaneEquation plane_equation);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnPlane plane);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnLine L);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOn3dPoint P);

    /// <summary>
    /// PointAt returns a concrete On3dPoint, while point arguments elsewhere are taken through
    /// IOn3dPoint.
    /// </summary>
    On3dPoint PointAt(double t);

    double Radius();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPointIn(IOn3dPoint P);

    /// <summary>
    /// These members have getters only, so code holding this interface cannot change them.
    /// </summary>
    IOnLine m_L { get; }
    IOnLine m_M { get; }
    IOnPlaneEquation m_e { get; }
    double m_e0 { get; }
    double m_e1 { get; }
    double m_r { get; }

    bool m_bValid { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bMono { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bDegen { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bRes { [return: MarshalAs(UnmanagedType.U1)] get; }

  }
}

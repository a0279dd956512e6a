/*
 * Declares the read-only contract for a Bezier surface with two parameter directions, covering
 * storage layout, evaluation, control-point access, splitting, iso-curve extraction and
 * closest-point searches. Direction-dependent queries take an int selector, and control-point
 * lookups take one index per direction. Iso-curves come back as OnBezierCurve, linking this
 * contract to the curve interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete()]
  public interface IOnBezierSurface
  {
    int m_dim { get; }
    int m_is_rat { get; }
    /// <summary>
    /// Order is exposed as a method taking an index rather than as a plain property like m_dim.
    /// </summary>
    int get_m_order(int index1);
    /// <summary>
    /// IndexerName makes this indexer appear as m_cv_stride instead of the default Item to
    /// reflection and other .NET languages, while C# callers still write surface[index].
    /// </summary>
    [IndexerName("m_cv_stride")]
    int this[int index1] { get; }
    int m_cv_capacity { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    void Dump(ref OnTextLog arg1);
    int Dimension();
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox);
    OnBoundingBox BoundingBox();
    /// <summary>
    /// Domain, Order and Degree each take a direction argument, so the caller must say which
    /// direction is meant.
    /// </summary>
    OnInterval Domain(int arg1);
    On3dPoint PointAt(double s, double t);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetNurbForm(ref OnNurbsSurface arg1);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsRational();
    int CVSize();
    int Order(int dir);
    int Degree(int dir);
    IOn.point_style CVStyle();
    double Weight(int arg1, int arg2);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCV(int arg1, int arg2, ref On4dPoint arg3);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCV(int arg1, int arg2, ref On3dPoint arg3);
    [return: MarshalAs(UnmanagedType.U1)]
    bool Split(int arg1, double t, ref OnBezierSurface arg3, ref OnBezierSurface arg4);
    OnBezierCurve IsoCurve(int dir, double c);
    OnBezierCurve IsoCurve(int dir, double c, OnBezierCurve iso);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSingular(int side);
    /// <summary>
    /// Both surface parameters return by ref, and the overloads append a distance limit, then a
    /// sub-domain for the first direction, then one for the second.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref double s, ref double t);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref double s, ref double t, double maximum_distance);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref double s, ref double t, double maximum_distance, IOnInterval sub_domain0);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref double s, ref double t, double maximum_distance, IOnInterval sub_domain0, IOnInterval sub_domain1);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalClosestPoint(IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalClosestPoint(IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t, IOnInterval sub_domain0);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLocalClosestPoint(IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t, IOnInterval sub_domain0, IOnInterval sub_domain1);
  }
}

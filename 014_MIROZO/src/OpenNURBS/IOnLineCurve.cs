/*
 * Describes an obsolete curve that extends IOnCurve by wrapping a line in m_line together with a
 * parameter interval m_t and a dimension m_dim. It adds queries for dimension, deformability,
 * morphability and shortness against a tolerance, optionally limited to a sub-domain.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete("See Rhino.Geometry.LineCurve for equivalent functionality")]
  public interface IOnLineCurve : IOnCurve
  {
    IOnLine m_line { get; }

    IOnInterval m_t { get; }

    int m_dim { get; }

    int Dimension();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDeformable();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsMorphable();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsShort(double tolerance);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsShort(double tolerance, IOnInterval sub_domain);
  }
}

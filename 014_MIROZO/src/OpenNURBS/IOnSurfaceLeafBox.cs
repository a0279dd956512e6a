/*
 * Read-only leaf box around a piece of surface: a plane with heights and edge vectors, validity
 * flags, and distance, separation, containment and side-plane queries against other leaf boxes,
 * bounding boxes, lines and points. Every bool returned is marshaled as a one-byte value, so the
 * flags and test results travel as single bytes across the interop boundary.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS {
  [ObsoleteAttribute()]
  public interface IOnSurfaceLeafBox
  {
    IOnPlane     m_plane   {get;}
    /// <summary>
    /// SpecialName flags this get_-prefixed method as a special name to tools and compilers rather
    /// than an ordinary method; it takes one index.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    double       get_m_h (int index1);
    /// <summary>
    /// IndexerName publishes this indexer as m_e in metadata, so languages without indexer syntax
    /// reach the edge vectors under that name.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_e")]
    IOn3dVector  this[int index1] {get;}
    bool         m_bValid {[return: MarshalAs(UnmanagedType.U1)] get;} // true if single surface leaf
    bool         m_bMono {[return: MarshalAs(UnmanagedType.U1)] get;}  // true if monotone surface leaf
    bool         m_bDegen {[return: MarshalAs(UnmanagedType.U1)] get;} // true if degenerate single surface leaf
    bool         m_bPlane {[return: MarshalAs(UnmanagedType.U1)] get;} // true if planar surface leaf
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsValid(OnTextLog text_log);
    double MinimumDistanceTo(IOnSurfaceLeafBox srfleafbox);
    double MinimumDistanceTo(IOnCurveLeafBox crvleafbox);
    double MinimumDistanceTo(IOnBoundingBox bbox);
    double MinimumDistanceTo(IOnLine L);
    double MinimumDistanceTo(IOn3dPoint P);
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsFartherThan(double d, IOnSurfaceLeafBox srfleafbox);
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsFartherThan(double d, IOnCurveLeafBox crvleafbox);
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsFartherThan(double d, IOnBoundingBox bbox);
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsFartherThan(double d, IOnLine L);
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsFartherThan(double d, IOn3dPoint P);
    On3dPoint PointAt(double s, double t);
    double Height();
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsPointIn(IOn3dPoint P);
    [return: MarshalAs (UnmanagedType.U1 )]
    bool GetSideEquation(int side, ref OnPlaneEquation e);
  }
}

using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  /// <summary>
  /// A polycurve made of brep edge segments, where each segment also knows its surface.
  /// </summary>
  [Obsolete]
  public interface IRhinoPolyEdge : OpenNURBS.IOnPolyCurve
  {
    /// <summary>
    /// Description:
    ///   Highlight the curve.
    /// </summary>
    void Highlight();

    /// <summary>
    /// Description:
    ///   Highlight the curve.
    /// </summary>
    /// <param name="bHighlight">If true, then highlight the curve. If false then turn highlight off.</param>
    void Highlight([MarshalAs(UnmanagedType.U1)] bool bHighlight);
    /// <summary>
    /// Reports the current highlight state set by Highlight.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsHighlighted();

    /// <summary>
    /// Description:
    ///   Select the curve. If not synchronized with the highlight, then the
    ///   next redraw will need to spend time computing and drawing the
    ///   highlighted curve annotations.
    /// </summary>
    void Select();

    /// <summary>
    /// Description:
    ///   Select the curve. If not synchronized with the highlight, then the
    ///   next redraw will need to spend time computing and drawing the
    ///   highlighted curve annotations.
    /// </summary>
    /// <param name="bSelect">
    ///   if true, add the curve to the current selection list.
    ///   if false, remove the curve from the current selection list.
    /// </param>
    void Select([MarshalAs(UnmanagedType.U1)] bool bSelect);

    /// <summary>
    /// Description:
    ///   Select the curve. If not synchronized with the highlight, then the
    ///   next redraw will need to spend time computing and drawing the
    ///   highlighted curve annotations.
    /// </summary>
    /// <param name="bSelect">
    ///   if true, add the curve to the current selection list.
    ///   if false, remove the curve from the current selection list.
    /// </param>
    /// <param name="bSynchHighlight">
    ///   If bSynchHighlight is true AND the curve is highlighted
    ///   then the highlight is turned off before the curve is selected.
    /// </param>
    void Select([MarshalAs(UnmanagedType.U1)] bool bSelect, [MarshalAs(UnmanagedType.U1)] bool bSynchHighlight);
    /// <summary>
    /// Reports whether the curve is in the current selection list.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSelected();

    /// <summary>
    /// Returns number of segments in the polyedge curve.
    /// </summary>
    /// <returns>number of segments in the polyedge curve.</returns>
    int SegmentCount();

		/// <summary>
		/// Returns a pointer to a polyedge segment curve. A polyedge segment is a curve that is
		/// defined on a surface. The only thing different between
		/// a polyedge segment curve and any other curve is that polyedge segments
		/// evaluate tangent directions and curvature on underlying
		/// surface. This caller must make sure that the index parameter
		/// is in with the interval
		/// 0 &lt;= index &lt;  IRhinoPolyEdge::SegmentCount().
		/// </summary>
    MRhinoPolyEdgeSegment PolyEdgeSegmentCurve(int segment_index);

    /// <summary>
    /// These take a parameter t on the whole polyedge and map it to the edge, trim, brep, face or
    /// surface of the segment that contains t.
    /// </summary>
    OpenNURBS.IOnBrepEdge EdgeAt(double t);
    OpenNURBS.IOnBrepTrim TrimAt(double t);
    OpenNURBS.IOnBrep BrepAt(double t);
    OpenNURBS.IOnBrepFace FaceAt(double t);
    OpenNURBS.IOnSurface SurfaceAt(double t);
    OpenNURBS.IOnSurface.ISO IsoType(double t);
    /// <summary>
    /// Converts a polyedge parameter into the parameter of the underlying edge or trim.
    /// </summary>
    double EdgeParameter(double t);
    double TrimParameter(double t);
    /// <summary>
    /// Returns the (u, v) point on the segment's surface at polyedge parameter t.
    /// </summary>
    OpenNURBS.On2dPoint SurfaceParameter(double t);

    /// <summary>
    /// True if at least one segment comes from a brep edge.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ContainsAnyEdges();

    /// <summary>
    /// True only if every segment comes from a brep edge.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ContainsAllEdges();

    /// <summary>
    /// Chooses how the surface tangent is worked out in EvSrfTangent.
    /// </summary>
    public enum eTanMode
    {
      tmAuto = 0,
      tmIsoDir = 1,
      tmPerp = 2,
      tmUser = 3
    }
    /// <summary>
    /// Returns the tangent mode currently in use.
    /// </summary>
    eTanMode SrfTangentMode();

    /// <summary>
    /// Point, tangent and normal on the surface are written through the ref arguments; the return
    /// value reports whether the evaluation worked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool EvSrfTangent(double t, ref MIROZO.OpenNURBS.On3dPoint srfpoint,
             ref MIROZO.OpenNURBS.On3dVector srftangent, ref MIROZO.OpenNURBS.On3dVector srfnormal);

    /// <summary>
    /// The tangent is an input, and the normal curvature along it is the output.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool EvSrfNormalCurvature(double t, OpenNURBS.IOn3dVector srftangent,
               ref MIROZO.OpenNURBS.On3dVector srfnormalcurvature,
               ref MIROZO.OpenNURBS.On3dVector srfnormal);

    /// <summary>
    /// Returns first and second partial derivatives of the surface at the point for t.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool EvSrfDerivatives(double t, ref MIROZO.OpenNURBS.On3dPoint srfpoint,
               ref MIROZO.OpenNURBS.On3dVector du, ref MIROZO.OpenNURBS.On3dVector dv,
               ref MIROZO.OpenNURBS.On3dVector duu, ref MIROZO.OpenNURBS.On3dVector duv,
               ref MIROZO.OpenNURBS.On3dVector dvv);

    /// <summary>
    /// Returns the index of the segment that uses the given edge, trim or curve.
    /// </summary>
    int FindEdge(OpenNURBS.IOnBrepEdge edge);
    int FindTrim(OpenNURBS.IOnBrepTrim trim);
    int FindCurve(OpenNURBS.IOnCurve curve);

  }
#pragma warning restore 1591
}

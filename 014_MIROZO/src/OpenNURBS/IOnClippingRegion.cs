/*
 * Read-only clipping region: a transform, a clip plane count with planes reached through an
 * indexer, and int-returning tests of points, point arrays and bounding boxes against the view
 * frustum, the clip planes or visibility, plus uint-returning point transforms and a line clipping
 * query.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface IOnClippingRegion
  {
    IOnXform m_xform { get;}

    int m_clip_plane_count {get;}

    /// <summary>
    /// IndexerName gives the indexer the compiled name m_clip_plane instead of the default Item.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_clip_plane")]
    IOnPlaneEquation this[int index] { get; }

    int InViewFrustum(IArrayOn4dPoint p);

    int InViewFrustum(IArrayOn3dPoint p);

    int InViewFrustum(IArrayOn3fPoint p);

    int InViewFrustum(IOnBoundingBox bbox);

    int InViewFrustum(IOn3dPoint P);

    int InClipPlaneRegion(IArrayOn4dPoint p);

    int InClipPlaneRegion(IArrayOn3dPoint p);

    int InClipPlaneRegion(IArrayOn3fPoint p);

    int InClipPlaneRegion(IOnBoundingBox bbox);

    int InClipPlaneRegion(IOn3dPoint P);

    int IsVisible(IArrayOn4dPoint p);

    int IsVisible(IArrayOn3dPoint p);

    int IsVisible(IArrayOn3fPoint p);

    int IsVisible(IOnBoundingBox bbox);

    int IsVisible(IOn3dPoint P);

    uint TransformPoint([In] IOn3fPoint P, [In, Out] ref On3dPoint Q);

    uint TransformPoint([In] IOn3dPoint P, [In, Out] ref On3dPoint Q);

    uint TransformPoint([In] IOn4dPoint P, [In, Out] ref On4dPoint Q);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetLineClipPlaneParamters([In] IOn4dPoint P0, [In] IOn4dPoint P1,
          [In, Out] ref double t0, [In, Out] ref double t1);
  }
}

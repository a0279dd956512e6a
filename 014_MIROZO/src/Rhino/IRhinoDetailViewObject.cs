/*
 * Obsolete contract for a detail-view object, exposing its detail view, boundary curve, viewport
 * and parent page view, plus length conversion between paper and model space.
 */
using System;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.DetailViewObject for equivalent functionality")]
  public interface IRhinoDetailViewObject : IRhinoObject
  {
    IOnDetailView GetDetailView();

    IOnNurbsCurve BoundaryCurve();

    IRhinoViewport Viewport();

    MRhinoPageView ParentPageView();

    /// <summary>
    /// The result is a bool marshaled as one byte, and the converted length comes back through the
    /// ref argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetModelLength(double paper_length, ref double model_length);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetPaperLength(double model_length, ref double paper_length);
  }
}

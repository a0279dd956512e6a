/*
 * Extends IOnGeometry with read-only access to a page-per-model ratio, a view and a NURBS boundary
 * curve.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.DetailView for equivalent functionality")]
  public interface IOnDetailView : IOnGeometry
  {
    double m_page_per_model_ratio { get; }
    IOn3dmView m_view { get; }
    IOnNurbsCurve m_boundary { get; }
  }
}

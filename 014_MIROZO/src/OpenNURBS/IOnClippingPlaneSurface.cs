/*
 * Extends the plane-surface interface with read-only access to its attached clipping plane.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.ClippingPlaneSurface for equivalent functionality") ]
  public interface IOnClippingPlaneSurface:IOnPlaneSurface
  {
    IOnClippingPlane m_clipping_plane{get;}

  }
}

/*
 * Surface interface that also exposes an underlying proxy surface, whether it is transposed, and a
 * dimension.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS {

  [ObsoleteAttribute("See Rhino.Geometry.SurfaceProxy for equivalent functionality")]
  public interface IOnSurfaceProxy : IOnSurface
  {
    IOnSurface ProxySurface();
    [return: MarshalAs (UnmanagedType.U1 )]
    bool ProxySurfaceIsTransposed();
    int Dimension();
  }
}

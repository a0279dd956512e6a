/*
 * Exposes a clipping plane's plane, viewport id array, plane id and enabled flag read-only, and
 * can write itself to an archive or yield a ClippingPlaneInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface IOnClippingPlane
  {
    IOnPlane m_plane {get;}

    System.Guid[] m_viewport_ids {get;}

    System.Guid m_plane_id {get;}

    bool m_bEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write([In, Out] ref OnBinaryArchive arg1);
    OnClippingPlaneInfo ClippingPlaneInfo();
  }
}

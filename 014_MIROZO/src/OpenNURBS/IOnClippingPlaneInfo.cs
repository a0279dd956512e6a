/*
 * Read-only plane equation, plane id and enabled flag; the flag getter returns a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface IOnClippingPlaneInfo
  {
    IOnPlaneEquation m_plane_equation { get;}
    System.Guid m_plane_id {get;}
    bool m_bEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
    }

  }
}

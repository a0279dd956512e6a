/*
 * Declares an obsolete read-only record of a loft input curve, holding its pick point and
 * parameter, its plane, and closed, planar and reversed flags.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete]
public unsafe interface IRhinoLoftCurve
{
#region attributes

IOn3dPoint m_pick_point {get;}
IOnPlane m_plane {get;}

double m_pick_t {get;}

bool m_bClosed {[return: MarshalAs(UnmanagedType.U1)]get;}
bool m_bPlanar {[return: MarshalAs(UnmanagedType.U1)]get;}
bool m_bRev {[return: MarshalAs(UnmanagedType.U1)]get;} // rail_rev

#endregion
}
}

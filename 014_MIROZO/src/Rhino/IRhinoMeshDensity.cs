/*
 * Declares an obsolete read-only set of five integer mesh density values with a validity check.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete]
public unsafe interface IRhinoMeshDensity
{
#region methods

int XValue { get;}
int m_y { get;}
int m_z { get;}
int m_around { get;}
int m_vertical { get;}

[return: MarshalAs(UnmanagedType.U1)]
bool IsValid();
#endregion
}
}

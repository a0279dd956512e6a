using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
/// <summary>
/// Linetype entry; m_linetype_sn differs from the sort and remap indices in that it is assigned per
/// session.
/// </summary>
[Obsolete("See Rhino.DocObjects.LineType for equivalent functionality")]
public unsafe interface IRhinoLinetype : IOnLinetype
{
#region methods

int m_sort_index { get; }
int m_remap_index { get; }
int m_linetype_sn { get; } // a unique index assigned in the session to allow quick checking for linetype changes

[return: MarshalAs(UnmanagedType.U1)]
bool IsDeleted();
[return: MarshalAs(UnmanagedType.U1)]
bool IsReference();
[return: MarshalAs(UnmanagedType.U1)]
bool IsModified();

#endregion
}
}

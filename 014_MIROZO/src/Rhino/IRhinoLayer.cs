/*
 * Declares an obsolete read-only view of a document layer. It extends the OpenNURBS layer with
 * sort and remap indices, sublayer visibility and lock flags, and state queries. It also looks up
 * the layer's material, linetype and parent layer.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.Layer for equivalent functionality")]
public unsafe interface IRhinoLayer : IOnLayer
{
#region methods

int m_sort_index { get; }
int m_remap_index { get; }

bool m_sublayer_bVisible {[return: MarshalAs(UnmanagedType.U1)]get;}
bool m_sublayer_bLocked {[return: MarshalAs(UnmanagedType.U1)]get;}

[return: MarshalAs(UnmanagedType.U1)]
bool IsDeleted();
[return: MarshalAs(UnmanagedType.U1)]
bool IsReference();
[return: MarshalAs(UnmanagedType.U1)]
bool IsModified();

IRhinoMaterial LayerMaterial();
IRhinoLinetype LayerLinetype();
IRhinoLayer ParentLayer([MarshalAs(UnmanagedType.U1)]bool bRootLevelParent);

#endregion
}
}

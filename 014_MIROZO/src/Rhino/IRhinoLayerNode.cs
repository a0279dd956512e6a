/*
 * Declares an obsolete node of the layer hierarchy: a layer index, arrays of child and parent
 * layer indices with their counts, and membership tests.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete]
public unsafe interface IRhinoLayerNode
{
#region methods

int m_layer_index { get; }
int m_child_count { get; }
int[] m_child_list { get; }
int m_parent_count { get; }
int[] m_parent_list { get; }


[return: MarshalAs(UnmanagedType.U1)]
bool IsChildLayer(int child_layer_index);
[return: MarshalAs(UnmanagedType.U1)]
bool IsParentLayer(int parent_layer_index);

#endregion
}
}

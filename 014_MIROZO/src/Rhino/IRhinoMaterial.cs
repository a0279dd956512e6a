/*
 * Declares an obsolete document material that extends the OpenNURBS material with sort and remap
 * indices and state checks. It exposes texture, bump and Emap bitmaps, a material per channel
 * index, and an int InUse query.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.Material for equivalent functionality")]
public unsafe interface IRhinoMaterial : IOnMaterial
{
#region methods

int m_sort_index { get; }
int m_remap_index { get; }

[return: MarshalAs(UnmanagedType.U1)]
bool IsDeleted();
[return: MarshalAs(UnmanagedType.U1)]
bool IsReference();
[return: MarshalAs(UnmanagedType.U1)]
bool IsDefaultMaterial();

IOnBitmap TextureBitmap();
IOnBitmap BumpBitmap();
IOnBitmap EmapBitmap();
IRhinoMaterial MaterialChannel(int material_channel_index);
int InUse();

#endregion
}
}

/*
 * Declares an obsolete accessor for a document's layer table, covering count, current layer,
 * indexed access, sorted listings and unused-name generation. Each overload pair differs only by a
 * flag for deleted layers.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.Tables.LayerTable for equivalent functionality")]
public unsafe interface IRhinoLayerTable
{
#region methods

MRhinoDoc Document();

void GetDefaultLayerProperties(ref
OnLayer layer); // returns default layer properties

int LayerCount();
int CurrentLayerIndex();
IRhinoLayer CurrentLayer();
IRhinoLayer this[int index] {get;}

void GetSortedList(out IRhinoLayer[] sorted_list);
void GetSortedList(out IRhinoLayer[] sorted_list, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted);

/// <summary>
/// The name is passed by ref, so the call can both read it and assign a new one.
/// </summary>
void GetUnusedLayerName(ref string layer_name);
void GetUnusedLayerName(ref string layer_name, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted); // bIgnoreDeleted = true => search only the active layers

#endregion
}
}

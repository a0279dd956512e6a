/*
 * Declares an obsolete accessor for a document's linetype table. It covers count, the current
 * linetype and its source, indexed access, lookup by id or name, and sorted listings. It also
 * generates unused names and gives the names of the continuous and by-layer linetypes.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.Tables.LineTypeTable for equivalent functionality")]
public unsafe interface IRhinoLinetypeTable
{
#region methods

MRhinoDoc Document();

int LinetypeCount();
/// <summary>
/// The source is an enumeration nested in IOn and is queried apart from the current linetype's
/// index.
/// </summary>
IOn.object_linetype_source CurrentLinetypeSource();
int CurrentLinetypeIndex();
IRhinoLinetype CurrentLinetype();
IRhinoLinetype this[int index] {get;}

int FindLinetype(Guid linetype_id);
int FindLinetype(Guid linetype_id, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted); // bIgnoreDeleted = true => search only the active linetypes

int FindLinetype(string linetype_name);
int FindLinetype(string linetype_name, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeletedLinetypes); // bIgnoreDeleted = true => search only the active linetypes

void GetSortedList(out IRhinoLinetype[] sorted_list);
void GetSortedList(out IRhinoLinetype[] sorted_list, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted);

void GetUnusedLinetypeName(ref string linetype_name);
void GetUnusedLinetypeName(ref string linetype_name, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted); // bIgnoreDeleted = true => search only the active linetypes

/// <summary>
/// These two return names as strings rather than table indices.
/// </summary>
string ContinuousLinetypeName();
string ByLayerLinetypeName();

#endregion
}
}

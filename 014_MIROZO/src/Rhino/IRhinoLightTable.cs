using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
/// <summary>
/// Read-only light table access; FindLight overloads return a table index.
/// </summary>
[Obsolete("See Rhino.DocObjects.Tables.LightTable for equivalent functionality")]
public unsafe interface IRhinoLightTable
{
#region methods

MRhinoDoc Document();

int LightCount();

// return value = index of light in light table
int FindLight(Guid light_id);

/// <summary>
/// The overloads without the flag leave the deleted-light choice to the table's default.
/// </summary>
int FindLight(Guid light_id, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted); // bIgnoreDeleted = true => search only the active lights

int FindLight(string light_name);

int FindLight(string light_name, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeletedLights); // bIgnoreDeleted = true => search only the active lights

/// <summary>
/// first_light_index gives the table index where the name search starts, so repeated calls can step
/// past earlier matches.
/// </summary>
int FindLight(string light_name, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeletedLights, int first_light_index); // bIgnoreDeleted = true => search only the active lights

IRhinoLight this[int index] {get;}

void GetSortedList(out IRhinoLight[] sorted_list);
void GetSortedList(out IRhinoLight[] sorted_list, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted);

/// <summary>
/// result is passed by ref and receives a light name not yet used in the table.
/// </summary>
void GetUnusedLightName(ref string result);

/// <summary>
/// lpsPrefix is the prefix used when making the unused name.
/// </summary>
void GetUnusedLightName(ref string result, string lpsPrefix);

void DrawWireframeIcons(ref MRhinoViewport vp);
/// <summary>
/// Takes the view whose icons are measured, matching what DrawWireframeIcons draws in a viewport.
/// </summary>
OnBoundingBox WireframeIconsBoundingBox(IRhinoView pView);

IRhinoLight DefaultLight();

#endregion
}
}

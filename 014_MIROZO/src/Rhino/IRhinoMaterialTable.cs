/*
 * Declares an obsolete accessor for a document's material table. It covers count, indexed access,
 * lookup by id, name or material, front and back material resolution, and the current material
 * index and source.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.Tables.MaterialTable for equivalent functionality")]
public unsafe interface IRhinoMaterialTable
{
#region methods
MRhinoDoc Document();

int MaterialCount();
IRhinoMaterial this[int index] {get;}

int FindMaterial(Guid material_id);
int FindMaterial(Guid material_id, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted); // bIgnoreDeleted = true => search only the active materials
int FindMaterial(string material_name);
int FindMaterial(string material_name, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted); // bIgnoreDeleted = true => search only the active materials
int FindMaterial(IOnMaterial arg1);
int FindMaterial(IOnMaterial arg1, [MarshalAs(UnmanagedType.U1)]bool bIgnoreDeleted); // bIgnoreDeleted = true => search only the active materials

/// <summary>
/// Each GetMaterials overload returns a front and a back material through out parameters. The
/// materials come from a material reference, or from rendering attributes, object attributes or a
/// layer together with a plug-in id.
/// </summary>
void GetMaterials(IOnMaterialRef material_ref,out IRhinoMaterial front_material,out IRhinoMaterial back_material);
void GetMaterials(Guid plugin_id, IOnRenderingAttributes rendering_attributes,out IRhinoMaterial front_material,out IRhinoMaterial back_material);
void GetMaterials(Guid plugin_id, IOn3dmObjectAttributes object_attributes,out IRhinoMaterial front_material,out IRhinoMaterial back_material);
void GetMaterials(Guid plugin_id, IOnLayer layer,out IRhinoMaterial front_material,out IRhinoMaterial back_material);

int CurrentMaterialIndex();
IOn.object_material_source CurrentMaterialSource();

#endregion
}
}

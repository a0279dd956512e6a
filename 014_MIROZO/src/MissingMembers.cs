// Interface members the wrapper classes declare through their interfaces and whose native half is absent.
using System;
using System.Drawing;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using MIROZO.UI;
#pragma warning disable
// MIROZO.OpenNURBS|On3dmRenderSettings
namespace MIROZO.OpenNURBS { partial class On3dmRenderSettings {
  static unsafe void DisposeNativeNonCritical() { }
  static unsafe void DisposeNativeCritical() { }
} }
// end
// MIROZO.OpenNURBS|OnAnnotation2Text
namespace MIROZO.OpenNURBS { partial class OnAnnotation2Text {
  Rectangle IOnAnnotation2Text.m_rect { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnBitmap
namespace MIROZO.OpenNURBS { partial class OnBitmap {
  int IOnBitmap.BitsPerPixel() { throw new NotImplementedException(); }
  int IOnBitmap.Height() { throw new NotImplementedException(); }
  int IOnBitmap.SizeofImage() { throw new NotImplementedException(); }
  int IOnBitmap.SizeofScan() { throw new NotImplementedException(); }
  int IOnBitmap.Width() { throw new NotImplementedException(); }
  protected OnBitmap(System.ValueType s) : base(s) { }
} }
// end
// MIROZO.OpenNURBS|OnCOMPONENT_INDEX
namespace MIROZO.OpenNURBS { partial class OnCOMPONENT_INDEX {
  int IOnCOMPONENT_INDEX.m_index { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnDisplayMaterialRef
namespace MIROZO.OpenNURBS { partial class OnDisplayMaterialRef {
  Guid IOnDisplayMaterialRef.m_display_material_id { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnGeometry
namespace MIROZO.OpenNURBS { partial class OnGeometry {
  protected OnGeometry(System.ValueType s) : base(s) { }
} }
// end
// MIROZO.OpenNURBS|OnGroup
namespace MIROZO.OpenNURBS { partial class OnGroup {
  void IOnGroup.GetGroupName(ref string a0) { throw new NotImplementedException(); }
} }
// end
// MIROZO.OpenNURBS|OnLayer
namespace MIROZO.OpenNURBS { partial class OnLayer {
  OnColor IOnLayer.Color() { throw new NotImplementedException(); }
  string IOnLayer.LayerName() { throw new NotImplementedException(); }
  OnColor IOnLayer.PlotColor() { throw new NotImplementedException(); }
  bool IOnLayer.m_bExpanded { get { throw new NotImplementedException(); } }
  IOnColor IOnLayer.m_color { get { throw new NotImplementedException(); } }
  int IOnLayer.m_iges_level { get { throw new NotImplementedException(); } }
  int IOnLayer.m_linetype_index { get { throw new NotImplementedException(); } }
  int IOnLayer.m_material_index { get { throw new NotImplementedException(); } }
  string IOnLayer.m_name { get { throw new NotImplementedException(); } }
  IOnColor IOnLayer.m_plot_color { get { throw new NotImplementedException(); } }
  double IOnLayer.m_plot_weight_mm { get { throw new NotImplementedException(); } }
  IOnRenderingAttributes IOnLayer.m_rendering_attributes { get { throw new NotImplementedException(); } }
  protected OnLayer(System.ValueType s) : base(s) { }
} }
// end
// MIROZO.OpenNURBS|OnMaterial
namespace MIROZO.OpenNURBS { partial class OnMaterial {
  protected OnMaterial(System.ValueType s) : base(s) { }
} }
// end
// MIROZO.OpenNURBS|OnMeshCurvatureStats
namespace MIROZO.OpenNURBS { partial class OnMeshCurvatureStats {
  double IOnMeshCurvatureStats.m_adev { get { throw new NotImplementedException(); } }
  double IOnMeshCurvatureStats.m_average { get { throw new NotImplementedException(); } }
  int IOnMeshCurvatureStats.m_count { get { throw new NotImplementedException(); } }
  int IOnMeshCurvatureStats.m_count_infinite { get { throw new NotImplementedException(); } }
  double IOnMeshCurvatureStats.m_infinity { get { throw new NotImplementedException(); } }
  double IOnMeshCurvatureStats.m_mode { get { throw new NotImplementedException(); } }
  IOnInterval IOnMeshCurvatureStats.m_range { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnMeshFace
namespace MIROZO.OpenNURBS { partial class OnMeshFace {
  int IOnMeshFace.this[int a0] { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnNurbsCage
namespace MIROZO.OpenNURBS { partial class OnNurbsCage {
  internal unsafe OnNurbsCage(void* ptr, object owner) : base((ON_Geometry*)ptr, owner) { }
  internal unsafe OnNurbsCage(void* ptr, bool handleDelete, object owner) : base((ON_Geometry*)ptr, handleDelete, owner) { }
} }
// end
// MIROZO.OpenNURBS|OnSurfaceCurvature
namespace MIROZO.OpenNURBS { partial class OnSurfaceCurvature {
  double IOnSurfaceCurvature.SecondPrincipalCurvature { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnTextDot
namespace MIROZO.OpenNURBS { partial class OnTextDot {
  IOn3dPoint IOnTextDot.m_point { get { throw new NotImplementedException(); } }
  internal unsafe OnTextDot(void* ptr, object owner) : base((ON_Geometry*)ptr, owner) { m_cptr = (ON_TextDot*)ptr; }
  internal unsafe OnTextDot(void* ptr, bool handleDelete, object owner) : base((ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (ON_TextDot*)ptr; }
} }
// end
// MIROZO.OpenNURBS|OnUuidIndexList
namespace MIROZO.OpenNURBS { partial class OnUuidIndexList {
  bool IOnUuidIndexList.FindUuid(Guid a0, ref int a1) { throw new NotImplementedException(); }
  bool IOnUuidIndexList.FindUuidIndex(Guid a0, int a1) { throw new NotImplementedException(); }
  Guid[] IOnUuidIndexList.GetUuids() { throw new NotImplementedException(); }
  static unsafe void DestroyNative() { }
  static unsafe void FinalizeNative() { }
} }
// end
// MIROZO.OpenNURBS|OnUuidList
namespace MIROZO.OpenNURBS { partial class OnUuidList {
  Guid[] IOnUuidList.Array() { throw new NotImplementedException(); }
  bool IOnUuidList.FindUuid(Guid a0) { throw new NotImplementedException(); }
  static unsafe void DestroyNative() { }
  static unsafe void FinalizeNative() { }
} }
// end
// MIROZO.OpenNURBS|OnUuidPair
namespace MIROZO.OpenNURBS { partial class OnUuidPair {
  Guid IOnUuidPair.this[int a0] { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MArgsRhinoFair
namespace MIROZO.Rhino { partial class MArgsRhinoFair {
  IOnCurve IArgsRhinoFair.InputCurve() { throw new NotImplementedException(); }
} }
// end
// MIROZO.Rhino|MArgsRhinoHatch
namespace MIROZO.Rhino { partial class MArgsRhinoHatch {
  IRhinoView IArgsRhinoHatch.View() { throw new NotImplementedException(); }
} }
// end
// MIROZO.Rhino|MRhinoCommandOptionName
namespace MIROZO.Rhino { partial class MRhinoCommandOptionName {
  string IRhinoCommandOptionName.m_local_option_name { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MRhinoCommandOptionValue
namespace MIROZO.Rhino { partial class MRhinoCommandOptionValue {
  string IRhinoCommandOptionValue.m_local_option_value { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MRhinoMaterial
namespace MIROZO.Rhino { partial class MRhinoMaterial {
  IOnBitmap IRhinoMaterial.BumpBitmap() { throw new NotImplementedException(); }
  IOnBitmap IRhinoMaterial.EmapBitmap() { throw new NotImplementedException(); }
  IOnBitmap IRhinoMaterial.TextureBitmap() { throw new NotImplementedException(); }
  int IRhinoMaterial.m_remap_index { get { throw new NotImplementedException(); } }
  int IRhinoMaterial.m_sort_index { get { throw new NotImplementedException(); } }
  internal unsafe MRhinoMaterial(void* ptr, object owner) : base((ON_Material*)ptr, owner) { }
  internal unsafe MRhinoMaterial(void* ptr, bool handleDelete, object owner) : base((ON_Material*)ptr, handleDelete, owner) { }
} }
// end
// MIROZO.Rhino|MRhinoMeshObjectsUI
namespace MIROZO.Rhino { partial class MRhinoMeshObjectsUI {
  static unsafe void DestroyInstance() { }
  static unsafe void FinalizeInstance() { }
} }
// end
// MIROZO.Rhino|MRhinoObjectMesh
namespace MIROZO.Rhino { partial class MRhinoObjectMesh {
  MIROZO.OpenNURBS.IOn3dmObjectAttributes IRhinoObjectMesh.m_mesh_attributes { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MRhinoProfileContext
namespace MIROZO.Rhino { partial class MRhinoProfileContext {
  static unsafe void pps() { }
  static unsafe void ppt() { }
} }
// end
// MIROZO.UI|MRhinoUiDib
namespace MIROZO.UI { partial class MRhinoUiDib {
  protected MRhinoUiDib() { }
  static unsafe void DisposeNative() { }
  static unsafe void FinalizeNative() { }
} }
// end

// The missing halves of the wrapper classes whose native half is absent (interface members, constructors, dispose halves, a few
// managed helpers): what needs the native half throws, constructors and dispose halves only set or clear the pointers.
using System;
using System.Collections;
using System.Drawing;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using MIROZO.UI;
#pragma warning disable
// MIROZO.OpenNURBS|On3dmRenderSettings
namespace MIROZO.OpenNURBS { partial class On3dmRenderSettings {
  /// <summary>
  /// Both methods are static and empty. Calling either does nothing and touches no wrapper state.
  /// </summary>
  static unsafe void DisposeNativeNonCritical() { }
  static unsafe void DisposeNativeCritical() { }
} }
// end
// MIROZO.OpenNURBS|OnAnnotation2Text
namespace MIROZO.OpenNURBS { partial class OnAnnotation2Text {
  /// <summary>
  /// This is an explicit interface member, reachable only through an IOnAnnotation2Text reference;
  /// reading it throws NotImplementedException.
  /// </summary>
  Rectangle IOnAnnotation2Text.m_rect { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnBitmap
namespace MIROZO.OpenNURBS { partial class OnBitmap {
  /// <summary>
  /// Each size query throws NotImplementedException. Being explicit IOnBitmap members, they cannot
  /// be called through an OnBitmap variable.
  /// </summary>
  int IOnBitmap.BitsPerPixel() { throw new NotImplementedException(); }
  int IOnBitmap.Height() { throw new NotImplementedException(); }
  int IOnBitmap.SizeofImage() { throw new NotImplementedException(); }
  int IOnBitmap.SizeofScan() { throw new NotImplementedException(); }
  int IOnBitmap.Width() { throw new NotImplementedException(); }
  /// <summary>
  /// The ValueType constructor only forwards to the base and assigns no pointer in this class.
  /// </summary>
  protected OnBitmap(System.ValueType s) : base(s) { }
} }
// end
// MIROZO.OpenNURBS|OnCOMPONENT_INDEX
namespace MIROZO.OpenNURBS { partial class OnCOMPONENT_INDEX {
  /// <summary>
  /// Reading m_index through IOnCOMPONENT_INDEX throws NotImplementedException.
  /// </summary>
  int IOnCOMPONENT_INDEX.m_index { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnDisplayMaterialRef
namespace MIROZO.OpenNURBS { partial class OnDisplayMaterialRef {
  /// <summary>
  /// Reading the display material id through the interface throws NotImplementedException.
  /// </summary>
  Guid IOnDisplayMaterialRef.m_display_material_id { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnGeometry
namespace MIROZO.OpenNURBS { partial class OnGeometry {
  /// <summary>
  /// The value is passed to the base unchanged; this class sets nothing else.
  /// </summary>
  protected OnGeometry(System.ValueType s) : base(s) { }
} }
// end
// MIROZO.OpenNURBS|OnGroup
namespace MIROZO.OpenNURBS { partial class OnGroup {
  /// <summary>
  /// The method throws before a0 is assigned, so a caller that catches the exception still holds
  /// its old string.
  /// </summary>
  void IOnGroup.GetGroupName(ref string a0) { throw new NotImplementedException(); }
} }
// end
// MIROZO.OpenNURBS|OnLayer
namespace MIROZO.OpenNURBS { partial class OnLayer {
  /// <summary>
  /// Every IOnLayer member below throws NotImplementedException. All are explicit, so code that
  /// uses an OnLayer through its own type never reaches them.
  /// </summary>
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
  /// <summary>
  /// This is the same ValueType pass-through as OnBitmap and OnGeometry.
  /// </summary>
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
  /// <summary>
  /// Every curvature statistic throws when read through IOnMeshCurvatureStats.
  /// </summary>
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
  /// <summary>
  /// The indexer throws for every index, so no bounds rule applies.
  /// </summary>
  int IOnMeshFace.this[int a0] { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.OpenNURBS|OnNurbsCage
namespace MIROZO.OpenNURBS { partial class OnNurbsCage {
  /// <summary>
  /// Both constructors hand the pointer to the base as ON_Geometry* and keep no typed copy here.
  /// The cast is not checked, so ptr must really point to geometry.
  /// </summary>
  internal unsafe OnNurbsCage(void* ptr, object owner) : base((ON_Geometry*)ptr, owner) { }
  /// <summary>
  /// The handleDelete flag goes to the base unchanged; this class adds no handling of it.
  /// </summary>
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
  /// <summary>
  /// Reading m_point through IOnTextDot throws NotImplementedException.
  /// </summary>
  IOn3dPoint IOnTextDot.m_point { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The owner-only form sets just the const pointer m_cptr. m_ptr is assigned only by the
  /// handleDelete form below.
  /// </summary>
  internal unsafe OnTextDot(void* ptr, object owner) : base((ON_Geometry*)ptr, owner) { m_cptr = (ON_TextDot*)ptr; }
  /// <summary>
  /// Both pointers receive the same address, so const and writable access reach one native object.
  /// </summary>
  internal unsafe OnTextDot(void* ptr, bool handleDelete, object owner) : base((ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (ON_TextDot*)ptr; }
} }
// end
// MIROZO.OpenNURBS|OnUuidIndexList
namespace MIROZO.OpenNURBS { partial class OnUuidIndexList {
  /// <summary>
  /// FindUuid throws before a1 is written, so the caller's index keeps its earlier value.
  /// </summary>
  bool IOnUuidIndexList.FindUuid(Guid a0, ref int a1) { throw new NotImplementedException(); }
  bool IOnUuidIndexList.FindUuidIndex(Guid a0, int a1) { throw new NotImplementedException(); }
  Guid[] IOnUuidIndexList.GetUuids() { throw new NotImplementedException(); }
  /// <summary>
  /// These are static and empty: they free nothing and touch no instance.
  /// </summary>
  static unsafe void DestroyNative() { }
  static unsafe void FinalizeNative() { }
} }
// end
// MIROZO.OpenNURBS|OnUuidList
namespace MIROZO.OpenNURBS { partial class OnUuidList {
  /// <summary>
  /// Both list queries throw when reached through IOnUuidList.
  /// </summary>
  Guid[] IOnUuidList.Array() { throw new NotImplementedException(); }
  bool IOnUuidList.FindUuid(Guid a0) { throw new NotImplementedException(); }
  /// <summary>
  /// These are the same empty static hooks as on OnUuidIndexList.
  /// </summary>
  static unsafe void DestroyNative() { }
  static unsafe void FinalizeNative() { }
} }
// end
// MIROZO.OpenNURBS|OnUuidPair
namespace MIROZO.OpenNURBS { partial class OnUuidPair {
  /// <summary>
  /// The pair indexer throws for every index.
  /// </summary>
  Guid IOnUuidPair.this[int a0] { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MArgsRhinoFair
namespace MIROZO.Rhino { partial class MArgsRhinoFair {
  /// <summary>
  /// InputCurve throws when reached through IArgsRhinoFair.
  /// </summary>
  IOnCurve IArgsRhinoFair.InputCurve() { throw new NotImplementedException(); }
} }
// end
// MIROZO.Rhino|MArgsRhinoHatch
namespace MIROZO.Rhino { partial class MArgsRhinoHatch {
  /// <summary>
  /// View throws when reached through IArgsRhinoHatch.
  /// </summary>
  IRhinoView IArgsRhinoHatch.View() { throw new NotImplementedException(); }
} }
// end
// MIROZO.Rhino|MRhinoCommandOptionName
namespace MIROZO.Rhino { partial class MRhinoCommandOptionName {
  /// <summary>
  /// The localized option name throws on read through the interface.
  /// </summary>
  string IRhinoCommandOptionName.m_local_option_name { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MRhinoCommandOptionValue
namespace MIROZO.Rhino { partial class MRhinoCommandOptionValue {
  /// <summary>
  /// The localized option value throws on read through the interface.
  /// </summary>
  string IRhinoCommandOptionValue.m_local_option_value { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MRhinoMaterial
namespace MIROZO.Rhino { partial class MRhinoMaterial {
  /// <summary>
  /// The three bitmap getters and both index properties throw when used through IRhinoMaterial.
  /// </summary>
  IOnBitmap IRhinoMaterial.BumpBitmap() { throw new NotImplementedException(); }
  IOnBitmap IRhinoMaterial.EmapBitmap() { throw new NotImplementedException(); }
  IOnBitmap IRhinoMaterial.TextureBitmap() { throw new NotImplementedException(); }
  int IRhinoMaterial.m_remap_index { get { throw new NotImplementedException(); } }
  int IRhinoMaterial.m_sort_index { get { throw new NotImplementedException(); } }
  /// <summary>
  /// ptr goes to the base as ON_Material* with no check, so it must point to a material; no typed
  /// copy is kept here.
  /// </summary>
  internal unsafe MRhinoMaterial(void* ptr, object owner) : base((ON_Material*)ptr, owner) { }
  /// <summary>
  /// The handleDelete flag is passed through unchanged.
  /// </summary>
  internal unsafe MRhinoMaterial(void* ptr, bool handleDelete, object owner) : base((ON_Material*)ptr, handleDelete, owner) { }
} }
// end
// MIROZO.Rhino|MRhinoMeshObjectsUI
namespace MIROZO.Rhino { partial class MRhinoMeshObjectsUI {
  /// <summary>
  /// These are static with empty bodies; calling them does nothing.
  /// </summary>
  static unsafe void DestroyInstance() { }
  static unsafe void FinalizeInstance() { }
} }
// end
// MIROZO.Rhino|MRhinoObjectMesh
namespace MIROZO.Rhino { partial class MRhinoObjectMesh {
  /// <summary>
  /// Reading m_mesh_attributes through IRhinoObjectMesh throws.
  /// </summary>
  MIROZO.OpenNURBS.IOn3dmObjectAttributes IRhinoObjectMesh.m_mesh_attributes { get { throw new NotImplementedException(); } }
} }
// end
// MIROZO.Rhino|MRhinoProfileContext
namespace MIROZO.Rhino { partial class MRhinoProfileContext {
  /// <summary>
  /// Both are static and empty; they have no effect when called.
  /// </summary>
  static unsafe void pps() { }
  static unsafe void ppt() { }
} }
// end
// MIROZO.UI|MRhinoUiDib
namespace MIROZO.UI { partial class MRhinoUiDib {
  /// <summary>
  /// This public parameterless constructor has an empty body and assigns no native pointer itself.
  /// </summary>
  public MRhinoUiDib() { }
  /// <summary>
  /// These are empty static hooks like the ones above.
  /// </summary>
  static unsafe void DisposeNative() { }
  static unsafe void FinalizeNative() { }
} }
// end
namespace MIROZO.UI { unsafe partial class MRhinoUiToolBarCollection { 
  /// <summary>
  /// Both FindToolBar overloads throw, and neither calls the other, so a change to one does not
  /// carry over to the other.
  /// </summary>
  int global::MIROZO.UI.IRhinoUiToolBarCollection.FindToolBar(string lpsName) { throw new NotImplementedException(); }
  int global::MIROZO.UI.IRhinoUiToolBarCollection.FindToolBar(string lpsName, bool bLocalizeToolBarName) { throw new NotImplementedException(); }
  /// <summary>
  /// PopUpToolBar throws for every toolbar and point, including bCenter true.
  /// </summary>
  global::MIROZO.UI.MRhinoUiToolBar global::MIROZO.UI.IRhinoUiToolBarCollection.PopUpToolBar(global::MIROZO.UI.IRhinoUiToolBar tb, System.Drawing.Point lpPoint, bool bCenter) { throw new NotImplementedException(); }
  /// <summary>
  /// GetUnUsedName throws before wName is written, so the caller's string keeps its value.
  /// </summary>
  void global::MIROZO.UI.IRhinoUiToolBarCollection.GetUnUsedName(ref string wName) { throw new NotImplementedException(); }
  void global::MIROZO.UI.IRhinoUiToolBarCollection.GetUnUsedName(ref string wName, string lpsPrefix) { throw new NotImplementedException(); }
  /// <summary>
  /// This throws before wVer is written.
  /// </summary>
  int global::MIROZO.UI.IRhinoUiToolBarCollection.GetExistingCollectionFileVersion(string lpsFileName, ref string wVer) { throw new NotImplementedException(); }
  /// <summary>
  /// SaveVersionTest throws before version or wNewFileName is written.
  /// </summary>
  bool global::MIROZO.UI.IRhinoUiToolBarCollection.SaveVersionTest(string lpsFileName, ref int version, ref string wNewFileName) { throw new NotImplementedException(); }
} }
namespace MIROZO.UI { unsafe partial class MRhinoUiToolBarButton { 
  /// <summary>
  /// GetButtonSize throws whether or not borders are included.
  /// </summary>
  System.Drawing.Size global::MIROZO.UI.IRhinoUiToolBarButton.GetButtonSize(bool bIncludeBorders) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoCurveObject { 
  /// <summary>
  /// Curve throws when reached through IRhinoCurveObject.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurve global::MIROZO.Rhino.IRhinoCurveObject.Curve() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoFileWriteOptions { 
  /// <summary>
  /// GetTransform throws when reached through IRhinoFileWriteOptions.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.Rhino.IRhinoFileWriteOptions.GetTransform() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class ArrayOnHatchLine { 
  /// <summary>
  /// Every array member throws. That includes GetEnumerator, so a foreach through IEnumerable fails
  /// before the first element.
  /// </summary>
  int global::MIROZO.OpenNURBS.IArrayOnHatchLine.m_count { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IArrayOnHatchLine.m_capacity { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IArrayOnHatchLine.Count() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IArrayOnHatchLine.Capacity() { throw new NotImplementedException(); }
  uint global::MIROZO.OpenNURBS.IArrayOnHatchLine.SizeOfArray() { throw new NotImplementedException(); }
  /// <summary>
  /// First and Last throw whether the array is empty or not.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnHatchLine global::MIROZO.OpenNURBS.IArrayOnHatchLine.First() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnHatchLine global::MIROZO.OpenNURBS.IArrayOnHatchLine.Last() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnHatchLine global::MIROZO.OpenNURBS.IArrayOnHatchLine.this[int index] { get { throw new NotImplementedException(); } }
  /// <summary>
  /// This is the non-generic IEnumerable.GetEnumerator; foreach over an IEnumerable reference to
  /// this array calls it and throws.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMeshObject { 
  /// <summary>
  /// Mesh throws when reached through IRhinoMeshObject.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnMesh global::MIROZO.Rhino.IRhinoMeshObject.Mesh() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class ArrayOnMaterialRef { 
  /// <summary>
  /// This follows the same pattern as ArrayOnHatchLine: count, capacity, ends, indexer and
  /// enumerator all throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IArrayOnMaterialRef.m_count { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IArrayOnMaterialRef.m_capacity { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IArrayOnMaterialRef.Count() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IArrayOnMaterialRef.Capacity() { throw new NotImplementedException(); }
  uint global::MIROZO.OpenNURBS.IArrayOnMaterialRef.SizeOfArray() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnMaterialRef global::MIROZO.OpenNURBS.IArrayOnMaterialRef.First() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnMaterialRef global::MIROZO.OpenNURBS.IArrayOnMaterialRef.Last() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnMaterialRef global::MIROZO.OpenNURBS.IArrayOnMaterialRef.this[int index] { get { throw new NotImplementedException(); } }
  /// <summary>
  /// A foreach over this array through IEnumerable throws at its start.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMeshDensity { 
  /// <summary>
  /// All four density values throw on read through IRhinoMeshDensity.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoMeshDensity.m_y { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoMeshDensity.m_z { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoMeshDensity.m_around { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoMeshDensity.m_vertical { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoClippingPlaneObject { 
  /// <summary>
  /// Both clipping plane getters and ClipsViewport throw through IRhinoClippingPlaneObject.
  /// </summary>
  global::MIROZO.OpenNURBS.OnClippingPlane global::MIROZO.Rhino.IRhinoClippingPlaneObject.ClippingPlane() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnClippingPlaneInfo global::MIROZO.Rhino.IRhinoClippingPlaneObject.ClippingPlaneInfo() { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoClippingPlaneObject.ClipsViewport(System.Guid viewport_id) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnRenderingAttributes { 
  /// <summary>
  /// MaterialRef throws before plugin_id is read or written.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnMaterialRef global::MIROZO.OpenNURBS.IOnRenderingAttributes.MaterialRef(ref System.Guid plugin_id) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMaterialRef { 
  /// <summary>
  /// All five material reference fields throw on read through IOnMaterialRef.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn.object_material_source global::MIROZO.OpenNURBS.IOnMaterialRef.m_material_source { get { throw new NotImplementedException(); } }
  System.Guid global::MIROZO.OpenNURBS.IOnMaterialRef.m_material_id { get { throw new NotImplementedException(); } }
  System.Guid global::MIROZO.OpenNURBS.IOnMaterialRef.m_material_backface_id { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMaterialRef.m_material_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMaterialRef.m_material_backface_index { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLinetypeTable { 
  /// <summary>
  /// All four FindLinetype overloads throw, id forms and name forms alike.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoLinetypeTable.FindLinetype(System.Guid linetype_id) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoLinetypeTable.FindLinetype(System.Guid linetype_id, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoLinetypeTable.FindLinetype(string linetype_name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoLinetypeTable.FindLinetype(string linetype_name, bool bIgnoreDeletedLinetypes) { throw new NotImplementedException(); }
  /// <summary>
  /// GetSortedList throws before sorted_list is assigned, in both overloads.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoLinetypeTable.GetSortedList(out global::MIROZO.Rhino.IRhinoLinetype[] sorted_list) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoLinetypeTable.GetSortedList(out global::MIROZO.Rhino.IRhinoLinetype[] sorted_list, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// GetUnusedLinetypeName throws before linetype_name is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoLinetypeTable.GetUnusedLinetypeName(ref string linetype_name) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoLinetypeTable.GetUnusedLinetypeName(ref string linetype_name, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// Both built-in linetype name getters throw.
  /// </summary>
  string global::MIROZO.Rhino.IRhinoLinetypeTable.ContinuousLinetypeName() { throw new NotImplementedException(); }
  string global::MIROZO.Rhino.IRhinoLinetypeTable.ByLayerLinetypeName() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoFileType { 
  /// <summary>
  /// FileTypeExtension throws for every index.
  /// </summary>
  string global::MIROZO.Rhino.IRhinoFileType.FileTypeExtension(int index) { throw new NotImplementedException(); }
  /// <summary>
  /// FileTypePlugInID throws through IRhinoFileType.
  /// </summary>
  System.Guid global::MIROZO.Rhino.IRhinoFileType.FileTypePlugInID() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLine { 
  /// <summary>
  /// Each read builds a new On3dPoint over the address of the native to field inside m_cptr, with
  /// this as owner. That wrapper points into this line's native memory, so it is valid only while
  /// that memory lives. Two reads give two wrappers over one address.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnLine.to => new On3dPoint(&((ON_Line*)m_cptr)->to, this);
  /// <summary>
  /// Every IOnLine member other than to throws.
  /// </summary>
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnLine.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnLine.Direction() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnLine.Tangent() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnLine.PointAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnLine.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref overload of ClosestPointTo throws before t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnLine.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point, ref double t) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBoundingBox { 
  /// <summary>
  /// This is a new wrapper over the address of m_max inside the native box, with this as owner. The
  /// point and the box share that memory.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnBoundingBox.m_max => new On3dPoint(&m_cptr->m_max, this);
  /// <summary>
  /// Every other box member throws, Min and Max included.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBoundingBox.Min() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBoundingBox.Max() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnBoundingBox.Diagonal() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBoundingBox.Center() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBoundingBox.Corner(int x_index, int y_index, int z_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBoundingBox.ClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint test_point) { throw new NotImplementedException(); }
  /// <summary>
  /// GetClosestPoint throws before box_point, t0 or t1 is written.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnBoundingBox.GetClosestPoint(global::MIROZO.OpenNURBS.IOnLine line, ref global::MIROZO.OpenNURBS.On3dPoint box_point, ref double t0, ref double t1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBoundingBox.FarPoint(global::MIROZO.OpenNURBS.IOn3dPoint test_point) { throw new NotImplementedException(); }
  /// <summary>
  /// Both Intersection overloads throw before t0 or t1 is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBoundingBox.Intersection(global::MIROZO.OpenNURBS.IOnLine line, ref double t0) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBoundingBox.Intersection(global::MIROZO.OpenNURBS.IOnLine line, ref double t0, ref double t1) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MDisplayPipelineMaterial { 
  /// <summary>
  /// All four display pipeline material fields throw on read.
  /// </summary>
  bool global::MIROZO.Rhino.IDisplayPipelineMaterial.m_bFrontIsCustom { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayPipelineMaterial.m_bBackIsCustom { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IDisplayAttributeMaterial global::MIROZO.Rhino.IDisplayPipelineMaterial.m_FrontMaterial { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IDisplayAttributeMaterial global::MIROZO.Rhino.IDisplayPipelineMaterial.m_BackMaterial { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepRegion { 
  /// <summary>
  /// Every brep region member throws through IOnBrepRegion.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnBrepRegion.m_region_index { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBrep global::MIROZO.OpenNURBS.IOnBrepRegion.Brep() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBrepRegionTopology global::MIROZO.OpenNURBS.IOnBrepRegion.RegionTopology() { throw new NotImplementedException(); }
  /// <summary>
  /// FaceSide throws for every rfsi.
  /// </summary>
  global::MIROZO.OpenNURBS.OnBrepFaceSide global::MIROZO.OpenNURBS.IOnBrepRegion.FaceSide(int rfsi) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IArrayint global::MIROZO.OpenNURBS.IOnBrepRegion.FaceSides { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBrepRegion.m_type { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnBrepRegion.m_bbox { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBrep global::MIROZO.OpenNURBS.IOnBrepRegion.RegionBoundaryBrep(global::MIROZO.OpenNURBS.OnBrep brep) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoAnnotationObject { 
  /// <summary>
  /// Every IRhinoAnnotationObject member on MRhinoAnnotationObject throws.
  /// </summary>
  global::MIROZO.Rhino.IRhinoText global::MIROZO.Rhino.IRhinoAnnotationObject.m_text { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.Rhino.IRhinoAnnotationObject.Point(int index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnAnnotation2 global::MIROZO.Rhino.IRhinoAnnotationObject.Annotation() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.IRhinoText global::MIROZO.Rhino.IRhinoAnnotationObject.Text() { throw new NotImplementedException(); }
  /// <summary>
  /// Both Format methods throw before formatted_string is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoAnnotationObject.FormatDimensionDistanceString(double measured_length, ref string formatted_string) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoAnnotationObject.FormatDimensionAngleString(double measured_angle, ref string formatted_string) { throw new NotImplementedException(); }
  /// <summary>
  /// ExplodeArrow throws before curves is assigned.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoAnnotationObject.ExplodeArrow(global::MIROZO.OpenNURBS.IOn2dPoint tip, global::MIROZO.OpenNURBS.IOn2dVector dir, out global::MIROZO.OpenNURBS.OnCurve[] curves) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnTextEntity2 global::MIROZO.Rhino.IRhinoAnnotationObject.TextEntity(global::MIROZO.OpenNURBS.IOnViewport pVp) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoAnnotationLeader { 
  /// <summary>
  /// MRhinoAnnotationLeader has its own leader members.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnLeader2 global::MIROZO.Rhino.IRhinoAnnotationLeader.m_leader { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Explode throws before either out array is assigned.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoAnnotationLeader.Explode(out global::MIROZO.OpenNURBS.OnTextEntity2[] output_text, out global::MIROZO.OpenNURBS.OnCurve[] output_curves) { throw new NotImplementedException(); }
  /// <summary>
  /// This class also carries its own explicit IRhinoAnnotationObject members; these are what an
  /// IRhinoAnnotationObject reference to a leader reaches.
  /// </summary>
  global::MIROZO.Rhino.IRhinoText global::MIROZO.Rhino.IRhinoAnnotationObject.m_text { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.Rhino.IRhinoAnnotationObject.Point(int index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnAnnotation2 global::MIROZO.Rhino.IRhinoAnnotationObject.Annotation() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.IRhinoText global::MIROZO.Rhino.IRhinoAnnotationObject.Text() { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoAnnotationObject.FormatDimensionDistanceString(double measured_length, ref string formatted_string) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoAnnotationObject.FormatDimensionAngleString(double measured_angle, ref string formatted_string) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoAnnotationObject.ExplodeArrow(global::MIROZO.OpenNURBS.IOn2dPoint tip, global::MIROZO.OpenNURBS.IOn2dVector dir, out global::MIROZO.OpenNURBS.OnCurve[] curves) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnTextEntity2 global::MIROZO.Rhino.IRhinoAnnotationObject.TextEntity(global::MIROZO.OpenNURBS.IOnViewport pVp) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBox { 
  /// <summary>
  /// Every IOnBox member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnBox.dx { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnBox.dy { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnBox.dz { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBox.Center() { throw new NotImplementedException(); }
  /// <summary>
  /// GetCorners throws before corners is assigned.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBox.GetCorners(out global::MIROZO.OpenNURBS.On3dPoint[] corners) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnBox.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBox.PointAt(double r, double s, double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBox.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point) { throw new NotImplementedException(); }
  /// <summary>
  /// The parametric ClosestPointTo throws before r, s or t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBox.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint point, ref double r, ref double s, ref double t) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MChannelAttributes { 
  /// <summary>
  /// Every channel attribute throws when read through IChannelAttributes.
  /// </summary>
  uint global::MIROZO.Rhino.IChannelAttributes.m_nRenderPass { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bFramebufferCleared { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.FrameBufferFillMode global::MIROZO.Rhino.IChannelAttributes.m_eFrameBufferFillMode { get { throw new NotImplementedException(); } }
  uint global::MIROZO.Rhino.IChannelAttributes.m_SolidColor { get { throw new NotImplementedException(); } }
  uint global::MIROZO.Rhino.IChannelAttributes.m_GradTopLeft { get { throw new NotImplementedException(); } }
  uint global::MIROZO.Rhino.IChannelAttributes.m_GradBotLeft { get { throw new NotImplementedException(); } }
  uint global::MIROZO.Rhino.IChannelAttributes.m_GradTopRight { get { throw new NotImplementedException(); } }
  uint global::MIROZO.Rhino.IChannelAttributes.m_GradBotRight { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bUseExclusiveBBox { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.Rhino.IChannelAttributes.m_BoundingBox { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IChannelAttributes.m_dNear { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IChannelAttributes.FarDistance { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnClippingPlaneInfo global::MIROZO.Rhino.IChannelAttributes.m_ClippingPlanes { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IChannelAttributes.m_dLeft { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IChannelAttributes.m_dRight { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IChannelAttributes.m_dTop { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IChannelAttributes.m_dBottom { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawConstructionGridOnTop { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawConstructionGrid { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawZAxis { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bGridDrawn { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawConstructionAxes { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bAxesDrawn { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawWallpaper { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawBackgroundBitmap { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bWallpaperDrawn { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bBgBitmapDrawn { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.LightingScheme global::MIROZO.Rhino.IChannelAttributes.m_eLightingScheme { get { throw new NotImplementedException(); } }
  /// <summary>
  /// m_Lights throws like every other attribute here.
  /// </summary>
  global::MIROZO.OpenNURBS.IArrayOnLight global::MIROZO.Rhino.IChannelAttributes.m_Lights { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bSortByDistance { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bHiddenLineRemoval { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawObject { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bObjectReplaced { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bObjectColorOverridden { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IChannelAttributes.m_nObjectIndex { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoObject global::MIROZO.Rhino.IChannelAttributes.m_pObject { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bWorldAxesDrawn { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bDrawWorldAxes { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bUseMeshingParms { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnMeshParameters global::MIROZO.Rhino.IChannelAttributes.m_MeshingParms { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IChannelAttributes.m_bFrameBufferModified { get { throw new NotImplementedException(); } }
  global::MIROZO.UI.IRhinoUiDib global::MIROZO.Rhino.IChannelAttributes.m_pFrameBuffer { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoCommandOption { 
  /// <summary>
  /// Every command option field throws on read through IRhinoCommandOption.
  /// </summary>
  string global::MIROZO.Rhino.IRhinoCommandOption.m_option_value { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoCommandOption.COMMAND_OPTION_TYPE global::MIROZO.Rhino.IRhinoCommandOption.m_type { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoCommandOption.m_local_option_name { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoCommandOption.m_english_option_name { get { throw new NotImplementedException(); } }
  char global::MIROZO.Rhino.IRhinoCommandOption.m_option_accelerator_char { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoCommandOption.m_option_accelerator_index { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoCommandOption.m_option_prompt { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoCommandOption.m_local_simple_option_value { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoCommandOption.m_english_simple_option_value { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoCommandOption.m_number_option_value { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoCommandOption.m_number_option_format { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.Rhino.IRhinoCommandOption.m_color_option_value { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoCommandOption.m_bIntegerNumberValue { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoCommandOption.m_number_lower_limit { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoCommandOption.m_number_upper_limit { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoCommandOption.m_toggle_option_value { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoCommandOption.m_list_option_current { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoCommandOption.m_display_string { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSpaceMorph { 
  /// <summary>
  /// Both MorphPoint overloads throw, 4d and 3d alike.
  /// </summary>
  global::MIROZO.OpenNURBS.On4dPoint global::MIROZO.OpenNURBS.IOnSpaceMorph.MorphPoint(global::MIROZO.OpenNURBS.IOn4dPoint point) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnSpaceMorph.MorphPoint(global::MIROZO.OpenNURBS.IOn3dPoint point) { throw new NotImplementedException(); }
  /// <summary>
  /// Ev1Der throws before xyz, Dr, Ds or Dt is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnSpaceMorph.Ev1Der(global::MIROZO.OpenNURBS.IOn3dPoint rst, ref global::MIROZO.OpenNURBS.On3dPoint xyz, ref global::MIROZO.OpenNURBS.On3dVector Dr, ref global::MIROZO.OpenNURBS.On3dVector Ds, ref global::MIROZO.OpenNURBS.On3dVector Dt) { throw new NotImplementedException(); }
  /// <summary>
  /// IsIdentity throws for every box.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnSpaceMorph.IsIdentity(global::MIROZO.OpenNURBS.IOnBoundingBox bbox) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnSpaceMorph.MorphVector(global::MIROZO.OpenNURBS.IOn3dPoint tail_point, global::MIROZO.OpenNURBS.IOn3dVector vector) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnAnnotation { 
  /// <summary>
  /// Every IOnAnnotation member on OnAnnotation throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn.eAnnotationType global::MIROZO.OpenNURBS.IOnAnnotation.m_type { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn.eTextDisplayMode global::MIROZO.OpenNURBS.IOnAnnotation.m_textdisplaymode { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnPlane global::MIROZO.OpenNURBS.IOnAnnotation.m_plane { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOn2dPoint global::MIROZO.OpenNURBS.IOnAnnotation.m_points { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnAnnotation.m_usertext { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnAnnotation.m_defaulttext { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnAnnotation.m_userpositionedtext { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnAnnotation.IsRealObject() { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnAnnotation.NumericValue() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnPlane global::MIROZO.OpenNURBS.IOnAnnotation.Plane() { throw new NotImplementedException(); }
  /// <summary>
  /// Point throws for every idx.
  /// </summary>
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnAnnotation.Point(int idx) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTextEntity { 
  /// <summary>
  /// FaceName throws through IOnTextEntity.
  /// </summary>
  string global::MIROZO.OpenNURBS.IOnTextEntity.FaceName() { throw new NotImplementedException(); }
  /// <summary>
  /// OnTextEntity carries its own explicit IOnAnnotation members; an IOnAnnotation reference to a
  /// text entity reaches these.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn.eAnnotationType global::MIROZO.OpenNURBS.IOnAnnotation.m_type { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn.eTextDisplayMode global::MIROZO.OpenNURBS.IOnAnnotation.m_textdisplaymode { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnPlane global::MIROZO.OpenNURBS.IOnAnnotation.m_plane { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOn2dPoint global::MIROZO.OpenNURBS.IOnAnnotation.m_points { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnAnnotation.m_usertext { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnAnnotation.m_defaulttext { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnAnnotation.m_userpositionedtext { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnAnnotation.IsRealObject() { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnAnnotation.NumericValue() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnPlane global::MIROZO.OpenNURBS.IOnAnnotation.Plane() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnAnnotation.Point(int idx) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLight { 
  /// <summary>
  /// Both index fields throw through IRhinoLight.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoLight.m_sort_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoLight.m_remap_index { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MDisplayAttrsMgrListDesc { 
  /// <summary>
  /// Every list description flag throws on read.
  /// </summary>
  bool global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_bSupportsShadeCmd { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_bSupportsShading { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_bAddToMenu { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_bAllowObjectAssignment { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_bShadedPipelineRequired { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_bWireframePipelineRequired { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_bPipelineLocked { get { throw new NotImplementedException(); } }
  /// <summary>
  /// m_pAttrs throws like the flags above.
  /// </summary>
  global::MIROZO.Rhino.IDisplayPipelineAttributes global::MIROZO.Rhino.IDisplayAttrsMgrListDesc.m_pAttrs { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLinetype { 
  /// <summary>
  /// All three IOnLinetype members throw.
  /// </summary>
  string global::MIROZO.OpenNURBS.IOnLinetype.m_linetype_name { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnLinetype.LinetypeName() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnLinetypeSegment global::MIROZO.OpenNURBS.IOnLinetype.Segment(int index) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLightTable { 
  /// <summary>
  /// All five FindLight overloads throw, including the one with a start index.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoLightTable.FindLight(System.Guid light_id) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoLightTable.FindLight(System.Guid light_id, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoLightTable.FindLight(string light_name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoLightTable.FindLight(string light_name, bool bIgnoreDeletedLights) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoLightTable.FindLight(string light_name, bool bIgnoreDeletedLights, int first_light_index) { throw new NotImplementedException(); }
  /// <summary>
  /// GetSortedList throws before sorted_list is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoLightTable.GetSortedList(out global::MIROZO.Rhino.IRhinoLight[] sorted_list) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoLightTable.GetSortedList(out global::MIROZO.Rhino.IRhinoLight[] sorted_list, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// GetUnusedLightName throws before result is written, with or without a prefix.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoLightTable.GetUnusedLightName(ref string result) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoLightTable.GetUnusedLightName(ref string result, string lpsPrefix) { throw new NotImplementedException(); }
  /// <summary>
  /// WireframeIconsBoundingBox throws for every view.
  /// </summary>
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.Rhino.IRhinoLightTable.WireframeIconsBoundingBox(global::MIROZO.Rhino.IRhinoView pView) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLinetype { 
  /// <summary>
  /// Both index fields throw through IRhinoLinetype.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoLinetype.m_sort_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoLinetype.m_remap_index { get { throw new NotImplementedException(); } }
  /// <summary>
  /// MRhinoLinetype also carries its own IOnLinetype members; they throw like OnLinetype's.
  /// </summary>
  string global::MIROZO.OpenNURBS.IOnLinetype.m_linetype_name { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnLinetype.LinetypeName() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnLinetypeSegment global::MIROZO.OpenNURBS.IOnLinetype.Segment(int index) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoTextureMappingTable { 
  /// <summary>
  /// All four FindTextureMapping overloads throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoTextureMappingTable.FindTextureMapping(System.Guid texture_mapping_id) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoTextureMappingTable.FindTextureMapping(System.Guid texture_mapping_id, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoTextureMappingTable.FindTextureMapping(string texture_mapping_name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoTextureMappingTable.FindTextureMapping(string texture_mapping_name, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// GetTextureMapping throws before texture_mapping_id or mapping is written.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoTextureMappingTable.GetTextureMapping(ref System.Guid texture_mapping_id, ref global::MIROZO.OpenNURBS.OnTextureMapping mapping) { throw new NotImplementedException(); }
  /// <summary>
  /// Both CachedTextureCoordinates overloads throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnTextureCoordinates global::MIROZO.Rhino.IRhinoTextureMappingTable.CachedTextureCoordinates(global::MIROZO.OpenNURBS.IOnMappingChannel mc, global::MIROZO.OpenNURBS.IOnMesh mesh) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnTextureCoordinates global::MIROZO.Rhino.IRhinoTextureMappingTable.CachedTextureCoordinates(System.Guid plugin_id, int mapping_channel_id, global::MIROZO.OpenNURBS.IOn3dmObjectAttributes object_attributes, global::MIROZO.OpenNURBS.IOnMesh mesh) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnFont { 
  /// <summary>
  /// Both font name getters throw before arg1 is written.
  /// </summary>
  void global::MIROZO.OpenNURBS.IOnFont.GetFontName(ref string arg1) { throw new NotImplementedException(); }
  void global::MIROZO.OpenNURBS.IOnFont.GetFontFaceName(ref string arg1) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGroup { 
  /// <summary>
  /// Both index fields throw through IRhinoGroup.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoGroup.m_sort_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoGroup.m_remap_index { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Members throws before members is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoGroup.Members(out global::MIROZO.Rhino.MRhinoObject[] members) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGroupTable { 
  /// <summary>
  /// The group table indexer throws for every index.
  /// </summary>
  global::MIROZO.Rhino.IRhinoGroup global::MIROZO.Rhino.IRhinoGroupTable.this[int index] { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Both FindGroup overloads throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoGroupTable.FindGroup(string group_name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoGroupTable.FindGroup(string group_name, bool bIgnoreDeletedGroups) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPrintInfo { 
  /// <summary>
  /// Every print setting field throws on read through IRhinoPrintInfo.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bDrawBackground { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bDrawGrid { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bDrawAxis { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bDrawLineWeights { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bDrawBackgroundBitmap { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bDrawWallpaper { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_point_scale { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_arrowhead_size_mm { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_textdot_size { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoPrintInfo.color_mode global::MIROZO.Rhino.IRhinoPrintInfo.m_ColorMode { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bUseSavedLineTypeScale { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_print_width_scale { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_print_width_default { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoPrintInfo.view_area global::MIROZO.Rhino.IRhinoPrintInfo.m_view_area { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.m_bOnlySelectedObjects { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_saved_linetype_scale { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoPrintInfo.m_HeaderText { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoPrintInfo.m_FooterText { get { throw new NotImplementedException(); } }
  System.Drawing.Rectangle global::MIROZO.Rhino.IRhinoPrintInfo.m_paper_rect { get { throw new NotImplementedException(); } }
  System.Drawing.Rectangle global::MIROZO.Rhino.IRhinoPrintInfo.m_available_print_rect { get { throw new NotImplementedException(); } }
  System.Drawing.Rectangle global::MIROZO.Rhino.IRhinoPrintInfo.m_draw_rect { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_device_dpi { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPrintInfo.m_maximum_dpi { get { throw new NotImplementedException(); } }
  /// <summary>
  /// GetRhinoViewport and the display attributes getter throw.
  /// </summary>
  global::MIROZO.Rhino.IRhinoViewport global::MIROZO.Rhino.IRhinoPrintInfo.GetRhinoViewport() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.MDisplayPipelineAttributes global::MIROZO.Rhino.IRhinoPrintInfo.DisplayAttributes() { throw new NotImplementedException(); }
  /// <summary>
  /// GetMargins and GetMarginLimits throw before any of left, right, top or bottom is written.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.GetMargins(global::MIROZO.OpenNURBS.IOn.unit_system units, ref double left, ref double right, ref double top, ref double bottom) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.GetMarginLimits(bool minimum, global::MIROZO.OpenNURBS.IOn.unit_system units, ref double left, ref double right, ref double top, ref double bottom) { throw new NotImplementedException(); }
  global::MIROZO.Rhino.MRhinoViewport global::MIROZO.Rhino.IRhinoPrintInfo.CreateDeviceViewport() { throw new NotImplementedException(); }
  /// <summary>
  /// Both size getters throw before width or height is written.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.GetPaperSize(global::MIROZO.OpenNURBS.IOn.unit_system units, ref double width, ref double height) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.GetAvailableSize(global::MIROZO.OpenNURBS.IOn.unit_system units, ref double width, ref double height) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoPrintInfo.GetPrintColor(global::MIROZO.Rhino.IRhinoObjectAttributes pAttributes) { throw new NotImplementedException(); }
  System.Drawing.Rectangle global::MIROZO.Rhino.IRhinoPrintInfo.GetScaledDrawRect() { throw new NotImplementedException(); }
  /// <summary>
  /// DrawTileToDib throws before tile_dib is replaced.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.DrawTileToDib(ref global::MIROZO.UI.MRhinoUiDib tile_dib, System.Drawing.Rectangle tile_rect, global::MIROZO.Rhino.IRhinoViewport full_vp, global::MIROZO.Rhino.MRhinoDisplayPipeline pPipeline, global::MIROZO.Rhino.MDisplayPipelineAttributes pAttributes) { throw new NotImplementedException(); }
  /// <summary>
  /// All three DrawWithGDI overloads throw, whatever attrib or printer_output is.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.DrawWithGDI(System.Drawing.IDeviceContext draw_dc) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.DrawWithGDI(System.Drawing.IDeviceContext draw_dc, global::MIROZO.Rhino.IDisplayPipelineAttributes attrib) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPrintInfo.DrawWithGDI(System.Drawing.IDeviceContext draw_dc, global::MIROZO.Rhino.IDisplayPipelineAttributes attrib, bool printer_output) { throw new NotImplementedException(); }
  /// <summary>
  /// GetPreferredTileSize throws before width or height is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoPrintInfo.GetPreferredTileSize(ref int width, ref int height) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetTileCount overloads throw before rows or columns is written.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoPrintInfo.GetTileCount(ref int rows) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoPrintInfo.GetTileCount(ref int rows, ref int columns) { throw new NotImplementedException(); }
  /// <summary>
  /// All three tile rectangle getters throw.
  /// </summary>
  System.Drawing.Rectangle global::MIROZO.Rhino.IRhinoPrintInfo.GetTile(int index) { throw new NotImplementedException(); }
  System.Drawing.Rectangle global::MIROZO.Rhino.IRhinoPrintInfo.GetTile(int row, int column) { throw new NotImplementedException(); }
  System.Drawing.Rectangle global::MIROZO.Rhino.IRhinoPrintInfo.GetDeviceTile(System.Drawing.Rectangle tile_rect) { throw new NotImplementedException(); }
  /// <summary>
  /// Both offset getters throw before from_margin, x or y is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoPrintInfo.GetOffset(global::MIROZO.OpenNURBS.IOn.unit_system offset_units, ref bool from_margin, ref double x, ref double y) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoPrintInfo.GetCenterEquivalientOffset(global::MIROZO.OpenNURBS.IOn.unit_system offset_units, ref bool from_margin, ref double x, ref double y) { throw new NotImplementedException(); }
  /// <summary>
  /// GetScreenRects throws before any of its three rectangles is written.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.GetScreenRects(ref System.Drawing.Rectangle paper, ref System.Drawing.Rectangle available, ref System.Drawing.Rectangle draw) { throw new NotImplementedException(); }
  /// <summary>
  /// GetTileViewport throws before tile_viewport is replaced.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.GetTileViewport(global::MIROZO.OpenNURBS.IOnViewport full_viewport, ref global::MIROZO.OpenNURBS.OnViewport tile_viewport, System.Drawing.Rectangle tile_rect) { throw new NotImplementedException(); }
  /// <summary>
  /// GetPreviewLayout throws before preview is replaced.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPrintInfo.GetPreviewLayout(System.Drawing.Size preview_area, ref global::MIROZO.Rhino.MRhinoPrintInfo preview) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnEllipse { 
  /// <summary>
  /// Every IOnEllipse member throws, the radius indexer included.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnEllipse.this[int index1] { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnEllipse.PointAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnEllipse.DerivativeAt(int derivative, double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnEllipse.TangentAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnEllipse.CurvatureAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnEllipse.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint arg1) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref overload of ClosestPointTo throws before arg2 is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnEllipse.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint arg1, ref double arg2) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dVector global::MIROZO.OpenNURBS.IOnEllipse.GradientAt(global::MIROZO.OpenNURBS.IOn2dPoint arg1) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoDimStyleTable { 
  /// <summary>
  /// All four FindDimStyle overloads throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoDimStyleTable.FindDimStyle(System.Guid material_id) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoDimStyleTable.FindDimStyle(System.Guid material_id, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoDimStyleTable.FindDimStyle(string name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoDimStyleTable.FindDimStyle(string name, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// GetUnusedDimStyleName throws before result is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoDimStyleTable.GetUnusedDimStyleName(ref string result) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetSortedList overloads throw before sorted_list is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoDimStyleTable.GetSortedList(out global::MIROZO.Rhino.IRhinoDimStyle[] sorted_list) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoDimStyleTable.GetSortedList(out global::MIROZO.Rhino.IRhinoDimStyle[] sorted_list, bool bIgnoreDeleted) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMassProperties { 
  /// <summary>
  /// Every stored mass property field throws on read, the reserved ones included.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m_bValidMass { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m_bValidCentroid { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m_bValidFirstMoments { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m_bValidSecondMoments { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m_bValidProductMoments { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m__bReserved1 { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m__bReserved2 { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.m__bReserved3 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_mass { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_mass_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_x0 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_x0_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_y0 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_y0_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_z0 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_z0_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_x { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_x_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_y { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_y_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_z { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_z_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_xx { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_xx_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_yy { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_yy_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_zz { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_zz_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_xy { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_xy_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_yz { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_yz_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_zx { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_world_zx_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_xx { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_xx_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_yy { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_yy_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_zz { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_zz_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_xy { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_xy_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_yz { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_yz_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_zx { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m_ccs_zx_err { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved1 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved2 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved3 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved4 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved5 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved6 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved7 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMassProperties.m__reserved8 { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Every moment and matrix getter throws. The overloads that take a matrix throw without touching
  /// it.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnMassProperties.Centroid() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnMassProperties.WorldCoordFirstMoments() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnMassProperties.WorldCoordSecondMoments() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnMassProperties.WorldCoordMomentsOfInertia() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnMassProperties.WorldCoordRadiiOfGyration() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnMatrix global::MIROZO.OpenNURBS.IOnMassProperties.WorldCoordIntertiaMatrix() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnMatrix global::MIROZO.OpenNURBS.IOnMassProperties.WorldCoordIntertiaMatrix(global::MIROZO.OpenNURBS.OnMatrix matrix) { throw new NotImplementedException(); }
  /// <summary>
  /// Both principal moment getters throw before any of their six ref arguments is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnMassProperties.WorldCoordPrincipalMoments(ref double pxx, ref global::MIROZO.OpenNURBS.On3dVector Ax, ref double pyy, ref global::MIROZO.OpenNURBS.On3dVector Ay, ref double pzz, ref global::MIROZO.OpenNURBS.On3dVector Az) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnMassProperties.CentroidCoordSecondMoments() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnMassProperties.CentroidCoordMomentsOfInertia() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnMassProperties.CentroidCoordRadiiOfGyration() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnMatrix global::MIROZO.OpenNURBS.IOnMassProperties.CentroidCoordIntertiaMatrix() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnMatrix global::MIROZO.OpenNURBS.IOnMassProperties.CentroidCoordIntertiaMatrix(global::MIROZO.OpenNURBS.OnMatrix matrix) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnMassProperties.CentroidCoordPrincipalMoments(ref double pxx, ref global::MIROZO.OpenNURBS.On3dVector Ax, ref double pyy, ref global::MIROZO.OpenNURBS.On3dVector Ay, ref double pzz, ref global::MIROZO.OpenNURBS.On3dVector Az) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnHistoryRecord { 
  /// <summary>
  /// Each typed value getter throws before its ref or out argument is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetStringValue(int value_id, ref string str) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetBoolValue(int value_id, ref bool b) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetIntValue(int value_id, ref int i) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetDoubleValue(int value_id, ref double number) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetCurveValue(int value_id, out global::MIROZO.OpenNURBS.IOnCurve curve) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetSurfaceValue(int value_id, out global::MIROZO.OpenNURBS.IOnSurface surface) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetBrepValue(int value_id, out global::MIROZO.OpenNURBS.IOnBrep brep) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetMeshValue(int value_id, out global::MIROZO.OpenNURBS.IOnMesh mesh) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetGeometryValue(int value_id, out global::MIROZO.OpenNURBS.IOnGeometry geom) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.GetUuidValue(int value_id, ref System.Guid uuid) { throw new NotImplementedException(); }
  /// <summary>
  /// The array getters throw for every value_id.
  /// </summary>
  string[] global::MIROZO.OpenNURBS.IOnHistoryRecord.GetStringValues(int value_id) { throw new NotImplementedException(); }
  bool[] global::MIROZO.OpenNURBS.IOnHistoryRecord.GetBoolValues(int value_id) { throw new NotImplementedException(); }
  int[] global::MIROZO.OpenNURBS.IOnHistoryRecord.GetIntValues(int value_id) { throw new NotImplementedException(); }
  double[] global::MIROZO.OpenNURBS.IOnHistoryRecord.GetDoubleValues(int value_id) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnGeometry[] global::MIROZO.OpenNURBS.IOnHistoryRecord.GetGeometryValues(int value_id) { throw new NotImplementedException(); }
  System.Guid[] global::MIROZO.OpenNURBS.IOnHistoryRecord.GetUuidValues(int value_id) { throw new NotImplementedException(); }
  /// <summary>
  /// IsAntecedent throws for every id.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnHistoryRecord.IsAntecedent(System.Guid object_uuid) { throw new NotImplementedException(); }
  /// <summary>
  /// The command id, version and record type fields throw on read.
  /// </summary>
  System.Guid global::MIROZO.OpenNURBS.IOnHistoryRecord.m_command_id { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnHistoryRecord.m_version { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnHistoryRecord.RECORD_TYPE global::MIROZO.OpenNURBS.IOnHistoryRecord.m_record_type { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoHistoryRecord { 
  /// <summary>
  /// Every IRhinoHistoryRecord member throws.
  /// </summary>
  global::MIROZO.Rhino.MRhinoCommand global::MIROZO.Rhino.IRhinoHistoryRecord.Command() { throw new NotImplementedException(); }
  System.Guid global::MIROZO.Rhino.IRhinoHistoryRecord.HistoryRecordId() { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoHistoryRecord.IsAntecedent(System.Guid object_uuid) { throw new NotImplementedException(); }
  /// <summary>
  /// GetAntecedents throws before uuid_list is replaced.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoHistoryRecord.GetAntecedents(ref System.Guid[] uuid_list) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoHistoryRecord.m_remap_index { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnHatchPattern { 
  /// <summary>
  /// Both text getters throw before the ref string is written.
  /// </summary>
  void global::MIROZO.OpenNURBS.IOnHatchPattern.GetName(ref string @string) { throw new NotImplementedException(); }
  string global::MIROZO.OpenNURBS.IOnHatchPattern.Name() { throw new NotImplementedException(); }
  void global::MIROZO.OpenNURBS.IOnHatchPattern.GetDescription(ref string @string) { throw new NotImplementedException(); }
  /// <summary>
  /// HatchLine throws for every index.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnHatchLine global::MIROZO.OpenNURBS.IOnHatchPattern.HatchLine(int index) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoHatchPattern { 
  /// <summary>
  /// Both index fields and DrawPattern throw through IRhinoHatchPattern.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoHatchPattern.m_remap_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoHatchPattern.m_sort_index { get { throw new NotImplementedException(); } }
  void global::MIROZO.Rhino.IRhinoHatchPattern.DrawPattern(System.Drawing.IDeviceContext pDC, System.Drawing.Rectangle rect, double angle, uint bkColor, uint fgColor) { throw new NotImplementedException(); }
  /// <summary>
  /// MRhinoHatchPattern also carries its own IOnHatchPattern members, which throw like
  /// OnHatchPattern's.
  /// </summary>
  void global::MIROZO.OpenNURBS.IOnHatchPattern.GetName(ref string @string) { throw new NotImplementedException(); }
  string global::MIROZO.OpenNURBS.IOnHatchPattern.Name() { throw new NotImplementedException(); }
  void global::MIROZO.OpenNURBS.IOnHatchPattern.GetDescription(ref string @string) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnHatchLine global::MIROZO.OpenNURBS.IOnHatchPattern.HatchLine(int index) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBezierCageMorph { 
  /// <summary>
  /// The IOnBezierCageMorph MorphPoint and the IOnSpaceMorph one share a signature but are separate
  /// explicit members; each throws.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBezierCageMorph.MorphPoint(global::MIROZO.OpenNURBS.IOn3dPoint point) { throw new NotImplementedException(); }
  /// <summary>
  /// The IOnSpaceMorph members here are the ones an IOnSpaceMorph reference to this cage morph
  /// reaches.
  /// </summary>
  global::MIROZO.OpenNURBS.On4dPoint global::MIROZO.OpenNURBS.IOnSpaceMorph.MorphPoint(global::MIROZO.OpenNURBS.IOn4dPoint point) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnSpaceMorph.MorphPoint(global::MIROZO.OpenNURBS.IOn3dPoint point) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnSpaceMorph.Ev1Der(global::MIROZO.OpenNURBS.IOn3dPoint rst, ref global::MIROZO.OpenNURBS.On3dPoint xyz, ref global::MIROZO.OpenNURBS.On3dVector Dr, ref global::MIROZO.OpenNURBS.On3dVector Ds, ref global::MIROZO.OpenNURBS.On3dVector Dt) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnSpaceMorph.IsIdentity(global::MIROZO.OpenNURBS.IOnBoundingBox bbox) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnSpaceMorph.MorphVector(global::MIROZO.OpenNURBS.IOn3dPoint tail_point, global::MIROZO.OpenNURBS.IOn3dVector vector) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoHatchPatternTable { 
  /// <summary>
  /// All four FindHatchPattern overloads throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoHatchPatternTable.FindHatchPattern(System.Guid hatchpattern_id) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoHatchPatternTable.FindHatchPattern(System.Guid hatchpattern_id, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoHatchPatternTable.FindHatchPattern(string name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoHatchPatternTable.FindHatchPattern(string name, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// GetUnusedHatchPatternName throws before result is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoHatchPatternTable.GetUnusedHatchPatternName(ref string result) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetSortedList overloads throw before sorted_list is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoHatchPatternTable.GetSortedList(out global::MIROZO.Rhino.IRhinoHatchPattern[] sorted_list) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoHatchPatternTable.GetSortedList(out global::MIROZO.Rhino.IRhinoHatchPattern[] sorted_list, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// Three DrawPattern overloads each throw; none passes default colors on to another.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoHatchPatternTable.DrawPattern(int idx, System.Drawing.IDeviceContext pDC, System.Drawing.Rectangle rect, double angle) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoHatchPatternTable.DrawPattern(int idx, System.Drawing.IDeviceContext pDC, System.Drawing.Rectangle rect, double angle, uint bkColor) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoHatchPatternTable.DrawPattern(int idx, System.Drawing.IDeviceContext pDC, System.Drawing.Rectangle rect, double angle, uint bkColor, uint fgColor) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLoftCurve { 
  /// <summary>
  /// Every loft curve field throws on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.Rhino.IRhinoLoftCurve.m_pick_point { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnPlane global::MIROZO.Rhino.IRhinoLoftCurve.m_plane { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoLoftCurve.m_pick_t { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoLoftCurve.m_bClosed { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoLoftCurve.m_bPlanar { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoLoftCurve.m_bRev { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoSdkRenderFrame { 
  /// <summary>
  /// Both render frame members throw.
  /// </summary>
  System.Drawing.Size global::MIROZO.Rhino.IRhinoSdkRenderFrame.ImageSize() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.MRhinoSdkRender global::MIROZO.Rhino.IRhinoSdkRenderFrame.RhinoRender() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTensorProduct { 
  /// <summary>
  /// All three dimension getters throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnTensorProduct.DimensionA() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnTensorProduct.DimensionB() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnTensorProduct.DimensionC() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPoint { 
  /// <summary>
  /// Reading point through IOnPoint throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnPoint.point { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnAnnotationTextDot { 
  /// <summary>
  /// OnAnnotationTextDot carries its own text field and IOnPoint.point; both throw.
  /// </summary>
  string global::MIROZO.OpenNURBS.IOnAnnotationTextDot.m_text { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnPoint.point { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoAppCursorToolTipSettings { 
  /// <summary>
  /// Every tooltip setting throws on read.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_xoffset { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_yoffset { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_background_color { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_text_color { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_bOsnapPane { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_bDistancePane { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_bPointPane { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_bRelativePointPane { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_bCommandPromptPane { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppCursorToolTipSettings.m_bAutoSuppress { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnClippingPlaneInfo { 
  /// <summary>
  /// Both clipping plane info fields throw.
  /// </summary>
  System.Guid global::MIROZO.OpenNURBS.IOnClippingPlaneInfo.m_plane_id { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnClippingPlaneInfo.m_bEnabled { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoDetailViewObject { 
  /// <summary>
  /// Both length conversions throw before their ref result is written.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoDetailViewObject.GetModelLength(double paper_length, ref double model_length) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoDetailViewObject.GetPaperLength(double model_length, ref double paper_length) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoAppSmartTrackSettings { 
  /// <summary>
  /// Every smart track setting throws on read.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_smartpoint_wait_ms { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_max_smart_points { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_line_color { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_tanperp_line_color { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_point_color { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_active_point_color { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bDottedLines { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bSmartOrtho { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bMarkerSmartPoint { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bSmartTangents { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bSmartSuppress { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bStrongOrtho { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bSemiPermanentPoints { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bShowMultipleTypes { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bParallels { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppSmartTrackSettings.m_bSmartBasePoint { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MArgsRhinoGetBox { 
  /// <summary>
  /// The height prompt throws on read.
  /// </summary>
  string global::MIROZO.Rhino.IArgsRhinoGetBox.m_height_prompt { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMeshRef { 
  /// <summary>
  /// Mesh throws through IRhinoMeshRef.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnMesh global::MIROZO.Rhino.IRhinoMeshRef.Mesh() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurveProxy { 
  /// <summary>
  /// All three IOnCurveProxy members throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurve global::MIROZO.OpenNURBS.IOnCurveProxy.ProxyCurve() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnCurveProxy.ProxyCurveDomain() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnCurveProxy.Dimension() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPolyEdgeSegment { 
  /// <summary>
  /// Every IRhinoPolyEdgeSegment member throws, SurfaceParameter for every t.
  /// </summary>
  global::MIROZO.Rhino.IRhinoObject global::MIROZO.Rhino.IRhinoPolyEdgeSegment.RhinoObject() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepEdge global::MIROZO.Rhino.IRhinoPolyEdgeSegment.Edge() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepTrim global::MIROZO.Rhino.IRhinoPolyEdgeSegment.Trim() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrep global::MIROZO.Rhino.IRhinoPolyEdgeSegment.Brep() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepFace global::MIROZO.Rhino.IRhinoPolyEdgeSegment.Face() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.Rhino.IRhinoPolyEdgeSegment.Surface() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.Rhino.IRhinoPolyEdgeSegment.SurfaceParameter(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.Rhino.IRhinoPolyEdgeSegment.EdgeDomain() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.Rhino.IRhinoPolyEdgeSegment.TrimDomain() { throw new NotImplementedException(); }
  /// <summary>
  /// MRhinoPolyEdgeSegment also carries its own IOnCurveProxy members.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurve global::MIROZO.OpenNURBS.IOnCurveProxy.ProxyCurve() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnCurveProxy.ProxyCurveDomain() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnCurveProxy.Dimension() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoObjectIterator { 
  /// <summary>
  /// m_doc throws on read through IRhinoObjectIterator.
  /// </summary>
  global::MIROZO.Rhino.IRhinoDoc global::MIROZO.Rhino.IRhinoObjectIterator.m_doc { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTextLog { 
  /// <summary>
  /// Both format getters throw before arg1 is written.
  /// </summary>
  void global::MIROZO.OpenNURBS.IOnTextLog.GetDoubleFormat(ref string arg1) { throw new NotImplementedException(); }
  void global::MIROZO.OpenNURBS.IOnTextLog.GetFloatFormat(ref string arg1) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MConstRhinoVisualAnalysisMode { 
  /// <summary>
  /// Every IRhinoVisualAnalysisMode member on the const wrapper throws.
  /// </summary>
  System.Guid global::MIROZO.Rhino.IRhinoVisualAnalysisMode.m_am_id { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoVisualAnalysisMode.analysis_style global::MIROZO.Rhino.IRhinoVisualAnalysisMode.m_style { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoVisualAnalysisMode.GetAnalysisModeName() { throw new NotImplementedException(); }
  /// <summary>
  /// EnableUserInterface throws for both true and false.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoVisualAnalysisMode.EnableUserInterface(bool bEnable) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoVisualAnalysisMode.ObjectSupportsAnalysisMode(global::MIROZO.Rhino.IRhinoObject rh_object) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoVisualAnalysisMode.ShowIsoCurves() { throw new NotImplementedException(); }
  /// <summary>
  /// SetAnalysisModeDisplayAttributes throws before display_attrs is replaced.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.SetAnalysisModeDisplayAttributes(global::MIROZO.Rhino.IRhinoObject rh_object, ref global::MIROZO.Rhino.MDisplayPipelineAttributes display_attrs) { throw new NotImplementedException(); }
  /// <summary>
  /// UpdateVertexColors throws before any mesh in meshes is touched.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.UpdateVertexColors(global::MIROZO.Rhino.IRhinoObject rh_object, global::MIROZO.OpenNURBS.OnMesh[] meshes) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawCurveObject(global::MIROZO.Rhino.IRhinoCurveObject curve_object, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawMeshObject(global::MIROZO.Rhino.IRhinoMeshObject mesh_object, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawBrepObject(global::MIROZO.Rhino.IRhinoBrepObject brep_object, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawPointObject(global::MIROZO.Rhino.IRhinoPointObject point_object, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawPointCloudObject(global::MIROZO.Rhino.IRhinoPointCloudObject point_object, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawNurbsCurve(global::MIROZO.Rhino.IRhinoObject rhino_object, global::MIROZO.OpenNURBS.IOnNurbsCurve nurbs_curve, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawNurbsSurface(global::MIROZO.Rhino.IRhinoObject rhino_object, global::MIROZO.OpenNURBS.IOnNurbsSurface nurbs_surface, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawMesh(global::MIROZO.Rhino.IRhinoObject rhino_object, global::MIROZO.OpenNURBS.IOnMesh mesh, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoVisualAnalysisMode { 
  /// <summary>
  /// These four explicit members throw; they are what an IRhinoVisualAnalysisMode reference to this
  /// class reaches for these names.
  /// </summary>
  System.Guid global::MIROZO.Rhino.IRhinoVisualAnalysisMode.m_am_id { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoVisualAnalysisMode.analysis_style global::MIROZO.Rhino.IRhinoVisualAnalysisMode.m_style { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoVisualAnalysisMode.ObjectSupportsAnalysisMode(global::MIROZO.Rhino.IRhinoObject rh_object) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoVisualAnalysisMode.DrawCurveObject(global::MIROZO.Rhino.IRhinoCurveObject curve_object, global::MIROZO.Rhino.MRhinoDisplayPipeline dp) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoObjectAttributes { 
  /// <summary>
  /// Both DrawColor and both PlotColor overloads throw, with or without a document.
  /// </summary>
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoObjectAttributes.DrawColor() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoObjectAttributes.DrawColor(global::MIROZO.Rhino.IRhinoDoc arg1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoObjectAttributes.PlotColor() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoObjectAttributes.PlotColor(global::MIROZO.Rhino.IRhinoDoc arg1) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGroupGeometry { 
  /// <summary>
  /// Both group geometry fields throw.
  /// </summary>
  global::MIROZO.Rhino.IRhinoGroup global::MIROZO.Rhino.IRhinoGroupGeometry.m_group { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.Rhino.IRhinoGroupGeometry.m_bbox { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPlaneSurface { 
  /// <summary>
  /// All three plane surface members throw, Extents for either dir.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnPlane global::MIROZO.OpenNURBS.IOnPlaneSurface.m_plane { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPlaneSurface.Dimension() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnPlaneSurface.Extents(int dir) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoBrepObject { 
  /// <summary>
  /// Brep throws through IRhinoBrepObject.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnBrep global::MIROZO.Rhino.IRhinoBrepObject.Brep() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoSurfaceObject { 
  /// <summary>
  /// MRhinoSurfaceObject carries both IRhinoSurfaceObject.Surface and its own
  /// IRhinoBrepObject.Brep; both throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.Rhino.IRhinoSurfaceObject.Surface() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrep global::MIROZO.Rhino.IRhinoBrepObject.Brep() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MArgsRhinoGetTube { 
  /// <summary>
  /// Both tube fields throw on read.
  /// </summary>
  double global::MIROZO.Rhino.IArgsRhinoGetTube.m_dSecondRadius { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IArgsRhinoGetTube.m_dHeight { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoDocProperties { 
  /// <summary>
  /// Every document property getter throws, including both named-view and both named-plane lookups.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.Rhino.IRhinoDocProperties.ModelBasepoint() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnEarthAnchorPoint global::MIROZO.Rhino.IRhinoDocProperties.EarthAnchorPoint() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dmIOSettings global::MIROZO.Rhino.IRhinoDocProperties.IOSettings() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn3dmConstructionPlane global::MIROZO.Rhino.IRhinoDocProperties.NamedConstructionPlane(string name) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn3dmConstructionPlane global::MIROZO.Rhino.IRhinoDocProperties.NamedConstructionPlane(int index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn3dmView global::MIROZO.Rhino.IRhinoDocProperties.NamedView(string name) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn3dmView global::MIROZO.Rhino.IRhinoDocProperties.NamedView(int index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoDocProperties.CurrentColor() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoDocProperties.AmbientLightColor() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoDocProperties.AmbientLightColor(bool from_doc) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoDocProperties.BackgroundColor() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.Rhino.IRhinoDocProperties.BackgroundColor(bool from_doc) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurveLeafBox { 
  /// <summary>
  /// Every curve leaf box member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCurveLeafBox.PointAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnLine global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_M { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnPlaneEquation global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_e { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_e0 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_e1 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_r { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_bValid { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_bMono { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_bDegen { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnCurveLeafBox.m_bRes { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGDIPath { 
  /// <summary>
  /// Both path arrays and Point throw for every idx.
  /// </summary>
  System.Drawing.Point[] global::MIROZO.Rhino.IRhinoGDIPath.m_points { get { throw new NotImplementedException(); } }
  byte[] global::MIROZO.Rhino.IRhinoGDIPath.m_types { get { throw new NotImplementedException(); } }
  System.Drawing.Point global::MIROZO.Rhino.IRhinoGDIPath.Point(int idx) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoCopyGripsHelper { 
  /// <summary>
  /// Every copy-grips field and the indexer throw.
  /// </summary>
  global::MIROZO.Rhino.IRhinoGripObject.GRIP_TYPE global::MIROZO.Rhino.IRhinoCopyGripsHelper.m_grip_type { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoCopyGripsHelper.m_grip_count { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoCopyGripsHelper.this[int index1] { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayint global::MIROZO.Rhino.IRhinoCopyGripsHelper.m_cv_grip_index { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBezierCurve { 
  /// <summary>
  /// Every IOnBezierCurve member on OnBezierCurve throws.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_is_rat { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_order { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_cv_stride { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_cv_capacity { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnBezierCurve.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnBezierCurve.Domain() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBezierCurve.PointAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnBezierCurve.DerivativeAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnBezierCurve.TangentAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnBezierCurve.CurvatureAt(double t) { throw new NotImplementedException(); }
  /// <summary>
  /// The three GetClosestPoint overloads share no code; each throws before t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double t, double maximum_distance) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double t, double maximum_distance, global::MIROZO.OpenNURBS.IOnInterval sub_domain) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetLocalClosestPoint overloads throw before t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double seed_parameter, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double seed_parameter, ref double t, global::MIROZO.OpenNURBS.IOnInterval sub_domain) { throw new NotImplementedException(); }
  /// <summary>
  /// The GetLocalCurveIntersection overloads throw before this_t or other_t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalCurveIntersection(global::MIROZO.OpenNURBS.IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalCurveIntersection(global::MIROZO.OpenNURBS.IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t, global::MIROZO.OpenNURBS.IOnInterval this_domain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalCurveIntersection(global::MIROZO.OpenNURBS.IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t, global::MIROZO.OpenNURBS.IOnInterval this_domain, global::MIROZO.OpenNURBS.IOnInterval other_domain) { throw new NotImplementedException(); }
  /// <summary>
  /// The GetLocalSurfaceIntersection overloads throw before t, u or v is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, global::MIROZO.OpenNURBS.IOnInterval tdomain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, global::MIROZO.OpenNURBS.IOnInterval tdomain, global::MIROZO.OpenNURBS.IOnInterval udomain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, global::MIROZO.OpenNURBS.IOnInterval tdomain, global::MIROZO.OpenNURBS.IOnInterval udomain, global::MIROZO.OpenNURBS.IOnInterval vdomain) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoTextDot { 
  /// <summary>
  /// Point throws through IRhinoTextDot.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.Rhino.IRhinoTextDot.Point() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPickContext { 
  /// <summary>
  /// Every pick context property throws on read.
  /// </summary>
  global::MIROZO.Rhino.IRhinoPickContext.pick_style global::MIROZO.Rhino.IRhinoPickContext.Style { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoPickContext.pick_mode global::MIROZO.Rhino.IRhinoPickContext.Mode { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.ValueTypes.Line global::MIROZO.Rhino.IRhinoPickContext.PickChord { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnClippingRegion global::MIROZO.Rhino.IRhinoPickContext.PickRegion { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPickContext.SetClippingPlanes { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.ValueTypes.Xform global::MIROZO.Rhino.IRhinoPickContext.ModelXform { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPickContext.ModelXformIsIdentity { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoPickContext.ModelXformDeterminant { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPickContext.SkipSelected { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPickContext.SkipUnselected { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoGetObject global::MIROZO.Rhino.IRhinoPickContext.RhGetObject { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPickContext.PickGroups { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoPickContext.SubSelect { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Every Pick method throws before its ref outputs are written, so depth and distance keep the
  /// caller's values.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPickContext.PickBox(global::MIROZO.OpenNURBS.ValueTypes.BoundingBox bbox, ref bool boxInsidePickFrustum) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPickContext.PickPoint(global::MIROZO.OpenNURBS.ValueTypes.Point3d point, ref double depth, ref double distance) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPickContext.PickPointCloud(global::MIROZO.OpenNURBS.IArrayOn3dPoint points, ref int point_index, ref double depth, ref double distance) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPickContext.PickLine(global::MIROZO.OpenNURBS.ValueTypes.Line line, ref double t, ref double depth, ref double distance) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPickContext.PickBezier(global::MIROZO.OpenNURBS.IOnBezierCurve bezier_curve, ref double t, ref double depth, ref double distance) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPickContext.PickNurbsCurve(global::MIROZO.OpenNURBS.IOnNurbsCurve nurbs_curve, ref double t, ref double depth, ref double distance) { throw new NotImplementedException(); }
  /// <summary>
  /// PickMesh throws before any hit value or vef_flag/vef_index is written.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoPickContext.PickMesh(global::MIROZO.OpenNURBS.IOnMesh mesh, int pick_style, ref global::MIROZO.OpenNURBS.ValueTypes.Point3d hit_point, ref global::MIROZO.OpenNURBS.ValueTypes.Point2d hit_srf_uv, ref global::MIROZO.OpenNURBS.ValueTypes.Point2d hit_tex_st, ref double depth, ref double distance, ref int vef_flag, ref int vef_index) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoPickContext.PickLight(global::MIROZO.OpenNURBS.IOnLight light, ref global::MIROZO.OpenNURBS.ValueTypes.Point3d hit_point, ref double depth, ref double distance) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLayer { 
  /// <summary>
  /// Every IRhinoLayer member here throws, ParentLayer for either flag.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoLayer.m_sort_index { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoLayer.m_sublayer_bVisible { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoLayer.m_sublayer_bLocked { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoLayer global::MIROZO.Rhino.IRhinoLayer.ParentLayer(bool bRootLevelParent) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurfaceLeafBox { 
  /// <summary>
  /// Every surface leaf box member throws.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnSurfaceLeafBox.get_m_h(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOnSurfaceLeafBox.this[int index1] { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnSurfaceLeafBox.m_bValid { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnSurfaceLeafBox.m_bMono { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnSurfaceLeafBox.m_bDegen { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnSurfaceLeafBox.m_bPlane { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnSurfaceLeafBox.PointAt(double s, double t) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnArc { 
  /// <summary>
  /// Every IOnArc member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnArc.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnArc.Domain() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnArc.DomainRadians() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnArc.DomainDegrees() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnArc.StartPoint() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnArc.MidPoint() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnArc.EndPoint() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnArc.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref ClosestPointTo and both parameter converters throw before their ref result is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnArc.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnArc.GetRadianFromNurbFormParameter(double nurbs_parameter, ref double arc_radians_parameter) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnArc.GetNurbFormParameterFromRadian(double arc_radians_parameter, ref double nurbs_parameter) { throw new NotImplementedException(); }
  /// <summary>
  /// OnArc also carries the IOnCircle members explicitly; an IOnCircle reference to an arc reaches
  /// these.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnPlane global::MIROZO.OpenNURBS.IOnCircle.plane { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnCircle.radius { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnCircle.IsInPlane(global::MIROZO.OpenNURBS.IOnPlane arg1) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnCircle.IsInPlane(global::MIROZO.OpenNURBS.IOnPlane arg1, double arg2) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnCircle.Diameter() { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnCircle.Circumference() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnCircle.Center() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOnCircle.Normal() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnCircle.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCircle.PointAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnCircle.DerivativeAt(int derivative, double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnCircle.TangentAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCircle.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint point) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref ClosestPointTo on the circle side throws before t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnCircle.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint point, ref double t) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnCircle.EquationAt(global::MIROZO.OpenNURBS.IOn2dPoint plane_point) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dVector global::MIROZO.OpenNURBS.IOnCircle.GradientAt(global::MIROZO.OpenNURBS.IOn2dPoint plane_point) { throw new NotImplementedException(); }
  /// <summary>
  /// Both circle parameter converters throw before their ref result is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnCircle.GetRadianFromNurbFormParameter(double nurbs_parameter, ref double circle_radians_parameter) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnCircle.GetNurbFormParameterFromRadian(double circle_radians_parameter, ref double nurbs_parameter) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurfaceTreeNode { 
  /// <summary>
  /// Every IOnSurfaceTreeNode member on OnSurfaceTreeNode throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.this[int index1] { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_bbox { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_treesn { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_nodesn { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_nodetype { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_nodemem { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_bezmem { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Both FindLeaf overloads throw for every s and t.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.FindLeaf(double s, double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.FindLeaf(double s, double t, int quadrant) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.NextLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.PrevLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.TreeContaining(global::MIROZO.OpenNURBS.IOnInterval Urange, global::MIROZO.OpenNURBS.IOnInterval Vrange) { throw new NotImplementedException(); }
  /// <summary>
  /// All four neighbour getters throw.
  /// </summary>
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.NorthNode() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.SouthNode() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.EastNode() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.WestNode() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPolyEdge { 
  /// <summary>
  /// Every IRhinoPolyEdge member throws, each at-t getter for every t.
  /// </summary>
  global::MIROZO.Rhino.MRhinoPolyEdgeSegment global::MIROZO.Rhino.IRhinoPolyEdge.PolyEdgeSegmentCurve(int segment_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepEdge global::MIROZO.Rhino.IRhinoPolyEdge.EdgeAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepTrim global::MIROZO.Rhino.IRhinoPolyEdge.TrimAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrep global::MIROZO.Rhino.IRhinoPolyEdge.BrepAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepFace global::MIROZO.Rhino.IRhinoPolyEdge.FaceAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.Rhino.IRhinoPolyEdge.SurfaceAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.Rhino.IRhinoPolyEdge.SurfaceParameter(double t) { throw new NotImplementedException(); }
  /// <summary>
  /// MRhinoPolyEdge also carries the IOnPolyCurve members; each throws.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnPolyCurve.Dimension() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolyCurve.IsDeformable() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolyCurve.IsMorphable() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnPolyCurve.Count() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurve global::MIROZO.OpenNURBS.IOnPolyCurve.SegmentCurve(int segment_index) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnPolyCurve.SegmentCurveParameter(double polycurve_parameter) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnPolyCurve.PolyCurveParameter(int segment_index, double segmentcurve_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnPolyCurve.SegmentDomain(int segment_index) { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnPolyCurve.SegmentIndex(double polycurve_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurve global::MIROZO.OpenNURBS.IOnPolyCurve.FirstSegmentCurve() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurve global::MIROZO.OpenNURBS.IOnPolyCurve.LastSegmentCurve() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnPolyCurve.HasGap() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolyCurve.IsNested() { throw new NotImplementedException(); }
  /// <summary>
  /// ParameterSearch throws before index is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnPolyCurve.ParameterSearch(double t, ref int index, bool bEnableSnap) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnCurve[] global::MIROZO.OpenNURBS.IOnPolyCurve.SegmentCurves() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IArraydouble global::MIROZO.OpenNURBS.IOnPolyCurve.SegmentParameters() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3fPointArray { 
  /// <summary>
  /// Both GetBBox overloads throw before boxmin or boxmax is touched.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn3fPointArray.GetBBox(float[] boxmin, float[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3fPointArray.GetBBox(float[] boxmin, float[] boxmax, int bGrowBox) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurfaceTree { 
  /// <summary>
  /// The three tree getters throw.
  /// </summary>
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTree.Root() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTree.FirstLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTree.LastLeaf() { throw new NotImplementedException(); }
  /// <summary>
  /// OnSurfaceTree carries its own explicit IOnSurfaceTreeNode members, separate from
  /// OnSurfaceTreeNode's; they throw the same way.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.this[int index1] { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_bbox { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_treesn { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_nodesn { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_nodetype { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_nodemem { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.m_bezmem { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.FindLeaf(double s, double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.FindLeaf(double s, double t, int quadrant) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.NextLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.PrevLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.TreeContaining(global::MIROZO.OpenNURBS.IOnInterval Urange, global::MIROZO.OpenNURBS.IOnInterval Vrange) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.NorthNode() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.SouthNode() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.EastNode() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnSurfaceTreeNode.WestNode() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmConstructionPlaneGridDefaults { 
  /// <summary>
  /// Every grid default throws on read.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOn3dmConstructionPlaneGridDefaults.m_snap_spacing { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmConstructionPlaneGridDefaults.m_grid_line_count { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmConstructionPlaneGridDefaults.m_grid_thick_frequency { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOn3dmConstructionPlaneGridDefaults.m_bShowGrid { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOn3dmConstructionPlaneGridDefaults.m_bShowGridAxes { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOn3dmConstructionPlaneGridDefaults.m_bShowWorldAxes { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTextureMapping { 
  /// <summary>
  /// Every IOnTextureMapping field and both Evaluate overloads throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnTextureMapping.TYPE global::MIROZO.OpenNURBS.IOnTextureMapping.m_type { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTextureMapping.PROJECTION global::MIROZO.OpenNURBS.IOnTextureMapping.m_projection { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTextureMapping.TEXTURE_SPACE global::MIROZO.OpenNURBS.IOnTextureMapping.m_texture_space { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnTextureMapping.m_bCapped { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnTextureMapping.PointTransform { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnTextureMapping.NormalTransform { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnTextureMapping.m_uvw { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Both Evaluate overloads throw before T is touched.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnTextureMapping.Evaluate(global::MIROZO.OpenNURBS.IOn3dPoint P, global::MIROZO.OpenNURBS.IOn3dVector N, global::MIROZO.OpenNURBS.On3dPoint T, global::MIROZO.OpenNURBS.IOnXform P_xform, global::MIROZO.OpenNURBS.IOnXform N_xform) { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnTextureMapping.Evaluate(global::MIROZO.OpenNURBS.IOn3dPoint P, global::MIROZO.OpenNURBS.IOn3dVector N, global::MIROZO.OpenNURBS.On3dPoint T) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoTextureMapping { 
  /// <summary>
  /// Both index fields throw through IRhinoTextureMapping.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoTextureMapping.m_sort_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoTextureMapping.m_remap_index { get { throw new NotImplementedException(); } }
  /// <summary>
  /// MRhinoTextureMapping also carries its own IOnTextureMapping members, which throw like
  /// OnTextureMapping's.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnTextureMapping.TYPE global::MIROZO.OpenNURBS.IOnTextureMapping.m_type { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTextureMapping.PROJECTION global::MIROZO.OpenNURBS.IOnTextureMapping.m_projection { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTextureMapping.TEXTURE_SPACE global::MIROZO.OpenNURBS.IOnTextureMapping.m_texture_space { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnTextureMapping.m_bCapped { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnTextureMapping.PointTransform { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnTextureMapping.NormalTransform { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnTextureMapping.m_uvw { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnTextureMapping.Evaluate(global::MIROZO.OpenNURBS.IOn3dPoint P, global::MIROZO.OpenNURBS.IOn3dVector N, global::MIROZO.OpenNURBS.On3dPoint T, global::MIROZO.OpenNURBS.IOnXform P_xform, global::MIROZO.OpenNURBS.IOnXform N_xform) { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnTextureMapping.Evaluate(global::MIROZO.OpenNURBS.IOn3dPoint P, global::MIROZO.OpenNURBS.IOn3dVector N, global::MIROZO.OpenNURBS.On3dPoint T) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnEvaluator { 
  /// <summary>
  /// Every evaluator field and Domain throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnEvaluator.m_parameter_count { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnEvaluator.m_value_count { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnInterval global::MIROZO.OpenNURBS.IOnEvaluator.m_domain { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArraybool global::MIROZO.OpenNURBS.IOnEvaluator.m_bPeriodicParameter { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnEvaluator.Domain(int parameter_index) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGroupObject { 
  /// <summary>
  /// Group and both Member overloads throw.
  /// </summary>
  global::MIROZO.Rhino.IRhinoGroup global::MIROZO.Rhino.IRhinoGroupObject.Group() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.MRhinoObject global::MIROZO.Rhino.IRhinoGroupObject.Member(int arg1) { throw new NotImplementedException(); }
  global::MIROZO.Rhino.MRhinoObject global::MIROZO.Rhino.IRhinoGroupObject.Member(global::MIROZO.OpenNURBS.IOnCOMPONENT_INDEX arg1) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoAngularDimension { 
  /// <summary>
  /// The angular dimension field throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnAngularDimension2 global::MIROZO.Rhino.IRhinoAngularDimension.m_angular_dimension { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Explode throws before output_text or output_curves is assigned.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoAngularDimension.Explode(out global::MIROZO.OpenNURBS.OnTextEntity2[] output_text, out global::MIROZO.OpenNURBS.OnCurve[] output_curves) { throw new NotImplementedException(); }
  /// <summary>
  /// MRhinoAngularDimension carries its own IRhinoAnnotationObject members; an
  /// IRhinoAnnotationObject reference to it reaches these.
  /// </summary>
  global::MIROZO.Rhino.IRhinoText global::MIROZO.Rhino.IRhinoAnnotationObject.m_text { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.Rhino.IRhinoAnnotationObject.Point(int index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnAnnotation2 global::MIROZO.Rhino.IRhinoAnnotationObject.Annotation() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.IRhinoText global::MIROZO.Rhino.IRhinoAnnotationObject.Text() { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoAnnotationObject.FormatDimensionDistanceString(double measured_length, ref string formatted_string) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoAnnotationObject.FormatDimensionAngleString(double measured_angle, ref string formatted_string) { throw new NotImplementedException(); }
  bool global::MIROZO.Rhino.IRhinoAnnotationObject.ExplodeArrow(global::MIROZO.OpenNURBS.IOn2dPoint tip, global::MIROZO.OpenNURBS.IOn2dVector dir, out global::MIROZO.OpenNURBS.OnCurve[] curves) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnTextEntity2 global::MIROZO.Rhino.IRhinoAnnotationObject.TextEntity(global::MIROZO.OpenNURBS.IOnViewport pVp) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MDisplayAttributeMaterial { 
  /// <summary>
  /// Every display material field throws on read.
  /// </summary>
  bool global::MIROZO.Rhino.IDisplayAttributeMaterial.m_bOverrideObjectColor { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IDisplayAttributeMaterial.m_bFlatShaded { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IDisplayAttributeMaterial.m_nShineIntensity { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IDisplayAttributeMaterial.m_nLuminosity { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayint global::MIROZO.Rhino.IDisplayAttributeMaterial.m_nTextureUnit { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IDisplayAttributeMaterial.m_nEmapUnit { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IDisplayAttributeMaterial.m_nBumpUnit { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IDisplayAttributeMaterial.m_nTransUnit { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMappingChannel { 
  /// <summary>
  /// All three mapping channel fields throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnMappingChannel.m_mapping_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMappingChannel.m_mapping_channel_id { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnMappingChannel.m_object_xform { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLayerTable { 
  /// <summary>
  /// Both GetSortedList overloads throw before sorted_list is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoLayerTable.GetSortedList(out global::MIROZO.Rhino.IRhinoLayer[] sorted_list) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoLayerTable.GetSortedList(out global::MIROZO.Rhino.IRhinoLayer[] sorted_list, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetUnusedLayerName overloads throw before layer_name is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoLayerTable.GetUnusedLayerName(ref string layer_name) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoLayerTable.GetUnusedLayerName(ref string layer_name, bool bIgnoreDeleted) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGripsEnabler { 
  /// <summary>
  /// m_grips_id throws on read.
  /// </summary>
  System.Guid global::MIROZO.Rhino.IRhinoGripsEnabler.m_grips_id { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMappingRef { 
  /// <summary>
  /// The channel array and both MappingChannel lookups throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IArrayOnMappingChannel global::MIROZO.OpenNURBS.IOnMappingRef.m_mapping_channels { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnMappingChannel global::MIROZO.OpenNURBS.IOnMappingRef.MappingChannel(ref System.Guid mapping_id) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnMappingChannel global::MIROZO.OpenNURBS.IOnMappingRef.MappingChannel(int mapping_channel_id) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnClippingPlane { 
  /// <summary>
  /// All three clipping plane fields throw.
  /// </summary>
  System.Guid[] global::MIROZO.OpenNURBS.IOnClippingPlane.m_viewport_ids { get { throw new NotImplementedException(); } }
  System.Guid global::MIROZO.OpenNURBS.IOnClippingPlane.m_plane_id { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnClippingPlane.m_bEnabled { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoFontTable { 
  /// <summary>
  /// All four FindFont overloads throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoFontTable.FindFont(System.Guid material_id) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoFontTable.FindFont(System.Guid material_id, bool bIgnoreDeletedFonts) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoFontTable.FindFont(string name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoFontTable.FindFont(string name, bool bIgnoreDeletedFonts) { throw new NotImplementedException(); }
  /// <summary>
  /// GetUnusedFontName throws before result is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoFontTable.GetUnusedFontName(ref string result) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetSortedList overloads throw before sorted_list is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoFontTable.GetSortedList(out global::MIROZO.Rhino.IRhinoFont[] sorted_list) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoFontTable.GetSortedList(out global::MIROZO.Rhino.IRhinoFont[] sorted_list, bool bIgnoreDeleted) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPolynomialSurface { 
  /// <summary>
  /// Every polynomial surface member throws, get_m_order and the indexer for every index.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnPolynomialSurface.m_is_rat { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPolynomialSurface.get_m_order(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn4dPointArray global::MIROZO.OpenNURBS.IOnPolynomialSurface.m_cv { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnPolynomialSurface.this[int index1] { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoAppMouseSettings { 
  /// <summary>
  /// Every mouse setting throws on read.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_right_mouse_down_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_middle_mouse_down_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_left_mouse_move_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_right_mouse_move_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_middle_mouse_move_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_left_mouse_up_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_right_mouse_up_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_middle_mouse_up_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_left_mouse_dblclk_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_right_mouse_dblclk_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_middle_mouse_dblclk_remap { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_mouse_move_tol { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_mouse_move_grip_tol { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoAppMouseSettings.m_mouse_move_object_tol { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppMouseSettings.m_bEnableSelectedObjectDrag { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppMouseSettings.m_bEnableUnselectedObjectDrag { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppMouseSettings.m_bEnableSelectedGripDrag { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoAppMouseSettings.m_bEnableUnselectedGripDrag { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoBitmap { 
  /// <summary>
  /// Every IRhinoBitmap member throws; the Dib overload that takes a dib throws without touching
  /// it.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoBitmap.m_remap_index { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.MRhinoDib global::MIROZO.Rhino.IRhinoBitmap.Dib() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.MRhinoDib global::MIROZO.Rhino.IRhinoBitmap.Dib(global::MIROZO.Rhino.MRhinoDib dib) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBitmap global::MIROZO.Rhino.IRhinoBitmap.Bitmap() { throw new NotImplementedException(); }
  /// <summary>
  /// ExportToFile throws before anything is written to fullpath.
  /// </summary>
  bool global::MIROZO.Rhino.IRhinoBitmap.ExportToFile(string fullpath) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMeshTopology { 
  /// <summary>
  /// Every mesh topology member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IArrayint global::MIROZO.OpenNURBS.IOnMeshTopology.m_topv_map { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnMeshTopologyVertex global::MIROZO.OpenNURBS.IOnMeshTopology.m_topv { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnMeshTopologyEdge global::MIROZO.OpenNURBS.IOnMeshTopology.m_tope { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnMeshTopologyFace global::MIROZO.OpenNURBS.IOnMeshTopology.m_topf { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3fPoint global::MIROZO.OpenNURBS.IOnMeshTopology.TopVertexPoint(int topv_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnLine global::MIROZO.OpenNURBS.IOnMeshTopology.TopEdgeLine(int tope_index) { throw new NotImplementedException(); }
  /// <summary>
  /// GetTopFaceVertices throws before arg2 is filled.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnMeshTopology.GetTopFaceVertices(int arg1, int[] arg2) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnHatchLoop { 
  /// <summary>
  /// Curve throws through IOnHatchLoop.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurve global::MIROZO.OpenNURBS.IOnHatchLoop.Curve() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoContourInput { 
  /// <summary>
  /// Every contour input field throws on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.Rhino.IRhinoContourInput.m_basept { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.Rhino.IRhinoContourInput.m_endpt { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoContourInput.m_interval { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoContourInput.m_limit_range { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoContourInput.m_AssignLayerBy { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoContourInput.m_JoinCurves { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoContourInput.m_bAddOutputToDocument { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoContourInput.m_bGroupByContourPlane { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhinoContourInput.m_bShowCount { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoContourInput.m_CountIncrement { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMorphControl { 
  /// <summary>
  /// Control throws through IRhinoMorphControl.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnMorphControl global::MIROZO.Rhino.IRhinoMorphControl.Control() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnRayShooter { 
  /// <summary>
  /// m_curve_tree throws on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurveTree global::MIROZO.OpenNURBS.IOnRayShooter.m_curve_tree { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepFaceSideArray { 
  /// <summary>
  /// First, Last and the indexer throw, whether or not the array is empty.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnBrepFaceSide global::MIROZO.OpenNURBS.IOnBrepFaceSideArray.First() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepFaceSide global::MIROZO.OpenNURBS.IOnBrepFaceSideArray.Last() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepFaceSide global::MIROZO.OpenNURBS.IOnBrepFaceSideArray.this[int index] { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhCurveAttributes { 
  /// <summary>
  /// All three curve attribute fields throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhCurveAttributes.m_nThickness { get { throw new NotImplementedException(); } }
  uint global::MIROZO.Rhino.IRhCurveAttributes.m_nPattern { get { throw new NotImplementedException(); } }
  bool global::MIROZO.Rhino.IRhCurveAttributes.m_bClip { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepFaceSide { 
  /// <summary>
  /// Every face side member throws.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnBrepFaceSide.m_faceside_index { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBrep global::MIROZO.OpenNURBS.IOnBrepFaceSide.Brep() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBrepRegionTopology global::MIROZO.OpenNURBS.IOnBrepFaceSide.RegionTopology() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBrepRegion global::MIROZO.OpenNURBS.IOnBrepFaceSide.Region() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBrepFace global::MIROZO.OpenNURBS.IOnBrepFaceSide.Face() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnBrepFaceSide.RegionIndex { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBrepFaceSide.FaceIndex { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBrepFaceSide.m_srf_dir { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoHatch { 
  /// <summary>
  /// Hatch throws through IRhinoHatch.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnHatch global::MIROZO.Rhino.IRhinoHatch.Hatch() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGripDirections { 
  /// <summary>
  /// Both grip direction vectors throw on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.Rhino.IRhinoGripDirections.m_Y { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.Rhino.IRhinoGripDirections.m_Z { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMaterialTable { 
  /// <summary>
  /// All four FindMaterial overloads throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoMaterialTable.FindMaterial(System.Guid material_id) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoMaterialTable.FindMaterial(System.Guid material_id, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoMaterialTable.FindMaterial(string material_name) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoMaterialTable.FindMaterial(string material_name, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// All four GetMaterials overloads throw before front_material or back_material is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoMaterialTable.GetMaterials(global::MIROZO.OpenNURBS.IOnMaterialRef material_ref, out global::MIROZO.Rhino.IRhinoMaterial front_material, out global::MIROZO.Rhino.IRhinoMaterial back_material) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoMaterialTable.GetMaterials(System.Guid plugin_id, global::MIROZO.OpenNURBS.IOnRenderingAttributes rendering_attributes, out global::MIROZO.Rhino.IRhinoMaterial front_material, out global::MIROZO.Rhino.IRhinoMaterial back_material) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoMaterialTable.GetMaterials(System.Guid plugin_id, global::MIROZO.OpenNURBS.IOn3dmObjectAttributes object_attributes, out global::MIROZO.Rhino.IRhinoMaterial front_material, out global::MIROZO.Rhino.IRhinoMaterial back_material) { throw new NotImplementedException(); }
  void global::MIROZO.Rhino.IRhinoMaterialTable.GetMaterials(System.Guid plugin_id, global::MIROZO.OpenNURBS.IOnLayer layer, out global::MIROZO.Rhino.IRhinoMaterial front_material, out global::MIROZO.Rhino.IRhinoMaterial back_material) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMMX_POINT { 
  /// <summary>
  /// Every mesh intersection point field throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnMESH_POINT global::MIROZO.OpenNURBS.IOnMMX_POINT.m_A { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnMESH_POINT global::MIROZO.OpenNURBS.IOnMMX_POINT.m_B { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnMMX_POINT.TYPE global::MIROZO.OpenNURBS.IOnMMX_POINT.m_type { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnMMX_POINT.m_sn { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMMX_POINT.m_overlap_sn { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMMX_POINT.m_MMX_Set_ID { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3fPoint global::MIROZO.OpenNURBS.IOnMMX_POINT.m_MMX_Set_PT { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMMX_POINT.m_MeshVertex_ID { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLayerNode { 
  /// <summary>
  /// All four layer node fields throw.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoLayerNode.m_child_count { get { throw new NotImplementedException(); } }
  int[] global::MIROZO.Rhino.IRhinoLayerNode.m_child_list { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoLayerNode.m_parent_count { get { throw new NotImplementedException(); } }
  int[] global::MIROZO.Rhino.IRhinoLayerNode.m_parent_list { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoBitmapTable { 
  /// <summary>
  /// The indexer throws for every index, and every lookup throws too.
  /// </summary>
  global::MIROZO.Rhino.IRhinoBitmap global::MIROZO.Rhino.IRhinoBitmapTable.this[int index] { get { throw new NotImplementedException(); } }
  global::MIROZO.Rhino.IRhinoBitmap global::MIROZO.Rhino.IRhinoBitmapTable.FindBitmap(System.Guid bitmap_id) { throw new NotImplementedException(); }
  global::MIROZO.Rhino.IRhinoBitmap global::MIROZO.Rhino.IRhinoBitmapTable.FindBitmap(System.Guid bitmap_id, bool bIgnoreDeleted) { throw new NotImplementedException(); }
  /// <summary>
  /// Both Bitmap overloads throw, whatever bLoadFromFile is.
  /// </summary>
  global::MIROZO.Rhino.IRhinoBitmap global::MIROZO.Rhino.IRhinoBitmapTable.Bitmap(string bitmap_filename) { throw new NotImplementedException(); }
  global::MIROZO.Rhino.IRhinoBitmap global::MIROZO.Rhino.IRhinoBitmapTable.Bitmap(string bitmap_filename, bool bLoadFromFile) { throw new NotImplementedException(); }
  /// <summary>
  /// GetSortedList throws before sorted_list is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoBitmapTable.GetSortedList(out global::MIROZO.Rhino.IRhinoBitmap[] sorted_list) { throw new NotImplementedException(); }
  /// <summary>
  /// Both ExportToFiles overloads throw before anything is written to dirpath.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoBitmapTable.ExportToFiles(string dirpath) { throw new NotImplementedException(); }
  int global::MIROZO.Rhino.IRhinoBitmapTable.ExportToFiles(string dirpath, int overwrite) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On2fPointArray { 
  /// <summary>
  /// Both GetBBox overloads throw before boxmin or boxmax is touched.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn2fPointArray.GetBBox(float[] boxmin, float[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn2fPointArray.GetBBox(float[] boxmin, float[] boxmax, int bGrowBox) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCylinder { 
  /// <summary>
  /// Every IOnCylinder member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.OnCircle global::MIROZO.OpenNURBS.IOnCylinder.CircleAt(double linear_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnLine global::MIROZO.OpenNURBS.IOnCylinder.LineAt(double angular_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCylinder.PointAt(double arg1, double arg2) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCylinder.NormalAt(double arg1, double arg2) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCylinder.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint arg1) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref ClosestPointTo throws before arg2 or arg3 is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnCylinder.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint arg1, ref double arg2, ref double arg3) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnRevSurface global::MIROZO.OpenNURBS.IOnCylinder.RevSurfaceForm() { throw new NotImplementedException(); }
  /// <summary>
  /// The RevSurfaceForm that takes srf throws without touching it.
  /// </summary>
  global::MIROZO.OpenNURBS.OnRevSurface global::MIROZO.OpenNURBS.IOnCylinder.RevSurfaceForm(global::MIROZO.OpenNURBS.OnRevSurface srf) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnCylinder.this[int index1] { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPlugInRef { 
  /// <summary>
  /// Every plug-in reference field throws on read.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnPlugInRef.m_plugin_type { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPlugInRef.m_plugin_platform { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPlugInRef.m_plugin_sdk_version { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPlugInRef.m_plugin_sdk_service_release { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_plugin_name { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_plugin_version { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_plugin_filename { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_organization { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_address { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_country { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_phone { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_email { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_website { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_updateurl { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnPlugInRef.m_developer_fax { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MDisplayAttrsMgrList { 
  /// <summary>
  /// First, Last and the indexer throw.
  /// </summary>
  global::MIROZO.Rhino.IDisplayAttrsMgrListDesc global::MIROZO.Rhino.IDisplayAttrsMgrList.First() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.IDisplayAttrsMgrListDesc global::MIROZO.Rhino.IDisplayAttrsMgrList.Last() { throw new NotImplementedException(); }
  global::MIROZO.Rhino.IDisplayAttrsMgrListDesc global::MIROZO.Rhino.IDisplayAttrsMgrList.this[int index] { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoCageObject { 
  /// <summary>
  /// Cage throws through IRhinoCageObject.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnNurbsCage global::MIROZO.Rhino.IRhinoCageObject.Cage() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPointGrid { 
  /// <summary>
  /// Point throws for every arg1 and arg2.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPointGrid.Point(int arg1, int arg2) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLineCurve { 
  /// <summary>
  /// Every line curve member throws, both IsShort overloads included.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnLine global::MIROZO.OpenNURBS.IOnLineCurve.m_line { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnLineCurve.m_t { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnLineCurve.m_dim { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnLineCurve.Dimension() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnLineCurve.IsDeformable() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnLineCurve.IsMorphable() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnLineCurve.IsShort(double tolerance) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnLineCurve.IsShort(double tolerance, global::MIROZO.OpenNURBS.IOnInterval sub_domain) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmIOSettings { 
  /// <summary>
  /// m_idef_link_update throws on read.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOn3dmIOSettings.m_idef_link_update { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnEarthAnchorPoint { 
  /// <summary>
  /// All five anchor point fields throw.
  /// </summary>
  System.Guid global::MIROZO.OpenNURBS.IOnEarthAnchorPoint.m_id { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnEarthAnchorPoint.m_name { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnEarthAnchorPoint.m_description { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnEarthAnchorPoint.m_url { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnEarthAnchorPoint.m_url_tag { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPageView { 
  /// <summary>
  /// All three page view members throw.
  /// </summary>
  System.Guid global::MIROZO.Rhino.IRhinoPageView.ActiveDetailObject() { throw new NotImplementedException(); }
  /// <summary>
  /// GetDetailViewObjects throws before details is assigned.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoPageView.GetDetailViewObjects(out global::MIROZO.Rhino.MRhinoDetailViewObject[] details) { throw new NotImplementedException(); }
  /// <summary>
  /// GetPaperSize throws before width or height is written.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoPageView.GetPaperSize(global::MIROZO.OpenNURBS.IOn.unit_system units, ref double width, ref double height) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBezierCage { 
  /// <summary>
  /// Every bezier cage member throws.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBezierCage.m_is_rat { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCage.this[int index1] { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCage.get_m_order(int index1) { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnBezierCage.m_cv_capacity { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnBezierCage.Domain(int arg1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBezierCage.PointAt(global::MIROZO.OpenNURBS.IOn3dPoint rst) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBezierCage.PointAt(double r, double s, double t) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPolynomialCurve { 
  /// <summary>
  /// All four polynomial curve fields throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnPolynomialCurve.m_is_rat { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPolynomialCurve.m_order { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn4dPointArray global::MIROZO.OpenNURBS.IOnPolynomialCurve.m_cv { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnPolynomialCurve.m_domain { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPolylineCurve { 
  /// <summary>
  /// Every polyline curve member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnPolyline global::MIROZO.OpenNURBS.IOnPolylineCurve.m_pline { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArraydouble global::MIROZO.OpenNURBS.IOnPolylineCurve.m_t { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPolylineCurve.m_dim { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPolylineCurve.Dimension() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolylineCurve.IsDeformable() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolylineCurve.IsMorphable() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolylineCurve.IsShort(double tolerance) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolylineCurve.IsShort(double tolerance, global::MIROZO.OpenNURBS.IOnInterval sub_domain) { throw new NotImplementedException(); }
  /// <summary>
  /// ParameterSearch throws before index is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnPolylineCurve.ParameterSearch(double t, ref int index, bool bEnableSnap) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnArcCurve { 
  /// <summary>
  /// Every arc curve member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnArc global::MIROZO.OpenNURBS.IOnArcCurve.m_arc { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnArcCurve.m_t { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnArcCurve.m_dim { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnArcCurve.Dimension() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnArcCurve.IsShort(double tolerance) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnArcCurve.IsShort(double tolerance, global::MIROZO.OpenNURBS.IOnInterval sub_domain) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On2dPointArray { 
  /// <summary>
  /// Both GetBBox overloads throw before boxmin or boxmax is touched.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn2dPointArray.GetBBox(double[] boxmin, double[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn2dPointArray.GetBBox(double[] boxmin, double[] boxmax, int bGrowBox) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSumSurface { 
  /// <summary>
  /// Every sum surface member throws, the indexer for either index.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurve global::MIROZO.OpenNURBS.IOnSumSurface.this[int index] { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOnSumSurface.m_basepoint { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnSumSurface.m_bbox { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnSumSurface.Dimension() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnSumSurface.IsDeformable() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLinearDimension2 { 
  /// <summary>
  /// Both point getters and GetDimensionLineSegments throw.
  /// </summary>
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnLinearDimension2.Dim2dPoint(int point_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnLinearDimension2.Dim3dPoint(int point_index) { throw new NotImplementedException(); }
  /// <summary>
  /// GetDimensionLineSegments throws before a or bInside is written.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnLinearDimension2.GetDimensionLineSegments(System.Drawing.Rectangle gdi_text_rect, int gdi_height_of_I, global::MIROZO.OpenNURBS.IOnXform gdi_to_world, global::MIROZO.OpenNURBS.IOnDimStyle dimstyle, double dimscale, global::MIROZO.OpenNURBS.IOnViewport vp, double[] a, ref bool bInside) { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMeshStlUI { 
  /// <summary>
  /// Every STL mesh UI field throws on read.
  /// </summary>
  int global::MIROZO.Rhino.IRhinoMeshStlUI.m_command_style { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoMeshStlUI.m_mesh_quality { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoMeshStlUI.m_mesh_tolerance { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoMeshStlUI.m_max_edge_length { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoMeshStlUI.m_grid_aspect_ratio { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoMeshStlUI.m_grid_min_count { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoMeshStlUI.m_refine_angle { get { throw new NotImplementedException(); } }
  double global::MIROZO.Rhino.IRhinoMeshStlUI.m_relative_tolerance { get { throw new NotImplementedException(); } }
  int global::MIROZO.Rhino.IRhinoMeshStlUI.m_detailed_dlg { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoMeshStlUI.m_tolerance_str { get { throw new NotImplementedException(); } }
  string global::MIROZO.Rhino.IRhinoMeshStlUI.m_title_str { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepTrimPoint { 
  /// <summary>
  /// Both trim point fields throw.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnBrepTrimPoint.Parameter { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnBrepTrimPoint.Error { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dPointArray { 
  /// <summary>
  /// Every IOn3dPointArray member on On3dPointArray throws.
  /// </summary>
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOn3dPointArray.BoundingBox() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetBBox(double[] boxmin, double[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetBBox(double[] boxmin, double[] boxmax, int bGrowBox) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetClosestPoint overloads throw before closest_point_index is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref int closest_point_index) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref int closest_point_index, double maximum_distance) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnX_EVENT { 
  /// <summary>
  /// Every event field and getter throws, for every index.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnX_EVENT.TYPE global::MIROZO.OpenNURBS.IOnX_EVENT.m_type { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_a(int index1) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_b(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnX_EVENT.DIRECTION global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_dirA(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnX_EVENT.DIRECTION global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_dirB(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_cnodeA(int index) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_nodeA_t(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_cnodeB(int index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnSurfaceTreeNode global::MIROZO.OpenNURBS.IOnX_EVENT.get_m_snodeB(int index) { throw new NotImplementedException(); }
  double global::MIROZO.OpenNURBS.IOnX_EVENT.this[int index1] { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnX_EVENT.m_x_eventsn { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurfaceArray { 
  /// <summary>
  /// First, Last and the indexer throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.OpenNURBS.IOnSurfaceArray.First() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.OpenNURBS.IOnSurfaceArray.Last() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.OpenNURBS.IOnSurfaceArray.this[int index] { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepVertex { 
  /// <summary>
  /// Every IOnBrepVertex member throws.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnBrepVertex.m_vertex_index { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayint global::MIROZO.OpenNURBS.IOnBrepVertex.EdgeIndices { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnBrepVertex.m_tolerance { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnCOMPONENT_INDEX global::MIROZO.OpenNURBS.IOnBrepVertex.ComponentIndex() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBrepVertex.Point() { throw new NotImplementedException(); }
  /// <summary>
  /// OnBrepVertex also carries IOnPoint.point, which throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnPoint.point { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On2dVectorArray { 
  /// <summary>
  /// Both GetBBox overloads throw before boxmin or boxmax is touched.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn2dVectorArray.GetBBox(double[] boxmin, double[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn2dVectorArray.GetBBox(double[] boxmin, double[] boxmax, int bGrowBox) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTorus { 
  /// <summary>
  /// Every IOnTorus member throws.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnTorus.major_radius { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnTorus.minor_radius { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnCircle global::MIROZO.OpenNURBS.IOnTorus.MajorCircleRadians(double minor_angle_radians) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCircle global::MIROZO.OpenNURBS.IOnTorus.MajorCircleDegrees(double minor_angle_degrees) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCircle global::MIROZO.OpenNURBS.IOnTorus.MinorCircleRadians(double major_angle_radians) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCircle global::MIROZO.OpenNURBS.IOnTorus.MinorCircleDegrees(double major_angle_degrees) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnTorus.Center() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnTorus.Axis() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnTorus.PointAt(double major_angle_radians, double minor_angle_radians) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnTorus.NormalAt(double major_angle_radians, double minor_angle_radians) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnTorus.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref ClosestPointTo throws before either angle is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnTorus.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point, ref double major_angle_radians, ref double minor_angle_radians) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnRevSurface global::MIROZO.OpenNURBS.IOnTorus.RevSurfaceForm() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnRevSurface global::MIROZO.OpenNURBS.IOnTorus.RevSurfaceForm(global::MIROZO.OpenNURBS.OnRevSurface srf) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepRegionArray { 
  /// <summary>
  /// First, Last and the indexer throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnBrepRegion global::MIROZO.OpenNURBS.IOnBrepRegionArray.First() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepRegion global::MIROZO.OpenNURBS.IOnBrepRegionArray.Last() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBrepRegion global::MIROZO.OpenNURBS.IOnBrepRegionArray.this[int index] { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurveTreeNode { 
  /// <summary>
  /// Every IOnCurveTreeNode member on OnCurveTreeNode throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.FindLeaf(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.FindLeaf(double t, int side) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.NextLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.PrevLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.TreeContaining(global::MIROZO.OpenNURBS.IOnInterval range) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_bbox { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_treesn { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_nodesn { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_nodetype { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_nodemem { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_bezmem { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnClippingRegion { 
  /// <summary>
  /// Every clipping region member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnClippingRegion.m_xform { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnClippingRegion.m_clip_plane_count { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnPlaneEquation global::MIROZO.OpenNURBS.IOnClippingRegion.this[int index] { get { throw new NotImplementedException(); } }
  /// <summary>
  /// GetLineClipPlaneParamters throws before t0 or t1 is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnClippingRegion.GetLineClipPlaneParamters(global::MIROZO.OpenNURBS.IOn4dPoint P0, global::MIROZO.OpenNURBS.IOn4dPoint P1, ref double t0, ref double t1) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLinetypeSegment { 
  /// <summary>
  /// m_seg_type throws on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnLinetypeSegment.eSegType global::MIROZO.OpenNURBS.IOnLinetypeSegment.m_seg_type { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnEmbeddedBitmap { 
  /// <summary>
  /// All three embedded bitmap fields throw.
  /// </summary>
  uint global::MIROZO.OpenNURBS.IOnEmbeddedBitmap.m_sizeof_buffer { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnEmbeddedBitmap.m_free_buffer { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnEmbeddedBitmap.m_biffer_crc32 { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurveTree { 
  /// <summary>
  /// Both leaf getters throw.
  /// </summary>
  global::MIROZO.OpenNURBS.OnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTree.FirstLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTree.LastLeaf() { throw new NotImplementedException(); }
  /// <summary>
  /// OnCurveTree carries its own explicit IOnCurveTreeNode members, separate from
  /// OnCurveTreeNode's; they throw the same way.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.FindLeaf(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.FindLeaf(double t, int side) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.NextLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.PrevLeaf() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnCurveTreeNode global::MIROZO.OpenNURBS.IOnCurveTreeNode.TreeContaining(global::MIROZO.OpenNURBS.IOnInterval range) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_bbox { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_treesn { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_nodesn { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_nodetype { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_nodemem { get { throw new NotImplementedException(); } }
  byte global::MIROZO.OpenNURBS.IOnCurveTreeNode.m_bezmem { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLocalizer { 
  /// <summary>
  /// All three localizer fields throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnLocalizer.m_d { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnLocalizer.m_P { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOnLocalizer.m_V { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnInstanceRef { 
  /// <summary>
  /// All three instance reference fields throw.
  /// </summary>
  System.Guid global::MIROZO.OpenNURBS.IOnInstanceRef.m_instance_definition_uuid { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnInstanceRef.m_xform { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnInstanceRef.m_bbox { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoSdkRender { 
  /// <summary>
  /// RenderReturnCodesToString and ElapsedTime throw before str is assigned.
  /// </summary>
  void global::MIROZO.Rhino.IRhinoSdkRender.RenderReturnCodesToString(global::MIROZO.Rhino.IRhinoSdkRender.RenderReturnCodes code, out string str) { throw new NotImplementedException(); }
  global::MIROZO.Rhino.MRhinoRenderPlugIn global::MIROZO.Rhino.IRhinoSdkRender.PlugIn() { throw new NotImplementedException(); }
  double global::MIROZO.Rhino.IRhinoSdkRender.ElapsedTime(out string str) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmRevisionHistory { 
  /// <summary>
  /// Both revision history fields throw.
  /// </summary>
  string global::MIROZO.OpenNURBS.IOn3dmRevisionHistory.m_sLastEditedBy { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmRevisionHistory.m_revision_count { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurveTreeBezier { 
  /// <summary>
  /// OnCurveTreeBezier carries m_leafbox and its own IOnBezierCurve members; every one throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurveLeafBox global::MIROZO.OpenNURBS.IOnCurveTreeBezier.m_leafbox { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_is_rat { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_order { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_cv_stride { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierCurve.m_cv_capacity { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnBezierCurve.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnBezierCurve.Domain() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBezierCurve.PointAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnBezierCurve.DerivativeAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnBezierCurve.TangentAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnBezierCurve.CurvatureAt(double t) { throw new NotImplementedException(); }
  /// <summary>
  /// These GetClosestPoint overloads throw before t is written, as on OnBezierCurve.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double t, double maximum_distance) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double t, double maximum_distance, global::MIROZO.OpenNURBS.IOnInterval sub_domain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double seed_parameter, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double seed_parameter, ref double t, global::MIROZO.OpenNURBS.IOnInterval sub_domain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalCurveIntersection(global::MIROZO.OpenNURBS.IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalCurveIntersection(global::MIROZO.OpenNURBS.IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t, global::MIROZO.OpenNURBS.IOnInterval this_domain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalCurveIntersection(global::MIROZO.OpenNURBS.IOnBezierCurve other_bezcrv, double this_seed_t, double other_seed_t, ref double this_t, ref double other_t, global::MIROZO.OpenNURBS.IOnInterval this_domain, global::MIROZO.OpenNURBS.IOnInterval other_domain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, global::MIROZO.OpenNURBS.IOnInterval tdomain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, global::MIROZO.OpenNURBS.IOnInterval tdomain, global::MIROZO.OpenNURBS.IOnInterval udomain) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierCurve.GetLocalSurfaceIntersection(global::MIROZO.OpenNURBS.IOnBezierSurface bezsrf, double seed_t, double seed_u, double seed_v, ref double t, ref double u, ref double v, global::MIROZO.OpenNURBS.IOnInterval tdomain, global::MIROZO.OpenNURBS.IOnInterval udomain, global::MIROZO.OpenNURBS.IOnInterval vdomain) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMappingTag { 
  /// <summary>
  /// All three mapping tag fields throw.
  /// </summary>
  uint global::MIROZO.OpenNURBS.IOnMappingTag.m_mapping_crc { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnMappingTag.m_mesh_xform { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTextureMapping.TYPE global::MIROZO.OpenNURBS.IOnMappingTag.m_mapping_type { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPlaneEquation { 
  /// <summary>
  /// PlaneConstant and ClosestPointTo throw.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnPlaneEquation.PlaneConstant { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPlaneEquation.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint point) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnInstanceDefinition { 
  /// <summary>
  /// Every instance definition member throws, Uuid() and m_uuid alike.
  /// </summary>
  System.Guid[] global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_object_uuid { get { throw new NotImplementedException(); } }
  System.Guid global::MIROZO.OpenNURBS.IOnInstanceDefinition.Uuid() { throw new NotImplementedException(); }
  System.Guid global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_uuid { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_name { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_description { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_url { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_url_tag { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_bbox { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnUnitSystem global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_us { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInstanceDefinition.IDEF_UPDATE_TYPE global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_idef_update_type { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_idef_update_depth { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnCheckSum global::MIROZO.OpenNURBS.IOnInstanceDefinition.SourceArchiveCheckSum() { throw new NotImplementedException(); }
  string global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_source_archive { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_source_bRelativePath { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnCheckSum global::MIROZO.OpenNURBS.IOnInstanceDefinition.m_source_archive_checksum { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmNotes { 
  /// <summary>
  /// Every notes field throws on read.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn3dmNotes.m_bVisible { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOn3dmNotes.m_bHTML { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmNotes.m_window_left { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmNotes.m_window_top { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmNotes.m_window_right { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmNotes.m_window_bottom { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPolyline { 
  /// <summary>
  /// Every IOnPolyline member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnPolyline.SegmentDirection(int segment_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnPolyline.SegmentTangent(int segment_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPolyline.PointAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnPolyline.DerivativeAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnPolyline.TangentAt(double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPolyline.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point) { throw new NotImplementedException(); }
  /// <summary>
  /// Both ref ClosestPointTo overloads throw before t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnPolyline.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point, ref double t, int segment_index0, int segment_index1) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPolyline.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint test_point, ref double t) { throw new NotImplementedException(); }
  /// <summary>
  /// OnPolyline carries its own IOn3dPointArray members; an IOn3dPointArray reference to a polyline
  /// reaches these.
  /// </summary>
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOn3dPointArray.BoundingBox() { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetBBox(double[] boxmin, double[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetBBox(double[] boxmin, double[] boxmax, int bGrowBox) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref int closest_point_index) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dPointArray.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref int closest_point_index, double maximum_distance) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On2fVectorArray { 
  /// <summary>
  /// Both GetBBox overloads throw before boxmin or boxmax is touched.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn2fVectorArray.GetBBox(float[] boxmin, float[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn2fVectorArray.GetBBox(float[] boxmin, float[] boxmax, bool arg3) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnXModel_RenderLight { 
  /// <summary>
  /// m_attributes throws on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dmObjectAttributes global::MIROZO.OpenNURBS.IOnXModel_RenderLight.m_attributes { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnAnnotationArrow { 
  /// <summary>
  /// Every annotation arrow member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnAnnotationArrow.m_tail { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnAnnotationArrow.m_head { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnAnnotationArrow.Vector() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnAnnotationArrow.Head() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnAnnotationArrow.Tail() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnHatchLine { 
  /// <summary>
  /// Every hatch line member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnHatchLine.Base() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dVector global::MIROZO.OpenNURBS.IOnHatchLine.Offset() { throw new NotImplementedException(); }
  /// <summary>
  /// GetLineData throws before angle, base, offset or dashes is written.
  /// </summary>
  void global::MIROZO.OpenNURBS.IOnHatchLine.GetLineData(ref double angle, ref global::MIROZO.OpenNURBS.On2dPoint @base, ref global::MIROZO.OpenNURBS.On2dVector offset, ref global::MIROZO.OpenNURBS.Arraydouble dashes) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOn2dPoint global::MIROZO.OpenNURBS.IOnHatchLine.m_base { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn2dVector global::MIROZO.OpenNURBS.IOnHatchLine.m_offset { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepRegionTopology { 
  /// <summary>
  /// Both region topology members throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnBrepRegionArray global::MIROZO.OpenNURBS.IOnBrepRegionTopology.RegionArray { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBrep global::MIROZO.OpenNURBS.IOnBrepRegionTopology.Brep() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnX_Model_RenderLight { 
  /// <summary>
  /// m_attributes throws on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dmObjectAttributes global::MIROZO.OpenNURBS.IOnX_Model_RenderLight.m_attributes { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dRay { 
  /// <summary>
  /// m_V throws on read through IOn3dRay.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOn3dRay.m_V { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMorphControl { 
  /// <summary>
  /// Every morph control member throws, MorphPoint for every point.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnMorphControl.m_varient { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnNurbsCurve global::MIROZO.OpenNURBS.IOnMorphControl.m_nurbs_curve0 { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnNurbsCurve global::MIROZO.OpenNURBS.IOnMorphControl.m_nurbs_curve { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnNurbsSurface global::MIROZO.OpenNURBS.IOnMorphControl.m_nurbs_surface0 { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnNurbsSurface global::MIROZO.OpenNURBS.IOnMorphControl.m_nurbs_surface { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnMorphControl.m_nurbs_cage0 { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnNurbsCage global::MIROZO.OpenNURBS.IOnMorphControl.m_nurbs_cage { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMorphControl.m_sporh_tolerance { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMorphControl.m_sporh_bQuickPreview { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnMorphControl.m_sporh_bPreserveStructure { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnMorphControl.MorphPoint(global::MIROZO.OpenNURBS.IOn3dPoint point) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmPageSettings { 
  /// <summary>
  /// Every page setting throws on read.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOn3dmPageSettings.m_width_mm { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmPageSettings.m_height_mm { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmPageSettings.m_left_margin_mm { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmPageSettings.m_right_margin_mm { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmPageSettings.m_top_margin_mm { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmPageSettings.m_bottom_margin_mm { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOn3dmPageSettings.m_printer_name { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBezierSurface { 
  /// <summary>
  /// Every IOnBezierSurface member on OnBezierSurface throws.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnBezierSurface.m_is_rat { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierSurface.get_m_order(int index1) { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnBezierSurface.this[int index1] { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierSurface.m_cv_capacity { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnBezierSurface.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnBezierSurface.Domain(int arg1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBezierSurface.PointAt(double s, double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBezierCurve global::MIROZO.OpenNURBS.IOnBezierSurface.IsoCurve(int dir, double c) { throw new NotImplementedException(); }
  /// <summary>
  /// The IsoCurve that takes iso throws without touching it.
  /// </summary>
  global::MIROZO.OpenNURBS.OnBezierCurve global::MIROZO.OpenNURBS.IOnBezierSurface.IsoCurve(int dir, double c, global::MIROZO.OpenNURBS.OnBezierCurve iso) { throw new NotImplementedException(); }
  /// <summary>
  /// The GetClosestPoint and GetLocalClosestPoint overloads throw before s or t is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t, double maximum_distance) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t, double maximum_distance, global::MIROZO.OpenNURBS.IOnInterval sub_domain0) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t, double maximum_distance, global::MIROZO.OpenNURBS.IOnInterval sub_domain0, global::MIROZO.OpenNURBS.IOnInterval sub_domain1) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t, global::MIROZO.OpenNURBS.IOnInterval sub_domain0) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t, global::MIROZO.OpenNURBS.IOnInterval sub_domain0, global::MIROZO.OpenNURBS.IOnInterval sub_domain1) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dVectorArray { 
  /// <summary>
  /// Both GetBBox overloads throw before boxmin or boxmax is touched.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn3dVectorArray.GetBBox(double[] boxmin, double[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3dVectorArray.GetBBox(double[] boxmin, double[] boxmax, bool bGrowBow) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurfaceTreeBezier { 
  /// <summary>
  /// OnSurfaceTreeBezier carries m_leafbox and its own IOnBezierSurface members; every one throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurfaceLeafBox global::MIROZO.OpenNURBS.IOnSurfaceTreeBezier.m_leafbox { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierSurface.m_is_rat { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierSurface.get_m_order(int index1) { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnBezierSurface.this[int index1] { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnBezierSurface.m_cv_capacity { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.OnBoundingBox global::MIROZO.OpenNURBS.IOnBezierSurface.BoundingBox() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnBezierSurface.Domain(int arg1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnBezierSurface.PointAt(double s, double t) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBezierCurve global::MIROZO.OpenNURBS.IOnBezierSurface.IsoCurve(int dir, double c) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnBezierCurve global::MIROZO.OpenNURBS.IOnBezierSurface.IsoCurve(int dir, double c, global::MIROZO.OpenNURBS.OnBezierCurve iso) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t, double maximum_distance) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t, double maximum_distance, global::MIROZO.OpenNURBS.IOnInterval sub_domain0) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref double s, ref double t, double maximum_distance, global::MIROZO.OpenNURBS.IOnInterval sub_domain0, global::MIROZO.OpenNURBS.IOnInterval sub_domain1) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t, global::MIROZO.OpenNURBS.IOnInterval sub_domain0) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnBezierSurface.GetLocalClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, double s_seed, double t_seed, ref double s, ref double t, global::MIROZO.OpenNURBS.IOnInterval sub_domain0, global::MIROZO.OpenNURBS.IOnInterval sub_domain1) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTextureCoordinates { 
  /// <summary>
  /// Both texture coordinate fields throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnTextureCoordinates.m_dim { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOn3fPoint global::MIROZO.OpenNURBS.IOnTextureCoordinates.m_T { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPlane { 
  /// <summary>
  /// xaxis, yaxis, zaxis and plane_equation each wrap the address of a field inside the native
  /// plane, with this as owner. Every read makes a new wrapper over the same memory.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOnPlane.xaxis => new On3dVector(&m_cptr->xaxis, this);
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOnPlane.yaxis => new On3dVector(&m_cptr->yaxis, this);
  global::MIROZO.OpenNURBS.IOn3dVector global::MIROZO.OpenNURBS.IOnPlane.zaxis => new On3dVector(&m_cptr->zaxis, this);
  global::MIROZO.OpenNURBS.IOnPlaneEquation global::MIROZO.OpenNURBS.IOnPlane.plane_equation => new OnPlaneEquation(&m_cptr->plane_equation, this);
  /// <summary>
  /// Every other plane member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPlane.PointAt(double u, double v, double w) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPlane.PointAt(double u, double v) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnLine global::MIROZO.OpenNURBS.IOnPlane.IsoLine(int dir, double c) { throw new NotImplementedException(); }
  /// <summary>
  /// GetDistanceToBoundingBox throws before min or max is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnPlane.GetDistanceToBoundingBox(global::MIROZO.OpenNURBS.IOnBoundingBox box, ref double min, ref double max) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPlane.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint point) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref ClosestPointTo throws before u or v is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnPlane.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint world_point, ref double u, ref double v) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnRevSurface { 
  /// <summary>
  /// Every rev surface member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnCurve global::MIROZO.OpenNURBS.IOnRevSurface.m_curve { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnLine global::MIROZO.OpenNURBS.IOnRevSurface.m_axis { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnRevSurface.m_angle { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnRevSurface.m_t { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnRevSurface.m_bTransposed { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnRevSurface.m_bbox { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnRevSurface.Dimension() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnHatch { 
  /// <summary>
  /// All three hatch members throw, Loop and LoopCurve3d for every index.
  /// </summary>
  global::MIROZO.OpenNURBS.OnHatch global::MIROZO.OpenNURBS.IOnHatch.DuplicateHatch() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnHatchLoop global::MIROZO.OpenNURBS.IOnHatch.Loop(int index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCurve global::MIROZO.OpenNURBS.IOnHatch.LoopCurve3d(int index) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnUuidIndex { 
  /// <summary>
  /// Index throws on read.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnUuidIndex.Index { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3fVectorArray { 
  /// <summary>
  /// Both GetBBox overloads throw before boxmin or boxmax is touched.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOn3fVectorArray.GetBBox(float[] boxmin, float[] boxmax) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOn3fVectorArray.GetBBox(float[] boxmin, float[] boxmax, int bGrowBox) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMESH_POINT { 
  /// <summary>
  /// Every mesh point field throws.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnMESH_POINT.m_et { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnCOMPONENT_INDEX global::MIROZO.OpenNURBS.IOnMESH_POINT.m_ci { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMESH_POINT.m_edge_index { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMESH_POINT.m_face_index { get { throw new NotImplementedException(); } }
  sbyte global::MIROZO.OpenNURBS.IOnMESH_POINT.m_Triangle { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOnMESH_POINT.m_P { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnMESH_POINT.this[int index1] { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnMESH_POINT.m_sn { get { throw new NotImplementedException(); } }
  /// <summary>
  /// GetTriangle throws before idxA, idxB or idxC is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnMESH_POINT.GetTriangle(ref int idxA, ref int idxB, ref int idxC) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnObjRef_IRefID { 
  /// <summary>
  /// Every object reference id field throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnObjRef_IRefID.m_iref_xform { get { throw new NotImplementedException(); } }
  System.Guid global::MIROZO.OpenNURBS.IOnObjRef_IRefID.m_idef_uuid { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnObjRef_IRefID.m_idef_geometry_index { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnObjRef_IRefID.m_geometry_xform { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnCOMPONENT_INDEX global::MIROZO.OpenNURBS.IOnObjRef_IRefID.m_component_index { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnObjRefEvaluationParameter global::MIROZO.OpenNURBS.IOnObjRef_IRefID.m_evp { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnWindowsBitmap { 
  /// <summary>
  /// Pixel throws for every i and j.
  /// </summary>
  global::MIROZO.OpenNURBS.OnColor global::MIROZO.OpenNURBS.IOnWindowsBitmap.Pixel(int i, int j) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnOffsetSurfaceValue { 
  /// <summary>
  /// All four offset value fields throw.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnOffsetSurfaceValue.m_t { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnOffsetSurfaceValue.m_distance { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnOffsetSurfaceValue.m_radius { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnOffsetSurfaceValue.m_index { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmConstructionPlane { 
  /// <summary>
  /// Every construction plane field throws.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOn3dmConstructionPlane.m_grid_spacing { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmConstructionPlane.m_snap_spacing { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmConstructionPlane.m_grid_line_count { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmConstructionPlane.m_grid_thick_frequency { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOn3dmConstructionPlane.m_bDepthBuffer { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOn3dmConstructionPlane.m_name { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnOffsetSurfaceFunction { 
  /// <summary>
  /// Every offset function member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.OpenNURBS.IOnOffsetSurfaceFunction.BaseSurface() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnOffsetSurfaceFunction.OffsetSurfaceParameter(int i) { throw new NotImplementedException(); }
  /// <summary>
  /// EvaluateDistance throws before value is assigned.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnOffsetSurfaceFunction.EvaluateDistance(double s, double t, int num_der, out double[] value) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnOffsetSurfaceFunction.PointAt(double s, double t) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCheckSum { 
  /// <summary>
  /// Every checksum member throws.
  /// </summary>
  long global::MIROZO.OpenNURBS.IOnCheckSum.m_time { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnCheckSum.this[int index1] { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Both CheckFile overloads throw before filename is opened.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnCheckSum.CheckFile(string filename) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnCheckSum.CheckFile(string filename, bool bSkipTimeCheck) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPointCloud { 
  /// <summary>
  /// Every point cloud member throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPointArray global::MIROZO.OpenNURBS.IOnPointCloud.m_P { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOn3dVector global::MIROZO.OpenNURBS.IOnPointCloud.m_N { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnColor global::MIROZO.OpenNURBS.IOnPointCloud.m_C { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArraybool global::MIROZO.OpenNURBS.IOnPointCloud.m_H { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPointCloud.m_hidden_count { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnPlane global::MIROZO.OpenNURBS.IOnPointCloud.m_plane { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnBoundingBox global::MIROZO.OpenNURBS.IOnPointCloud.m_bbox { get { throw new NotImplementedException(); } }
  uint global::MIROZO.OpenNURBS.IOnPointCloud.m_flags { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnPointCloud.Point(global::MIROZO.OpenNURBS.IOnCOMPONENT_INDEX ci) { throw new NotImplementedException(); }
  /// <summary>
  /// Both GetClosestPoint overloads throw before closest_point_index is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnPointCloud.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref int closest_point_index) { throw new NotImplementedException(); }
  bool global::MIROZO.OpenNURBS.IOnPointCloud.GetClosestPoint(global::MIROZO.OpenNURBS.IOn3dPoint P, ref int closest_point_index, double maximum_distance) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurveOnSurface { 
  /// <summary>
  /// Dimension throws through IOnCurveOnSurface.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnCurveOnSurface.Dimension() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurfaceProxy { 
  /// <summary>
  /// Both surface proxy members throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.OpenNURBS.IOnSurfaceProxy.ProxySurface() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnSurfaceProxy.Dimension() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnOffsetSurface { 
  /// <summary>
  /// BaseSurface throws.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.OpenNURBS.IOnOffsetSurface.BaseSurface() { throw new NotImplementedException(); }
  /// <summary>
  /// OnOffsetSurface also carries its own IOnSurfaceProxy members; an IOnSurfaceProxy reference to
  /// it reaches these.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnSurface global::MIROZO.OpenNURBS.IOnSurfaceProxy.ProxySurface() { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnSurfaceProxy.Dimension() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmSettings { 
  /// <summary>
  /// Every document setting field throws on read.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dPoint global::MIROZO.OpenNURBS.IOn3dmSettings.m_model_basepoint { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnEarthAnchorPoint global::MIROZO.OpenNURBS.IOn3dmSettings.m_earth_anchor_point { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmUnitsAndTolerances global::MIROZO.OpenNURBS.IOn3dmSettings.m_ModelUnitsAndTolerances { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmUnitsAndTolerances global::MIROZO.OpenNURBS.IOn3dmSettings.m_PageUnitsAndTolerances { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnMeshParameters global::MIROZO.OpenNURBS.IOn3dmSettings.m_RenderMeshSettings { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnMeshParameters global::MIROZO.OpenNURBS.IOn3dmSettings.m_CustomRenderMeshSettings { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnMeshParameters global::MIROZO.OpenNURBS.IOn3dmSettings.m_AnalysisMeshSettings { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmAnnotationSettings global::MIROZO.OpenNURBS.IOn3dmSettings.m_AnnotationSettings { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOn3dmConstructionPlane global::MIROZO.OpenNURBS.IOn3dmSettings.m_named_cplanes { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOn3dmView global::MIROZO.OpenNURBS.IOn3dmSettings.m_named_views { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOn3dmView global::MIROZO.OpenNURBS.IOn3dmSettings.m_views { get { throw new NotImplementedException(); } }
  System.Guid global::MIROZO.OpenNURBS.IOn3dmSettings.m_active_view_id { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn.object_material_source global::MIROZO.OpenNURBS.IOn3dmSettings.m_current_material_source { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.OpenNURBS.IOn3dmSettings.m_current_color { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn.object_color_source global::MIROZO.OpenNURBS.IOn3dmSettings.m_current_color_source { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.OpenNURBS.IOn3dmSettings.m_current_plot_color { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn.plot_color_source global::MIROZO.OpenNURBS.IOn3dmSettings.m_current_plot_color_source { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn.object_linetype_source global::MIROZO.OpenNURBS.IOn3dmSettings.m_current_linetype_source { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmSettings.m_current_wire_density { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmRenderSettings global::MIROZO.OpenNURBS.IOn3dmSettings.m_RenderSettings { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmConstructionPlaneGridDefaults global::MIROZO.OpenNURBS.IOn3dmSettings.m_GridDefaults { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmSettings.m_linetype_display_scale { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnPlugInRef global::MIROZO.OpenNURBS.IOn3dmSettings.m_plugin_list { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmIOSettings global::MIROZO.OpenNURBS.IOn3dmSettings.m_IO_settings { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnUnitSystem { 
  /// <summary>
  /// Both custom unit fields throw.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnUnitSystem.m_custom_unit_scale { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnUnitSystem.m_custom_unit_name { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTexture { 
  /// <summary>
  /// Every texture field and IsTiled throw.
  /// </summary>
  System.Guid global::MIROZO.OpenNURBS.IOnTexture.m_texture_id { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnTexture.m_mapping_channel_id { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOnTexture.m_filename { get { throw new NotImplementedException(); } }
  bool global::MIROZO.OpenNURBS.IOnTexture.m_bOn { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTexture.TYPE global::MIROZO.OpenNURBS.IOnTexture.m_type { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTexture.MODE global::MIROZO.OpenNURBS.IOnTexture.m_mode { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTexture.FILTER global::MIROZO.OpenNURBS.IOnTexture.m_minfilter { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTexture.FILTER global::MIROZO.OpenNURBS.IOnTexture.m_magfilter { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTexture.WRAP global::MIROZO.OpenNURBS.IOnTexture.m_wrapu { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTexture.WRAP global::MIROZO.OpenNURBS.IOnTexture.m_wrapv { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnTexture.WRAP global::MIROZO.OpenNURBS.IOnTexture.m_wrapw { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnXform global::MIROZO.OpenNURBS.IOnTexture.m_uvw { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.OpenNURBS.IOnTexture.m_border_color { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.OpenNURBS.IOnTexture.m_transparent_color { get { throw new NotImplementedException(); } }
  System.Guid global::MIROZO.OpenNURBS.IOnTexture.m_transparency_texture_id { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnTexture.m_bump_scale { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnTexture.m_blend_constant_A { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnTexture.get_m_blend_A(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnColor global::MIROZO.OpenNURBS.IOnTexture.m_blend_constant_RGB { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnTexture.this[int index1] { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnTexture.m_blend_order { get { throw new NotImplementedException(); } }
  /// <summary>
  /// IsTiled throws before count or offset is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnTexture.IsTiled(int dir, ref double count, ref double offset) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmApplication { 
  /// <summary>
  /// Both application fields throw.
  /// </summary>
  string global::MIROZO.OpenNURBS.IOn3dmApplication.m_application_URL { get { throw new NotImplementedException(); } }
  string global::MIROZO.OpenNURBS.IOn3dmApplication.m_application_details { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCone { 
  /// <summary>
  /// Every IOnCone member throws.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnCone.height { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnCone.radius { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCone.BasePoint() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCone.PointAt(double radial_parameter, double height_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dVector global::MIROZO.OpenNURBS.IOnCone.NormalAt(double radial_parameter, double height_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnCircle global::MIROZO.OpenNURBS.IOnCone.CircleAt(double height_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnLine global::MIROZO.OpenNURBS.IOnCone.LineAt(double radial_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnCone.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint arg1) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref ClosestPointTo throws before either parameter is written.
  /// </summary>
  bool global::MIROZO.OpenNURBS.IOnCone.ClosestPointTo(global::MIROZO.OpenNURBS.IOn3dPoint point, ref double radial_parameter, ref double height_parameter) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnRevSurface global::MIROZO.OpenNURBS.IOnCone.RevSurfaceForm() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnRevSurface global::MIROZO.OpenNURBS.IOnCone.RevSurfaceForm(global::MIROZO.OpenNURBS.OnRevSurface srf) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmProperties { 
  /// <summary>
  /// All three document property fields throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOn3dmNotes global::MIROZO.OpenNURBS.IOn3dmProperties.m_Notes { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnWindowsBitmap global::MIROZO.OpenNURBS.IOn3dmProperties.m_PreviewImage { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmApplication global::MIROZO.OpenNURBS.IOn3dmProperties.m_Application { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMeshTopologyVertex { 
  /// <summary>
  /// All three topology vertex fields throw.
  /// </summary>
  int[] global::MIROZO.OpenNURBS.IOnMeshTopologyVertex.m_topei { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMeshTopologyVertex.m_v_count { get { throw new NotImplementedException(); } }
  int[] global::MIROZO.OpenNURBS.IOnMeshTopologyVertex.m_vi { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnRadialDimension2 { 
  /// <summary>
  /// Both point getters throw for every point_index.
  /// </summary>
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnRadialDimension2.Dim2dPoint(int point_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnRadialDimension2.Dim3dPoint(int point_index) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMeshTopologyEdge { 
  /// <summary>
  /// Every topology edge member throws.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnMeshTopologyEdge.this[int index1] { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMeshTopologyEdge.m_topf_count { get { throw new NotImplementedException(); } }
  int[] global::MIROZO.OpenNURBS.IOnMeshTopologyEdge.m_topfi { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnAngularDimension2 { 
  /// <summary>
  /// Every angular dimension member throws.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnAngularDimension2.m_angle { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnAngularDimension2.m_radius { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnAngularDimension2.Dim2dPoint(int point_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnAngularDimension2.Dim3dPoint(int point_index) { throw new NotImplementedException(); }
  /// <summary>
  /// GetDimensionArcSegments throws before a or bInside is written.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnAngularDimension2.GetDimensionArcSegments(System.Drawing.Rectangle gdi_text_rect, int gdi_height_of_I, global::MIROZO.OpenNURBS.IOnXform gdi_to_world, global::MIROZO.OpenNURBS.IOnDimStyle dimstyle, double dimscale, global::MIROZO.OpenNURBS.IOnViewport vp, double[] a, ref bool bInside) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmUnitsAndTolerances { 
  /// <summary>
  /// Every units and tolerances field throws.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOn3dmUnitsAndTolerances.m_absolute_tolerance { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmUnitsAndTolerances.m_angle_tolerance { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOn3dmUnitsAndTolerances.m_relative_tolerance { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn.distance_display_mode global::MIROZO.OpenNURBS.IOn3dmUnitsAndTolerances.m_distance_display_mode { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOn3dmUnitsAndTolerances.m_distance_display_precision { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMeshTopologyFace { 
  /// <summary>
  /// Both topology face getters throw for every index.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnMeshTopologyFace.get_m_topei(int index1) { throw new NotImplementedException(); }
  sbyte global::MIROZO.OpenNURBS.IOnMeshTopologyFace.this[int index1] { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnOrdinateDimension2 { 
  /// <summary>
  /// Every ordinate dimension member throws, with or without default_offset.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnOrdinateDimension2.m_direction { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnOrdinateDimension2.m_kink_offset_0 { get { throw new NotImplementedException(); } }
  double global::MIROZO.OpenNURBS.IOnOrdinateDimension2.m_kink_offset_1 { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnOrdinateDimension2.Dim2dPoint(int point_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnOrdinateDimension2.Dim2dPoint(int point_index, double default_offset) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnOrdinateDimension2.Dim3dPoint(int point_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnOrdinateDimension2.Dim3dPoint(int point_index, double default_offset) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnClippingPlaneSurface { 
  /// <summary>
  /// All four clipping plane surface members throw.
  /// </summary>
  global::MIROZO.OpenNURBS.IOnClippingPlane global::MIROZO.OpenNURBS.IOnClippingPlaneSurface.m_clipping_plane { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnPlane global::MIROZO.OpenNURBS.IOnPlaneSurface.m_plane { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnPlaneSurface.Dimension() { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.OnInterval global::MIROZO.OpenNURBS.IOnPlaneSurface.Extents(int dir) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTextEntity2 { 
  /// <summary>
  /// FontIndex throws.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnTextEntity2.FontIndex() { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMeshPart { 
  /// <summary>
  /// All four mesh part members throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnMeshPart.get_vi(int index1) { throw new NotImplementedException(); }
  int global::MIROZO.OpenNURBS.IOnMeshPart.this[int index1] { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMeshPart.vertex_count { get { throw new NotImplementedException(); } }
  int global::MIROZO.OpenNURBS.IOnMeshPart.triangle_count { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLeader2 { 
  /// <summary>
  /// Both point getters throw for every point_index.
  /// </summary>
  global::MIROZO.OpenNURBS.On2dPoint global::MIROZO.OpenNURBS.IOnLeader2.Dim2dPoint(int point_index) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.On3dPoint global::MIROZO.OpenNURBS.IOnLeader2.Dim3dPoint(int point_index) { throw new NotImplementedException(); }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMeshPartition { 
  /// <summary>
  /// Both partition fields throw.
  /// </summary>
  int global::MIROZO.OpenNURBS.IOnMeshPartition.m_partition_max_triangle_count { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IArrayOnMeshPart global::MIROZO.OpenNURBS.IOnMeshPartition.m_part { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnObjRefEvaluationParameter { 
  /// <summary>
  /// All three evaluation parameter members throw.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnObjRefEvaluationParameter.get_m_t(int index1) { throw new NotImplementedException(); }
  global::MIROZO.OpenNURBS.IOnInterval global::MIROZO.OpenNURBS.IOnObjRefEvaluationParameter.this[int index1] { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnCOMPONENT_INDEX global::MIROZO.OpenNURBS.IOnObjRefEvaluationParameter.m_t_ci { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnDetailView { 
  /// <summary>
  /// All three detail view fields throw.
  /// </summary>
  double global::MIROZO.OpenNURBS.IOnDetailView.m_page_per_model_ratio { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOn3dmView global::MIROZO.OpenNURBS.IOnDetailView.m_view { get { throw new NotImplementedException(); } }
  global::MIROZO.OpenNURBS.IOnNurbsCurve global::MIROZO.OpenNURBS.IOnDetailView.m_boundary { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoCurveObject { 
  /// <summary>
  /// ptr goes to the base as CRhinoObject* and no typed copy is kept here. The cast is not checked,
  /// so ptr must point to a curve object.
  /// </summary>
  internal unsafe MRhinoCurveObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { }
  internal unsafe MRhinoCurveObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMeshObject { 
  /// <summary>
  /// This has the same shape as the curve object constructors: a CRhinoObject* to the base and no
  /// typed copy.
  /// </summary>
  internal unsafe MRhinoMeshObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { }
  internal unsafe MRhinoMeshObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoAnnotationObject { 
  /// <summary>
  /// The owner-only form sets just m_cptr, typed CRhinoAnnotationObject*. m_ptr is set only by the
  /// handleDelete form, which gives both pointers the same address.
  /// </summary>
  internal unsafe MRhinoAnnotationObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoAnnotationObject*)ptr; }
  internal unsafe MRhinoAnnotationObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoAnnotationObject*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoWireframeObject { 
  /// <summary>
  /// A CRhinoObject* goes to the base and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoWireframeObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { }
  internal unsafe MRhinoWireframeObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnAnnotation { 
  /// <summary>
  /// The owner-only form sets m_cptr; the handleDelete form sets m_ptr and m_cptr to one address.
  /// </summary>
  internal unsafe OnAnnotation(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_Annotation*)ptr; }
  internal unsafe OnAnnotation(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Annotation*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class ArrayOn3dPoint { 
  /// <summary>
  /// This public parameterless constructor has an empty body and assigns no pointer.
  /// </summary>
  public ArrayOn3dPoint() { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoClippingPlaneObject { 
  /// <summary>
  /// This uses the same two-form rule: m_cptr always, m_ptr only with handleDelete.
  /// </summary>
  internal unsafe MRhinoClippingPlaneObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoClippingPlaneObject*)ptr; }
  internal unsafe MRhinoClippingPlaneObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoClippingPlaneObject*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnFont { 
  /// <summary>
  /// The base gets an ON_Object*, not an ON_Geometry*; m_cptr is typed ON_Font*.
  /// </summary>
  internal unsafe OnFont(void* ptr, object owner) : base((global::ON_Object*)ptr, owner) { m_cptr = (global::ON_Font*)ptr; }
  internal unsafe OnFont(void* ptr, bool handleDelete, object owner) : base((global::ON_Object*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Font*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLinetype { 
  /// <summary>
  /// The base takes an ON_Linetype* and m_cptr is a CRhinoLinetype*, both cast from the same ptr
  /// without a check, so ptr must be a CRhinoLinetype.
  /// </summary>
  internal unsafe MRhinoLinetype(void* ptr, object owner) : base((global::MIROZO.OpenNURBS.ON_Linetype*)ptr, owner) { m_cptr = (global::MIROZO.Rhino.CRhinoLinetype*)ptr; }
  internal unsafe MRhinoLinetype(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.OpenNURBS.ON_Linetype*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::MIROZO.Rhino.CRhinoLinetype*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetDirection { 
  /// <summary>
  /// The base gets a CRhinoGetPoint* and no typed copy is kept here.
  /// </summary>
  internal unsafe MRhinoGetDirection(void* ptr, object owner) : base((global::MIROZO.Rhino.CRhinoGetPoint*)ptr, owner) { }
  internal unsafe MRhinoGetDirection(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.Rhino.CRhinoGetPoint*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetDistance { 
  /// <summary>
  /// This is the same shape as MRhinoGetDirection.
  /// </summary>
  internal unsafe MRhinoGetDistance(void* ptr, object owner) : base((global::MIROZO.Rhino.CRhinoGetPoint*)ptr, owner) { }
  internal unsafe MRhinoGetDistance(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.Rhino.CRhinoGetPoint*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class ArrayOn3dVector { 
  /// <summary>
  /// This public parameterless constructor has an empty body.
  /// </summary>
  public ArrayOn3dVector() { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class ArrayOnXform { 
  /// <summary>
  /// This public parameterless constructor has an empty body.
  /// </summary>
  public ArrayOnXform() { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class ArrayOnColor { 
  /// <summary>
  /// This public parameterless constructor has an empty body.
  /// </summary>
  public ArrayOnColor() { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class ArrayOnObjRef { 
  /// <summary>
  /// This public parameterless constructor has an empty body.
  /// </summary>
  public ArrayOnObjRef() { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPoint { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnPoint(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_Point*)ptr; }
  internal unsafe OnPoint(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Point*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLight { 
  /// <summary>
  /// A CRhinoObject* goes to the base and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoLight(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { }
  internal unsafe MRhinoLight(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLight { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnLight(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_Light*)ptr; }
  internal unsafe OnLight(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Light*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurve { 
  /// <summary>
  /// OnCurve keeps its own ON_Curve* pointers. OnPolyCurve below declares a second pair with the
  /// same names.
  /// </summary>
  internal unsafe OnCurve(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_Curve*)ptr; }
  internal unsafe OnCurve(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Curve*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurface { 
  /// <summary>
  /// ptr goes to the base as ON_Geometry* and no typed copy is kept here.
  /// </summary>
  internal unsafe OnSurface(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { }
  internal unsafe OnSurface(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoTextureMapping { 
  /// <summary>
  /// The base takes an ON_TextureMapping* and m_cptr a CRhinoTextureMapping*, both from one
  /// unchecked cast of ptr.
  /// </summary>
  internal unsafe MRhinoTextureMapping(void* ptr, object owner) : base((global::ON_TextureMapping*)ptr, owner) { m_cptr = (global::CRhinoTextureMapping*)ptr; }
  internal unsafe MRhinoTextureMapping(void* ptr, bool handleDelete, object owner) : base((global::ON_TextureMapping*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoTextureMapping*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGroup { 
  /// <summary>
  /// ptr goes to the base as ON_Group* and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoGroup(void* ptr, object owner) : base((global::ON_Group*)ptr, owner) { }
  internal unsafe MRhinoGroup(void* ptr, bool handleDelete, object owner) : base((global::ON_Group*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoProxyObject { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe MRhinoProxyObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoProxyObject*)ptr; }
  internal unsafe MRhinoProxyObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoProxyObject*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPhantomObject { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe MRhinoPhantomObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoPhantomObject*)ptr; }
  internal unsafe MRhinoPhantomObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoPhantomObject*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoHatchPattern { 
  /// <summary>
  /// ptr goes to the base as ON_HatchPattern* and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoHatchPattern(void* ptr, object owner) : base((global::ON_HatchPattern*)ptr, owner) { }
  internal unsafe MRhinoHatchPattern(void* ptr, bool handleDelete, object owner) : base((global::ON_HatchPattern*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnWindowsBitmap { 
  /// <summary>
  /// The base takes an ON_Bitmap*; m_cptr is the ON_WindowsBitmap* view of the same address.
  /// </summary>
  internal unsafe OnWindowsBitmap(void* ptr, object owner) : base((global::ON_Bitmap*)ptr, owner) { m_cptr = (global::ON_WindowsBitmap*)ptr; }
  internal unsafe OnWindowsBitmap(void* ptr, bool handleDelete, object owner) : base((global::ON_Bitmap*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_WindowsBitmap*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoDetailViewObject { 
  /// <summary>
  /// A CRhinoObject* goes to the base and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoDetailViewObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { }
  internal unsafe MRhinoDetailViewObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnDetailView { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnDetailView(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_DetailView*)ptr; }
  internal unsafe OnDetailView(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_DetailView*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPageView { 
  /// <summary>
  /// The handleDelete form is listed first here; declaration order makes no difference to overload
  /// choice.
  /// </summary>
  internal unsafe MRhinoPageView(void* ptr, bool handleDelete, object owner) : base((global::CRhinoView*)ptr, handleDelete, owner) { }
  internal unsafe MRhinoPageView(void* ptr, object owner) : base((global::CRhinoView*)ptr, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoMeshRef { 
  /// <summary>
  /// Only the handleDelete form exists for MRhinoMeshRef. The base gets a CRhinoObjRef* and both
  /// pointers take the same address.
  /// </summary>
  internal unsafe MRhinoMeshRef(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.Rhino.CRhinoObjRef*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoMeshRef*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPolyEdgeSegment { 
  /// <summary>
  /// ptr goes to the base as ON_CurveProxy* and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoPolyEdgeSegment(void* ptr, object owner) : base((global::ON_CurveProxy*)ptr, owner) { }
  internal unsafe MRhinoPolyEdgeSegment(void* ptr, bool handleDelete, object owner) : base((global::ON_CurveProxy*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoObjectAttributes { 
  /// <summary>
  /// The base takes an ON_3dmObjectAttributes*; m_cptr is the CRhinoObjectAttributes* view of the
  /// same address.
  /// </summary>
  internal unsafe MRhinoObjectAttributes(void* ptr, object owner) : base((global::MIROZO.OpenNURBS.ON_3dmObjectAttributes*)ptr, owner) { m_cptr = (global::MIROZO.Rhino.CRhinoObjectAttributes*)ptr; }
  internal unsafe MRhinoObjectAttributes(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.OpenNURBS.ON_3dmObjectAttributes*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::MIROZO.Rhino.CRhinoObjectAttributes*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGroupGeometry { 
  /// <summary>
  /// The base gets an ON_Geometry*; m_cptr is typed CRhinoGroupGeometry*.
  /// </summary>
  internal unsafe MRhinoGroupGeometry(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::CRhinoGroupGeometry*)ptr; }
  internal unsafe MRhinoGroupGeometry(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoGroupGeometry*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoBrepObject { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe MRhinoBrepObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoBrepObject*)ptr; }
  internal unsafe MRhinoBrepObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoBrepObject*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPointGrid { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnPointGrid(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_PointGrid*)ptr; }
  internal unsafe OnPointGrid(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_PointGrid*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLayer { 
  /// <summary>
  /// ptr goes to the base as ON_Layer* and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoLayer(void* ptr, object owner) : base((global::ON_Layer*)ptr, owner) { }
  internal unsafe MRhinoLayer(void* ptr, bool handleDelete, object owner) : base((global::ON_Layer*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MArgsRhinoGetTube { 
  /// <summary>
  /// The base takes a CArgsRhinoGetCylinder*; m_cptr is the CArgsRhinoGetTube* view of the same
  /// address.
  /// </summary>
  internal unsafe MArgsRhinoGetTube(void* ptr, object owner) : base((global::CArgsRhinoGetCylinder*)ptr, owner) { m_cptr = (global::CArgsRhinoGetTube*)ptr; }
  internal unsafe MArgsRhinoGetTube(void* ptr, bool handleDelete, object owner) : base((global::CArgsRhinoGetCylinder*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CArgsRhinoGetTube*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoTextDot { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe MRhinoTextDot(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoTextDot*)ptr; }
  internal unsafe MRhinoTextDot(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoTextDot*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPolyEdge { 
  /// <summary>
  /// ptr goes to the base uncast, and the typed copy is stored in ConstNativePointer rather than
  /// m_cptr.
  /// </summary>
  internal unsafe MRhinoPolyEdge(void* ptr, object owner) : base(ptr, owner) { ConstNativePointer = (global::CRhinoPolyEdge*)ptr; }
  /// <summary>
  /// The handleDelete form sets m_ptr and ConstNativePointer to one address.
  /// </summary>
  internal unsafe MRhinoPolyEdge(void* ptr, bool handleDelete, object owner) : base(ptr, handleDelete, owner) { m_ptr = ConstNativePointer = (global::CRhinoPolyEdge*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGroupObject { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe MRhinoGroupObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoGroupObject*)ptr; }
  internal unsafe MRhinoGroupObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoGroupObject*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MDisplayAttributeMaterial { 
  /// <summary>
  /// ptr goes to the base as ON_Material* and no typed copy is kept.
  /// </summary>
  internal unsafe MDisplayAttributeMaterial(void* ptr, object owner) : base((global::ON_Material*)ptr, owner) { }
  internal unsafe MDisplayAttributeMaterial(void* ptr, bool handleDelete, object owner) : base((global::ON_Material*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetNumber { 
  /// <summary>
  /// The base takes a CRhinoGetString*; m_cptr is the CRhinoGetNumber* view of the same address.
  /// </summary>
  internal unsafe MRhinoGetNumber(void* ptr, object owner) : base((global::MIROZO.Rhino.CRhinoGetString*)ptr, owner) { m_cptr = (global::CRhinoGetNumber*)ptr; }
  internal unsafe MRhinoGetNumber(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.Rhino.CRhinoGetString*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoGetNumber*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepLoop { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnBrepLoop(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_BrepLoop*)ptr; }
  internal unsafe OnBrepLoop(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_BrepLoop*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnEmbeddedBitmap { 
  /// <summary>
  /// The base takes an ON_Bitmap*; m_cptr is typed ON_EmbeddedBitmap*.
  /// </summary>
  internal unsafe OnEmbeddedBitmap(void* ptr, object owner) : base((global::ON_Bitmap*)ptr, owner) { m_cptr = (global::ON_EmbeddedBitmap*)ptr; }
  internal unsafe OnEmbeddedBitmap(void* ptr, bool handleDelete, object owner) : base((global::ON_Bitmap*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_EmbeddedBitmap*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepTrim { 
  /// <summary>
  /// The base takes an ON_CurveProxy*; m_cptr is typed ON_BrepTrim*.
  /// </summary>
  internal unsafe OnBrepTrim(void* ptr, object owner) : base((global::ON_CurveProxy*)ptr, owner) { m_cptr = (global::ON_BrepTrim*)ptr; }
  internal unsafe OnBrepTrim(void* ptr, bool handleDelete, object owner) : base((global::ON_CurveProxy*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_BrepTrim*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoHatch { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe MRhinoHatch(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoHatch*)ptr; }
  internal unsafe MRhinoHatch(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoHatch*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepEdge { 
  /// <summary>
  /// The base takes an ON_CurveProxy*; m_cptr is typed ON_BrepEdge*.
  /// </summary>
  internal unsafe OnBrepEdge(void* ptr, object owner) : base((global::ON_CurveProxy*)ptr, owner) { m_cptr = (global::ON_BrepEdge*)ptr; }
  internal unsafe OnBrepEdge(void* ptr, bool handleDelete, object owner) : base((global::ON_CurveProxy*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_BrepEdge*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnInstanceRef { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnInstanceRef(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_InstanceRef*)ptr; }
  internal unsafe OnInstanceRef(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_InstanceRef*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnViewport { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnViewport(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_Viewport*)ptr; }
  internal unsafe OnViewport(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Viewport*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnInstanceDefinition { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnInstanceDefinition(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_InstanceDefinition*)ptr; }
  internal unsafe OnInstanceDefinition(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_InstanceDefinition*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPolyline { 
  /// <summary>
  /// The base takes an ON_3dPointArray*; m_cptr is the ON_Polyline* view of the same address.
  /// </summary>
  internal unsafe OnPolyline(void* ptr, object owner) : base((global::ON_3dPointArray*)ptr, owner) { m_cptr = (global::ON_Polyline*)ptr; }
  internal unsafe OnPolyline(void* ptr, bool handleDelete, object owner) : base((global::ON_3dPointArray*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Polyline*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnAnnotationArrow { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnAnnotationArrow(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_AnnotationArrow*)ptr; }
  internal unsafe OnAnnotationArrow(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_AnnotationArrow*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnMorphControl { 
  /// <summary>
  /// ptr goes to the base as ON_Geometry* and no typed copy is kept.
  /// </summary>
  internal unsafe OnMorphControl(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { }
  internal unsafe OnMorphControl(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnHatch { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnHatch(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_Hatch*)ptr; }
  internal unsafe OnHatch(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_Hatch*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPointCloud { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnPointCloud(void* ptr, object owner) : base((global::ON_Geometry*)ptr, owner) { m_cptr = (global::ON_PointCloud*)ptr; }
  internal unsafe OnPointCloud(void* ptr, bool handleDelete, object owner) : base((global::ON_Geometry*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_PointCloud*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnOffsetSurface { 
  /// <summary>
  /// The base takes an ON_SurfaceProxy*; m_cptr is typed ON_OffsetSurface*.
  /// </summary>
  internal unsafe OnOffsetSurface(void* ptr, object owner) : base((global::ON_SurfaceProxy*)ptr, owner) { m_cptr = (global::ON_OffsetSurface*)ptr; }
  internal unsafe OnOffsetSurface(void* ptr, bool handleDelete, object owner) : base((global::ON_SurfaceProxy*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_OffsetSurface*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnClippingPlaneSurface { 
  /// <summary>
  /// ptr goes to the base as ON_PlaneSurface* and no typed copy is kept.
  /// </summary>
  internal unsafe OnClippingPlaneSurface(void* ptr, object owner) : base((global::ON_PlaneSurface*)ptr, owner) { }
  internal unsafe OnClippingPlaneSurface(void* ptr, bool handleDelete, object owner) : base((global::ON_PlaneSurface*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetOption { 
  /// <summary>
  /// The base takes a CRhinoGetString*; m_cptr is the CRhinoGetOption* view of the same address.
  /// </summary>
  internal unsafe MRhinoGetOption(void* ptr, object owner) : base((global::MIROZO.Rhino.CRhinoGetString*)ptr, owner) { m_cptr = (global::CRhinoGetOption*)ptr; }
  internal unsafe MRhinoGetOption(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.Rhino.CRhinoGetString*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoGetOption*)ptr; }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnBrepFace { 
  /// <summary>
  /// The base takes an ON_SurfaceProxy*; m_cptr is typed ON_BrepFace*.
  /// </summary>
  internal unsafe OnBrepFace(void* ptr, object owner) : base((global::ON_SurfaceProxy*)ptr, owner) { m_cptr = (global::ON_BrepFace*)ptr; }
  internal unsafe OnBrepFace(void* ptr, bool handleDelete, object owner) : base((global::ON_SurfaceProxy*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::ON_BrepFace*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetColor { 
  /// <summary>
  /// The base takes a CRhinoGetString*; m_cptr is the CRhinoGetColor* view of the same address.
  /// </summary>
  internal unsafe MRhinoGetColor(void* ptr, object owner) : base((global::MIROZO.Rhino.CRhinoGetString*)ptr, owner) { m_cptr = (global::CRhinoGetColor*)ptr; }
  internal unsafe MRhinoGetColor(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.Rhino.CRhinoGetString*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoGetColor*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPointObject { 
  /// <summary>
  /// A CRhinoObject* goes to the base and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoPointObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { }
  internal unsafe MRhinoPointObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoPointCloudObject { 
  /// <summary>
  /// A CRhinoObject* goes to the base and no typed copy is kept.
  /// </summary>
  internal unsafe MRhinoPointCloudObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { }
  internal unsafe MRhinoPointCloudObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoInstanceObject { 
  /// <summary>
  /// m_cptr is always set; m_ptr is set only by the handleDelete form.
  /// </summary>
  internal unsafe MRhinoInstanceObject(void* ptr, object owner) : base((global::CRhinoObject*)ptr, owner) { m_cptr = (global::CRhinoInstanceObject*)ptr; }
  internal unsafe MRhinoInstanceObject(void* ptr, bool handleDelete, object owner) : base((global::CRhinoObject*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoInstanceObject*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetAngle { 
  /// <summary>
  /// The base takes a CRhinoGetPoint*; m_cptr is the CRhinoGetAngle* view of the same address.
  /// </summary>
  internal unsafe MRhinoGetAngle(void* ptr, object owner) : base((global::MIROZO.Rhino.CRhinoGetPoint*)ptr, owner) { m_cptr = (global::CRhinoGetAngle*)ptr; }
  internal unsafe MRhinoGetAngle(void* ptr, bool handleDelete, object owner) : base((global::MIROZO.Rhino.CRhinoGetPoint*)ptr, handleDelete, owner) { m_ptr = m_cptr = (global::CRhinoGetAngle*)ptr; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoObject { 
  /// <summary>
  /// These protected ValueType constructors only forward to their base and set no pointer in their
  /// own class.
  /// </summary>
  protected MRhinoObject(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnLinetype { 
  protected OnLinetype(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnGroup { 
  protected OnGroup(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnHatchPattern { 
  protected OnHatchPattern(System.ValueType s) : base(s) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoObjRef { 
  protected MRhinoObjRef(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnCurveProxy { 
  protected OnCurveProxy(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dmObjectAttributes { 
  protected On3dmObjectAttributes(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnTextureMapping { 
  protected OnTextureMapping(System.ValueType s) : base(s) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetPoint { 
  protected MRhinoGetPoint(System.ValueType s) : base(s) { }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoGetString { 
  protected MRhinoGetString(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class On3dPointArray { 
  protected On3dPointArray(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnSurfaceProxy { 
  protected OnSurfaceProxy(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS { unsafe partial class OnPlaneSurface { 
  protected OnPlaneSurface(System.ValueType s) : base(s) { }
} }
namespace MIROZO.OpenNURBS
{
partial class OnTensorProduct {
  /// <summary>
  /// pkw and pkx have identical bodies. Each clears m_bDoDelete and nulls both pointers, leaving
  /// the wrapper with no native object.
  /// </summary>
  unsafe void pkw() { m_bDoDelete = false; m_ptr = m_cptr = null; }
  unsafe void pkx() { m_bDoDelete = false; m_ptr = m_cptr = null; }
}
partial class OnClassId {
  /// <summary>
  /// Uuid throws for every class id.
  /// </summary>
  public unsafe Guid Uuid() { throw new NotImplementedException(); }
}
partial class OnSurface {
  /// <summary>
  /// The four shape tests throw for every tolerance, so none of them returns a shape or null.
  /// </summary>
  public OnSphere IsSphere(double tolerance) { throw new NotImplementedException(); }
  public OnCylinder IsCylinder(double tolerance) { throw new NotImplementedException(); }
  public OnCone IsCone(double tolerance) { throw new NotImplementedException(); }
  public OnTorus IsTorus(double tolerance) { throw new NotImplementedException(); }
}
partial class OnMesh : IOnMesh {
  /// <summary>
  /// OnMesh implements IOnMesh here, and every member throws, field-like properties included. All
  /// are explicit, so only an IOnMesh reference reaches them.
  /// </summary>
  IOn3fPointArray IOnMesh.m_V { get { throw new NotImplementedException(); } }
  IArrayOnMeshFace IOnMesh.m_F { get { throw new NotImplementedException(); } }
  IOn3fVectorArray IOnMesh.m_N { get { throw new NotImplementedException(); } }
  IOn3fVectorArray IOnMesh.m_FN { get { throw new NotImplementedException(); } }
  IOnMappingTag IOnMesh.m_Ttag { get { throw new NotImplementedException(); } }
  IOn2fPointArray IOnMesh.m_T { get { throw new NotImplementedException(); } }
  IArrayOnTextureCoordinates IOnMesh.m_TC { get { throw new NotImplementedException(); } }
  IOn2dPointArray IOnMesh.m_S { get { throw new NotImplementedException(); } }
  /// <summary>
  /// get_m_srf_scale and the interval indexer throw for every index.
  /// </summary>
  double IOnMesh.get_m_srf_scale(int index1) { throw new NotImplementedException(); }
  IOnInterval IOnMesh.this[int index1] { get { throw new NotImplementedException(); } }
  bool IOnMesh.m_packed_tex_rotate { get { throw new NotImplementedException(); } }
  IArrayOnSurfaceCurvature IOnMesh.m_K { get { throw new NotImplementedException(); } }
  IOnMappingTag IOnMesh.m_Ctag { get { throw new NotImplementedException(); } }
  IArrayOnColor IOnMesh.m_C { get { throw new NotImplementedException(); } }
  IArraybool IOnMesh.m_H { get { throw new NotImplementedException(); } }
  int IOnMesh.m_hidden_count { get { throw new NotImplementedException(); } }
  IOnObject IOnMesh.m_parent { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The VertexRef, EdgeRef and FaceRef overloads throw for both the index form and the component
  /// index form.
  /// </summary>
  OnMeshVertexRef IOnMesh.VertexRef(int mesh_V_index) { throw new NotImplementedException(); }
  OnMeshVertexRef IOnMesh.VertexRef(IOnCOMPONENT_INDEX ci) { throw new NotImplementedException(); }
  OnMeshEdgeRef IOnMesh.EdgeRef(int tope_index) { throw new NotImplementedException(); }
  OnMeshEdgeRef IOnMesh.EdgeRef(IOnCOMPONENT_INDEX ci) { throw new NotImplementedException(); }
  OnMeshFaceRef IOnMesh.FaceRef(int mesh_F_index) { throw new NotImplementedException(); }
  OnMeshFaceRef IOnMesh.FaceRef(IOnCOMPONENT_INDEX ci) { throw new NotImplementedException(); }
  OnGeometry IOnMesh.MeshComponent(IOnCOMPONENT_INDEX ci) { throw new NotImplementedException(); }
  int IOnMesh.VertexCount() { throw new NotImplementedException(); }
  int IOnMesh.FaceCount() { throw new NotImplementedException(); }
  int IOnMesh.QuadCount() { throw new NotImplementedException(); }
  int IOnMesh.TriangleCount() { throw new NotImplementedException(); }
  bool IOnMesh.HasVertexNormals() { throw new NotImplementedException(); }
  bool IOnMesh.HasFaceNormals() { throw new NotImplementedException(); }
  bool IOnMesh.HasTextureCoordinates() { throw new NotImplementedException(); }
  bool IOnMesh.HasSurfaceParameters() { throw new NotImplementedException(); }
  bool IOnMesh.HasPrincipalCurvatures() { throw new NotImplementedException(); }
  bool IOnMesh.HasVertexColors() { throw new NotImplementedException(); }
  int IOnMesh.HiddenVertexCount() { throw new NotImplementedException(); }
  /// <summary>
  /// GetCurvatureStats throws before arg2 is replaced.
  /// </summary>
  bool IOnMesh.GetCurvatureStats(IOn.curvature_style arg1, ref OnMeshCurvatureStats arg2) { throw new NotImplementedException(); }
  IOnMeshParameters IOnMesh.MeshParameters() { throw new NotImplementedException(); }
  bool IOnMesh.HasCachedTextureCoordinates() { throw new NotImplementedException(); }
  /// <summary>
  /// CachedTextureCoordinates throws before mapping_id is read or written.
  /// </summary>
  IOnTextureCoordinates IOnMesh.CachedTextureCoordinates(ref System.Guid mapping_id) { throw new NotImplementedException(); }
  bool IOnMesh.IsClosed() { throw new NotImplementedException(); }
  /// <summary>
  /// The three IsManifold overloads throw before any ref flag is written.
  /// </summary>
  bool IOnMesh.IsManifold(bool bTopologicalTest) { throw new NotImplementedException(); }
  bool IOnMesh.IsManifold(bool bTopologicalTest, ref bool pbIsOriented) { throw new NotImplementedException(); }
  bool IOnMesh.IsManifold(bool bTopologicalTest, ref bool pbIsOriented, ref bool pbHasBoundary) { throw new NotImplementedException(); }
  double IOnMesh.Area() { throw new NotImplementedException(); }
  /// <summary>
  /// The ref overloads of Area and AreaCentroid throw before their ref value is written.
  /// </summary>
  double IOnMesh.Area(ref double error_estimate) { throw new NotImplementedException(); }
  On3dPoint IOnMesh.AreaCentroid() { throw new NotImplementedException(); }
  On3dPoint IOnMesh.AreaCentroid(ref double area) { throw new NotImplementedException(); }
  /// <summary>
  /// Every AreaMassProperties overload throws before mp is replaced.
  /// </summary>
  bool IOnMesh.AreaMassProperties(ref OnMassProperties mp) { throw new NotImplementedException(); }
  bool IOnMesh.AreaMassProperties(ref OnMassProperties mp, bool bArea) { throw new NotImplementedException(); }
  bool IOnMesh.AreaMassProperties(ref OnMassProperties mp, bool bArea, bool bFirstMoments) { throw new NotImplementedException(); }
  bool IOnMesh.AreaMassProperties(ref OnMassProperties mp, bool bArea, bool bFirstMoments, bool bSecondMoments) { throw new NotImplementedException(); }
  bool IOnMesh.AreaMassProperties(ref OnMassProperties mp, bool bArea, bool bFirstMoments, bool bSecondMoments, bool bProductMoments) { throw new NotImplementedException(); }
  double IOnMesh.Volume() { throw new NotImplementedException(); }
  double IOnMesh.Volume(IOn3dPoint base_point) { throw new NotImplementedException(); }
  /// <summary>
  /// The ref overloads of Volume and VolumeCentroid throw before their ref value is written.
  /// </summary>
  double IOnMesh.Volume(IOn3dPoint base_point, ref double error_estimate) { throw new NotImplementedException(); }
  On3dPoint IOnMesh.VolumeCentroid() { throw new NotImplementedException(); }
  On3dPoint IOnMesh.VolumeCentroid(IOn3dPoint base_point) { throw new NotImplementedException(); }
  On3dPoint IOnMesh.VolumeCentroid(IOn3dPoint base_point, ref double volume) { throw new NotImplementedException(); }
  /// <summary>
  /// Every VolumeMassProperties overload throws before mp is replaced.
  /// </summary>
  bool IOnMesh.VolumeMassProperties(ref OnMassProperties mp) { throw new NotImplementedException(); }
  bool IOnMesh.VolumeMassProperties(ref OnMassProperties mp, bool bVolume) { throw new NotImplementedException(); }
  bool IOnMesh.VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments) { throw new NotImplementedException(); }
  bool IOnMesh.VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments, bool bSecondMoments) { throw new NotImplementedException(); }
  bool IOnMesh.VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments, bool bSecondMoments, bool bProductMoments) { throw new NotImplementedException(); }
  bool IOnMesh.VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments, bool bSecondMoments, bool bProductMoments, IOn3dPoint base_point) { throw new NotImplementedException(); }
  bool IOnMesh.VertexIsHidden(int meshvi) { throw new NotImplementedException(); }
  bool IOnMesh.FaceIsHidden(int meshfi) { throw new NotImplementedException(); }
  IOnMeshTopology IOnMesh.Topology() { throw new NotImplementedException(); }
  IOnMeshPartition IOnMesh.Partition() { throw new NotImplementedException(); }
  bool IOnMesh.HasPackedTextureRegion() { throw new NotImplementedException(); }
}
/// <summary>
/// foreach calls MoveNext first, so enumerating with this throws before any element is seen;
/// Current and Reset throw as well.
/// </summary>
public class BrepTrimEnumerator : IEnumerator {
  /// <summary>
  /// The constructor is internal, so only this assembly creates these enumerators.
  /// </summary>
  internal BrepTrimEnumerator(OnBrepTrimArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class LoopArrayEnumerator : IEnumerator {
  internal LoopArrayEnumerator(OnBrepLoopArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class FaceArrayEnumerator : IEnumerator {
  internal FaceArrayEnumerator(OnBrepFaceArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class SurfaceArrayEnumerator : IEnumerator {
  internal SurfaceArrayEnumerator(OnSurfaceArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
partial class OnCurve {
  /// <summary>
  /// Each derivative evaluator throws before any out value is assigned, whatever side is asked for.
  /// </summary>
  public bool Evaluate1stDerivative(double t, out ValueTypes.Point3d point, out ValueTypes.Vector3d derivative1, IOnCurve.EvaluateSide side) { throw new NotImplementedException(); }
  public bool Evaluate2ndDerivative(double t, out ValueTypes.Point3d point, out ValueTypes.Vector3d derivative1, out ValueTypes.Vector3d derivative2, IOnCurve.EvaluateSide side) { throw new NotImplementedException(); }
  public bool Evaluate3rdDerivative(double t, out ValueTypes.Point3d point, out ValueTypes.Vector3d derivative1, out ValueTypes.Vector3d derivative2, out ValueTypes.Vector3d derivative3, IOnCurve.EvaluateSide side) { throw new NotImplementedException(); }
  public bool Evaluate4thDerivative(double t, out ValueTypes.Point3d point, out ValueTypes.Vector3d derivative1, out ValueTypes.Vector3d derivative2, out ValueTypes.Vector3d derivative3, out ValueTypes.Vector3d derivative4, IOnCurve.EvaluateSide side) { throw new NotImplementedException(); }
}
partial class OnSurface {
  /// <summary>
  /// The surface derivative evaluators throw before any out value is assigned, whatever quadrant is
  /// asked for.
  /// </summary>
  public bool Evaluate1stDerivative(double u, double v, out ValueTypes.Point3d point, out ValueTypes.Vector3d du, out ValueTypes.Vector3d dv, IOnSurface.EvaluateQuadrant quadrant) { throw new NotImplementedException(); }
  public bool Evaluate2ndDerivative(double u, double v, out ValueTypes.Point3d point, out ValueTypes.Vector3d du, out ValueTypes.Vector3d dv, out ValueTypes.Vector3d duu, out ValueTypes.Vector3d duv, out ValueTypes.Vector3d dvv, IOnSurface.EvaluateQuadrant quadrant) { throw new NotImplementedException(); }
  public bool Evaluate3rdDerivative(double u, double v, out ValueTypes.Point3d point, out ValueTypes.Vector3d du, out ValueTypes.Vector3d dv, out ValueTypes.Vector3d duu, out ValueTypes.Vector3d duv, out ValueTypes.Vector3d dvv, out ValueTypes.Vector3d duuu, out ValueTypes.Vector3d duuv, out ValueTypes.Vector3d duvv, out ValueTypes.Vector3d dvvv, IOnSurface.EvaluateQuadrant quadrant) { throw new NotImplementedException(); }
}
}
namespace MIROZO.OpenNURBS
{
/// <summary>
/// IOnBrepLoop declares no members, so any class can list it without adding code.
/// </summary>
public interface IOnBrepLoop {  }
partial class OnSpaceMorph {
  /// <summary>
  /// These are instance methods with empty bodies; calling either has no effect.
  /// </summary>
  unsafe void DeleteSelf() { }
  unsafe void FinalizeSelf() { }
}
partial class OnAnnotation2 {
  /// <summary>
  /// Both ON_Geometry pointers are cast to ON_Annotation2* without a check, so callers must pass
  /// pointers to ON_Annotation2 objects. The two stores do not depend on each other's order.
  /// </summary>
  internal unsafe void SetPointers(ON_Geometry* cptr, ON_Geometry* ptr) { m_cptr = (ON_Annotation2*)cptr; m_ptr = (ON_Annotation2*)ptr; }
}
partial class OnSumSurface {
  /// <summary>
  /// Only the handleDelete form is declared here. It hands the base an ON_Surface* and sets both
  /// typed pointers to the same address.
  /// </summary>
  internal unsafe OnSumSurface(void* ptr, bool handleDelete, object owner) : base((ON_Surface*)ptr, handleDelete, owner) { m_ptr = m_cptr = (ON_SumSurface*)ptr; }
}
partial class ArrayOn3dPoint {
  /// <summary>
  /// Count, SetCapacity and SetCount are public methods of the class itself, not interface members,
  /// and each throws.
  /// </summary>
  public int Count() { throw new NotImplementedException(); }
  public void SetCapacity(int capacity) { throw new NotImplementedException(); }
  public void SetCount(int count) { throw new NotImplementedException(); }
}
partial class ArrayOn3fPoint {
  /// <summary>
  /// Count throws on ArrayOn3fPoint.
  /// </summary>
  public int Count() { throw new NotImplementedException(); }
}
partial class ArrayOn4dPoint {
  /// <summary>
  /// Count throws on ArrayOn4dPoint.
  /// </summary>
  public int Count() { throw new NotImplementedException(); }
}
partial class ArrayOnLinetypeSegment : IArrayOnLinetypeSegment {
  /// <summary>
  /// Every linetype segment array member throws, including GetEnumerator, so a foreach through
  /// IEnumerable fails at its start.
  /// </summary>
  int IArrayOnLinetypeSegment.m_count { get { throw new NotImplementedException(); } }
  int IArrayOnLinetypeSegment.m_capacity { get { throw new NotImplementedException(); } }
  int IArrayOnLinetypeSegment.Count() { throw new NotImplementedException(); }
  int IArrayOnLinetypeSegment.Capacity() { throw new NotImplementedException(); }
  uint IArrayOnLinetypeSegment.SizeOfArray() { throw new NotImplementedException(); }
  IOnLinetypeSegment IArrayOnLinetypeSegment.First() { throw new NotImplementedException(); }
  IOnLinetypeSegment IArrayOnLinetypeSegment.Last() { throw new NotImplementedException(); }
  IOnLinetypeSegment IArrayOnLinetypeSegment.this[int index] { get { throw new NotImplementedException(); } }
  IEnumerator IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
}
partial class On3dmAnnotationSettings : IOn3dmAnnotationSettings {
  /// <summary>
  /// Every annotation setting field throws on read.
  /// </summary>
  double IOn3dmAnnotationSettings.m_dimscale { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_textheight { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_dimexe { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_dimexo { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_arrowlength { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_arrowwidth { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_centermark { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_dimdle { get { throw new NotImplementedException(); } }
  double IOn3dmAnnotationSettings.m_dimgap { get { throw new NotImplementedException(); } }
  IOn.unit_system IOn3dmAnnotationSettings.m_dimunits { get { throw new NotImplementedException(); } }
  int IOn3dmAnnotationSettings.m_arrowtype { get { throw new NotImplementedException(); } }
  int IOn3dmAnnotationSettings.m_angularunits { get { throw new NotImplementedException(); } }
  int IOn3dmAnnotationSettings.m_lengthformat { get { throw new NotImplementedException(); } }
  int IOn3dmAnnotationSettings.m_angleformat { get { throw new NotImplementedException(); } }
  int IOn3dmAnnotationSettings.m_textalign { get { throw new NotImplementedException(); } }
  int IOn3dmAnnotationSettings.m_resolution { get { throw new NotImplementedException(); } }
  string IOn3dmAnnotationSettings.m_facename { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Write throws before arg1 is replaced, and Dump throws before text_log is touched.
  /// </summary>
  bool IOn3dmAnnotationSettings.Write(ref OnBinaryArchive arg1) { throw new NotImplementedException(); }
  void IOn3dmAnnotationSettings.Dump(ref OnTextLog text_log) { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class BrepEdgeEnumerator : IEnumerator {
  internal BrepEdgeEnumerator(OnBrepEdgeArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class BrepVertexEnumerator : IEnumerator {
  internal BrepVertexEnumerator(OnBrepVertexArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class FaceSideArrayEnumerator : IEnumerator {
  internal FaceSideArrayEnumerator(OnBrepFaceSideArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class RegionArrayEnumerator : IEnumerator {
  internal RegionArrayEnumerator(OnBrepRegionArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
/// <summary>
/// This has the same shape as BrepTrimEnumerator: all three members throw.
/// </summary>
public class CurveArrayEnumerator : IEnumerator {
  internal CurveArrayEnumerator(OnCurveArray a) { }
  public bool MoveNext() { throw new NotImplementedException(); }
  public object Current { get { throw new NotImplementedException(); } }
  public void Reset() { throw new NotImplementedException(); }
}
}
namespace MIROZO.OpenNURBS { public partial class OnPolyCurve : OnCurve {
  /// <summary>
  /// OnPolyCurve declares its own m_ptr and m_cptr typed ON_PolyCurve*, next to OnCurve's fields of
  /// the same names. Code in this class sees these; code in OnCurve sees its own.
  /// </summary>
  internal unsafe ON_PolyCurve* m_ptr; internal unsafe ON_PolyCurve* m_cptr;
  /// <summary>
  /// The ValueType constructor sets neither pointer pair.
  /// </summary>
  protected OnPolyCurve(System.ValueType s) : base(s) { }
  /// <summary>
  /// base(ptr, owner) fills OnCurve's const pointer, then this class's own m_cptr is set. m_ptr in
  /// either pair is set only by the handleDelete form.
  /// </summary>
  internal unsafe OnPolyCurve(void* ptr, object owner) : base(ptr, owner) { m_cptr = (ON_PolyCurve*)ptr; }
  /// <summary>
  /// The handleDelete form sets this class's m_ptr and m_cptr to one address after the base has set
  /// its own.
  /// </summary>
  internal unsafe OnPolyCurve(void* ptr, bool handleDelete, object owner) : base(ptr, handleDelete, owner) { m_ptr = m_cptr = (ON_PolyCurve*)ptr; }
  /// <summary>
  /// This sets this class's pair and then the base pair through base.SetPointers, so both levels
  /// hold the same addresses. Setting only one pair would leave the other pair on the old object.
  /// </summary>
  internal unsafe void SetPointers(ON_PolyCurve* cptr, ON_PolyCurve* ptr) { m_cptr = cptr; m_ptr = ptr; base.SetPointers((ON_Curve*)cptr, (ON_Curve*)ptr); }
} }
namespace MIROZO.Rhino { internal static class ItemConstructor {
  /// <summary>
  /// A null pointer gives null; otherwise each call makes a new wrapper. Two calls on the same
  /// pointer therefore give different objects, and reference equality cannot tell whether they wrap
  /// the same native object.
  /// </summary>
  internal static unsafe MRhinoObject GetConstObject(object owner, CRhinoObject* ptr) { return null == ptr ? null : new MRhinoObject(ptr, owner); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoObjectIterator {
  /// <summary>
  /// GC.KeepAlive(this) after the native call keeps the iterator reachable until
  /// MRhinoObjectIterator_First has returned, so it cannot be finalized while m_ptr is in use. The
  /// result takes this iterator as its owner, and a null native result comes back as null.
  /// </summary>
  public unsafe IRhinoObject First() { CRhinoObject* ptr = UnsafeNativeMethods.MRhinoObjectIterator_First(m_ptr); GC.KeepAlive(this); return ItemConstructor.GetConstObject(this, ptr); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoObjectGrips {
  /// <summary>
  /// SelectGrips changes state, so it passes the writable m_ptr. KeepAlive comes after the native
  /// call for the same reason as in First.
  /// </summary>
  public void SelectGrips(bool bSelect, bool bSynchHighlight, bool bPersistentSelect) { UnsafeNativeMethods.MRhinoObjectGrips_SelectGrips(m_ptr, bSelect, bSynchHighlight, bPersistentSelect); GC.KeepAlive(this); }
  /// <summary>
  /// This read-only query passes m_cptr. rc is stored before KeepAlive so the keep-alive lasts
  /// until the native call has returned. The method is virtual, and an override that does not call
  /// base skips the native call.
  /// </summary>
  public virtual bool HasGripsSelected(bool bCheckAllGrips) { bool rc = UnsafeNativeMethods.MRhinoObjectGrips_HasGripsSelected(m_cptr, bCheckAllGrips); GC.KeepAlive(this); return rc; }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoLinetype {
  /// <summary>
  /// m_linetype_sn throws on read through IRhinoLinetype.
  /// </summary>
  int IRhinoLinetype.m_linetype_sn { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class MRhCurveAttributes {
  /// <summary>
  /// Both line style fields throw.
  /// </summary>
  eLineEndCapStyle IRhCurveAttributes.m_eEndCapStyle { get { throw new NotImplementedException(); } }
  eLineJoinStyle IRhCurveAttributes.m_eJoinStyle { get { throw new NotImplementedException(); } }
} }
namespace MIROZO.Rhino { unsafe partial class ArrayMRhinoTextLine : IArrayMRhinoTextLine {
  /// <summary>
  /// Every text line array member throws, including GetEnumerator, so a foreach through IEnumerable
  /// fails at its start.
  /// </summary>
  int IArrayMRhinoTextLine.m_count { get { throw new NotImplementedException(); } }
  int IArrayMRhinoTextLine.m_capacity { get { throw new NotImplementedException(); } }
  int IArrayMRhinoTextLine.Count() { throw new NotImplementedException(); }
  int IArrayMRhinoTextLine.Capacity() { throw new NotImplementedException(); }
  uint IArrayMRhinoTextLine.SizeOfArray() { throw new NotImplementedException(); }
  IRhinoTextLine IArrayMRhinoTextLine.First() { throw new NotImplementedException(); }
  IRhinoTextLine IArrayMRhinoTextLine.Last() { throw new NotImplementedException(); }
  IRhinoTextLine IArrayMRhinoTextLine.this[int index] { get { throw new NotImplementedException(); } }
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino { unsafe partial class MRhinoDimStyle : IRhinoDimStyle {
  /// <summary>
  /// MRhinoDimStyle implements both IOnDimStyle and IRhinoDimStyle, and every member of both
  /// throws. Methods and fields of similar names, such as Name() and m_dimstyle_name, are separate
  /// members.
  /// </summary>
  void IOnDimStyle.GetName(ref string arg1) { throw new NotImplementedException(); }
  string IOnDimStyle.Name() { throw new NotImplementedException(); }
  int IOnDimStyle.Index() { throw new NotImplementedException(); }
  double IOnDimStyle.ExtExtension() { throw new NotImplementedException(); }
  double IOnDimStyle.ExtOffset() { throw new NotImplementedException(); }
  double IOnDimStyle.ArrowSize() { throw new NotImplementedException(); }
  double IOnDimStyle.LeaderArrowSize() { throw new NotImplementedException(); }
  double IOnDimStyle.CenterMark() { throw new NotImplementedException(); }
  int IOnDimStyle.TextAlignment() { throw new NotImplementedException(); }
  int IOnDimStyle.ArrowType() { throw new NotImplementedException(); }
  int IOnDimStyle.LeaderArrowType() { throw new NotImplementedException(); }
  int IOnDimStyle.AngularUnits() { throw new NotImplementedException(); }
  int IOnDimStyle.LengthFormat() { throw new NotImplementedException(); }
  int IOnDimStyle.AngleFormat() { throw new NotImplementedException(); }
  int IOnDimStyle.LengthResolution() { throw new NotImplementedException(); }
  int IOnDimStyle.AngleResolution() { throw new NotImplementedException(); }
  int IOnDimStyle.FontIndex() { throw new NotImplementedException(); }
  double IOnDimStyle.TextGap() { throw new NotImplementedException(); }
  double IOnDimStyle.TextHeight() { throw new NotImplementedException(); }
  double IOnDimStyle.LengthFactor() { throw new NotImplementedException(); }
  bool IOnDimStyle.Alternate() { throw new NotImplementedException(); }
  double IOnDimStyle.AlternateLengthFactor() { throw new NotImplementedException(); }
  int IOnDimStyle.AlternateLengthFormat() { throw new NotImplementedException(); }
  int IOnDimStyle.AlternateLengthResolution() { throw new NotImplementedException(); }
  int IOnDimStyle.AlternateAngleFormat() { throw new NotImplementedException(); }
  int IOnDimStyle.AlternateAngleResolution() { throw new NotImplementedException(); }
  /// <summary>
  /// The Get prefix and suffix methods throw before arg1 is written.
  /// </summary>
  void IOnDimStyle.GetPrefix(ref string arg1) { throw new NotImplementedException(); }
  string IOnDimStyle.Prefix() { throw new NotImplementedException(); }
  void IOnDimStyle.GetSuffix(ref string arg1) { throw new NotImplementedException(); }
  string IOnDimStyle.Suffix() { throw new NotImplementedException(); }
  void IOnDimStyle.GetAlternatePrefix(ref string arg1) { throw new NotImplementedException(); }
  string IOnDimStyle.AlternatePrefix() { throw new NotImplementedException(); }
  void IOnDimStyle.GetAlternateSuffix(ref string arg1) { throw new NotImplementedException(); }
  string IOnDimStyle.AlternateSuffix() { throw new NotImplementedException(); }
  bool IOnDimStyle.SuppressExtension1() { throw new NotImplementedException(); }
  bool IOnDimStyle.SuppressExtension2() { throw new NotImplementedException(); }
  /// <summary>
  /// IsFieldValid throws for every field.
  /// </summary>
  bool IOnDimStyle.IsFieldValid(IOnDimStyle.eField arg1) { throw new NotImplementedException(); }
  double IOnDimStyle.DimExtension() { throw new NotImplementedException(); }
  string IOnDimStyle.m_dimstyle_name { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_dimstyle_index { get { throw new NotImplementedException(); } }
  Guid IOnDimStyle.m_dimstyle_id { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_extextension { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_extoffset { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_arrowsize { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_centermark { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_textgap { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_textheight { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_textalign { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_arrowtype { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_angularunits { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_lengthformat { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_angleformat { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_angleresolution { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_lengthresolution { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_fontindex { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_lengthfactor { get { throw new NotImplementedException(); } }
  bool IOnDimStyle.m_bAlternate { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_alternate_lengthfactor { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_alternate_lengthformat { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_alternate_lengthresolution { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_alternate_angleformat { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_alternate_angleresolution { get { throw new NotImplementedException(); } }
  string IOnDimStyle.m_prefix { get { throw new NotImplementedException(); } }
  string IOnDimStyle.m_suffix { get { throw new NotImplementedException(); } }
  string IOnDimStyle.m_alternate_prefix { get { throw new NotImplementedException(); } }
  string IOnDimStyle.m_alternate_suffix { get { throw new NotImplementedException(); } }
  uint IOnDimStyle.m_valid { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_dimextension { get { throw new NotImplementedException(); } }
  double IOnDimStyle.m_leaderarrowsize { get { throw new NotImplementedException(); } }
  int IOnDimStyle.m_leaderarrowtype { get { throw new NotImplementedException(); } }
  bool IOnDimStyle.m_bSuppressExtension1 { get { throw new NotImplementedException(); } }
  bool IOnDimStyle.m_bSuppressExtension2 { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The IRhinoDimStyle members, including the DSx scaled sizes, all throw.
  /// </summary>
  int IRhinoDimStyle.m_remap_index { get { throw new NotImplementedException(); } }
  int IRhinoDimStyle.m_sort_index { get { throw new NotImplementedException(); } }
  bool IRhinoDimStyle.IsDeleted() { throw new NotImplementedException(); }
  bool IRhinoDimStyle.IsReference() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxExtExtension() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxExtOffset() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxArrowSize() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxLeaderArrowSize() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxCenterMark() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxTextGap() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxTextHeight() { throw new NotImplementedException(); }
  double IRhinoDimStyle.DSxDimExtension() { throw new NotImplementedException(); }
} }
namespace MIROZO.Rhino
{
partial class MRhinoVisualAnalysisMode {
  /// <summary>
  /// DisposeNative nulls m_ptr and touches nothing else in the wrapper.
  /// </summary>
  unsafe void DisposeNative() { m_ptr = null; }
}
partial class MRhinoMouseCallback {
  /// <summary>
  /// This only nulls m_ptr, as on MRhinoVisualAnalysisMode.
  /// </summary>
  unsafe void DisposeNative() { m_ptr = null; }
}
partial class MDisplayAttrsMgrListDesc {
  /// <summary>
  /// m_bDoDelete is cleared and both m_ptr and nativeConstPtr are nulled; the dispose and finalize
  /// bodies are identical.
  /// </summary>
  unsafe void DisposeNative() { m_bDoDelete = false; m_ptr = nativeConstPtr = null; }
  unsafe void FinalizeNative() { m_bDoDelete = false; m_ptr = nativeConstPtr = null; }
}
partial class MRhinoReplaceColorDialog {
  /// <summary>
  /// m_bDoDelete is cleared and m_ptr nulled; the two bodies are identical.
  /// </summary>
  unsafe void DisposeNative() { m_bDoDelete = false; m_ptr = null; }
  unsafe void FinalizeNative() { m_bDoDelete = false; m_ptr = null; }
}
partial class MRhinoPrintInfo {
  /// <summary>
  /// xDispose and xFinalize both clear m_bDoDelete and null both pointers.
  /// </summary>
  unsafe void xDispose() { m_bDoDelete = false; m_ptr = m_cptr = null; }
  unsafe void xFinalize() { m_bDoDelete = false; m_ptr = m_cptr = null; }
}
partial class MRhinoSdkRender {
  /// <summary>
  /// Both table hooks are virtual and throw in this class, so an override must not call base.
  /// </summary>
  public virtual int ProcessGeometryTable() { throw new NotImplementedException(); }
  public virtual int ProcessLightTable() { throw new NotImplementedException(); }
  /// <summary>
  /// This body is empty, so an override may call base or not with the same result.
  /// </summary>
  public virtual void OnRenderFrameDestruction() { }
  /// <summary>
  /// Both bodies clear m_bDoDelete and null both pointers, leaving the wrapper with no native
  /// object.
  /// </summary>
  unsafe void Dispose_destructors() { m_bDoDelete = false; m_ptr = m_cptr = null; }
  unsafe void Dispose_finalizers() { m_bDoDelete = false; m_ptr = m_cptr = null; }
}
partial class MRhinoRenderPlugIn {
  internal unsafe CRhinoRenderPlugIn* m_ptr;
}
partial class MRhinoPageView {
  /// <summary>
  /// CreatePageView throws for every name.
  /// </summary>
  public static MRhinoPageView CreatePageView(string name) { throw new NotImplementedException(); }
}
partial class MRhinoGet {
  /// <summary>
  /// AddCommandOption throws whatever bHiddenOption is.
  /// </summary>
  public int AddCommandOption(string option_name, string option_value, bool bHiddenOption) { throw new NotImplementedException(); }
}
partial class MRhinoGetFileDialog {
  /// <summary>
  /// DisplayFileDialog throws before any dialog is shown.
  /// </summary>
  public bool DisplayFileDialog(IRhinoGetFileDialog.file_dialog_type arg1, string lpsDefName, System.Windows.Forms.IWin32Window pParent) { throw new NotImplementedException(); }
}
partial class MRhinoObject {
  /// <summary>
  /// EnableAnalysisMode throws for both true and false.
  /// </summary>
  public bool EnableAnalysisMode(Guid am_id, bool bEnable) { throw new NotImplementedException(); }
}
partial class DisplayAttrsListEnumerator : IEnumerator {
  /// <summary>
  /// m_index starts at -1, one before the first element, so the first MoveNext lands on 0.
  /// </summary>
  MDisplayAttrsMgrList m_list; int m_index = -1;
  internal DisplayAttrsListEnumerator(MDisplayAttrsMgrList list) { m_list = list; }
  /// <summary>
  /// Count() is read on every step, so a list that grows or shrinks during the loop moves the
  /// stopping point. Once it returns false, later calls keep incrementing and keep returning false.
  /// </summary>
  public bool MoveNext() { return ++m_index < m_list.Count(); }
  /// <summary>
  /// The cast is needed because the indexer is an explicit IDisplayAttrsMgrList member. Before the
  /// first MoveNext the index is -1, and after the end it is at or past Count.
  /// </summary>
  public object Current { get { return ((IDisplayAttrsMgrList)m_list)[m_index]; } }
  /// <summary>
  /// Reset returns to -1, so the next MoveNext starts again at element 0.
  /// </summary>
  public void Reset() { m_index = -1; }
}
partial class MDisplayPipelineAttributes : IDisplayPipelineAttributes {
  /// <summary>
  /// Every pipeline attribute field throws on read through IDisplayPipelineAttributes.
  /// </summary>
  bool IDisplayPipelineAttributes.m_bXrayAllObjects { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bIgnoreHighlights { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDisableConduits { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDisableTransparency { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bIsSurface { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_IsHighlighted { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_ObjectColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowGrips { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nLineThickness { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nLinePattern { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultGrid { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDocumentGrid { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDrawGrid { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDrawAxes { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDrawZAxis { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDrawWorldAxes { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowGridOnTop { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowTransGrid { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bBlendGrid { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nGridTrans { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDrawTransGridPlane { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nGridPlaneTrans { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nAxesPercentage { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bPlaneUsesGridColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_GridPlaneColor { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nPlaneVisibility { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nWorldAxesColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_WxColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_WyColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_WzColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultBg { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The fill mode and background fields throw like the rest.
  /// </summary>
  FrameBufferFillMode IDisplayPipelineAttributes.m_eFillMode { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_SolidColor { get { throw new NotImplementedException(); } }
  String IDisplayPipelineAttributes.m_sBgBitmap { get { throw new NotImplementedException(); } }
  IRhinoUiDib IDisplayPipelineAttributes.m_pBgBitmap { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_GradTopLeft { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_GradBotLeft { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_GradTopRight { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_GradBotRight { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The stereo and anaglyph settings throw on read.
  /// </summary>
  int IDisplayPipelineAttributes.m_nStereoModeEnabled { get { throw new NotImplementedException(); } }
  float IDisplayPipelineAttributes.m_fStereoSeparation { get { throw new NotImplementedException(); } }
  float IDisplayPipelineAttributes.m_fStereoParallax { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nAGColorMode { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nAGViewingMode { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultScale { get { throw new NotImplementedException(); } }
  double IDisplayPipelineAttributes.m_dHorzScale { get { throw new NotImplementedException(); } }
  double IDisplayPipelineAttributes.m_dVertScale { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseLineSmoothing { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_eAAMode { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowCurves { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultCurve { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nCurveThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nCurveTrans { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nCurvePattern { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCurveKappaHair { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bSingleCurveColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_CurveColor { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The shading, backface and iso settings all throw.
  /// </summary>
  bool IDisplayPipelineAttributes.m_bUseDefaultShading { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShadeSurface { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseObjectMaterial { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bSingleWireColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_WireColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_ShadedColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultBackface { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseObjectBFMaterial { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCullBackfaces { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultSurface { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bSurfaceKappaHair { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bHighlightSurfaces { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultIso { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowIsocurves { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bIsoThicknessUsed { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nIsocurveThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nIsoUThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nIsoVThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nIsoWThickness { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bSingleIsoColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_IsoColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bIsoColorsUsed { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_IsoUColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_IsoVColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_IsoWColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bIsoPatternUsed { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nIsocurvePattern { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nIsoUPattern { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nIsoVPattern { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nIsoWPattern { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The edge, locking and mesh settings all throw.
  /// </summary>
  bool IDisplayPipelineAttributes.m_bUseDefaultEdges { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowEdges { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowNakedEdges { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowEdgeEndpoints { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nEdgeThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nEdgeColorUsage { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nNakedEdgeOverride { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nNakedEdgeColorUsage { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nNakedEdgeThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nEdgeColorReduction { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nNakedEdgeColorReduction { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_EdgeColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_NakedEdgeColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nEdgePattern { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nNakedEdgePattern { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultObjectLocking { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nLockedUsage { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bGhostLockedObjects { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nLockedTrans { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_LockedColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bLockedObjectsBehind { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bDegradeIsoDensity { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nWireDensity { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultMesh { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bHighlightMeshes { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bSingleMeshWireColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_MeshWireColor { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nMeshWireThickness { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_nMeshWirePattern { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowMeshWires { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowMeshVertices { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nVertexCountTolerance { get { throw new NotImplementedException(); } }
  PointStyle IDisplayPipelineAttributes.m_eMeshVertexStyle { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nMeshVertexSize { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultMeshEdges { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowMeshEdges { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowMeshNakedEdges { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nMeshEdgeThickness { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bMeshNakedEdgeOverride { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nMeshNakedEdgeThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nMeshEdgeColorReduction { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nMeshNakedEdgeColorReduction { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_MeshEdgeColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_MeshNakedEdgeColor { get { throw new NotImplementedException(); } }
  /// <summary>
  /// The text, light, point and control polygon settings all throw.
  /// </summary>
  bool IDisplayPipelineAttributes.m_bUseDefaultText { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowText { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowAnnotations { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_DotTextColor { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_DotBorderColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultLights { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bShowLights { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseHiddenLights { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseLightColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultLightingScheme { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultEnvironment { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nLuminosity { get { throw new NotImplementedException(); } }
  uint IDisplayPipelineAttributes.m_AmbientColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultPoints { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nPointSize { get { throw new NotImplementedException(); } }
  PointStyle IDisplayPipelineAttributes.m_ePointStyle { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultControlPolygon { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCPSolidLines { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCPSingleColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCPHidePoints { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCPHideSurface { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCPHighlight { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bCPHidden { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nCPWireThickness { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nCVSize { get { throw new NotImplementedException(); } }
  PointStyle IDisplayPipelineAttributes.m_eCVStyle { get { throw new NotImplementedException(); } }
  IOnColor IDisplayPipelineAttributes.m_CPColor { get { throw new NotImplementedException(); } }
  bool IDisplayPipelineAttributes.m_bUseDefaultPointCloud { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nPCSize { get { throw new NotImplementedException(); } }
  PointStyle IDisplayPipelineAttributes.m_ePCStyle { get { throw new NotImplementedException(); } }
  int IDisplayPipelineAttributes.m_nPCGripSize { get { throw new NotImplementedException(); } }
  PointStyle IDisplayPipelineAttributes.m_ePCGripStyle { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Id, PipelineId and the three name getters throw.
  /// </summary>
  Guid IDisplayPipelineAttributes.Id() { throw new NotImplementedException(); }
  String IDisplayPipelineAttributes.Name() { throw new NotImplementedException(); }
  String IDisplayPipelineAttributes.EnglishName() { throw new NotImplementedException(); }
  String IDisplayPipelineAttributes.LocalName() { throw new NotImplementedException(); }
  Guid IDisplayPipelineAttributes.PipelineId() { throw new NotImplementedException(); }
}
}
namespace MIROZO.OpenNURBS
{
partial class OnNurbsCurve : IOnNurbsCurve {
  /// <summary>
  /// Every IOnNurbsCurve member on OnNurbsCurve throws.
  /// </summary>
  int IOnNurbsCurve.m_dim { get { throw new NotImplementedException(); } }
  int IOnNurbsCurve.m_is_rat { get { throw new NotImplementedException(); } }
  int IOnNurbsCurve.m_order { get { throw new NotImplementedException(); } }
  int IOnNurbsCurve.m_cv_count { get { throw new NotImplementedException(); } }
  int IOnNurbsCurve.m_knot_capacity { get { throw new NotImplementedException(); } }
  int IOnNurbsCurve.m_cv_stride { get { throw new NotImplementedException(); } }
  int IOnNurbsCurve.m_cv_capacity { get { throw new NotImplementedException(); } }
  /// <summary>
  /// Both IsDuplicate overloads throw, with or without a tolerance.
  /// </summary>
  bool IOnNurbsCurve.IsDuplicate(IOnNurbsCurve other, bool bIgnoreParameterization) { throw new NotImplementedException(); }
  bool IOnNurbsCurve.IsDuplicate(IOnNurbsCurve other, bool bIgnoreParameterization, double tolerance) { throw new NotImplementedException(); }
  int IOnNurbsCurve.Dimension() { throw new NotImplementedException(); }
  bool IOnNurbsCurve.IsDeformable() { throw new NotImplementedException(); }
  bool IOnNurbsCurve.IsMorphable() { throw new NotImplementedException(); }
  bool IOnNurbsCurve.IsRational() { throw new NotImplementedException(); }
  int IOnNurbsCurve.CVSize() { throw new NotImplementedException(); }
  int IOnNurbsCurve.Order() { throw new NotImplementedException(); }
  int IOnNurbsCurve.CVCount() { throw new NotImplementedException(); }
  int IOnNurbsCurve.KnotCount() { throw new NotImplementedException(); }
  IOn.point_style IOnNurbsCurve.CVStyle() { throw new NotImplementedException(); }
  double IOnNurbsCurve.Weight(int cv_index) { throw new NotImplementedException(); }
  /// <summary>
  /// The three GetCV overloads throw before vertex_value or arg3 is written.
  /// </summary>
  bool IOnNurbsCurve.GetCV(int cv_index, ref On4dPoint vertex_value) { throw new NotImplementedException(); }
  bool IOnNurbsCurve.GetCV(int cv_index, ref On3dPoint vertex_value) { throw new NotImplementedException(); }
  bool IOnNurbsCurve.GetCV(int cv_index, IOn.point_style style, ref double[] arg3) { throw new NotImplementedException(); }
  /// <summary>
  /// Knot and KnotMultiplicity throw for every knot_index.
  /// </summary>
  double IOnNurbsCurve.Knot(int knot_index) { throw new NotImplementedException(); }
  int IOnNurbsCurve.KnotMultiplicity(int knot_index) { throw new NotImplementedException(); }
  /// <summary>
  /// Both IsClamped overloads throw, for either end.
  /// </summary>
  bool IOnNurbsCurve.IsClamped() { throw new NotImplementedException(); }
  bool IOnNurbsCurve.IsClamped(int end) { throw new NotImplementedException(); }
  double IOnNurbsCurve.SuperfluousKnot(int end) { throw new NotImplementedException(); }
  double IOnNurbsCurve.GrevilleAbcissa(int index) { throw new NotImplementedException(); }
  /// <summary>
  /// GetGrevilleAbcissae throws before g is replaced.
  /// </summary>
  bool IOnNurbsCurve.GetGrevilleAbcissae(ref double[] g) { throw new NotImplementedException(); }
  double IOnNurbsCurve.ControlPolygonLength() { throw new NotImplementedException(); }
  /// <summary>
  /// ConvertSpanToBezier throws before bezier is replaced.
  /// </summary>
  bool IOnNurbsCurve.ConvertSpanToBezier(int span_index, ref OnBezierCurve bezier) { throw new NotImplementedException(); }
  bool IOnNurbsCurve.HasBezierSpans() { throw new NotImplementedException(); }
}
}

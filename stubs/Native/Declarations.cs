// Stands in for the absent native (C++) half of the legacy SDK wrapper: declarations from the call sites, no work done.
#pragma warning disable
using System;
using MIROZO;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using MIROZO.UI;
using MIROZO.RhinoApp.Settings;
public partial struct BlockRecord30 { }
public partial struct BlockRecord31 { }
public partial struct BlockRecord32 { }
public partial struct BlockRecord34 { }
public partial struct BlockRecord35 { }
public partial struct BlockRecord37 { }
public partial struct BlockRecord38 { }
public partial struct BlockRecord39 { }
public partial struct BlockRecord40 { }
public partial struct BlockRecord49 { }
public partial struct C2dPointArray { }
public partial struct C3dPointArray { }
public unsafe partial struct CArgsRhinoFair { public static CArgsRhinoFair* Construct(CArgsRhinoFair* a0) => a0; public static void Destruct(CArgsRhinoFair* a0) { } public static double GetAngleTolerance(CArgsRhinoFair* a0) => default; public static int GetClampEnd(CArgsRhinoFair* a0) => default; public static int GetClampStart(CArgsRhinoFair* a0) => default; public static int GetIterationCount(CArgsRhinoFair* a0) => default; public static double GetTolerance(CArgsRhinoFair* a0) => default; }
public unsafe partial struct CArgsRhinoGetArc { public enum eArcMode { } }
public partial struct CArgsRhinoGetBox { }
public partial struct CArgsRhinoGetCone { }
public partial struct CArgsRhinoGetCurve { }
public partial struct CArgsRhinoGetCylinder { }
public unsafe partial struct CArgsRhinoGetEllipse { public enum eEllipseMode { } }
public partial struct CArgsRhinoGetLine { }
public partial struct CArgsRhinoGetParabola { }
public partial struct CArgsRhinoGetPlane { }
public partial struct CArgsRhinoGetPolyline { }
public partial struct CArgsRhinoGetSphere { }
public partial struct CArgsRhinoGetTube { }
public partial struct CArgsRhinoHatch { }
public partial struct CArgsRhinoLoft { }
public partial struct CArgsRhinoSweep1 { }
public partial struct CArgsRhinoSweep2 { }
public partial struct CChannelAttributes { }
public partial struct CControlBar { }
public partial struct CDisplayAttributeMaterial { }
public partial struct CDisplayPipelineAttributes { }
public partial struct CDisplayPipelineMaterial { }
public partial struct CFont { }
public partial struct CNativeMouseCallback { }
public partial struct CNativeRhinoSdkRenderEx { }
public partial struct CNativeSdkRenderFrame { }
public partial struct CNativeSdkRenderViewWnd { }
public partial struct CRhCurveAttributes { }
public partial struct CRhRhinoExpiredMessage { }
public partial struct CRhWin32Window { }
public partial struct CRhinoAngularDimension { }
public partial struct CRhinoAnnotationLeader { }
public partial struct CRhinoAnnotationObject { }
public partial struct CRhinoAnnotationSettings { }
public partial struct CRhinoAnnotationText { }
public unsafe partial struct CRhinoAppChooseOneObjectSettings { public static CRhinoAppChooseOneObjectSettings* New() => (CRhinoAppChooseOneObjectSettings*)MIROZO.Module1.Allocate(256); public static void SaveProfile(CRhinoAppChooseOneObjectSettings* a0, CRhinoProfileContext* a1) { } public static void @delete(CRhinoAppChooseOneObjectSettings* a0) { } }
public unsafe partial struct CRhinoAppCursorToolTipSettings { public static CRhinoAppCursorToolTipSettings* New() => (CRhinoAppCursorToolTipSettings*)MIROZO.Module1.Allocate(256); public static void SaveProfile(CRhinoAppCursorToolTipSettings* a0, CRhinoProfileContext* a1) { } public static void @delete(CRhinoAppCursorToolTipSettings* a0) { } }
public unsafe partial struct CRhinoAppFileSettings { public static CRhinoAppFileSettings* ConstructCopy(CRhinoAppFileSettings* a0, CRhinoAppFileSettings* a1) => a0; public static CRhinoAppFileSettings* ConstructNoParameters(CRhinoAppFileSettings* a0) => a0; public static CRhinoAppFileSettings* Dtor(CRhinoAppFileSettings* a0) => a0; public static void SaveProfile(CRhinoAppFileSettings* a0, CRhinoProfileContext* a1) { } public static void op_Delete(CRhinoAppFileSettings* a0, ulong a1) { } public static CRhinoAppFileSettings* op_New(ulong a0) => default; }
public unsafe partial struct CRhinoAppSmartTrackSettings { public static CRhinoAppSmartTrackSettings* New() => (CRhinoAppSmartTrackSettings*)MIROZO.Module1.Allocate(256); public static void SaveProfile(CRhinoAppSmartTrackSettings* a0, CRhinoProfileContext* a1) { } public static void @delete(CRhinoAppSmartTrackSettings* a0) { } }
public partial struct CRhinoArrowhead { }
public partial struct CRhinoBitmap { }
public partial struct CRhinoBitmapTable { }
public partial struct CRhinoBrepObject { }
public partial struct CRhinoCageObject { }
public partial struct CRhinoClippingPlaneObject { }
public unsafe partial struct CRhinoCommand { public enum result { } }
public partial struct CRhinoCommandManager { }
public partial struct CRhinoCommandOption { }
public partial struct CRhinoCommandOptionValue { }
public partial struct CRhinoContourInput { }
public partial struct CRhinoCopyGripsHelper { }
public partial struct CRhinoCurveObject { }
public partial struct CRhinoDetailViewObject { }
public partial struct CRhinoDib { }
public partial struct CRhinoDigitizerManager { }
public partial struct CRhinoDimStyle { }
public partial struct CRhinoDimStyleTable { }
public partial struct CRhinoDirectoryManager { }
public partial struct CRhinoDisplayPipeline { }
public partial struct CRhinoDocProperties { }
public partial struct CRhinoDrawGripsSettings { }
public partial struct CRhinoDump { }
public partial struct CRhinoFileType { }
public partial struct CRhinoFileWriteOptions { }
public partial struct CRhinoFont { }
public partial struct CRhinoFontTable { }
public partial struct CRhinoGetAngle { }
public partial struct CRhinoGetColor { }
public partial struct CRhinoGetDirection { }
public partial struct CRhinoGetDistance { }
public unsafe partial struct CRhinoGetFileDialog { public enum file_dialog_type { } }
public partial struct CRhinoGetInteger { }
public partial struct CRhinoGetMeshes { }
public partial struct CRhinoGetNumber { }
public partial struct CRhinoGetObject { }
public partial struct CRhinoGetOption { }
public partial struct CRhinoGetXform { }
public partial struct CRhinoGripDirections { }
public unsafe partial struct CRhinoGripObject { public enum GRIP_TYPE { } }
public partial struct CRhinoGripStatus { }
public partial struct CRhinoGroup { }
public partial struct CRhinoGroupGeometry { }
public partial struct CRhinoGroupObject { }
public partial struct CRhinoGroupTable { }
public partial struct CRhinoHatch { }
public partial struct CRhinoHatchPattern { }
public partial struct CRhinoHatchPatternTable { }
public partial struct CRhinoHistory { }
public partial struct CRhinoHistoryManager { }
public partial struct CRhinoHistoryRecord { }
public partial struct CRhinoIniProfileContext { }
public partial struct CRhinoInstanceDefinition { }
public partial struct CRhinoInstanceDefinitionTable { }
public partial struct CRhinoInstanceObject { }
public partial struct CRhinoInstanceObjectPiece { }
public unsafe partial struct CRhinoLayer { public static bool IsModified(CRhinoLayer* a0) => default; public static bool IsReference(CRhinoLayer* a0) => default; public static CRhinoLinetype* LayerLinetype(CRhinoLayer* a0) => default; public static CRhinoMaterial* LayerMaterial(CRhinoLayer* a0) => default; public static int m_remap_index_get(CRhinoLayer* a0) => default; }
public unsafe partial struct CRhinoLayerNode { public static bool IsChildLayer(CRhinoLayerNode* a0, int a1) => default; public static bool IsParentLayer(CRhinoLayerNode* a0, int a1) => default; }
public unsafe partial struct CRhinoLayerTable { public static CRhinoLayer* CurrentLayer(CRhinoLayerTable* a0) => default; public static int CurrentLayerIndex(CRhinoLayerTable* a0) => default; public static CRhinoDoc* Document(CRhinoLayerTable* a0) => default; public static void GetDefaultLayerProperties(CRhinoLayerTable* a0, ON_Layer* a1) { } public static int LayerCount(CRhinoLayerTable* a0) => default; public static CRhinoLayer* op_get(CRhinoLayerTable* a0, int a1) => default; }
public partial struct CRhinoLicenseValidator { }
public partial struct CRhinoLight { }
public partial struct CRhinoLightTable { }
public partial struct CRhinoLinearDimension { }
public partial struct CRhinoLoftCurve { }
public partial struct CRhinoMaterial { }
public partial struct CRhinoMaterialTable { }
public partial struct CRhinoMeshDensity { }
public partial struct CRhinoMeshObject { }
public partial struct CRhinoMeshObjectsUI { }
public partial struct CRhinoMeshRef { }
public partial struct CRhinoMeshStlUI { }
public partial struct CRhinoMorphControl { }
public partial struct CRhinoMouseCallback { }
public partial struct CRhinoObjRefArray { }
public partial struct CRhinoObject { }
public partial struct CRhinoObjectGrips { }
public unsafe partial struct CRhinoObjectIterator { public enum object_category { } public enum object_state { } }
public partial struct CRhinoObjectMesh { }
public partial struct CRhinoObjectPropertiesDialogPage { }
public partial struct CRhinoOptionsDialogPage { }
public partial struct CRhinoOrdinateDimension { }
public partial struct CRhinoPageView { }
public partial struct CRhinoPhantomObject { }
public partial struct CRhinoPickContext { }
public partial struct CRhinoPointCloudObject { }
public partial struct CRhinoPointObject { }
public unsafe partial struct CRhinoPolyEdge { public static bool ContainsAllEdges(CRhinoPolyEdge* a0) => default; public static bool ContainsAnyEdges(CRhinoPolyEdge* a0) => default; public static double EdgeParameter(CRhinoPolyEdge* a0, double a1) => default; public static bool EvSrfDerivatives(CRhinoPolyEdge* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, ON_3dVector* a4, ON_3dVector* a5, ON_3dVector* a6, ON_3dVector* a7) => default; public static bool EvSrfNormalCurvature(CRhinoPolyEdge* a0, double a1, ON_3dVector a2, ON_3dVector* a3, ON_3dVector* a4) => default; public static bool EvSrfTangent(CRhinoPolyEdge* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, ON_3dVector* a4) => default; public static int FindCurve(CRhinoPolyEdge* a0, ON_Curve* a1) => default; public static int FindEdge(CRhinoPolyEdge* a0, ON_BrepEdge* a1) => default; public static int FindTrim(CRhinoPolyEdge* a0, ON_BrepTrim* a1) => default; public static void Highlight(CRhinoPolyEdge* a0, bool a1) { } public static bool IsHighlighted(CRhinoPolyEdge* a0) => default; public static bool IsSelected(CRhinoPolyEdge* a0) => default; public static ON_Surface.ISO IsoType(CRhinoPolyEdge* a0, double a1) => default; public static int SegmentCount(CRhinoPolyEdge* a0) => default; public static void Select(CRhinoPolyEdge* a0, bool a1, bool a2) { } public static CRhinoPolyEdge.eTanMode SrfTangentMode(CRhinoPolyEdge* a0) => default; public static double TrimParameter(CRhinoPolyEdge* a0, double a1) => default; public enum eTanMode { } }
public unsafe partial struct CRhinoPolyEdgeSegment { public static double EdgeParameter(CRhinoPolyEdgeSegment* a0, double a1) => default; public static void Highlight(CRhinoPolyEdgeSegment* a0, bool a1) { } public static bool IsHighlighted(CRhinoPolyEdgeSegment* a0) => default; public static bool IsSelected(CRhinoPolyEdgeSegment* a0) => default; public static ON_Surface.ISO IsoType(CRhinoPolyEdgeSegment* a0) => default; public static bool ReversedEdgeDir(CRhinoPolyEdgeSegment* a0) => default; public static bool ReversedTrimDir(CRhinoPolyEdgeSegment* a0) => default; public static void Select(CRhinoPolyEdgeSegment* a0, bool a1, bool a2) { } public static double TrimParameter(CRhinoPolyEdgeSegment* a0, double a1) => default; }
public unsafe partial struct CRhinoPrintInfo { public enum window_target_location { } }
public unsafe partial struct CRhinoProfileContext { public enum context_location { } }
public partial struct CRhinoProxyObject { }
public partial struct CRhinoRadialDimension { }
public partial struct CRhinoRegProfileContext { }
public partial struct CRhinoRenderPlugIn { }
public partial struct CRhinoReplaceColorDialog { }
public partial struct CRhinoSdkRender { }
public partial struct CRhinoSdkRenderEx { }
public partial struct CRhinoSdkRenderFrame { }
public partial struct CRhinoSdkRenderViewWnd { }
public partial struct CRhinoSpaceMorph { }
public partial struct CRhinoStackedDialogPage { }
public partial struct CRhinoSurfaceObject { }
public partial struct CRhinoTextDot { }
public partial struct CRhinoTextureMapping { }
public partial struct CRhinoTextureMappingTable { }
public partial struct CRhinoUiDib { }
public unsafe partial struct CRhinoUiDockBar { public enum control_bar_flags { } }
public partial struct CRhinoUiToolBar { }
public unsafe partial struct CRhinoUiToolBarButton { public static IRhinoUiToolBarButton.align_text CRhinoUiToolBarButton_AlignText(CRhinoUiToolBarButton* a0) => default; public static int CRhinoUiToolBarButton_BitmapIndex(CRhinoUiToolBarButton* a0) => default; public static IRhinoUiToolBarButton.button_display CRhinoUiToolBarButton_ButtonDisplayMode(CRhinoUiToolBarButton* a0) => default; public static IRhinoUiToolBarButton.button_state CRhinoUiToolBarButton_ButtonState(CRhinoUiToolBarButton* a0) => default; public static IRhinoUiToolBarButton.button_style CRhinoUiToolBarButton_ButtonStyle(CRhinoUiToolBarButton* a0) => default; public static char* CRhinoUiToolBarButton_ButtonText(CRhinoUiToolBarButton* a0) => default; public static bool CRhinoUiToolBarButton_Edit(CRhinoUiToolBarButton* a0) => default; public static bool CRhinoUiToolBarButton_ExtractBitmap(CRhinoUiToolBarButton* a0, CRhinoDib* a1) => default; public static int CRhinoUiToolBarButton_ID(CRhinoUiToolBarButton* a0) => default; public static bool CRhinoUiToolBarButton_IsLinked(CRhinoUiToolBarButton* a0) => default; public static char* CRhinoUiToolBarButton_Link(CRhinoUiToolBarButton* a0) => default; public static IRhinoUiToolBarButton.link_style CRhinoUiToolBarButton_LinkStyle(CRhinoUiToolBarButton* a0) => default; public static char* CRhinoUiToolBarButton_Macro(CRhinoUiToolBarButton* a0, bool a1) => default; public static void CRhinoUiToolBarButton_SetAlignText(CRhinoUiToolBarButton* a0, CRhinoUiToolBarButton.align_text a1) { } public static void CRhinoUiToolBarButton_SetBitmapIndex(CRhinoUiToolBarButton* a0, int a1) { } public static void CRhinoUiToolBarButton_SetButtonDisplayMode(CRhinoUiToolBarButton* a0, CRhinoUiToolBarButton.button_display a1) { } public static void CRhinoUiToolBarButton_SetButtonStyle(CRhinoUiToolBarButton* a0, CRhinoUiToolBarButton.button_style a1) { } public static void CRhinoUiToolBarButton_SetLinkStyle(CRhinoUiToolBarButton* a0, CRhinoUiToolBarButton.link_style a1) { } public static char* CRhinoUiToolBarButton_Title(CRhinoUiToolBarButton* a0) => default; public static CRhinoUiToolBar* CRhinoUiToolBarButton_ToolBar(CRhinoUiToolBarButton* a0) => default; public static char* CRhinoUiToolBarButton_Tooltip(CRhinoUiToolBarButton* a0, bool a1) => default; public static void CRhinoUiToolBarButton_UnLink(CRhinoUiToolBarButton* a0) { } public enum align_text { } public enum button_display { } public enum button_style { } public enum link_style { } }
public unsafe partial struct CRhinoUiToolBarCollection { public static char* CRhinoUiToolBarCollection_Alias(CRhinoUiToolBarCollection* a0) => default; public static bool CRhinoUiToolBarCollection_ChangeTransparentColor(CRhinoUiToolBarCollection* a0, uint a1) => default; public static void CRhinoUiToolBarCollection_ClearLastError(CRhinoUiToolBarCollection* a0) { } public static bool CRhinoUiToolBarCollection_CreateRhinoToolBar(CRhinoUiToolBarCollection* a0, CRhinoUiToolBar* a1, bool a2, int a3, int a4, int a5, int a6) => default; public static bool CRhinoUiToolBarCollection_CreateRhinoToolBar(CRhinoUiToolBarCollection* a0, CRhinoUiToolBar* a1, bool a2, uint a3, int a4, int a5, int a6) => default; public static bool CRhinoUiToolBarCollection_CreateRhinoToolBar(CRhinoUiToolBarCollection* a0, CRhinoUiToolBar* a1, bool a2, uint a3, uint a4, int a5, int a6) => default; public static bool CRhinoUiToolBarCollection_DeleteToolBar(CRhinoUiToolBarCollection* a0, CRhinoUiToolBar* a1, bool a2) => default; public static bool CRhinoUiToolBarCollection_DestroyToolBar(CRhinoUiToolBarCollection* a0, CRhinoUiToolBar* a1) => default; public static bool CRhinoUiToolBarCollection_DestroyToolBar(CRhinoUiToolBarCollection* a0, int a1) => default; public static bool CRhinoUiToolBarCollection_DisplayWriteBitmapErrorMsg(CRhinoUiToolBarCollection* a0) => default; public static char* CRhinoUiToolBarCollection_FileName(CRhinoUiToolBarCollection* a0) => default; public static int CRhinoUiToolBarCollection_FindToolBar(CRhinoUiToolBarCollection* a0, CRhinoUiToolBar* a1) => default; public static int CRhinoUiToolBarCollection_GetLastError(CRhinoUiToolBarCollection* a0) => default; public static int CRhinoUiToolBarCollection_ImportToolBarDialog(CRhinoUiToolBarCollection* a0, HWND__* a1) => default; public static bool CRhinoUiToolBarCollection_IsModified(CRhinoUiToolBarCollection* a0) => default; public static bool CRhinoUiToolBarCollection_Localize(CRhinoUiToolBarCollection* a0) => default; public static CRhinoUiToolBar* CRhinoUiToolBarCollection_NewToolBarDialog(CRhinoUiToolBarCollection* a0, HWND__* a1, CRhinoUiToolBar* a2) => default; public static CRhinoUiToolBar* CRhinoUiToolBarCollection_NewToolBarPointer(CRhinoUiToolBarCollection* a0, CRhinoUiToolBar* a1) => default; public static bool CRhinoUiToolBarCollection_PropertiesDialog(CRhinoUiToolBarCollection* a0, HWND__* a1, CRhinoUiToolBar* a2) => default; public static bool CRhinoUiToolBarCollection_Save(CRhinoUiToolBarCollection* a0, CRhinoUiToolBarCollection.write_file_version a1) => default; public static bool CRhinoUiToolBarCollection_SaveAs(CRhinoUiToolBarCollection* a0, HWND__* a1) => default; public static void CRhinoUiToolBarCollection_SetDisplayWriteBitmapErrorMsg(CRhinoUiToolBarCollection* a0, bool a1) { } public static void CRhinoUiToolBarCollection_SetIsModified(CRhinoUiToolBarCollection* a0, bool a1) { } public static int CRhinoUiToolBarCollection_SetLastError(CRhinoUiToolBarCollection* a0, int a1) => default; public static bool CRhinoUiToolBarCollection_SetLocalize(CRhinoUiToolBarCollection* a0, bool a1) => default; public static CRhinoUiToolBar* CRhinoUiToolBarCollection_ToolBar(CRhinoUiToolBarCollection* a0, int a1) => default; public static int CRhinoUiToolBarCollection_ToolBarCount(CRhinoUiToolBarCollection* a0) => default; public static uint CRhinoUiToolBarCollection_TransparentColor(CRhinoUiToolBarCollection* a0) => default; public static bool CRhinoUiToolBarCollection_TransparentColorReadFromFile(CRhinoUiToolBarCollection* a0) => default; public static bool CRhinoUiToolBarCollection_UpdateUUIDOnSave(CRhinoUiToolBarCollection* a0) => default; public static CRhinoUiToolBarCollection* CRhinoUiToolBarCollection_copy(CRhinoUiToolBarCollection* a0) => a0; public static CRhinoUiToolBarCollection* CRhinoUiToolBarCollection_copy(CRhinoUiToolBarCollection* a0, CRhinoUiToolBarCollection* a1) => a0; public static void MRhinoUiToolBarCollection_destructor(CRhinoUiToolBarCollection* a0) { } public static void delete_MRhinoUiToolBarCollection(CRhinoUiToolBarCollection* a0) { } public static CRhinoUiToolBarCollection* new_MRhinoUiToolBarCollection() => default; public enum write_file_version { } }
public unsafe partial struct CRhinoView { public enum drag_plane { } }
public partial struct CRhinoVisualAnalysisMode { }
public partial struct CRhinoWireframeObject { }
public unsafe partial struct CRhinoXformObjectList { public static CRhinoXformObjectList* Construct(CRhinoXformObjectList* a0) => a0; public static CRhinoXformObjectList* Construct(CRhinoXformObjectList* a0, CRhinoXformObjectList* a1) => a0; public static void Destruct(CRhinoXformObjectList* a0) { } public static bool HasBreps(CRhinoXformObjectList* a0) => default; public static bool HasPolysurfaces(CRhinoXformObjectList* a0) => default; public static bool HasSurfaces(CRhinoXformObjectList* a0) => default; }
public partial struct CRhinoZBuffer { }
public partial struct CRuiUpdateUi { }
public partial struct DisplayAttrsMgrList { }
public partial struct DisplayAttrsMgrListDesc { }
public partial struct GeometryYield { }
public partial struct HDC__ { }
public partial struct HICON__ { }
public partial struct HMENU__ { }
public partial struct HWND__ { }
public partial struct HandleNode { }
public partial struct IndexRange { }
public partial struct IndexUnit { }
public partial struct IndexVector { }
public partial struct IndexWindow { }
public partial struct MarkerKey { }
public partial struct NativeHandleRecord { }
public partial struct NativeIntArray { }
public partial struct NativeIntersectionEvents { }
public partial struct NativeMmxPointArray { }
public partial struct NativeWorkspace { }
public partial struct ONX_Model { }
public partial struct ONX_Model_RenderLight { }
public partial struct ON_2dPointArray { }
public partial struct ON_2dVectorArray { }
public partial struct ON_2fPointArray { }
public partial struct ON_2fVectorArray { }
public partial struct ON_3dPointArray { }
public partial struct ON_3dRay { }
public partial struct ON_3dVectorArray { }
public partial struct ON_3dmAnnotationSettings { }
public partial struct ON_3dmApplication { }
public partial struct ON_3dmConstructionPlane { }
public partial struct ON_3dmConstructionPlaneGridDefaults { }
public partial struct ON_3dmGoo { }
public partial struct ON_3dmIOSettings { }
public partial struct ON_3dmNotes { }
public unsafe partial struct ON_3dmPageSettings { public static void Delete(ON_3dmPageSettings* a0) { } public static bool IsValid(ON_3dmPageSettings* a0, ON_TextLog* a1) => default; public static ON_3dmPageSettings* New(ON_3dmPageSettings* a0) => a0; public static ON_3dmPageSettings* New(ON_3dmPageSettings* a0, ON_3dmPageSettings* a1) => a0; public static bool Write(ON_3dmPageSettings* a0, ON_BinaryArchive* a1) => default; }
public partial struct ON_3dmProperties { }
public partial struct ON_3dmRenderSettings { }
public partial struct ON_3dmRevisionHistory { }
public partial struct ON_3dmSettings { }
public partial struct ON_3dmUnitsAndTolerances { }
public unsafe partial struct ON_3dmView { public static void Delete(ON_3dmView* a0) { } public static void Dump(ON_3dmView* a0, ON_TextLog* a1) { } public static bool IsValid(ON_3dmView* a0, ON_TextLog* a1) => default; public static ON_3dmView* New(ON_3dmView* a0) => a0; public static ON_3dmView* New(ON_3dmView* a0, ON_3dmView* a1) => a0; public static bool Write(ON_3dmView* a0, ON_BinaryArchive* a1) => default; }
public partial struct ON_3dmViewPosition { }
public partial struct ON_3dmViewTraceImage { }
public unsafe partial struct ON_3dmWallpaperImage { public static void Delete(ON_3dmWallpaperImage* a0) { } public static bool Equal(ON_3dmWallpaperImage* a0, ON_3dmWallpaperImage* a1) => default; public static ON_3dmWallpaperImage* New(ON_3dmWallpaperImage* a0) => a0; public static ON_3dmWallpaperImage* New(ON_3dmWallpaperImage* a0, ON_3dmWallpaperImage* a1) => a0; public static bool Write(ON_3dmWallpaperImage* a0, ON_BinaryArchive* a1) => default; }
public partial struct ON_3fPointArray { }
public partial struct ON_3fVectorArray { }
public partial struct ON_4dPointArray { }
public partial struct ON_4fPointArray { }
public partial struct ON_AngularDimension { }
public partial struct ON_AngularDimension2 { }
public partial struct ON_Annotation { }
public partial struct ON_Annotation2 { }
public partial struct ON_Annotation2Text { }
public partial struct ON_AnnotationArrow { }
public partial struct ON_AnnotationTextDot { }
public partial struct ON_Arc { }
public partial struct ON_ArcCurve { }
public partial struct ON_BezierCage { }
public partial struct ON_BezierCageMorph { }
public partial struct ON_BezierCurve { }
public partial struct ON_BezierSurface { }
public partial struct ON_BinaryArchive { }
public partial struct ON_BinaryFile { }
public partial struct ON_Bitmap { }
public partial struct ON_BoundingBox { }
public partial struct ON_Box { }
public partial struct ON_Brep { }
public partial struct ON_BrepEdge { }
public partial struct ON_BrepEdgeArray { }
public partial struct ON_BrepFace { }
public partial struct ON_BrepFaceArray { }
public partial struct ON_BrepFaceSide { }
public partial struct ON_BrepFaceSideArray { }
public partial struct ON_BrepLoop { }
public partial struct ON_BrepLoopArray { }
public partial struct ON_BrepRegion { }
public partial struct ON_BrepRegionArray { }
public partial struct ON_BrepRegionTopology { }
public partial struct ON_BrepTrim { }
public partial struct ON_BrepTrimArray { }
public partial struct ON_BrepTrimPoint { }
public partial struct ON_BrepVertex { }
public partial struct ON_BrepVertexArray { }
public unsafe partial struct ON_COMPONENT_INDEX { public enum TYPE { } }
public partial struct ON_CageMorph { }
public partial struct ON_CheckSum { }
public partial struct ON_Circle { }
public partial struct ON_ClassId { }
public partial struct ON_ClippingPlane { }
public partial struct ON_ClippingPlaneInfo { }
public partial struct ON_ClippingPlaneSurface { }
public partial struct ON_ClippingRegion { }
public partial struct ON_Color { }
public partial struct ON_Cone { }
public partial struct ON_Curve { }
public partial struct ON_CurveArray { }
public partial struct ON_CurveLeafBox { }
public partial struct ON_CurveOnSurface { }
public partial struct ON_CurveProxy { }
public partial struct ON_CurveTree { }
public partial struct ON_CurveTreeBezier { }
public partial struct ON_CurveTreeNode { }
public partial struct ON_Cylinder { }
public partial struct ON_DetailView { }
public partial struct ON_DimStyle { }
public partial struct ON_DisplayMaterialRef { }
public partial struct ON_EarthAnchorPoint { }
public partial struct ON_Ellipse { }
public partial struct ON_EmbeddedBitmap { }
public partial struct ON_Evaluator { }
public unsafe partial struct ON_FileReference { public static char* FullPath(ON_FileReference* a0) => default; }
public partial struct ON_Font { }
public partial struct ON_Geometry { }
public partial struct ON_Group { }
public partial struct ON_Hatch { }
public partial struct ON_HatchLine { }
public partial struct ON_HatchLoop { }
public unsafe partial struct ON_HatchPattern { public enum HatchFillType { } }
public partial struct ON_HistoryRecord { }
public partial struct ON_InstanceDefinition { }
public partial struct ON_InstanceRef { }
public partial struct ON_Layer { }
public partial struct ON_Leader { }
public partial struct ON_Leader2 { }
public partial struct ON_Light { }
public partial struct ON_LineCurve { }
public partial struct ON_LinearDimension { }
public partial struct ON_LinearDimension2 { }
public partial struct ON_LinetypeSegment { }
public partial struct ON_LinetypeSegmentArray { }
public partial struct ON_Localizer { }
public partial struct ON_MESH_POINT { }
public partial struct ON_MMX_POINT { }
public partial struct ON_MMX_Polyline { }
public partial struct ON_MappingChannel { }
public partial struct ON_MappingRef { }
public partial struct ON_MappingTag { }
public partial struct ON_MassProperties { }
public partial struct ON_Material { }
public partial struct ON_MaterialRef { }
public partial struct ON_Matrix { }
public partial struct ON_Mesh { }
public partial struct ON_MeshCurvatureStats { }
public partial struct ON_MeshFace { }
public partial struct ON_MeshParameters { }
public partial struct ON_MeshPart { }
public partial struct ON_MeshPartition { }
public partial struct ON_MeshTopology { }
public partial struct ON_MeshTopologyEdge { }
public partial struct ON_MeshTopologyFace { }
public partial struct ON_MeshTopologyVertex { }
public partial struct ON_MorphControl { }
public partial struct ON_NurbsCage { }
public partial struct ON_NurbsCurve { }
public partial struct ON_NurbsSurface { }
public partial struct ON_ObjRef { }
public partial struct ON_ObjRefEvaluationParameter { }
public partial struct ON_ObjRef_IRefID { }
public partial struct ON_Object { }
public partial struct ON_OffsetSurface { }
public partial struct ON_OffsetSurfaceFunction { }
public partial struct ON_OffsetSurfaceValue { }
public partial struct ON_OrdinateDimension2 { }
public partial struct ON_PlaneSurface { }
public partial struct ON_PlugInRef { }
public partial struct ON_Point { }
public partial struct ON_PointCloud { }
public partial struct ON_PointGrid { }
public partial struct ON_PolyCurve { }
public partial struct ON_Polyline { }
public partial struct ON_PolylineCurve { }
public partial struct ON_PolynomialCurve { }
public partial struct ON_PolynomialSurface { }
public partial struct ON_RadialDimension { }
public partial struct ON_RadialDimension2 { }
public partial struct ON_RayShooter { }
public partial struct ON_Read3dmBufferArchive { }
public partial struct ON_RenderingAttributes { }
public partial struct ON_RevSurface { }
public partial struct ON_SpaceMorph { }
public partial struct ON_Sphere { }
public partial struct ON_Sum { }
public partial struct ON_SumSurface { }
public unsafe partial struct ON_Surface { public enum ISO { } }
public partial struct ON_SurfaceArray { }
public partial struct ON_SurfaceCurvature { }
public partial struct ON_SurfaceLeafBox { }
public partial struct ON_SurfaceProxy { }
public partial struct ON_SurfaceTree { }
public partial struct ON_SurfaceTreeBezier { }
public partial struct ON_SurfaceTreeNode { }
public partial struct ON_TensorProduct { }
public partial struct ON_TextDot { }
public partial struct ON_TextEntity { }
public partial struct ON_TextEntity2 { }
public partial struct ON_TextLog { }
public partial struct ON_Texture { }
public partial struct ON_TextureCoordinates { }
public partial struct ON_TextureMapping { }
public partial struct ON_Torus { }
public partial struct ON_UnitSystem { }
public partial struct ON_UserData { }
public partial struct ON_UuidIndex { }
public partial struct ON_UuidIndexList { }
public partial struct ON_UuidList { }
public partial struct ON_UuidPair { }
public partial struct ON_Viewport { }
public partial struct ON_WindowsBitmap { }
public partial struct ON_WindowsBitmapEx { }
public partial struct ON_X_EVENT { }
public unsafe partial struct ON_wString { public static void* Array(void* a0) => a0; }
public unsafe partial struct RRhinoFileType { public static void MIROZO_Rhino_MRhinoFileType_Delete(CRhinoFileType* a0) { } public static char* MIROZO_Rhino_MRhinoFileType_FileTypeDescription(CRhinoFileType* a0) => default; public static CRhinoFileType* MIROZO_Rhino_MRhinoFileType_New() => default; public static CRhinoFileType* MIROZO_Rhino_MRhinoFileType_NewCopy(CRhinoFileType* a0) => a0; }
public unsafe partial struct RRhinoFileWriteOptions { public static void MIROZO_Rhino_MRhinoFileWriteOptions_Delete(CRhinoFileWriteOptions* a0) { } public static CRhinoFileWriteOptions* MIROZO_Rhino_MRhinoFileWriteOptions_New() => default; public static CRhinoFileWriteOptions* MIROZO_Rhino_MRhinoFileWriteOptions_NewCopy(CRhinoFileWriteOptions* a0) => a0; public static void MIROZO_Rhino_MRhinoFileWriteOptions_SetModeRenderMeshes(CRhinoFileWriteOptions* a0, bool a1) { } public static void MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSaveBitmaps(CRhinoFileWriteOptions* a0, bool a1) { } public static void MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSaveHistory(CRhinoFileWriteOptions* a0, bool a1) { } public static void MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSavePreview(CRhinoFileWriteOptions* a0, bool a1) { } public static void MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSelectedOnly(CRhinoFileWriteOptions* a0, bool a1) { } }
public partial struct RhinoNativeReplaceColorDialog { }
public partial struct SurfaceArrayHeader { }
public partial struct _GUID { }
public partial struct _iobuf { }
public partial struct aez { }
public partial struct dk { }
public partial struct hl { }
namespace MIROZO.Rhino
{
public partial struct CArgsRhinoGetCircle { }
public partial struct CRhinoCommandOptionName { }
public partial struct CRhinoDoc { }
public partial struct CRhinoGDIPath { }
public unsafe partial struct CRhinoGet { public enum TYPE { } public enum result { } }
public partial struct CRhinoGetPoint { }
public partial struct CRhinoGetString { }
public partial struct CRhinoLinetype { }
public partial struct CRhinoObjRef { }
public partial struct CRhinoObjectAttributes { }
public partial struct CRhinoText { }
public partial struct CRhinoTextLine { }
public partial struct CRhinoViewport { }
public partial struct CRhinoGripsEnabler { }
public partial struct CRhinoLinetypeTable { }
}
namespace MIROZO.OpenNURBS
{
public partial struct ON_3dmObjectAttributes { }
public partial struct ON_Linetype { }
public unsafe partial struct ON_ModelComponent { public static bool IsDeleted(ON_ModelComponent* a0) => default; }
}
namespace MIROZO
{
public unsafe partial class CSDK_opennurbs
{
  /// <summary>
  /// Hands back a0 without writing any field. A C++ in-place constructor would initialise the
  /// object stored at a0 before returning it, so here the memory keeps whatever bytes it already
  /// held.
  /// </summary>
  public static CRhinoCopyGripsHelper* ConstructCopyGripsHelper(CRhinoCopyGripsHelper* a0) => a0;
  /// <summary>
  /// The source a1 is never read, so no fields are copied into a0. A C++ copy constructor would
  /// fill the object at a0 from a1 and then return a0.
  /// </summary>
  public static CRhinoCopyGripsHelper* ConstructCopyGripsHelper(CRhinoCopyGripsHelper* a0, CRhinoCopyGripsHelper* a1) => a0;
  public static CRhinoLayerNode* ConstructLayerNode(CRhinoLayerNode* a0) => a0;
  public static CRhinoLayerNode* ConstructLayerNode(CRhinoLayerNode* a0, CRhinoLayerNode* a1) => a0;
  /// <summary>
  /// The body is empty, so nothing the helper owns is released. A C++ destructor would tear down
  /// the object's members.
  /// </summary>
  public static void DestructCopyGripsHelper(CRhinoCopyGripsHelper* a0) { }
  public static void DestructLayerNode(CRhinoLayerNode* a0) { }
  public static void* Onnew(ulong a0) => default;
  public static bool g_InShutDown;
}
public unsafe partial class Import
{
  public static ON_3dmAnnotationSettings* ON_Annotation_AnnotationSettings() => default;
  public static void* ON_Annotation_DefaultText(ON_Annotation* a0) => default;
  public static bool ON_Annotation_GeWCStoECSXform(ON_Annotation* a0, ON_Xform* a1) => default;
  public static bool ON_Annotation_GetECStoWCSXform(ON_Annotation* a0, ON_Xform* a1) => default;
  public static bool ON_Annotation_IsDimension(ON_Annotation* a0) => default;
  public static bool ON_Annotation_IsLeader(ON_Annotation* a0) => default;
  public static bool ON_Annotation_IsText(ON_Annotation* a0) => default;
  public static int ON_Annotation_PointCount(ON_Annotation* a0) => default;
  public static NativeWorkspace* ON_Annotation_Points(ON_Annotation* a0) => default;
  public static IOn.eTextDisplayMode ON_Annotation_TextDisplayMode(ON_Annotation* a0) => default;
  public static IOn.eAnnotationType ON_Annotation_Type(ON_Annotation* a0) => default;
  public static bool ON_Annotation_UserPositionedText(ON_Annotation* a0) => default;
  public static void* ON_Annotation_UserText(ON_Annotation* a0) => default;
  public static char* ON_InstanceDefinition_Description(ON_InstanceDefinition* a0) => default;
  public static IOnInstanceDefinition.IDEF_UPDATE_TYPE ON_InstanceDefinition_IDEF_UPDATE_TYPE(int a0) => default;
  public static char* ON_InstanceDefinition_Name(ON_InstanceDefinition* a0) => default;
  public static char* ON_InstanceDefinition_SourceArchive(ON_InstanceDefinition* a0) => default;
  public static char* ON_InstanceDefinition_URL(ON_InstanceDefinition* a0) => default;
  public static char* ON_InstanceDefinition_URL_Tag(ON_InstanceDefinition* a0) => default;
  public static ON_UnitSystem* ON_InstanceDefinition_UnitSystem(ON_InstanceDefinition* a0) => default;
  public static char* ON_wString_Array(System.IntPtr a0) => default;
  public static char* ON_wString_Array(void* a0) => default;
}
public unsafe partial class MPlugInObject
{
  public static bool g_InShutDown;
}
public unsafe partial class MUtility
{
  public static CRhinoDoc* NativeRhinoDoc(System.IntPtr a0) => default;
  public static CRhinoDoc* NativeRhinoDoc(void* a0) => default;
  public static void* RhinoApp() => default;
}
public unsafe partial class MarshalNative
{
  public static int CRhinoGetMeshes_MeshCount(CRhinoGetMeshes* a0) => default;
  public static bool CRhinoGetObject_BottomObjectPreference(CRhinoGetObject* a0) => default;
  public static bool CRhinoGetObject_ChooseOneQuestion(CRhinoGetObject* a0) => default;
  public static bool CRhinoGetObject_DeselectAllBeforePostSelect(CRhinoGetObject* a0) => default;
  public static uint CRhinoGetObject_GeometryAttributeFilter(CRhinoGetObject* a0) => default;
  public static uint CRhinoGetObject_GeometryFilter(CRhinoGetObject* a0) => default;
  public static bool CRhinoGetObject_GroupSelect(CRhinoGetObject* a0) => default;
  public static int CRhinoGetObject_ObjectCount(CRhinoGetObject* a0) => default;
  public static bool CRhinoGetObject_ObjectsWerePreSelected(CRhinoGetObject* a0) => default;
  public static bool CRhinoGetObject_OneByOnePostSelect(CRhinoGetObject* a0) => default;
  public static bool CRhinoGetObject_PassesGeometryAttributeFilter(CRhinoGetObject* a0, CRhinoObject* a1, ON_Geometry* a2, ON_COMPONENT_INDEX a3) => default;
  public static bool CRhinoGetObject_ReferenceObjectSelect(CRhinoGetObject* a0) => default;
  public static uint CRhinoGetObject_SerialNumber(CRhinoGetObject* a0) => default;
  public static bool CRhinoGetObject_SubObjectSelect(CRhinoGetObject* a0) => default;
}
public unsafe partial class Module1
{
  public static void AddAssign4dPoint(ON_4dPoint* a0, ON_4dPoint* a1) { }
  public static CArgsRhinoSweep1* CArgsRhinoSweep1_Construct(CArgsRhinoSweep1* a0) => a0;
  public static CArgsRhinoSweep1* CArgsRhinoSweep1_Construct(CArgsRhinoSweep1* a0, CArgsRhinoSweep1* a1) => a0;
  public static void CArgsRhinoSweep1_Destruct(CArgsRhinoSweep1* a0) { }
  public static CArgsRhinoSweep2* CArgsRhinoSweep2_Construct(CArgsRhinoSweep2* a0) => a0;
  public static CArgsRhinoSweep2* CArgsRhinoSweep2_Construct(CArgsRhinoSweep2* a0, CArgsRhinoSweep2* a1) => a0;
  public static void CArgsRhinoSweep2_Destruct(CArgsRhinoSweep2* a0) { }
  public static bool CheckClosed(ON_Polyline* a0, double a1) => default;
  public static bool CheckConeValid(ON_Cone* a0) => default;
  public static bool CheckCylinderFinite(ON_Cylinder* a0) => default;
  public static bool CheckCylinderValid(ON_Cylinder* a0) => default;
  public static bool CheckValidity(ON_Polyline* a0, double a1) => default;
  public static int CompareMaterialRef(ON_MaterialRef* a0, ON_MaterialRef* a1) => default;
  public static int CompareRenderingAttributes(ON_RenderingAttributes* a0, ON_RenderingAttributes* a1) => default;
  public static ON_4dPoint* Construct4dPoint(ON_4dPoint* a0, ON_2dPoint* a1) => a0;
  public static ON_4dPoint* Construct4dPoint(ON_4dPoint* a0, ON_2dVector* a1) => a0;
  public static ON_4dPoint* Construct4dPoint(ON_4dPoint* a0, ON_3dPoint* a1) => a0;
  public static ON_4dPoint* Construct4dPoint(ON_4dPoint* a0, ON_3dVector* a1) => a0;
  public static ON_4dPoint* Construct4dPoint(ON_4dPoint* a0, double a1, double a2, double a3, double a4) => a0;
  public static ON_3dmConstructionPlane* ConstructConstructionPlane(ON_3dmConstructionPlane* a0) => a0;
  public static ON_3dmConstructionPlane* ConstructConstructionPlane(ON_3dmConstructionPlane* a0, ON_3dmConstructionPlane* a1) => a0;
  public static ON_MaterialRef* ConstructMaterialRef(ON_MaterialRef* a0) => a0;
  public static ON_ObjRefEvaluationParameter* ConstructObjRefEvaluationParameter(ON_ObjRefEvaluationParameter* a0) => a0;
  public static ON_RenderingAttributes* ConstructRenderingAttributes(ON_RenderingAttributes* a0) => a0;
  public static ON_RenderingAttributes* ConstructRenderingAttributes(ON_RenderingAttributes* a0, ON_RenderingAttributes* a1) => a0;
  public static ON_3dmViewPosition* ConstructViewPosition(ON_3dmViewPosition* a0) => a0;
  public static ON_3dmViewPosition* ConstructViewPosition(ON_3dmViewPosition* a0, ON_3dmViewPosition* a1) => a0;
  public static ON_3dmViewTraceImage* ConstructViewTraceImage(ON_3dmViewTraceImage* a0) => a0;
  public static ON_3dmViewTraceImage* ConstructViewTraceImage(ON_3dmViewTraceImage* a0, ON_3dmViewTraceImage* a1) => a0;
  public static ON_X_EVENT* ConstructXEvent(ON_X_EVENT* a0) => a0;
  public static System.Guid CopyFromON_UUID(_GUID* a0) => default;
  public static ON_Cone* CreateCone(ON_Cone* a0) => a0;
  public static ON_Cone* CreateCone(ON_Cone* a0, ON_Plane* a1, double a2, double a3) => a0;
  public static ON_Cylinder* CreateCylinder(ON_Cylinder* a0) => a0;
  public static ON_Cylinder* CreateCylinder(ON_Cylinder* a0, ON_Circle* a1) => a0;
  public static ON_Cylinder* CreateCylinder(ON_Cylinder* a0, ON_Circle* a1, double a2) => a0;
  public static void DestroyObjRefEvaluationParameter(ON_ObjRefEvaluationParameter* a0) { }
  public static void DestroyObjRefIRefID(ON_ObjRef_IRefID* a0) { }
  public static void DestroyRenderingAttributes(ON_RenderingAttributes* a0) { }
  public static void DestructConstructionPlane(ON_3dmConstructionPlane* a0) { }
  public static void DestructViewPosition(ON_3dmViewPosition* a0) { }
  public static void DestructViewTraceImage(ON_3dmViewTraceImage* a0) { }
  public static int DisplayAttrsMgrList_GetCapacity(MarkerKey* a0) => default;
  public static int DisplayAttrsMgrList_GetCount(MarkerKey* a0) => default;
  public static uint DisplayAttrsMgrList_GetSizeOfArray(MarkerKey* a0) => default;
  public static bool DisplayAttrsMgr_AddDisplayAttrs(System.IntPtr a0, bool a1, bool a2, bool a3) => default;
  public static bool DisplayAttrsMgr_AddDisplayAttrs(void* a0, bool a1, bool a2, bool a3) => default;
  public static DisplayAttrsMgrListDesc* DisplayAttrsMgr_AppendNewEntry() => default;
  public static DisplayAttrsMgrListDesc* DisplayAttrsMgr_AppendNewEntry(bool a0, bool a1, bool a2) => default;
  public static int DisplayAttrsMgr_GetDisplayAttrsList(DisplayAttrsMgrList* a0) => default;
  public static int DisplayAttrsMgr_GetShadedDisplayAttrsList(DisplayAttrsMgrList* a0) => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_IntGDIWireframeAttrs() => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_IntOGLWireframeAttrs() => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_IntShadedAttrs() => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_StdGhostedAttrs() => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_StdRenderedAttrs() => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_StdShadedAttrs() => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_StdWireframeAttrs() => default;
  public static CDisplayPipelineAttributes* DisplayAttrsMgr_StdXrayAttrs() => default;
  public static bool DisplayAttrsMgr_UpdateAttributes(DisplayAttrsMgrListDesc* a0) => default;
  public static void DisplayAttrsMgr_UpdateReferencedPipelines() { }
  public static void DivideAssign4dPoint(ON_4dPoint* a0, double a1) { }
  public static void DumpConstructionPlane(ON_3dmConstructionPlane* a0, ON_TextLog* a1) { }
  public static void DumpConstructionPlaneGridDefaults(ON_3dmConstructionPlaneGridDefaults* a0, ON_TextLog* a1) { }
  public static bool Equals4dPoint(ON_4dPoint* a0, ON_4dPoint* a1) => default;
  public static double GetConeAngleDegrees(ON_Cone* a0) => default;
  public static double GetConeAngleRadians(ON_Cone* a0) => default;
  public static ON_3dPoint* GetConeApexPoint(ON_Cone* a0) => default;
  public static ON_3dVector* GetConeAxis(ON_Cone* a0) => default;
  public static int GetConeNurbsForm(ON_Cone* a0, ON_NurbsSurface* a1) => default;
  public static ON_3dVector* GetCylinderAxis(ON_Cylinder* a0) => default;
  public static ON_3dPoint* GetCylinderCenter(ON_Cylinder* a0) => default;
  public static double GetCylinderHeight(ON_Cylinder* a0) => default;
  public static int GetCylinderNurbsForm(ON_Cylinder* a0, ON_NurbsSurface* a1) => default;
  public static double GetLength(ON_Polyline* a0) => default;
  public static int GetPointCount(ON_Polyline* a0) => default;
  public static int GetSegmentCount(ON_Polyline* a0) => default;
  public static bool IsEqualViewTraceImage(ON_3dmViewTraceImage* a0, ON_3dmViewTraceImage* a1) => default;
  public static bool IsValid4dPoint(ON_4dPoint* a0) => default;
  public static bool IsValidRenderingAttributes(ON_RenderingAttributes* a0, ON_TextLog* a1) => default;
  public static bool LineGetTightBoundingBox(ON_Line* a0, ON_BoundingBox* a1, bool a2, void* a3) => default;
  public static bool LineInPlane(ON_Line* a0, ON_Plane* a1, double a2) => default;
  public static bool LineInPlane(ON_Line* a0, ON_Plane* a1, int a2) => default;
  public static int LineIntersectSurface(ON_Line* a0, ON_Surface* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6, ON_Interval* a7) => default;
  public static int LineIntersectSurface(ON_Line* a0, ON_Surface* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6, void* a7) => default;
  public static ON_ClippingPlaneInfo* MIROZO_OpenNURBS_ON_ClippingPlane_ClippingPlaneInfo(ON_ClippingPlane* a0, ON_ClippingPlaneInfo* a1) => default;
  public static void MIROZO_OpenNURBS_ON_ClippingPlane_Delete(ON_ClippingPlane* a0) { }
  public static ON_ClippingPlane* MIROZO_OpenNURBS_ON_ClippingPlane_New(ON_ClippingPlane* a0) => a0;
  public static ON_ClippingPlane* MIROZO_OpenNURBS_ON_ClippingPlane_New(ON_ClippingPlane* a0, ON_ClippingPlane* a1) => a0;
  public static bool MIROZO_OpenNURBS_ON_ClippingPlane_Write(ON_ClippingPlane* a0, ON_BinaryArchive* a1) => default;
  public static double MaximumCoordinate4dPoint(ON_4dPoint* a0) => default;
  public static int MaximumCoordinateIndex4dPoint(ON_4dPoint* a0) => default;
  public static ON_MESH_POINT* MeshPointConstruct(ON_MESH_POINT* a0) => a0;
  public static bool MeshPointGetTriangle(ON_MESH_POINT* a0, ON_3dPoint* a1, ON_3dPoint* a2, ON_3dPoint* a3) => default;
  public static bool MeshPointIsValid(ON_MESH_POINT* a0, ON_TextLog* a1) => default;
  public static double MinimumCoordinate4dPoint(ON_4dPoint* a0) => default;
  public static int MinimumCoordinateIndex4dPoint(ON_4dPoint* a0) => default;
  public static void MultiplyAssign4dPoint(ON_4dPoint* a0, double a1) { }
  public static bool ONC_ON_COMPONENT_INDEX_IsAnnotationComponentIndex(ON_COMPONENT_INDEX* a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX_IsBrepComponentIndex(ON_COMPONENT_INDEX* a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX_IsGroupMemberComponentIndex(ON_COMPONENT_INDEX* a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX_IsIDefComponentIndex(ON_COMPONENT_INDEX* a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX_IsMeshComponentIndex(ON_COMPONENT_INDEX* a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX_IsPointCloudComponentIndex(ON_COMPONENT_INDEX* a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX_IsPolyCurveComponentIndex(ON_COMPONENT_INDEX* a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX_IsSet(ON_COMPONENT_INDEX* a0) => default;
  public static ON_COMPONENT_INDEX* ONC_ON_COMPONENT_INDEX_New(ON_COMPONENT_INDEX* a0) => a0;
  public static ON_COMPONENT_INDEX* ONC_ON_COMPONENT_INDEX_New(ON_COMPONENT_INDEX* a0, ON_COMPONENT_INDEX.TYPE a1, int a2) => a0;
  public static IOnCOMPONENT_INDEX.TYPE ONC_ON_COMPONENT_INDEX_TypeFromIndex(int a0) => default;
  public static bool ONC_ON_COMPONENT_INDEX__operator_eq_eq(ON_COMPONENT_INDEX* a0, ON_COMPONENT_INDEX* a1) => default;
  public static bool ONC_ON_COMPONENT_INDEX__operator_gt(ON_COMPONENT_INDEX* a0, ON_COMPONENT_INDEX* a1) => default;
  public static bool ONC_ON_COMPONENT_INDEX__operator_gt_eq(ON_COMPONENT_INDEX* a0, ON_COMPONENT_INDEX* a1) => default;
  public static bool ONC_ON_COMPONENT_INDEX__operator_lt(ON_COMPONENT_INDEX* a0, ON_COMPONENT_INDEX* a1) => default;
  public static bool ONC_ON_COMPONENT_INDEX__operator_lt_eq(ON_COMPONENT_INDEX* a0, ON_COMPONENT_INDEX* a1) => default;
  public static ON_3dPoint* ON_3dPointArray_Array(System.IntPtr a0) => default;
  public static ON_3dPoint* ON_3dPointArray_Array(void* a0) => default;
  public static void ON_3dmApplication_Dtor(ON_3dmApplication* a0) { }
  public static void ON_3dmApplication_Dump(ON_3dmApplication* a0, ON_TextLog* a1) { }
  public static bool ON_3dmApplication_IsValid(ON_3dmApplication* a0) => default;
  public static bool ON_3dmApplication_Write(ON_3dmApplication* a0, ON_BinaryArchive* a1) => default;
  public static ON_3dmApplication* ON_3dmApplication_ctor(ON_3dmApplication* a0) => a0;
  public static ON_3dmApplication* ON_3dmApplication_ctor(ON_3dmApplication* a0, ON_3dmApplication* a1) => a0;
  public static void ON_3dmGoo_Destruct(ON_3dmGoo* a0) { }
  public static void ON_3dmGoo_Dump(ON_3dmGoo* a0, ON_TextLog* a1) { }
  public static ON_3dmGoo* ON_3dmGoo_New(ON_3dmGoo* a0) => a0;
  public static ON_3dmGoo* ON_3dmGoo_New(ON_3dmGoo* a0, ON_3dmGoo* a1) => a0;
  public static void ON_3dmNotes_Delete(ON_3dmNotes* a0) { }
  public static void ON_3dmNotes_Dump(ON_3dmNotes* a0, ON_TextLog* a1) { }
  public static bool ON_3dmNotes_IsValid(ON_3dmNotes* a0) => default;
  public static ON_3dmNotes* ON_3dmNotes_New(ON_3dmNotes* a0) => a0;
  public static ON_3dmNotes* ON_3dmNotes_New(ON_3dmNotes* a0, ON_3dmNotes* a1) => a0;
  public static bool ON_3dmNotes_Write(ON_3dmNotes* a0, ON_BinaryArchive* a1) => default;
  public static void ON_3dmProperties_Dtor(ON_3dmProperties* a0) { }
  public static void ON_3dmProperties_Dump(ON_3dmProperties* a0, ON_TextLog* a1) { }
  public static bool ON_3dmProperties_Write(ON_3dmProperties* a0, ON_BinaryArchive* a1) => default;
  public static ON_3dmProperties* ON_3dmProperties_ctor(ON_3dmProperties* a0, ON_3dmProperties* a1) => a0;
  public static void ON_3dmRevisionHistory_Delete(ON_3dmRevisionHistory* a0) { }
  public static void ON_3dmRevisionHistory_Dump(ON_3dmRevisionHistory* a0, ON_TextLog* a1) { }
  public static bool ON_3dmRevisionHistory_IsValid(ON_3dmRevisionHistory* a0) => default;
  public static ON_3dmRevisionHistory* ON_3dmRevisionHistory_New(ON_3dmRevisionHistory* a0) => a0;
  public static ON_3dmRevisionHistory* ON_3dmRevisionHistory_New(ON_3dmRevisionHistory* a0, ON_3dmRevisionHistory* a1) => a0;
  public static bool ON_3dmRevisionHistory_Write(ON_3dmRevisionHistory* a0, ON_BinaryArchive* a1) => default;
  public static void ON_3dmUnitsAndTolerances_Dtor(ON_3dmUnitsAndTolerances* a0) { }
  public static void ON_3dmUnitsAndTolerances_Dump(ON_3dmUnitsAndTolerances* a0, ON_TextLog* a1) { }
  public static double ON_3dmUnitsAndTolerances_Scale(ON_3dmUnitsAndTolerances* a0, ON.LengthUnitSystem a1) => default;
  public static bool ON_3dmUnitsAndTolerances_Write(ON_3dmUnitsAndTolerances* a0, ON_BinaryArchive* a1) => default;
  public static ON_3dmUnitsAndTolerances* ON_3dmUnitsAndTolerances_ctor(ON_3dmUnitsAndTolerances* a0, ON_3dmUnitsAndTolerances* a1) => a0;
  public static ON_3fPoint* ON_3fPointArray_Array(System.IntPtr a0) => default;
  public static ON_3fPoint* ON_3fPointArray_Array(void* a0) => default;
  public static ON_4dPoint* ON_4dPointArray_Array(System.IntPtr a0) => default;
  public static ON_4dPoint* ON_4dPointArray_Array(void* a0) => default;
  public static double ON_Arc_AngleDegrees(ON_Arc* a0) => default;
  public static double ON_Arc_AngleRadians(ON_Arc* a0) => default;
  public static void ON_Arc_Dump(ON_Arc* a0, ON_TextLog* a1) { }
  public static bool ON_Arc_GetBoundingBox(ON_Arc* a0, ON_BoundingBox* a1, int a2) => default;
  public static int ON_Arc_GetNurbForm(ON_Arc* a0, ON_NurbsCurve* a1) => default;
  public static bool ON_Arc_GetTightBoundingBox(ON_Arc* a0, ON_BoundingBox* a1, bool a2, ON_Xform* a3) => default;
  public static bool ON_Arc_GetTightBoundingBox(ON_Arc* a0, ON_BoundingBox* a1, bool a2, void* a3) => default;
  public static bool ON_Arc_IsCircle(ON_Arc* a0) => default;
  public static bool ON_Arc_IsValid(ON_Arc* a0) => default;
  public static double ON_Arc_Length(ON_Arc* a0) => default;
  public static int ON_BezierCurve_CVCount(ON_BezierCurve* a0) => default;
  public static int ON_BezierCurve_CVSize(ON_BezierCurve* a0) => default;
  public static ON.point_style ON_BezierCurve_CVStyle(ON_BezierCurve* a0) => default;
  public static double ON_BezierCurve_ControlPolygonLength(ON_BezierCurve* a0) => default;
  public static ON_BezierCurve* ON_BezierCurve_Cpp_ctor(ON_BezierCurve* a0) => a0;
  public static ON_BezierCurve* ON_BezierCurve_Cpp_ctor(ON_BezierCurve* a0, ON_2dPointArray* a1) => a0;
  public static ON_BezierCurve* ON_BezierCurve_Cpp_ctor(ON_BezierCurve* a0, ON_3dPointArray* a1) => a0;
  public static ON_BezierCurve* ON_BezierCurve_Cpp_ctor(ON_BezierCurve* a0, ON_4dPointArray* a1) => a0;
  public static ON_BezierCurve* ON_BezierCurve_Cpp_ctor(ON_BezierCurve* a0, ON_BezierCurve* a1) => a0;
  public static ON_BezierCurve* ON_BezierCurve_Cpp_ctor(ON_BezierCurve* a0, ON_PolynomialCurve* a1) => a0;
  public static ON_BezierCurve* ON_BezierCurve_Cpp_ctor(ON_BezierCurve* a0, int a1, bool a2, int a3) => a0;
  public static void ON_BezierCurve_Cpp_dtor(ON_BezierCurve* a0) { }
  public static int ON_BezierCurve_Degree(ON_BezierCurve* a0) => default;
  public static int ON_BezierCurve_Dimension(ON_BezierCurve* a0) => default;
  public static void ON_BezierCurve_Dump(ON_BezierCurve* a0, ON_TextLog* a1) { }
  public static bool ON_BezierCurve_Ev1Der(ON_BezierCurve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3) => default;
  public static bool ON_BezierCurve_Ev2Der(ON_BezierCurve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, ON_3dVector* a4) => default;
  public static bool ON_BezierCurve_EvCurvature(ON_BezierCurve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, ON_3dVector* a4) => default;
  public static bool ON_BezierCurve_EvPoint_1(ON_BezierCurve* a0, double a1, ON_3dPoint* a2) => default;
  public static bool ON_BezierCurve_EvTangent(ON_BezierCurve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3) => default;
  public static bool ON_BezierCurve_GetBoundingBox_1(ON_BezierCurve* a0, ON_BoundingBox* a1, int a2) => default;
  public static bool ON_BezierCurve_GetCV_1(ON_BezierCurve* a0, int a1, ON_3dPoint* a2) => default;
  public static bool ON_BezierCurve_GetCV_1(ON_BezierCurve* a0, int a1, ON_4dPoint* a2) => default;
  public static int ON_BezierCurve_GetNurbForm(ON_BezierCurve* a0, ON_NurbsCurve* a1) => default;
  public static bool ON_BezierCurve_GetTightBoundingBox_1(ON_BezierCurve* a0, ON_BoundingBox* a1, bool a2, ON_Xform* a3) => default;
  public static bool ON_BezierCurve_GetTightBoundingBox_1(ON_BezierCurve* a0, ON_BoundingBox* a1, bool a2, void* a3) => default;
  public static int ON_BezierCurve_IntersectCurve_1(ON_BezierCurve* a0, ON_BezierCurve* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6) => default;
  public static int ON_BezierCurve_IntersectCurve_1(ON_BezierCurve* a0, ON_BezierCurve* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, void* a6) => default;
  public static int ON_BezierCurve_IntersectCurve_1(ON_BezierCurve* a0, ON_BezierCurve* a1, NativeIntersectionEvents* a2, double a3, double a4, void* a5, void* a6) => default;
  public static int ON_BezierCurve_IntersectSelf(ON_BezierCurve* a0, NativeIntersectionEvents* a1, double a2) => default;
  public static int ON_BezierCurve_IntersectSelf(ON_BezierCurve* a0, NativeIntersectionEvents* a1, int a2) => default;
  public static int ON_BezierCurve_IntersectSurface_1(ON_BezierCurve* a0, ON_BezierSurface* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6, ON_Interval* a7) => default;
  public static int ON_BezierCurve_IntersectSurface_1(ON_BezierCurve* a0, ON_BezierSurface* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6, void* a7) => default;
  public static bool ON_BezierCurve_IsRational(ON_BezierCurve* a0) => default;
  public static bool ON_BezierCurve_IsValid(ON_BezierCurve* a0) => default;
  public static int ON_BezierCurve_Order(ON_BezierCurve* a0) => default;
  public static bool ON_BezierCurve_Split(ON_BezierCurve* a0, double a1, ON_BezierCurve* a2, ON_BezierCurve* a3) => default;
  public static double ON_BezierCurve_Weight(ON_BezierCurve* a0, int a1) => default;
  public static int ON_BezierSurface_CVSize(ON_BezierSurface* a0) => default;
  public static ON.point_style ON_BezierSurface_CVStyle(ON_BezierSurface* a0) => default;
  public static int ON_BezierSurface_Degree(ON_BezierSurface* a0, int a1) => default;
  public static void ON_BezierSurface_Destroy(ON_BezierSurface* a0) { }
  public static int ON_BezierSurface_Dimension(ON_BezierSurface* a0) => default;
  public static void ON_BezierSurface_Dump(ON_BezierSurface* a0, ON_TextLog* a1) { }
  public static bool ON_BezierSurface_GetBoundingBox(ON_BezierSurface* a0, ON_BoundingBox* a1, int a2) => default;
  public static bool ON_BezierSurface_GetCV(ON_BezierSurface* a0, int a1, int a2, ON_3dPoint* a3) => default;
  public static bool ON_BezierSurface_GetCV(ON_BezierSurface* a0, int a1, int a2, ON_4dPoint* a3) => default;
  public static int ON_BezierSurface_GetNurbForm(ON_BezierSurface* a0, ON_NurbsSurface* a1) => default;
  public static bool ON_BezierSurface_IsRational(ON_BezierSurface* a0) => default;
  public static bool ON_BezierSurface_IsSingular(ON_BezierSurface* a0, int a1) => default;
  public static bool ON_BezierSurface_IsValid(ON_BezierSurface* a0) => default;
  public static ON_BezierSurface* ON_BezierSurface_ON_BezierSurface(ON_BezierSurface* a0) => a0;
  public static ON_BezierSurface* ON_BezierSurface_ON_BezierSurface(ON_BezierSurface* a0, ON_BezierSurface* a1) => a0;
  public static ON_BezierSurface* ON_BezierSurface_ON_BezierSurface(ON_BezierSurface* a0, ON_PolynomialSurface* a1) => a0;
  public static ON_BezierSurface* ON_BezierSurface_ON_BezierSurface(ON_BezierSurface* a0, int a1, bool a2, int a3, int a4) => a0;
  public static int ON_BezierSurface_Order(ON_BezierSurface* a0, int a1) => default;
  public static bool ON_BezierSurface_Split(ON_BezierSurface* a0, int a1, double a2, ON_BezierSurface* a3, ON_BezierSurface* a4) => default;
  public static double ON_BezierSurface_Weight(ON_BezierSurface* a0, int a1, int a2) => default;
  public static int ON_ClippingRegion_InClipPlaneRegion(ON_ClippingRegion* a0, ON_3dPoint a1) => default;
  public static int ON_ClippingRegion_InClipPlaneRegion(ON_ClippingRegion* a0, ON_BoundingBox* a1) => default;
  public static int ON_ClippingRegion_InClipPlaneRegion(ON_ClippingRegion* a0, int a1, ON_3dPoint* a2) => default;
  public static int ON_ClippingRegion_InClipPlaneRegion(ON_ClippingRegion* a0, int a1, ON_3fPoint* a2) => default;
  public static int ON_ClippingRegion_InClipPlaneRegion(ON_ClippingRegion* a0, int a1, ON_4dPoint* a2) => default;
  public static int ON_ClippingRegion_InViewFrustum(ON_ClippingRegion* a0, ON_3dPoint a1) => default;
  public static int ON_ClippingRegion_InViewFrustum(ON_ClippingRegion* a0, ON_BoundingBox* a1) => default;
  public static int ON_ClippingRegion_InViewFrustum(ON_ClippingRegion* a0, int a1, ON_3dPoint* a2) => default;
  public static int ON_ClippingRegion_InViewFrustum(ON_ClippingRegion* a0, int a1, ON_3fPoint* a2) => default;
  public static int ON_ClippingRegion_InViewFrustum(ON_ClippingRegion* a0, int a1, ON_4dPoint* a2) => default;
  public static int ON_ClippingRegion_IsVisible(ON_ClippingRegion* a0, ON_3dPoint a1) => default;
  public static int ON_ClippingRegion_IsVisible(ON_ClippingRegion* a0, ON_BoundingBox* a1) => default;
  public static int ON_ClippingRegion_IsVisible(ON_ClippingRegion* a0, int a1, ON_3dPoint* a2) => default;
  public static int ON_ClippingRegion_IsVisible(ON_ClippingRegion* a0, int a1, ON_3fPoint* a2) => default;
  public static int ON_ClippingRegion_IsVisible(ON_ClippingRegion* a0, int a1, ON_4dPoint* a2) => default;
  public static uint ON_ClippingRegion_TransformPoint(ON_ClippingRegion* a0, ON_3dPoint* a1, ON_3dPoint* a2) => default;
  public static uint ON_ClippingRegion_TransformPoint(ON_ClippingRegion* a0, ON_3fPoint* a1, ON_3dPoint* a2) => default;
  public static uint ON_ClippingRegion_TransformPoint(ON_ClippingRegion* a0, ON_4dPoint* a1, ON_4dPoint* a2) => default;
  public static ON_ClippingRegion* ON_ClippingRegion_new(ON_ClippingRegion* a0) => a0;
  public static void ON_CurveLeafBox_Destroy(ON_CurveLeafBox* a0) { }
  public static bool ON_CurveLeafBox_IsFartherThan(ON_CurveLeafBox* a0, double a1, ON_3dPoint* a2) => default;
  public static bool ON_CurveLeafBox_IsFartherThan(ON_CurveLeafBox* a0, double a1, ON_BoundingBox* a2) => default;
  public static bool ON_CurveLeafBox_IsFartherThan(ON_CurveLeafBox* a0, double a1, ON_CurveLeafBox* a2) => default;
  public static bool ON_CurveLeafBox_IsFartherThan(ON_CurveLeafBox* a0, double a1, ON_Line* a2) => default;
  public static bool ON_CurveLeafBox_IsFartherThan(ON_CurveLeafBox* a0, double a1, ON_Plane* a2) => default;
  public static bool ON_CurveLeafBox_IsFartherThan(ON_CurveLeafBox* a0, double a1, ON_PlaneEquation* a2) => default;
  public static bool ON_CurveLeafBox_IsFartherThan(ON_CurveLeafBox* a0, double a1, ON_SurfaceLeafBox* a2) => default;
  public static bool ON_CurveLeafBox_IsPointIn(ON_CurveLeafBox* a0, ON_3dPoint* a1) => default;
  public static bool ON_CurveLeafBox_IsValid(ON_CurveLeafBox* a0, ON_TextLog* a1) => default;
  public static double ON_CurveLeafBox_MaximumDistanceTo(ON_CurveLeafBox* a0, ON_3dPoint a1) => default;
  public static double ON_CurveLeafBox_MaximumDistanceTo(ON_CurveLeafBox* a0, ON_BoundingBox* a1) => default;
  public static double ON_CurveLeafBox_MaximumDistanceTo(ON_CurveLeafBox* a0, ON_CurveLeafBox* a1) => default;
  public static double ON_CurveLeafBox_MaximumDistanceTo(ON_CurveLeafBox* a0, ON_Plane* a1) => default;
  public static double ON_CurveLeafBox_MaximumDistanceTo(ON_CurveLeafBox* a0, ON_PlaneEquation* a1) => default;
  public static double ON_CurveLeafBox_MinimumDistanceTo(ON_CurveLeafBox* a0, ON_3dPoint a1) => default;
  public static double ON_CurveLeafBox_MinimumDistanceTo(ON_CurveLeafBox* a0, ON_BoundingBox* a1) => default;
  public static double ON_CurveLeafBox_MinimumDistanceTo(ON_CurveLeafBox* a0, ON_CurveLeafBox* a1) => default;
  public static double ON_CurveLeafBox_MinimumDistanceTo(ON_CurveLeafBox* a0, ON_Line* a1) => default;
  public static double ON_CurveLeafBox_MinimumDistanceTo(ON_CurveLeafBox* a0, ON_Plane* a1) => default;
  public static double ON_CurveLeafBox_MinimumDistanceTo(ON_CurveLeafBox* a0, ON_PlaneEquation* a1) => default;
  public static double ON_CurveLeafBox_MinimumDistanceTo(ON_CurveLeafBox* a0, ON_SurfaceLeafBox* a1) => default;
  public static ON_CurveLeafBox* ON_CurveLeafBox_ON_CurveLeafBox(ON_CurveLeafBox* a0) => a0;
  public static double ON_CurveLeafBox_Radius(ON_CurveLeafBox* a0) => default;
  public static double ON_CurveTreeBezier_MaximumDistanceTo(ON_CurveTreeBezier* a0, ON_CurveTreeBezier* a1) => default;
  public static double ON_CurveTreeBezier_MaximumDistanceTo(ON_CurveTreeBezier* a0, ON_SurfaceTreeBezier* a1) => default;
  public static double ON_CurveTreeBezier_MinimumDistanceTo(ON_CurveTreeBezier* a0, ON_CurveTreeBezier* a1) => default;
  public static double ON_CurveTreeBezier_MinimumDistanceTo(ON_CurveTreeBezier* a0, ON_SurfaceTreeBezier* a1) => default;
  public static int ON_DisplayMaterialRef_Compare(ON_DisplayMaterialRef* a0, ON_DisplayMaterialRef* a1) => default;
  public static ON_DisplayMaterialRef* ON_DisplayMaterialRef_Construct(ON_DisplayMaterialRef* a0) => a0;
  public static bool ON_DisplayMaterialRef__Equal(ON_DisplayMaterialRef* a0, ON_DisplayMaterialRef* a1) => default;
  public static bool ON_DisplayMaterialRef__GreaterEqual(ON_DisplayMaterialRef* a0, ON_DisplayMaterialRef* a1) => default;
  public static bool ON_DisplayMaterialRef__GreaterThan(ON_DisplayMaterialRef* a0, ON_DisplayMaterialRef* a1) => default;
  public static bool ON_DisplayMaterialRef__LessEqual(ON_DisplayMaterialRef* a0, ON_DisplayMaterialRef* a1) => default;
  public static bool ON_DisplayMaterialRef__LessThan(ON_DisplayMaterialRef* a0, ON_DisplayMaterialRef* a1) => default;
  public static void* ON_Geometry_HistoryRecordId(ON_ModelComponent* a0) => default;
  public static bool ON_HatchLineEQEQ(ON_HatchLine* a0, ON_HatchLine* a1) => default;
  public static ON_HatchLine* ON_HatchLine_Construct(ON_HatchLine* a0, ON_HatchLine* a1) => a0;
  public static double ON_HatchLine_Dash(ON_HatchLine* a0, int a1) => default;
  public static int ON_HatchLine_DashCount(ON_HatchLine* a0) => default;
  public static void ON_HatchLine_Destruct(ON_HatchLine* a0) { }
  public static void ON_HatchLine_Dump(ON_HatchLine* a0, ON_TextLog* a1) { }
  public static double ON_HatchLine_GetPatternLength(ON_HatchLine* a0) => default;
  public static bool ON_HatchLine_IsValid__SWIG_0(ON_HatchLine* a0, ON_TextLog* a1) => default;
  public static bool ON_HatchLine_Write(ON_HatchLine* a0, System.IntPtr a1) => default;
  public static bool ON_HatchLine_Write(ON_HatchLine* a0, void* a1) => default;
  public static double ON_HatchLine_angle_get(ON_HatchLine* a0) => default;
  public static void* ON_HatchLine_dashes_get(ON_HatchLine* a0) => default;
  public static ON_HatchLoop* ON_HatchLoop_Construct(ON_HatchLoop* a0) => a0;
  public static ON_HatchLoop* ON_HatchLoop_Construct(ON_HatchLoop* a0, ON_Curve* a1, ON_HatchLoop.eLoopType a2) => a0;
  public static ON_HatchLoop* ON_HatchLoop_Construct(ON_HatchLoop* a0, ON_HatchLoop* a1) => a0;
  public static void ON_HatchLoop_Destruct(ON_HatchLoop* a0) { }
  public static void ON_HatchLoop_Dump(ON_HatchLoop* a0, ON_TextLog* a1) { }
  public static bool ON_HatchLoop_IsValid__SWIG_0(ON_HatchLoop* a0, ON_TextLog* a1) => default;
  public static ON_HatchLoop.eLoopType ON_HatchLoop_Type(ON_HatchLoop* a0) => default;
  public static bool ON_HatchLoop_Write(ON_HatchLoop* a0, System.IntPtr a1) => default;
  public static bool ON_HatchLoop_Write(ON_HatchLoop* a0, void* a1) => default;
  public static void ON_HatchLoop_delete(void* a0) { }
  public static ON_HatchLoop* ON_HatchLoop_new(ulong a0) => default;
  public static int ON_HatchPattern_HatchLineCount(ON_HatchPattern* a0) => default;
  public static ON_wString* ON_HatchPattern_description_get(ON_HatchPattern* a0) => default;
  public static _GUID* ON_HatchPattern_hatchpattern_id_get(ON_ModelComponent* a0) => default;
  public static int ON_HatchPattern_hatchpattern_index_get(ON_ModelComponent* a0) => default;
  public static char* ON_HatchPattern_hatchpattern_name_get(ON_ModelComponent* a0) => default;
  public static void* ON_HatchPattern_m_lines_get(ON_HatchPattern* a0) => default;
  public static ON_HatchPattern.HatchFillType ON_HatchPattern_type_get(ON_HatchPattern* a0) => default;
  public static int ON_Hatch_LoopCount(ON_Hatch* a0) => default;
  public static int ON_Hatch_PatternIndex(ON_Hatch* a0) => default;
  public static double ON_Hatch_PatternRotation(ON_Hatch* a0) => default;
  public static double ON_Hatch_PatternScale(ON_Hatch* a0) => default;
  public static ON_Plane* ON_Hatch_Plane(ON_Hatch* a0) => default;
  public static bool ON_HistoryRecordPointer_GetColorValue(ON_HistoryRecord* a0, int a1, ON_Color* a2) => default;
  public static int ON_HistoryRecordPointer_GetColorValues(ON_HistoryRecord* a0, int a1, System.IntPtr a2) => default;
  public static int ON_HistoryRecordPointer_GetColorValues(ON_HistoryRecord* a0, int a1, void* a2) => default;
  public static bool ON_HistoryRecordPointer_GetObjRefValue(ON_HistoryRecord* a0, int a1, ON_ObjRef* a2) => default;
  public static int ON_HistoryRecordPointer_GetObjRefValues(ON_HistoryRecord* a0, int a1, System.IntPtr a2) => default;
  public static int ON_HistoryRecordPointer_GetObjRefValues(ON_HistoryRecord* a0, int a1, void* a2) => default;
  public static bool ON_HistoryRecordPointer_GetPointOnObjectValue(ON_HistoryRecord* a0, int a1, ON_ObjRef* a2) => default;
  public static bool ON_HistoryRecordPointer_GetPointValue(ON_HistoryRecord* a0, int a1, ON_3dPoint* a2) => default;
  public static int ON_HistoryRecordPointer_GetPointValues(ON_HistoryRecord* a0, int a1, System.IntPtr a2) => default;
  public static int ON_HistoryRecordPointer_GetPointValues(ON_HistoryRecord* a0, int a1, void* a2) => default;
  public static bool ON_HistoryRecordPointer_GetVectorValue(ON_HistoryRecord* a0, int a1, ON_3dVector* a2) => default;
  public static int ON_HistoryRecordPointer_GetVectorValues(ON_HistoryRecord* a0, int a1, System.IntPtr a2) => default;
  public static int ON_HistoryRecordPointer_GetVectorValues(ON_HistoryRecord* a0, int a1, void* a2) => default;
  public static bool ON_HistoryRecordPointer_GetXformValue(ON_HistoryRecord* a0, int a1, ON_Xform* a2) => default;
  public static int ON_HistoryRecordPointer_GetXformValues(ON_HistoryRecord* a0, int a1, System.IntPtr a2) => default;
  public static int ON_HistoryRecordPointer_GetXformValues(ON_HistoryRecord* a0, int a1, void* a2) => default;
  public static int ON_HistoryRecordPointer_ValueReport(ON_HistoryRecord* a0, ON_TextLog* a1) => default;
  public static int ON_Interval_Compare(ON_Interval* a0, ON_Interval* a1) => default;
  public static bool ON_Interval_Includes(ON_Interval* a0, ON_Interval* a1, bool a2) => default;
  public static bool ON_Interval_Includes(ON_Interval* a0, double a1, bool a2) => default;
  public static bool ON_Interval_IsEmptySet(ON_Interval* a0) => default;
  public static void ON_LinetypeSegment_Dump(ON_LinetypeSegment* a0, ON_TextLog* a1) { }
  public static bool ON_LinetypeSegment__Equal(ON_LinetypeSegment* a0, ON_LinetypeSegment* a1) => default;
  public static void ON_Localizer_Destruct(ON_Localizer* a0) { }
  public static bool ON_Localizer_IsZero(ON_Localizer* a0, ON_BoundingBox* a1) => default;
  public static double ON_Localizer_Value(ON_Localizer* a0, ON_3dPoint a1) => default;
  public static double ON_Localizer_Value(ON_Localizer* a0, double a1) => default;
  public static bool ON_Localizer_Write(ON_Localizer* a0, ON_BinaryArchive* a1) => default;
  public static ON_Localizer* ON_Localizer_new(ON_Localizer* a0) => a0;
  public static ON_Localizer* ON_Localizer_new(ON_Localizer* a0, ON_Localizer* a1) => a0;
  public static ON_MMX_POINT* ON_MMX_POINT_Construct(ON_MMX_POINT* a0) => a0;
  public static bool ON_MMX_POINT_IsValid(ON_MMX_POINT* a0, ON_TextLog* a1, double a2) => default;
  public static int ON_MappingTag_Compare(ON_MappingTag* a0, ON_MappingTag* a1, bool a2, bool a3, bool a4) => default;
  public static ON_MappingTag* ON_MappingTag_Construct(ON_MappingTag* a0) => a0;
  public static void ON_MappingTag_Dump(ON_MappingTag* a0, ON_TextLog* a1) { }
  public static bool ON_MappingTag_IsDefaultSurfaceParameterMapping(ON_MappingTag* a0) => default;
  public static bool ON_MappingTag_IsSet(ON_MappingTag* a0) => default;
  public static bool ON_MappingTag_Write(ON_MappingTag* a0, ON_BinaryArchive* a1) => default;
  public static double ON_MassProperties_Area(ON_MassProperties* a0) => default;
  public static void ON_MassProperties_Destruct(ON_MassProperties* a0) { }
  public static void ON_MassProperties_Dump(ON_MassProperties* a0, ON_TextLog* a1) { }
  public static double ON_MassProperties_Length(ON_MassProperties* a0) => default;
  public static ON_MassProperties* ON_MassProperties_New(ON_MassProperties* a0) => a0;
  public static double ON_MassProperties_Volume(ON_MassProperties* a0) => default;
  public static ON_MeshPartition* ON_MeshPartition_Construct(ON_MeshPartition* a0) => a0;
  public static ON_MeshPartition* ON_MeshPartition_Construct(ON_MeshPartition* a0, ON_MeshPartition* a1) => a0;
  public static void ON_MeshPartition_Destroy(ON_MeshPartition* a0) { }
  public static ON_MeshTopology* ON_MeshTopology_Construct(ON_MeshTopology* a0) => a0;
  public static void ON_MeshTopology_Destroy(ON_MeshTopology* a0) { }
  public static void ON_MeshTopology_Dump(ON_MeshTopology* a0, ON_TextLog* a1) { }
  public static bool ON_MeshTopology_IsValid(ON_MeshTopology* a0) => default;
  public static bool ON_MeshTopology_SortVertexEdges(ON_MeshTopology* a0) => default;
  public static bool ON_MeshTopology_SortVertexEdges(ON_MeshTopology* a0, int a1) => default;
  public static int ON_MeshTopology_TopEdge(ON_MeshTopology* a0, int a1, int a2) => default;
  public static int ON_MeshTopology_TopEdgeCount(ON_MeshTopology* a0) => default;
  public static bool ON_MeshTopology_TopEdgeIsHidden(ON_MeshTopology* a0, int a1) => default;
  public static int ON_MeshTopology_TopFaceCount(ON_MeshTopology* a0) => default;
  public static bool ON_MeshTopology_TopFaceIsHidden(ON_MeshTopology* a0, int a1) => default;
  public static int ON_MeshTopology_TopVertexCount(ON_MeshTopology* a0) => default;
  public static bool ON_MeshTopology_TopVertexIsHidden(ON_MeshTopology* a0, int a1) => default;
  public static void ON_Plane_dtor(ON_Plane* a0) { }
  public static void ON_PlugInRef_Destructor(ON_PlugInRef* a0) { }
  public static void ON_PlugInRef_Dump(ON_PlugInRef* a0, ON_TextLog* a1) { }
  public static void* ON_PlugInRef_Set(ON_PlugInRef* a0) => default;
  public static void* ON_PlugInRef_Set(ON_PlugInRef* a0, ON_PlugInRef* a1) => default;
  public static bool ON_PlugInRef_Write(ON_PlugInRef* a0, ON_BinaryArchive* a1) => default;
  public static bool ON_SpaceMorph_PreserveStructure_const(ON_SpaceMorph* a0) => default;
  public static bool ON_SpaceMorph_QuickPreview_bool(ON_SpaceMorph* a0) => default;
  public static double ON_SpaceMorph_Tolerance_double(ON_SpaceMorph* a0) => default;
  public static ON_TextureCoordinates* ON_TextureCoordinates_Construct(ON_TextureCoordinates* a0) => a0;
  public static ON_TextureCoordinates* ON_TextureCoordinates_Construct(ON_TextureCoordinates* a0, ON_TextureCoordinates* a1) => a0;
  public static void ON_TextureCoordinates_Destroy(ON_TextureCoordinates* a0) { }
  public static uint ON_UuidIndexList_Count(ON_UuidIndexList* a0) => default;
  public static int ON_UuidList_Count(ON_UuidList* a0) => default;
  public static bool ON_UuidList_Write(ON_UuidList* a0, ON_BinaryArchive* a1) => default;
  public static void* ON_UuidPair_Set(ON_UuidPair* a0) => default;
  public static bool ON_WindowsBitmap_IsContiguous(ON_WindowsBitmap* a0) => default;
  public static int ON_WindowsBitmap_PaletteColorCount(ON_WindowsBitmap* a0) => default;
  public static int ON_WindowsBitmap_SizeofPalette(ON_WindowsBitmap* a0) => default;
  public static bool ON_WindowsBitmap_WriteCompressed(ON_WindowsBitmap* a0, ON_BinaryArchive* a1) => default;
  public static bool ON_WindowsBitmap_WriteUncompressed(ON_WindowsBitmap* a0, ON_BinaryArchive* a1) => default;
  public static void ON_Xform_ActOnLeft(ON_Xform* a0, double a1, double a2, double a3, double a4, System.IntPtr a5) { }
  public static void ON_Xform_ActOnRight(ON_Xform* a0, double a1, double a2, double a3, double a4, System.IntPtr a5) { }
  public static double ON_Xform_GetMappingXforms(ON_Xform* a0, ON_Xform* a1, ON_Xform* a2) => default;
  public static double ON_Xform_GetSurfaceNormalXform(ON_Xform* a0, ON_Xform* a1) => default;
  public static int ON_Xform_IsSimilarity(ON_Xform* a0) => default;
  public static bool ON_Xform_IsTranslation(ON_Xform* a0, double a1) => default;
  public static bool ON_Xform_IsZero(ON_Xform* a0) => default;
  public static int ON_Xform_Rank(ON_Xform* a0, void* a1) => default;
  public static ON_Xform* ON_Xform_new(ON_Xform* a0, ON_Matrix* a1) => a0;
  public static char* ON_wString_Array(ON_wString* a0) => default;
  public static char* ON_wString_ConstPointer(ON_wString* a0) => default;
  public static char* ON_wString_wchar(System.IntPtr a0) => default;
  public static char* ON_wString_wchar(void* a0) => default;
  public static ON_ObjRef* ObjRefConstruct(ON_ObjRef* a0) => a0;
  public static ON_ObjRef* ObjRefConstruct(ON_ObjRef* a0, ON_ObjRef* a1) => a0;
  public static void ObjRefDestruct(ON_ObjRef* a0) { }
  public static int ObjRefProxyReferenceCount(ON_ObjRef* a0) => default;
  public static bool ObjRefWrite(ON_ObjRef* a0, ON_BinaryArchive* a1) => default;
  public static ON_OffsetSurfaceFunction* OffsetSurfaceFunctionConstruct(ON_OffsetSurfaceFunction* a0) => a0;
  public static ON_OffsetSurfaceFunction* OffsetSurfaceFunctionConstruct(ON_OffsetSurfaceFunction* a0, ON_OffsetSurfaceFunction* a1) => a0;
  public static void OffsetSurfaceFunctionDestruct(ON_OffsetSurfaceFunction* a0) { }
  public static double OffsetSurfaceFunctionDistanceAt(ON_OffsetSurfaceFunction* a0, double a1, double a2) => default;
  public static double OffsetSurfaceFunctionOffsetDistance(ON_OffsetSurfaceFunction* a0, int a1) => default;
  public static int OffsetSurfaceFunctionOffsetPointCount(ON_OffsetSurfaceFunction* a0) => default;
  public static bool OffsetSurfaceFunctionSideTangency(ON_OffsetSurfaceFunction* a0, int a1) => default;
  public static ON_OffsetSurfaceFunction* OffsetSurfaceOffsetFunction(ON_OffsetSurface* a0) => default;
  public static void ReleaseConeResources(ON_Cone* a0) { }
  public static void ReleaseCylinderResources(ON_Cylinder* a0) { }
  public static void SubtractAssign4dPoint(ON_4dPoint* a0, ON_4dPoint* a1) { }
  public static char* TextDot_get_m_fontname(ON_TextDot* a0) => default;
  public static int TextDot_get_m_height(ON_TextDot* a0) => default;
  public static char* TextDot_get_m_text(ON_TextDot* a0) => default;
  public static bool WriteConstructionPlane(ON_3dmConstructionPlane* a0, ON_BinaryArchive* a1) => default;
  public static bool WriteConstructionPlaneGridDefaults(ON_3dmConstructionPlaneGridDefaults* a0, ON_BinaryArchive* a1) => default;
  public static bool WriteMaterialRef(ON_MaterialRef* a0, ON_BinaryArchive* a1) => default;
  public static bool WriteObjRefEvaluationParameter(ON_ObjRefEvaluationParameter* a0, ON_BinaryArchive* a1) => default;
  public static bool WriteObjRefIRefID(ON_ObjRef_IRefID* a0, ON_BinaryArchive* a1) => default;
  public static bool WriteRenderingAttributes(ON_RenderingAttributes* a0, ON_BinaryArchive* a1) => default;
  public static bool WriteViewPosition(ON_3dmViewPosition* a0, ON_BinaryArchive* a1) => default;
  public static bool WriteViewTraceImage(ON_3dmViewTraceImage* a0, ON_BinaryArchive* a1) => default;
  public static void XEventCopyEventPart(ON_X_EVENT* a0, int a1, ON_X_EVENT* a2, int a3) { }
  public static void XEventDump(ON_X_EVENT* a0, ON_TextLog* a1) { }
  public static double XEventIntersectionTolerance(double a0) => default;
  public static bool XEventIsCCXEvent(ON_X_EVENT* a0) => default;
  public static bool XEventIsCSXEvent(ON_X_EVENT* a0) => default;
  public static bool XEventIsOverlapEvent(ON_X_EVENT* a0) => default;
  public static bool XEventIsPointEvent(ON_X_EVENT* a0) => default;
  public static bool XEventIsValid(ON_X_EVENT* a0, ON_TextLog* a1, double a2, double a3, ON_Curve* a4, ON_Interval* a5, ON_Curve* a6, ON_Interval* a7, ON_Surface* a8, ON_Interval* a9, ON_Interval* a10) => default;
  public static bool XEventIsValidCurveCurveOverlap(ON_Interval a0, int a1, double a2, ON_CurveTreeNode* a3, ON_CurveTreeNode* a4, ON_Interval* a5) => default;
  public static bool XEventIsValidCurveCurveOverlap(ON_Interval a0, int a1, double a2, ON_CurveTreeNode* a3, ON_CurveTreeNode* a4, void* a5) => default;
  public static bool XEventIsValidCurvePlaneOverlap(ON_Interval a0, int a1, double a2, double a3, ON_CurveTreeNode* a4, ON_PlaneEquation* a5) => default;
  public static bool XEventIsValidCurveSurfaceOverlap(ON_Interval a0, int a1, double a2, ON_CurveTreeNode* a3, ON_SurfaceTreeNode* a4, ON_Interval* a5, ON_Interval* a6) => default;
  public static bool XEventIsValidCurveSurfaceOverlap(ON_Interval a0, int a1, double a2, ON_CurveTreeNode* a3, ON_SurfaceTreeNode* a4, ON_Interval* a5, void* a6) => default;
  public static bool XEventIsValidCurveSurfaceOverlap(ON_Interval a0, int a1, double a2, ON_CurveTreeNode* a3, ON_SurfaceTreeNode* a4, void* a5, void* a6) => default;
  public static double XEventOverlapTolerance(double a0, double a1) => default;
  public static ON_UnitSystem* emi(ON_UnitSystem* a0, ON.LengthUnitSystem a1) => a0;
  public static ON_UnitSystem* emi(ON_UnitSystem* a0, ON_UnitSystem* a1) => a0;
  public static void emj(ON_UnitSystem* a0) { }
  public static void ems(ON_SurfaceLeafBox* a0) { }
  public static ON_EarthAnchorPoint* eoi(ON_EarthAnchorPoint* a0, ON_EarthAnchorPoint* a1) => a0;
  public static void eoj(ON_EarthAnchorPoint* a0) { }
  public static ON_3dmSettings* eok(ON_3dmSettings* a0, ON_3dmSettings* a1) => a0;
  public static void eol(ON_3dmSettings* a0) { }
  public static void eqt(CArgsRhinoGetCircle* a0) { }
  public static CArgsRhinoGetCircle* equ(CArgsRhinoGetCircle* a0) => a0;
  public static CArgsRhinoGetCircle* equ(CArgsRhinoGetCircle* a0, CArgsRhinoGetCircle* a1) => a0;
  public static void eun(ON_BrepRegionTopology* a0) { }
  public static ON_BrepRegionTopology* euo(ON_BrepRegionTopology* a0, ON_BrepRegionTopology* a1) => a0;
  public static uint euz(IndexRange* a0) => default;
  public static int evb(IndexRange* a0) => default;
  public static int evc(IndexRange* a0) => default;
  public static uint evo(IndexUnit* a0) => default;
  public static int evq(IndexUnit* a0) => default;
  public static int evr(IndexUnit* a0) => default;
  public static uint ewc(IndexVector* a0) => default;
  public static int ewe(IndexVector* a0) => default;
  public static int ewf(IndexVector* a0) => default;
  public static uint ewq(IndexWindow* a0) => default;
  public static int ews(IndexWindow* a0) => default;
  public static int ewt(IndexWindow* a0) => default;
  public static void eyy(ON_MeshCurvatureStats* a0) { }
  public static ON_MeshCurvatureStats* eyz(ON_MeshCurvatureStats* a0) => a0;
  public static ON_MeshCurvatureStats* eyz(ON_MeshCurvatureStats* a0, ON_MeshCurvatureStats* a1) => a0;
  public static uint ezu(SurfaceArrayHeader* a0) => default;
  public static int ezw(SurfaceArrayHeader* a0) => default;
  public static int ezx(SurfaceArrayHeader* a0) => default;
  public static void fap(ON_ClassId* a0) { }
  public static void fat(ON_BezierCage* a0) { }
  public static ON_BezierCage* fau(ON_BezierCage* a0) => a0;
  public static ON_BezierCage* fau(ON_BezierCage* a0, ON_BezierCage* a1) => a0;
  public static ON_BezierCage* fau(ON_BezierCage* a0, ON_BoundingBox* a1, int a2, int a3, int a4) => a0;
  public static ON_BezierCage* fau(ON_BezierCage* a0, int a1, bool a2, int a3, int a4, int a5) => a0;
  public static void faz(ON_PolynomialSurface* a0) { }
  public static ON_PolynomialSurface* fba(ON_PolynomialSurface* a0) => a0;
  public static ON_PolynomialSurface* fba(ON_PolynomialSurface* a0, ON_BezierSurface* a1) => a0;
  public static ON_PolynomialSurface* fba(ON_PolynomialSurface* a0, ON_PolynomialSurface* a1) => a0;
  public static ON_PolynomialSurface* fba(ON_PolynomialSurface* a0, int a1, bool a2, int a3, int a4) => a0;
  public static void fbb(ON_PolynomialCurve* a0) { }
  public static ON_PolynomialCurve* fbc(ON_PolynomialCurve* a0) => a0;
  public static ON_PolynomialCurve* fbc(ON_PolynomialCurve* a0, ON_BezierCurve* a1) => a0;
  public static ON_PolynomialCurve* fbc(ON_PolynomialCurve* a0, ON_PolynomialCurve* a1) => a0;
  public static ON_PolynomialCurve* fbc(ON_PolynomialCurve* a0, int a1, bool a2, int a3) => a0;
  public static void fbd(ON_Torus* a0) { }
  public static void fbi(ON_Ellipse* a0) { }
  public static void fbz(ON_CheckSum* a0) { }
  public static void fuw(ON_wString* a0) { }
  public static int fxd(dk* a0) => default;
  public static bool g_InShutDown;
  public static void gfp(ON_HatchPattern* a0, ON_HatchPattern* a1) { }
  public static CRhinoPageView* ggd(CRhinoDetailViewObject* a0) => default;
  public static CRhinoViewport* gge(CRhinoDetailViewObject* a0) => default;
  public static ON_NurbsCurve* ggf(CRhinoDetailViewObject* a0) => default;
  public static ON_DetailView* ggi(CRhinoDetailViewObject* a0) => default;
  public static double ggk(CRhinoPageView* a0) => default;
  public static int ggn(CRhinoPageView* a0) => default;
  public static double ggo(CRhinoPageView* a0) => default;
  public static bool gka(ON_BoundingBox* a0, ON_3dPointArray* a1) => default;
  public static int gml(ON_Color* a0) => default;
  public static int gmm(ON_Color* a0) => default;
  public static int gmn(ON_Color* a0) => default;
  public static int gmo(ON_Color* a0) => default;
  public static ON_Color* gmp(ON_Color* a0, int a1, int a2, int a3) => a0;
  public static ON_Color* gmp(ON_Color* a0, int a1, int a2, int a3, int a4) => a0;
  public static ON_Color* gmp(ON_Color* a0, uint a1) => a0;
  public static char* gmr(CRhinoIniProfileContext* a0) => default;
  public static CRhinoProfileContext.context_location gms(CRhinoProfileContext* a0) => default;
  public static CRhinoTextureMapping* gmu(CRhinoTextureMappingTable* a0, int a1) => default;
  public static bool gmz(CRhinoTextureMappingTable* a0, ON_MappingChannel* a1, ON_TextureMapping* a2) => default;
  public static int gna(CRhinoTextureMappingTable* a0, ON_MappingChannel* a1, bool a2) => default;
  public static int gnb(CRhinoTextureMappingTable* a0) => default;
  public static CRhinoDoc* gnc(CRhinoTextureMappingTable* a0) => default;
  public static CRhinoHatchPattern* hcj(CRhinoHatchPatternTable* a0) => default;
  public static CRhinoHatchPattern* hcl(CRhinoHatchPatternTable* a0, int a1) => default;
  public static int hcm(CRhinoHatchPatternTable* a0) => default;
  public static ON_HatchPattern* hcn(CRhinoHatchPatternTable* a0) => default;
  public static CRhinoDoc* hco(CRhinoHatchPatternTable* a0) => default;
  public static int hcq(ON_ModelComponent* a0) => default;
  public static int hcw(ON_HatchPattern* a0, ON_HatchPattern* a1) => default;
  public static int hel(CRhinoGroupTable* a0) => default;
  public static CRhinoDoc* hem(CRhinoGroupTable* a0) => default;
  public static bool heo(ON_ModelComponent* a0) => default;
  public static void* hrb(dk* a0) => default;
  public static CRhinoDimStyle* htr(CRhinoDimStyleTable* a0, int a1) => default;
  public static int hub(CRhinoDimStyleTable* a0) => default;
  public static CRhinoDimStyle* huc(CRhinoDimStyleTable* a0) => default;
  public static int hue(CRhinoDimStyleTable* a0) => default;
  public static void huf(CRhinoDimStyleTable* a0, System.IntPtr a1) { }
  public static void huf(CRhinoDimStyleTable* a0, void* a1) { }
  public static CRhinoDoc* hug(CRhinoDimStyleTable* a0) => default;
  public static bool huq(ON_ModelComponent* a0) => default;
  public static void* hux(ON_Bitmap* a0) => default;
  public static uint hya(ON_Color* a0) => default;
  public static CRhinoDoc* hyt(CRhinoFontTable* a0) => default;
  public static void hyu(CRhinoFontTable* a0, ON_Font* a1) { }
  public static int hyv(CRhinoFontTable* a0) => default;
  public static CRhinoFont* hyw(CRhinoFontTable* a0, int a1) => default;
  public static bool hyx(CRhinoFontTable* a0, int a1, bool a2) => default;
  public static CRhinoFont* hyy(CRhinoFontTable* a0) => default;
  public static int hyz(CRhinoFontTable* a0) => default;
  public static int hzd(CRhinoFontTable* a0, ON_Font* a1, bool a2) => default;
  public static int hzd(CRhinoFontTable* a0, bool a1) => default;
  public static bool hze(CRhinoFontTable* a0, ON_Font* a1, int a2, bool a3) => default;
  public static bool hzf(CRhinoFontTable* a0, int a1, int a2) => default;
  public static bool hzf(CRhinoFontTable* a0, int a1, uint a2) => default;
  public static bool hzg(CRhinoFontTable* a0, int a1, bool a2) => default;
  public static bool hzh(CRhinoFontTable* a0, int a1, System.IntPtr a2, bool a3) => default;
  public static bool hzh(CRhinoFontTable* a0, int a1, void* a2, bool a3) => default;
  public static bool hzi(CRhinoFontTable* a0, int a1) => default;
  public static void hzk(CRhinoFontTable* a0, int a1, int a2) { }
  public static char* ihg(ON_wString* a0) => default;
  public static int iya(CArgsRhinoGetEllipse* a0) => default;
  public static int iyc(CArgsRhinoGetEllipse* a0) => default;
  public static int iye(CArgsRhinoGetEllipse* a0) => default;
  public static int iyg(CArgsRhinoGetEllipse* a0) => default;
  public static bool iyh(CArgsRhinoGetEllipse* a0) => default;
  public static int iyj(CArgsRhinoGetEllipse* a0) => default;
  public static int iyl(CArgsRhinoGetEllipse* a0) => default;
  public static int iyn(CArgsRhinoGetEllipse* a0) => default;
  public static double iyp(CArgsRhinoGetEllipse* a0) => default;
  public static double iyr(CArgsRhinoGetEllipse* a0) => default;
  public static ON_3dVector* iyt(CArgsRhinoGetEllipse* a0) => default;
  public static int iyv(CArgsRhinoGetEllipse* a0) => default;
  public static int iyx(CArgsRhinoGetEllipse* a0) => default;
  public static int iyz(CArgsRhinoGetEllipse* a0) => default;
  public static int izb(CArgsRhinoGetEllipse* a0) => default;
  public static CArgsRhinoGetEllipse.eEllipseMode izd(CArgsRhinoGetEllipse* a0) => default;
  public static int izg(CArgsRhinoGetEllipse* a0) => default;
  public static ON_3dPoint* izh(CArgsRhinoGetEllipse* a0) => default;
  public static int izj(CArgsRhinoGetEllipse* a0) => default;
  public static ON_3dPoint* izk(CArgsRhinoGetEllipse* a0) => default;
  public static int izm(CArgsRhinoGetEllipse* a0) => default;
  public static ON_3dPoint* izn(CArgsRhinoGetEllipse* a0) => default;
  public static ON_wString* izq(CArgsRhinoGetEllipse* a0) => default;
  public static ON_wString* izt(CArgsRhinoGetEllipse* a0) => default;
  public static ON_wString* izw(CArgsRhinoGetEllipse* a0) => default;
  public static CArgsRhinoGetEllipse* izz(CArgsRhinoGetEllipse* a0) => a0;
  public static CArgsRhinoGetEllipse* izz(CArgsRhinoGetEllipse* a0, CArgsRhinoGetEllipse* a1) => a0;
  public static void jaa(CArgsRhinoGetEllipse* a0) { }
  public static bool jbc(CRhinoGetPoint* a0) => default;
  public static bool jbe(CRhinoGetPoint* a0) => default;
  public static int jbj(CRhinoGetPoint* a0, CRhinoObjRef* a1) => default;
  public static int jbt(CRhinoGetPoint* a0) => default;
  public static int jcd(CRhinoGetPoint* a0, BlockRecord34* a1) => default;
  public static int jcg(CRhinoGetPoint* a0, BlockRecord34* a1) => default;
  public static int jcv(CRhinoGetPoint* a0, CRhinoViewport* a1, ON_Plane* a2) => default;
  public static int jcx(CRhinoGetPoint* a0) => default;
  public static char* jdc(CArgsRhinoGetBox* a0) => default;
  public static int jde(CArgsRhinoGetPlane* a0) => default;
  public static int jdg(CArgsRhinoGetPlane* a0) => default;
  public static int jdi(CArgsRhinoGetPlane* a0) => default;
  public static CRhinoCommandOptionName* jdk(CArgsRhinoGetPlane* a0) => default;
  public static int jdm(CArgsRhinoGetPlane* a0) => default;
  public static int jdo(CArgsRhinoGetPlane* a0) => default;
  public static CRhinoCommandOptionName* jdq(CArgsRhinoGetPlane* a0) => default;
  public static int jds(CArgsRhinoGetPlane* a0) => default;
  public static int jdu(CArgsRhinoGetPlane* a0) => default;
  public static CRhinoCommandOptionName* jdw(CArgsRhinoGetPlane* a0) => default;
  public static bool jdx(CArgsRhinoGetPlane* a0) => default;
  public static int jdz(CArgsRhinoGetPlane* a0) => default;
  public static int jeb(CArgsRhinoGetPlane* a0) => default;
  public static int jed(CArgsRhinoGetPlane* a0) => default;
  public static int jef(CArgsRhinoGetPlane* a0) => default;
  public static int jeh(CArgsRhinoGetPlane* a0) => default;
  public static int jej(CArgsRhinoGetPlane* a0) => default;
  public static int jfk(CArgsRhinoGetPlane* a0) => default;
  public static ON_3dPoint* jfl(CArgsRhinoGetPlane* a0) => default;
  public static int jfo(CArgsRhinoGetPlane* a0) => default;
  public static ON_3dPoint* jfp(CArgsRhinoGetPlane* a0) => default;
  public static int jfs(CArgsRhinoGetPlane* a0) => default;
  public static ON_3dPoint* jft(CArgsRhinoGetPlane* a0) => default;
  public static int jfw(CArgsRhinoGetPlane* a0) => default;
  public static ON_Plane* jfy(CArgsRhinoGetPlane* a0) => default;
  public static char* jgd(CArgsRhinoGetPlane* a0) => default;
  public static char* jgf(CArgsRhinoGetPlane* a0) => default;
  public static char* jgh(CArgsRhinoGetPlane* a0) => default;
  public static char* jgj(CArgsRhinoGetPlane* a0) => default;
  public static char* jgl(CArgsRhinoGetPlane* a0) => default;
  public static char* jgn(CArgsRhinoGetPlane* a0) => default;
  public static char* jgp(CArgsRhinoGetPlane* a0) => default;
  public static char* jgr(CArgsRhinoGetPlane* a0) => default;
  public static char* jgt(CArgsRhinoGetPlane* a0) => default;
  public static char* jgv(CArgsRhinoGetPlane* a0) => default;
  public static bool jkw(CRhinoGetFileDialog* a0) => default;
  public static char* jla(CRhinoGetFileDialog.file_dialog_type a0) => default;
  public static char* jla(CRhinoGetFileDialog* a0) => default;
  public static int jlf(CRhinoGetFileDialog* a0) => default;
  public static int jlg(CRhinoGetFileDialog* a0) => default;
  public static int jll(CRhinoGetFileDialog* a0) => default;
  public static int jln(CRhinoGetFileDialog* a0) => default;
  public static int jlo(CRhinoGetFileDialog* a0) => default;
  public static char* jlp(CRhinoGetFileDialog* a0) => default;
  public static char* jml(CArgsRhinoGetCylinder* a0) => default;
  public static int jmp(CArgsRhinoGetCurve* a0) => default;
  public static int jmr(CArgsRhinoGetCurve* a0) => default;
  public static int jmv(CArgsRhinoGetCurve* a0) => default;
  public static int jmx(CArgsRhinoGetCurve* a0) => default;
  public static ON_3dVector* jmy(CArgsRhinoGetCurve* a0) => default;
  public static int jnb(CArgsRhinoGetCurve* a0) => default;
  public static ON_3dVector* jnc(CArgsRhinoGetCurve* a0) => default;
  public static ON_wString* jnf(CArgsRhinoGetCurve* a0) => default;
  public static ON_wString* jnh(CArgsRhinoGetCurve* a0) => default;
  public static ON_wString* jnj(CArgsRhinoGetCurve* a0) => default;
  public static CArgsRhinoGetCurve* jnl(CArgsRhinoGetCurve* a0) => a0;
  public static CArgsRhinoGetCurve* jnl(CArgsRhinoGetCurve* a0, CArgsRhinoGetCurve* a1) => a0;
  public static void jnm(CArgsRhinoGetCurve* a0) { }
  public static char* jno(CArgsRhinoGetCone* a0) => default;
  public static int jnq(CArgsRhinoGetCircle* a0) => default;
  public static int jns(CArgsRhinoGetCircle* a0) => default;
  public static int jnu(CArgsRhinoGetCircle* a0) => default;
  public static CRhinoCommandOptionName* jnw(CArgsRhinoGetCircle* a0) => default;
  public static int jny(CArgsRhinoGetCircle* a0) => default;
  public static int joa(CArgsRhinoGetCircle* a0) => default;
  public static CRhinoCommandOptionName* joc(CArgsRhinoGetCircle* a0) => default;
  public static bool jod(CArgsRhinoGetCircle* a0) => default;
  public static int jof(CArgsRhinoGetCircle* a0) => default;
  public static int joh(CArgsRhinoGetCircle* a0) => default;
  public static int joj(CArgsRhinoGetCircle* a0) => default;
  public static int jol(CArgsRhinoGetCircle* a0) => default;
  public static int joq(CArgsRhinoGetCircle* a0) => default;
  public static bool jor(CArgsRhinoGetCircle* a0) => default;
  public static int jou(CArgsRhinoGetCircle* a0) => default;
  public static int jov(CArgsRhinoGetCircle* a0) => default;
  public static int joy(CArgsRhinoGetCircle* a0) => default;
  public static int joz(CArgsRhinoGetCircle* a0) => default;
  public static int jpb(CArgsRhinoGetCircle* a0) => default;
  public static int jpd(CArgsRhinoGetCircle* a0) => default;
  public static int jpf(CArgsRhinoGetCircle* a0) => default;
  public static int jpi(CArgsRhinoGetCircle* a0) => default;
  public static double jpk(CArgsRhinoGetCircle* a0) => default;
  public static ON_Plane* jpm(CArgsRhinoGetCircle* a0) => default;
  public static ON_3dPoint* jpo(CArgsRhinoGetCircle* a0) => default;
  public static ON_3dPoint* jpq(CArgsRhinoGetCircle* a0) => default;
  public static ON_3dPoint* jps(CArgsRhinoGetCircle* a0) => default;
  public static ON_wString* jpu(CArgsRhinoGetCircle* a0) => default;
  public static ON_wString* jpw(CArgsRhinoGetCircle* a0) => default;
  public static ON_wString* jpy(CArgsRhinoGetCircle* a0) => default;
  public static ON_wString* jqa(CArgsRhinoGetCircle* a0) => default;
  public static ON_wString* jqc(CArgsRhinoGetCircle* a0) => default;
  public static int jqf(CArgsRhinoGetArc* a0) => default;
  public static int jqh(CArgsRhinoGetArc* a0) => default;
  public static int jqj(CArgsRhinoGetArc* a0) => default;
  public static int jql(CArgsRhinoGetArc* a0) => default;
  public static double jqn(CArgsRhinoGetArc* a0) => default;
  public static double jqp(CArgsRhinoGetArc* a0) => default;
  public static ON_3dVector* jqr(CArgsRhinoGetArc* a0) => default;
  public static int jqt(CArgsRhinoGetArc* a0) => default;
  public static int jqv(CArgsRhinoGetArc* a0) => default;
  public static int jqx(CArgsRhinoGetArc* a0) => default;
  public static CArgsRhinoGetArc.eArcMode jqz(CArgsRhinoGetArc* a0) => default;
  public static int jrc(CArgsRhinoGetArc* a0) => default;
  public static ON_3dPoint* jrd(CArgsRhinoGetArc* a0) => default;
  public static int jrf(CArgsRhinoGetArc* a0) => default;
  public static ON_3dPoint* jrg(CArgsRhinoGetArc* a0) => default;
  public static int jri(CArgsRhinoGetArc* a0) => default;
  public static ON_3dPoint* jrj(CArgsRhinoGetArc* a0) => default;
  public static ON_wString* jrl(CArgsRhinoGetArc* a0) => default;
  public static ON_wString* jrn(CArgsRhinoGetArc* a0) => default;
  public static ON_wString* jrp(CArgsRhinoGetArc* a0) => default;
  public static ON_wString* jrr(CArgsRhinoGetArc* a0) => default;
  public static ON_wString* jrt(CArgsRhinoGetArc* a0) => default;
  public static ON_wString* jrv(CArgsRhinoGetArc* a0) => default;
  public static ON_wString* jrx(CArgsRhinoGetArc* a0) => default;
  public static CArgsRhinoGetArc* jsa(CArgsRhinoGetArc* a0) => a0;
  public static CArgsRhinoGetArc* jsa(CArgsRhinoGetArc* a0, CArgsRhinoGetArc* a1) => a0;
  public static void jsb(CArgsRhinoGetArc* a0) { }
  public static uint jsq(CRhinoGet* a0) => default;
  public static char* jsz(CRhinoGet* a0) => default;
  public static double jta(CRhinoGet* a0) => default;
  public static CRhinoCommand.result jtc(CRhinoGet* a0) => default;
  public static CRhinoGet.result jtd(CRhinoGet* a0) => default;
  public static void jtf(uint a0, ulong a1, long a2) { }
  public static int jtv(CRhinoGet* a0) => default;
  public static bool jue(CRhinoGet* a0) => default;
  public static bool juf(CRhinoGet* a0) => default;
  public static bool jug(CRhinoGet* a0) => default;
  public static bool juh(CRhinoGet* a0) => default;
  public static bool jui(CRhinoGet* a0) => default;
  public static bool juj(CRhinoGet* a0) => default;
  public static bool juk(CRhinoGet* a0) => default;
  public static CRhinoGet.TYPE jul(CRhinoGet* a0) => default;
  public static double kaj(ON_Box* a0) => default;
  public static double kak(ON_Box* a0) => default;
  public static int kal(ON_Box* a0, double a1) => default;
  public static bool kas(ON_Box* a0, BlockRecord34* a1) => default;
  public static bool kaw(ON_Box* a0) => default;
  public static ON_Box* kax(ON_Box* a0) => a0;
  public static ON_Box* kax(ON_Box* a0, ON_BoundingBox* a1) => a0;
  public static void kay(ON_Box* a0) { }
  public static int kgz(ON_Torus* a0, ON_NurbsSurface* a1) => default;
  public static double khg(ON_Torus* a0) => default;
  public static double khh(ON_Torus* a0) => default;
  public static bool khp(ON_Torus* a0, ON_TextLog* a1) => default;
  public static ON_Torus* khq(ON_Torus* a0) => a0;
  public static ON_Torus* khq(ON_Torus* a0, ON_Circle* a1, double a2) => a0;
  public static ON_Torus* khq(ON_Torus* a0, ON_Plane* a1, double a2, double a3) => a0;
  public static bool kka(ON_Surface* a0, ON_MassProperties* a1, bool a2, bool a3, bool a4, bool a5, ON_3dPoint a6, double a7, double a8) => default;
  public static bool kkb(ON_Surface* a0, ON_MassProperties* a1, bool a2, bool a3, bool a4, bool a5, double a6, double a7) => default;
  public static bool kkf(ON_Surface* a0, double a1, double a2, ON_3dPoint* a3, ON_3dVector* a4, ON_3dVector* a5, ON_3dVector* a6, int a7, void* a8) => default;
  public static bool kkf(ON_Surface* a0, double a1, double a2, ON_3dPoint* a3, ON_3dVector* a4, int a5, void* a6) => default;
  public static bool kkf(ON_Surface* a0, double a1, double a2, ON_3dVector* a3, int a4, void* a5) => default;
  public static bool kkg(ON_Surface* a0, double a1, double a2, ON_3dPoint* a3, ON_3dVector* a4, ON_3dVector* a5, ON_3dVector* a6, ON_3dVector* a7, ON_3dVector* a8, int a9, void* a10) => default;
  public static bool kkh(ON_Surface* a0, double a1, double a2, ON_3dPoint* a3, ON_3dVector* a4, ON_3dVector* a5, int a6, void* a7) => default;
  public static bool kki(ON_Surface* a0, double a1, double a2, ON_3dPoint* a3, int a4, void* a5) => default;
  public static bool kkj(ON_Surface* a0, double a1, double a2, ON_Plane* a3) => default;
  public static int kkm(ON_Surface* a0, double a1, double a2) => default;
  public static bool kkn(ON_Surface* a0, double a1, double a2, bool a3) => default;
  public static void kmc(ON_UnitSystem* a0, ON_TextLog* a1) { }
  public static bool kmd(ON_UnitSystem* a0, ON_BinaryArchive* a1) => default;
  public static bool kmf(ON_UnitSystem* a0) => default;
  public static ON.LengthUnitSystem kmk(ON_UnitSystem* a0) => default;
  public static bool kmm(ON_CheckSum* a0, ON_BinaryArchive* a1) => default;
  public static bool kmn(ON_CheckSum* a0, _iobuf* a1, bool a2) => default;
  public static bool kmp(ON_CheckSum* a0) => default;
  public static ON_CheckSum* kmr(ON_CheckSum* a0) => a0;
  public static double krw(ON_SurfaceCurvature* a0) => default;
  public static double krx(ON_SurfaceCurvature* a0) => default;
  public static double kry(ON_SurfaceCurvature* a0) => default;
  public static double krz(ON_SurfaceCurvature* a0) => default;
  public static double ksa(ON_PlaneEquation* a0, ON_BoundingBox* a1) => default;
  public static double ksa(ON_PlaneEquation* a0, ON_CurveLeafBox* a1) => default;
  public static double ksa(ON_PlaneEquation* a0, ON_SurfaceLeafBox* a1) => default;
  public static double ksb(ON_PlaneEquation* a0, ON_BoundingBox* a1) => default;
  public static double ksb(ON_PlaneEquation* a0, ON_CurveLeafBox* a1) => default;
  public static double ksb(ON_PlaneEquation* a0, ON_SurfaceLeafBox* a1) => default;
  public static double kse(ON_PlaneEquation* a0, ON_3dPoint a1) => default;
  public static double kse(ON_PlaneEquation* a0, ON_3dVector a1) => default;
  public static double kse(ON_PlaneEquation* a0, ON_4dPoint a1) => default;
  public static double kse(ON_PlaneEquation* a0, double a1, double a2, double a3) => default;
  public static bool ksg(ON_PlaneEquation* a0) => default;
  public static ON_PlaneEquation* ksh(ON_PlaneEquation* a0, double a1, double a2, double a3, double a4) => a0;
  public static int lci(ON_ClassId* a0) => default;
  public static bool lcl(ON_ClassId* a0, ON_ClassId* a1) => default;
  public static sbyte* lcn(ON_ClassId* a0) => default;
  public static sbyte* lco(ON_ClassId* a0) => default;
  public static void lcp(ON_TextLog* a0) { }
  public static int lcq(int a0) => default;
  public static int lcr() => default;
  public static ON_Annotation2Text* lee(ON_Annotation2Text* a0) => a0;
  public static ON_Annotation2Text* lee(ON_Annotation2Text* a0, ON_Annotation2Text* a1) => a0;
  public static CRhinoGDIPath* lfq(CRhinoGDIPath* a0) => a0;
  public static CRhinoGDIPath* lfq(CRhinoGDIPath* a0, CRhinoGDIPath* a1) => a0;
  public static void lfr(CRhinoGDIPath* a0) { }
  public static CRhinoTextLine* lfs(CRhinoTextLine* a0) => a0;
  public static CRhinoTextLine* lfs(CRhinoTextLine* a0, CRhinoTextLine* a1) => a0;
  public static void lhw(CRhinoText* a0) { }
  public static CRhinoText* lhx(CRhinoText* a0) => a0;
  public static CRhinoText* lhx(CRhinoText* a0, CRhinoText* a1) => a0;
  public static void ljj(CRhinoTextLine* a0) { }
  public static void lko(ONX_Model_RenderLight* a0) { }
  public static ONX_Model_RenderLight* lkp(ONX_Model_RenderLight* a0) => a0;
  public static ONX_Model_RenderLight* lkp(ONX_Model_RenderLight* a0, ONX_Model_RenderLight* a1) => a0;
  public static void lkq(void* a0) { }
  public static ONX_Model_RenderLight* lkr(ulong a0) => default;
  public static void lln(ON_Annotation2Text* a0) { }
  public static bool lmv(ON_MeshFace* a0) => default;
  public static bool lmw(ON_MeshFace* a0) => default;
  public static bool lmy(ON_MeshCurvatureStats* a0, ON_BinaryArchive* a1) => default;
  public static int lnc(ON_MeshParameters* a0, ON_MeshParameters* a1) => default;
  public static void lnd(ON_MeshParameters* a0, ON_TextLog* a1) { }
  public static bool lnf(ON_MeshParameters* a0, ON_MeshParameters* a1) => default;
  public static double lng(double a0, double a1) => default;
  public static int lni(ON_MeshParameters* a0) => default;
  public static double lnk(ON_MeshParameters* a0) => default;
  public static double lnm(ON_MeshParameters* a0) => default;
  public static double lno(ON_MeshParameters* a0) => default;
  public static int lnq(ON_MeshParameters* a0) => default;
  public static int lns(ON_MeshParameters* a0) => default;
  public static double lnu(ON_MeshParameters* a0) => default;
  public static double lnw(ON_MeshParameters* a0) => default;
  public static double lny(ON_MeshParameters* a0) => default;
  public static double loa(ON_MeshParameters* a0) => default;
  public static double loc(ON_MeshParameters* a0) => default;
  public static double loe(ON_MeshParameters* a0) => default;
  public static int loh(ON_MeshParameters* a0) => default;
  public static bool loj(ON_MeshParameters* a0) => default;
  public static bool lol(ON_MeshParameters* a0) => default;
  public static bool lon(ON_MeshParameters* a0) => default;
  public static bool lop(ON_MeshParameters* a0) => default;
  public static bool lor(ON_MeshParameters* a0) => default;
  public static bool los(ON_Matrix* a0) => default;
  public static bool lot(ON_Matrix* a0) => default;
  public static bool lou(ON_Matrix* a0) => default;
  public static bool lov(ON_Matrix* a0) => default;
  public static bool low(ON_Matrix* a0, double a1, int a2, ON_3dPoint* a3, ON_3dPoint* a4) => default;
  public static int lpn(ON_Matrix* a0) => default;
  public static int lpo(ON_Matrix* a0) => default;
  public static int lpp(ON_Matrix* a0) => default;
  public static bool lpq(ON_Matrix* a0) => default;
  public static int lpu(ON_Matrix* a0) => default;
  public static int lpv(ON_Matrix* a0) => default;
  public static bool lzk(ON_Geometry* a0, System.IntPtr a1, System.IntPtr a2, bool a3) => default;
  public static bool lzk(ON_Geometry* a0, void* a1, void* a2, bool a3) => default;
  public static bool lzk(ON_Geometry* a0, System.IntPtr a1, ON_3dPoint* a2, bool a3) => default;
  public static bool lzk(ON_Geometry* a0, void* a1, ON_3dPoint* a2, bool a3) => default;
  public static bool lzk(ON_Geometry* a0, ON_BoundingBox* a1, bool a2) => default;
  public static double mbs(ON_4fPoint* a0) => default;
  public static int mbt(ON_4fPoint* a0) => default;
  public static void mcb(ON_4fPoint* a0, ON_4fPoint* a1) { }
  public static void mcc(ON_4fPoint* a0, ON_4fPoint* a1) { }
  public static void mcd(ON_4fPoint* a0, float a1) { }
  public static void mce(ON_4fPoint* a0, float a1) { }
  public static ON_4fPoint* mcg(ON_4fPoint* a0, ON_2fPoint* a1) => a0;
  public static ON_4fPoint* mcg(ON_4fPoint* a0, ON_2fVector* a1) => a0;
  public static ON_4fPoint* mcg(ON_4fPoint* a0, ON_3fPoint* a1) => a0;
  public static ON_4fPoint* mcg(ON_4fPoint* a0, ON_3fVector* a1) => a0;
  public static double mde(ON_2fPoint* a0) => default;
  public static int mdf(ON_2fPoint* a0) => default;
  public static double mdg(ON_2fPoint* a0, ON_2fPoint* a1) => default;
  public static float mdo(ON_2fPoint* a0, ON_2fPoint* a1) => default;
  public static float mdo(ON_2fPoint* a0, ON_2fVector* a1) => default;
  public static void mds(ON_2fPoint* a0, System.IntPtr a1) { }
  public static void mds(ON_2fPoint* a0, void* a1) { }
  public static void mdt(ON_2fPoint* a0, System.IntPtr a1) { }
  public static void mdt(ON_2fPoint* a0, void* a1) { }
  public static void mdu(ON_2fPoint* a0, float a1) { }
  public static void mdv(ON_2fPoint* a0, float a1) { }
  public static ON_2fPoint* mdx(ON_2fPoint* a0, ON_2fVector* a1) => a0;
  public static ON_2fPoint* mdx(ON_2fPoint* a0, ON_3fPoint* a1) => a0;
  public static ON_2fPoint* mdx(ON_2fPoint* a0, ON_4fPoint* a1) => a0;
  public static int mdy(ON_Ellipse* a0, ON_NurbsCurve* a1) => default;
  public static double mec(ON_Ellipse* a0, ON_2dPoint* a1) => default;
  public static bool mei(ON_Ellipse* a0, ON_3dPoint* a1, ON_3dPoint* a2) => default;
  public static double mej(ON_Ellipse* a0) => default;
  public static ON_Plane* mek(ON_Ellipse* a0) => default;
  public static ON_3dVector* mel(ON_Ellipse* a0) => default;
  public static ON_3dPoint* mem(ON_Ellipse* a0) => default;
  public static double men(ON_Ellipse* a0, int a1) => default;
  public static bool meo(ON_Ellipse* a0) => default;
  public static bool mep(ON_Ellipse* a0) => default;
  public static ON_Ellipse* mes(ON_Ellipse* a0) => a0;
  public static ON_Ellipse* mes(ON_Ellipse* a0, ON_Circle* a1) => a0;
  public static ON_Ellipse* mes(ON_Ellipse* a0, ON_Plane* a1, double a2, double a3) => a0;
  public static double mld(ON_Color* a0) => default;
  public static double mle(ON_Color* a0) => default;
  public static double mlf(ON_Color* a0) => default;
  public static double mlm(ON_Color* a0) => default;
  public static double mln(ON_Color* a0) => default;
  public static double mlo(ON_Color* a0) => default;
  public static double mlp(ON_Color* a0) => default;
  public static int mlq(ON_Color* a0, ON_Color* a1) => default;
  public static uint mru(void* a0) => default;
  public static bool mrv(void* a0, ON_BinaryArchive* a1) => default;
  public static bool mrx(void* a0, ON_TextLog* a1) => default;
  public static bool mrx(void* a0, void* a1) => default;
  public static uint msh(void* a0) => default;
  public static bool msi(void* a0, ON_BinaryArchive* a1) => default;
  public static uint msq(void* a0) => default;
  public static bool msr(void* a0, ON_BinaryArchive* a1) => default;
  public static uint msy(void* a0) => default;
  public static bool msz(void* a0, ON_BinaryArchive* a1) => default;
  public static uint mth(void* a0) => default;
  public static bool mti(void* a0, ON_BinaryArchive* a1) => default;
  public static bool mxv(ON_BoundingBox* a0, ON_BoundingBox* a1) => default;
  public static double mxx(ON_BoundingBox* a0) => default;
  public static double mxy(ON_BoundingBox* a0) => default;
  public static bool mxz(ON_BoundingBox* a0, ON_BoundingBox* a1, bool a2) => default;
  public static bool mya(ON_BoundingBox* a0, ON_Line* a1, int a2, int a3) => default;
  public static bool myb(ON_BoundingBox* a0, ON_BoundingBox* a1, ON_3dPoint* a2, ON_3dPoint* a3) => default;
  public static bool myd(ON_BoundingBox* a0, ON_BoundingBox* a1, ON_3dPoint* a2, ON_3dPoint* a3) => default;
  public static bool mye(ON_BoundingBox* a0, double a1, ON_3dPoint* a2) => default;
  public static bool mye(ON_BoundingBox* a0, double a1, ON_BoundingBox* a2) => default;
  public static bool mye(ON_BoundingBox* a0, double a1, ON_Line* a2) => default;
  public static bool mye(ON_BoundingBox* a0, double a1, ON_Plane* a2) => default;
  public static bool mye(ON_BoundingBox* a0, double a1, ON_PlaneEquation* a2) => default;
  public static double myf(ON_BoundingBox* a0, ON_3dPoint* a1) => default;
  public static double myf(ON_BoundingBox* a0, ON_BoundingBox* a1) => default;
  public static double myf(ON_BoundingBox* a0, ON_Line* a1) => default;
  public static double myf(ON_BoundingBox* a0, ON_Plane* a1) => default;
  public static double myf(ON_BoundingBox* a0, ON_PlaneEquation* a1) => default;
  public static double myg(ON_BoundingBox* a0, ON_3dPoint* a1) => default;
  public static double myg(ON_BoundingBox* a0, ON_BoundingBox* a1) => default;
  public static double myg(ON_BoundingBox* a0, ON_Line* a1) => default;
  public static double myg(ON_BoundingBox* a0, ON_Plane* a1) => default;
  public static double myg(ON_BoundingBox* a0, ON_PlaneEquation* a1) => default;
  public static bool myi(ON_BoundingBox* a0, ON_3dPoint* a1, int a2) => default;
  public static double myk(ON_BoundingBox* a0) => default;
  public static int mym(ON_BoundingBox* a0, double a1) => default;
  public static int myt(ON_BoundingBox* a0, ON_Xform* a1) => default;
  public static char* mzp(ON_ModelComponent* a0) => default;
  public static _GUID* mzs(ON_ModelComponent* a0) => default;
  public static bool mzu(ON_BezierCageMorph* a0, System.IntPtr a1) => default;
  public static bool mzu(ON_BezierCageMorph* a0, void* a1) => default;
  public static ON_BezierCage* mzw(ON_BezierCageMorph* a0) => default;
  public static ON_Xform* mzx(ON_BezierCageMorph* a0) => default;
  public static bool naf(ON_BezierCage* a0, int a1, int a2, int a3, ON_4dPoint* a4) => default;
  public static double nai(ON_BezierCage* a0, int a1, int a2, int a3) => default;
  public static ON.point_style naj(ON_BezierCage* a0) => default;
  public static int nak(ON_BezierCage* a0, int a1) => default;
  public static int nal(ON_BezierCage* a0, int a1) => default;
  public static int nam(ON_BezierCage* a0) => default;
  public static bool nan(ON_BezierCage* a0, int a1) => default;
  public static bool nao(ON_BezierCage* a0) => default;
  public static bool nav(ON_BezierCage* a0, System.IntPtr a1) => default;
  public static bool nav(ON_BezierCage* a0, void* a1) => default;
  public static int nba(ON_BezierCage* a0) => default;
  public static void nbb(ON_BezierCage* a0, ON_TextLog* a1) { }
  public static bool nbc(ON_BezierCage* a0) => default;
  public static bool nbg(ON_SurfaceLeafBox* a0, int a1, ON_PlaneEquation* a2) => default;
  public static bool nbh(ON_SurfaceLeafBox* a0, System.IntPtr a1) => default;
  public static bool nbh(ON_SurfaceLeafBox* a0, void* a1) => default;
  public static double nbi(ON_SurfaceLeafBox* a0) => default;
  public static bool nbk(ON_SurfaceLeafBox* a0, double a1, ON_BoundingBox* a2) => default;
  public static bool nbk(ON_SurfaceLeafBox* a0, double a1, ON_CurveLeafBox* a2) => default;
  public static bool nbk(ON_SurfaceLeafBox* a0, double a1, ON_Line* a2) => default;
  public static bool nbk(ON_SurfaceLeafBox* a0, double a1, ON_SurfaceLeafBox* a2) => default;
  public static double nbl(ON_SurfaceLeafBox* a0, ON_BoundingBox* a1) => default;
  public static double nbl(ON_SurfaceLeafBox* a0, ON_CurveLeafBox* a1) => default;
  public static double nbl(ON_SurfaceLeafBox* a0, ON_Line* a1) => default;
  public static double nbl(ON_SurfaceLeafBox* a0, ON_SurfaceLeafBox* a1) => default;
  public static bool nbm(ON_SurfaceLeafBox* a0, ON_TextLog* a1) => default;
  public static ON_SurfaceLeafBox* nbn(ON_SurfaceLeafBox* a0) => a0;
  public static bool nie(ON_3dPointArray* a0, ON_BoundingBox* a1, bool a2, ON_Xform* a3) => default;
  public static bool nie(ON_3dPointArray* a0, ON_BoundingBox* a1, bool a2, void* a3) => default;
  public static void nif(CRhinoText* a0, CRhinoDisplayPipeline* a1) { }
  public static bool nig(CRhinoText* a0, ON_Viewport* a1, ON_BoundingBox* a2, bool a3, ON_Xform* a4) => default;
  public static bool nig(CRhinoText* a0, ON_Viewport* a1, ON_BoundingBox* a2, bool a3, void* a4) => default;
  public static bool nig(ON_3dPointArray* a0, ON_BoundingBox* a1, int a2) => default;
  public static bool nih(CRhinoText* a0, ON_Viewport* a1, ON_Xform* a2) => default;
  public static bool nii(CRhinoText* a0, ON_Xform* a1, ON_3dPoint* a2, ON_3dPoint* a3, ON_3dPoint* a4, ON_3dPoint* a5) => default;
  public static bool nij(CRhinoText* a0, ON_2dPoint* a1, ON_2dPoint* a2, ON_2dPoint* a3, ON_2dPoint* a4) => default;
  public static double nim() => default;
  public static void* nir(CRhinoText* a0) => default;
  public static int nis(CRhinoText* a0) => default;
  public static bool nis(ON_MeshParameters* a0, ON_BinaryArchive* a1) => default;
  public static double nit(CRhinoText* a0) => default;
  public static double niu(CRhinoText* a0) => default;
  public static double niv(CRhinoText* a0) => default;
  public static int niw(CRhinoText* a0) => default;
  public static char* niy(CRhinoText* a0) => default;
  public static void* niz(CRhinoTextLine* a0) => default;
  public static bool nja(CRhinoTextLine* a0, ON_Xform* a1, ON_3dPoint* a2, ON_3dPoint* a3, ON_3dPoint* a4, ON_3dPoint* a5) => default;
  public static int njc(CRhinoTextLine* a0) => default;
  public static int njd(CRhinoTextLine* a0) => default;
  public static byte njf(CRhinoGDIPath* a0, int a1) => default;
  public static int njh(CRhinoGDIPath* a0) => default;
  public static void ntb(ON_3dmSettings* a0, ON_TextLog* a1) { }
  public static bool ntc(ON_3dmSettings* a0, ON_BinaryArchive* a1) => default;
  public static int ntg(ON_3dmSettings* a0) => default;
  public static int nti(ON_3dmSettings* a0) => default;
  public static int ntk(ON_3dmSettings* a0) => default;
  public static int ntm(ON_3dmSettings* a0) => default;
  public static int nto(ON_3dmSettings* a0) => default;
  public static bool ntr(ON_3dmIOSettings* a0, ON_BinaryArchive* a1) => default;
  public static bool ntt(ON_EarthAnchorPoint* a0, ON_UnitSystem* a1, ON_Xform* a2) => default;
  public static bool ntu(ON_EarthAnchorPoint* a0, ON_Plane* a1) => default;
  public static bool ntv(ON_EarthAnchorPoint* a0, ON_BinaryArchive* a1) => default;
  public static ON_3dVector* nuc(ON_EarthAnchorPoint* a0) => default;
  public static ON_3dVector* nue(ON_EarthAnchorPoint* a0) => default;
  public static ON_3dPoint* nug(ON_EarthAnchorPoint* a0) => default;
  public static ON.EarthCoordinateSystem nuj(ON_EarthAnchorPoint* a0) => default;
  public static double nul(ON_EarthAnchorPoint* a0) => default;
  public static double nun(ON_EarthAnchorPoint* a0, int a1) => default;
  public static double nup(ON_EarthAnchorPoint* a0, int a1) => default;
  public static char* nvj(System.IntPtr a0) => default;
  public static char* nvj(void* a0) => default;
  public static CRhinoDisplayPipeline* nwn(System.IntPtr a0) => default;
  public static CRhinoDisplayPipeline* nwn(void* a0) => default;
  public static int nwx(ON_3dmObjectAttributes* a0) => default;
  public static bool nxc(ON_3dmObjectAttributes* a0, ON_DisplayMaterialRef* a1, ON_DisplayMaterialRef* a2) => default;
  public static bool nxh(ON_3dmObjectAttributes* a0, hl* a1) => default;
  public static bool nxi(ON_3dmObjectAttributes* a0, int a1) => default;
  public static int nxj(ON_3dmObjectAttributes* a0) => default;
  public static int nxk(ON_3dmObjectAttributes* a0, hl* a1) => default;
  public static int nxl(ON_3dmObjectAttributes* a0) => default;
  public static ON.object_material_source nxn(ON_3dmObjectAttributes* a0) => default;
  public static ON.plot_weight_source nxp(ON_3dmObjectAttributes* a0) => default;
  public static ON.plot_color_source nxr(ON_3dmObjectAttributes* a0) => default;
  public static ON.object_color_source nxt(ON_3dmObjectAttributes* a0) => default;
  public static ON.object_linetype_source nxv(ON_3dmObjectAttributes* a0) => default;
  public static bool nxx(ON_3dmObjectAttributes* a0) => default;
  public static bool nxy(ON_3dmObjectAttributes* a0) => default;
  public static ON.object_mode nya(ON_3dmObjectAttributes* a0) => default;
  public static bool nyc(ON_3dmObjectAttributes* a0, ON_3dmObjectAttributes* a1) => default;
  public static int nyi(CRhinoInstanceObject* a0, aez* a1, bool a2) => default;
  public static int nyj(CRhinoInstanceObject* a0, int a1) => default;
  public static void* nyl(CRhinoInstanceObject* a0) => default;
  public static ON_Xform* nym(CRhinoInstanceObject* a0) => default;
  public static void nzr(_iobuf* a0) { }
  public static bool oll(ON_MeshFace* a0, int a1) => default;
  public static ON_3dPoint* qsg(System.IntPtr a0) => default;
  public static ON_3dPoint* qsg(void* a0) => default;
  public static void thj(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thk(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thl(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thm(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thn(ONX_Model* a0, ON_TextLog* a1) { }
  public static void tho(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thp(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thq(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thr(ONX_Model* a0, ON_TextLog* a1) { }
  public static void ths(ONX_Model* a0, ON_TextLog* a1) { }
  public static void tht(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thu(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thv(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thw(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thx(ONX_Model* a0, ON_TextLog* a1) { }
  public static void thz(ONX_Model* a0, ON_3dmObjectAttributes* a1, ON_Linetype* a2) { }
  public static void thz(ONX_Model* a0, int a1, ON_Linetype* a2) { }
  public static void tia(ONX_Model* a0, ON_3dmObjectAttributes* a1, ON_Material* a2) { }
  public static void tia(ONX_Model* a0, int a1, ON_Material* a2) { }
  public static bool tic(ONX_Model* a0, ON_TextLog* a1) => default;
  public static bool tic(ONX_Model* a0, void* a1) => default;
  public static char* vaw() => default;
  public static int vay(ON_LinearDimension2* a0) => default;
  public static double vcs(ON_TextEntity* a0) => default;
  public static int vcu(ON_TextEntity* a0) => default;
  public static double vdd(ON_AngularDimension* a0) => default;
  public static double vdf(ON_AngularDimension* a0) => default;
  public static bool vzr(CRhinoStackedDialogPage* a0, bool a1) => default;
  public static bool vzs(CRhinoStackedDialogPage* a0) => default;
  public static int vzt(CRhinoStackedDialogPage* a0, int a1) => default;
  public static int vzu(CRhinoStackedDialogPage* a0, CRhinoStackedDialogPage* a1, int a2) => default;
  public static int vzu(CRhinoStackedDialogPage* a0, int a1, int a2) => default;
  public static bool vzv(CRhinoStackedDialogPage* a0, bool a1) => default;
  public static bool vzw(CRhinoStackedDialogPage* a0) => default;
  public static int vzx(CRhinoStackedDialogPage* a0, CRhinoStackedDialogPage* a1) => default;
}
public static unsafe partial class Native1 { public static unsafe partial class NativeFunctions_14 {
  public static CNativeMouseCallback* CNativeMouseCallback_CNativeMouseCallback_1(CNativeMouseCallback* a0) => a0;
  public static bool CRhinoMouseCallback_IsEnabled_1(CRhinoMouseCallback* a0) => default;
  /// <summary>
  /// Frees nothing at a0, whatever size a1 gives. A C++ operator delete would return that storage
  /// to the allocator.
  /// </summary>
  public static void OperatorDelete(void* a0, ulong a1) { }
  /// <summary>
  /// Returns a null pointer for any size a0. A C++ operator new never gives null on success: it
  /// returns storage of that many bytes or throws. Nothing can be stored through this result.
  /// </summary>
  public static CNativeMouseCallback* OperatorNew(ulong a0) => default; } }
public static unsafe partial class Native1 { public static unsafe partial class NativeFunctions_17 {
  public static void CRhinoDirectoryManager_DeleteSearchPath_1(System.IntPtr a0, int a1) { }
  public static void CRhinoDirectoryManager_DeleteSearchPath_1(void* a0, int a1) { }
  public static char* CRhinoDirectoryManager_GetSearchPath_1(CRhinoDirectoryManager* a0, int a1) => default;
  public static char* CRhinoDirectoryManager_SearchPathCountEntry_1(System.IntPtr a0) => default;
  public static char* CRhinoDirectoryManager_SearchPathCountEntry_1(void* a0) => default;
  public static int CRhinoDirectoryManager_SearchPathCount_1(CRhinoDirectoryManager* a0) => default;
  public static char* CRhinoDirectoryManager_SearchPathEntryPrefix_1(System.IntPtr a0) => default;
  public static char* CRhinoDirectoryManager_SearchPathEntryPrefix_1(void* a0) => default;
  public static char* CRhinoDirectoryManager_SearchPathKey_1(System.IntPtr a0) => default;
  public static char* CRhinoDirectoryManager_SearchPathKey_1(void* a0) => default; } }
public static unsafe partial class Native1 { public static unsafe partial class NativeFunctions_3 {
  public static bool nativeCRhinoVisualAnalysisMode_IsFalseColor_1(CRhinoVisualAnalysisMode* a0) => default;
  public static bool nativeCRhinoVisualAnalysisMode_IsShaded_1(CRhinoVisualAnalysisMode* a0) => default;
  public static bool nativeCRhinoVisualAnalysisMode_IsTexture_1(CRhinoVisualAnalysisMode* a0) => default;
  public static bool nativeCRhinoVisualAnalysisMode_IsWireframe_1(CRhinoVisualAnalysisMode* a0) => default; } }
public unsafe partial class NativeMethods
{
  public static CArgsRhinoDimLinear* CArgsRhinoDimLinear_Construct(CArgsRhinoDimLinear* a0, CArgsRhinoDimLinear* a1) => a0;
  public static CArgsRhinoDimLinear* CArgsRhinoDimLinear_Construct(CArgsRhinoDimLinear* a0, ON_3dPoint* a1, ON_3dPoint* a2) => a0;
  public static CArgsRhinoDimLinear* CArgsRhinoDimLinear_Construct(CArgsRhinoDimLinear* a0, ON_3dPoint* a1, void* a2) => a0;
  public static CArgsRhinoDimLinear* CArgsRhinoDimLinear_Construct(CArgsRhinoDimLinear* a0, void* a1, void* a2) => a0;
  public static void CArgsRhinoDimLinear_Destruct(CArgsRhinoDimLinear* a0) { }
  public static CArgsRhinoDimOrdinate* CArgsRhinoDimOrdinate_Construct(CArgsRhinoDimOrdinate* a0) => a0;
  public static CArgsRhinoDimOrdinate* CArgsRhinoDimOrdinate_Construct(CArgsRhinoDimOrdinate* a0, CArgsRhinoDimOrdinate* a1) => a0;
  public static void CArgsRhinoDimOrdinate_Destruct(CArgsRhinoDimOrdinate* a0) { }
  public static CArgsRhinoHatch* CArgsRhinoHatch_Construct(CArgsRhinoHatch* a0, CArgsRhinoHatch* a1) => a0;
  public static void CArgsRhinoHatch_Destruct(CArgsRhinoHatch* a0) { }
  public static CRhinoObjectMesh* CRhinoObjectMesh_Construct(CRhinoObjectMesh* a0) => a0;
  public static CRhinoObjectMesh* CRhinoObjectMesh_Construct(CRhinoObjectMesh* a0, CRhinoObjectMesh* a1) => a0;
  public static void CRhinoObjectMesh_Destruct(CRhinoObjectMesh* a0) { }
  /// <summary>
  /// Empty body: the object at a0 is neither destroyed nor freed, which a C++ delete would do.
  /// </summary>
  public static void Delete(void* a0) { }
  public static bool GetScreenRectangleSize0(CRhinoTextDot* a0, ON_2dPoint* a1) => default;
  public static bool LinetypeIsDeleted(CRhinoLinetype* a0) => default;
  public static bool LinetypeIsModified(CRhinoLinetype* a0) => default;
  public static CRhinoLinetype* LinetypeTableCurrentLinetype(CRhinoLinetypeTable* a0) => default;
  public static int LinetypeTableCurrentLinetypeIndex(CRhinoLinetypeTable* a0) => default;
  public static ON.object_linetype_source LinetypeTableCurrentLinetypeSource(CRhinoLinetypeTable* a0) => default;
  public static CRhinoDoc* LinetypeTableDocument(CRhinoLinetypeTable* a0) => default;
  public static CRhinoLinetype* LinetypeTableItem(CRhinoLinetypeTable* a0, int a1) => default;
  public static int LinetypeTableLinetypeCount(CRhinoLinetypeTable* a0) => default;
  public static double MArgsRhinoDimLinear_Angle(CArgsRhinoDimLinear* a0) => default;
  public static char* MArgsRhinoDimLinear_DragPointPrompt(CArgsRhinoDimLinear* a0) => default;
  public static CRhinoObjRef* MArgsRhinoDimLinear_FirstPointObjRef(CArgsRhinoDimLinear* a0) => default;
  public static char* MArgsRhinoDimLinear_FirstPointPrompt(CArgsRhinoDimLinear* a0) => default;
  public static int MArgsRhinoDimLinear_HaveDragPoint(CArgsRhinoDimLinear* a0) => default;
  public static int MArgsRhinoDimLinear_HaveFirstPoint(CArgsRhinoDimLinear* a0) => default;
  public static int MArgsRhinoDimLinear_HaveSecondPoint(CArgsRhinoDimLinear* a0) => default;
  public static CRhinoObjRef* MArgsRhinoDimLinear_SecondPointObjRef(CArgsRhinoDimLinear* a0) => default;
  public static char* MArgsRhinoDimLinear_SecondPointPrompt(CArgsRhinoDimLinear* a0) => default;
  public static IArgsRhinoDimLinear.eStyle MArgsRhinoDimLinear_Style(CArgsRhinoDimLinear* a0) => default;
  public static double MRhinoAnnotationObject_DimScale(CRhinoAnnotationObject* a0) => default;
  public static int MRhinoAnnotationObject_DimStyleIndex(ON_3dmAnnotationSettings* a0) => default;
  public static void MRhinoAnnotationObject_DrawArrowHead(CRhinoAnnotationObject* a0, System.IntPtr a1, ON_2dPoint a2, System.IntPtr a3, int a4) { }
  public static void MRhinoAnnotationObject_DrawArrowHead(CRhinoAnnotationObject* a0, void* a1, ON_2dPoint a2, void* a3, int a4) { }
  public static int MRhinoAnnotationObject_FontIndex(CRhinoAnnotationObject* a0) => default;
  public static bool MRhinoAnnotationObject_GetArrowHeadCorners(CRhinoAnnotationObject* a0, System.IntPtr a1, ON_2dPoint a2, C3dPointArray* a3, int a4) => default;
  public static bool MRhinoAnnotationObject_GetArrowHeadCorners(CRhinoAnnotationObject* a0, void* a1, ON_2dPoint a2, C3dPointArray* a3, int a4) => default;
  public static bool MRhinoAnnotationObject_GetArrowHeadCorners2d(CRhinoAnnotationObject* a0, System.IntPtr a1, ON_2dPoint a2, C2dPointArray* a3, int a4) => default;
  public static bool MRhinoAnnotationObject_GetArrowHeadCorners2d(CRhinoAnnotationObject* a0, void* a1, ON_2dPoint a2, C2dPointArray* a3, int a4) => default;
  public static bool MRhinoAnnotationObject_GetArrowHeadMesh(CRhinoAnnotationObject* a0, C3dPointArray* a1, ON_Mesh* a2) => default;
  public static bool MRhinoAnnotationObject_GetDimStyle(CRhinoAnnotationObject* a0, ON_DimStyle* a1) => default;
  public static bool MRhinoAnnotationObject_GetTextBoundingBox(CRhinoAnnotationObject* a0, ON_Viewport* a1, ON_BoundingBox* a2, bool a3) => default;
  public static bool MRhinoAnnotationObject_GetTextXform(CRhinoAnnotationObject* a0, ON_Viewport* a1, void* a2, ON_Xform* a3) => default;
  public static bool MRhinoAnnotationObject_IsVisibleInViewport(CRhinoAnnotationObject* a0, ON_Viewport* a1) => default;
  public static ON_Plane* MRhinoAnnotationObject_Plane(CRhinoAnnotationObject* a0) => default;
  public static CRhinoDimStyle* MRhinoAnnotationObject_Style(CRhinoAnnotationObject* a0) => default;
  public static int MRhinoAnnotationObject_StyleIndex(CRhinoAnnotationObject* a0) => default;
  public static MIROZO.OpenNURBS.IOn.eTextDisplayMode MRhinoAnnotationObject_TextDisplayMode(CRhinoAnnotationObject* a0) => default;
  public static double MRhinoAnnotationObject_TextHeight(CRhinoAnnotationObject* a0) => default;
  public static char* MRhinoAnnotationObject_TextString(CRhinoAnnotationObject* a0) => default;
  public static MIROZO.OpenNURBS.IOn.eAnnotationType MRhinoAnnotationObject_Type(CRhinoAnnotationObject* a0) => default;
  public static bool MRhinoAnnotationObject_UserPositionedText(CRhinoAnnotationObject* a0) => default;
  public static char* MRhinoAnnotationObject_UserText(CRhinoAnnotationObject* a0) => default;
  public static char* MRhinoAnnotationText_String(CRhinoAnnotationText* a0) => default;
  public static int MRhinoArrowhead_DisplayPointsECS(CRhinoArrowhead* a0, ON_2dPointArray* a1) => default;
  public static int MRhinoArrowhead_DisplayPointsWCS(CRhinoArrowhead* a0, ON_3dPointArray* a1) => default;
  public static void MRhinoArrowhead_ExtDeleteThis(CRhinoArrowhead* a0) { }
  public static CRhinoArrowhead* MRhinoArrowhead_New() => default;
  public static CRhinoArrowhead* MRhinoArrowhead_New1(CRhinoArrowhead* a0) => a0;
  public static bool MRhinoLinearDimension_Aligned(CRhinoLinearDimension* a0) => default;
  public static double MRhinoRadialDimension_CalcDistance(CRhinoRadialDimension* a0) => default;
  public static bool MaterialEquals(CDisplayAttributeMaterial* a0, CDisplayAttributeMaterial* a1) => default;
  public static int MeshQuality0(ON_MeshParameters* a0) => default;
  public static double MeshTolerance0(ON_MeshParameters* a0) => default;
  public static bool ModelComponentIsReference(ON_ModelComponent* a0) => default;
  /// <summary>
  /// Gives a null pointer whatever size a0 asks for. A C++ operator new returns that much usable
  /// storage or throws, but never yields null.
  /// </summary>
  public static void* New(ulong a0) => default;
  public static int ON_BrepEdge_EdgeCurveIndexOf(ON_BrepEdge* a0) => default;
  public static bool ON_BrepEdge_IsSmoothManifoldEdge(ON_BrepEdge* a0, double a1) => default;
  public static int ON_BrepEdge_TrimCount(ON_BrepEdge* a0) => default;
  public static int ON_BrepLoop_IndexOfTrim(ON_BrepLoop* a0, ON_BrepTrim* a1) => default;
  public static int ON_BrepLoop_SurfaceIndexOf(ON_BrepLoop* a0) => default;
  public static int ON_BrepLoop_TrimCount(ON_BrepLoop* a0) => default;
  public static int ON_BrepTrim_EdgeCurveIndexOf(ON_BrepTrim* a0) => default;
  public static int ON_BrepTrim_FaceIndexOf(ON_BrepTrim* a0) => default;
  public static bool ON_BrepTrim_IsSeam(ON_BrepTrim* a0) => default;
  public static bool ON_BrepTrim_IsSlit(ON_BrepTrim* a0) => default;
  public static int ON_BrepTrim_SurfaceIndexOf(ON_BrepTrim* a0) => default;
  public static int ON_BrepTrim_TrimCurveIndexOf(ON_BrepTrim* a0) => default;
  public static int ON_BrepVertex_EdgeCount(ON_BrepVertex* a0) => default;
  public static double ON_BrepVertex_Tolerance(ON_BrepVertex* a0) => default;
  public static void* ON_SumSurface_New() => default;
  public static void* ON_SumSurface_New(ON_SumSurface* a0) => default;
  public static double ObjectAttributesPlotWeight(CRhinoObjectAttributes* a0, CRhinoDoc* a1) => default;
  public static double ObjectAttributesPlotWeight(CRhinoObjectAttributes* a0, void* a1) => default;
  /// <summary>
  /// Nothing is destroyed or released for a0. A C++ operator delete would give the storage back.
  /// </summary>
  public static void OperatorDelete(CArgsRhinoFair* a0, int a1) { }
  public static void OperatorDelete(CRhinoXformObjectList* a0, int a1) { }
  /// <summary>
  /// Returns null for any requested size. A C++ operator new would return usable storage or throw.
  /// </summary>
  public static void* OperatorNew(int a0) => default;
  public static void SetMeshQuality(int a0, double a1, ON_MeshParameters* a2) { }
  public static char* font_face2(CRhinoTextDot* a0) => default;
  public static bool g_InShutDown;
  public static ON_Curve** hloops_At0(NativeHandleRecord* a0, int a1) => default;
  public static int hloops_Count0(NativeHandleRecord* a0) => default;
  /// <summary>
  /// Empty: the piece at a0 stays allocated, where a C++ operator delete would release it.
  /// </summary>
  public static void operator_delete(CRhinoInstanceObjectPiece* a0) { }
  /// <summary>
  /// A null pointer comes back regardless of a0. A C++ operator new hands out storage of the given
  /// size or throws.
  /// </summary>
  public static CRhinoInstanceObjectPiece* operator_new(int a0) => default;
  public static int ptn_index0(CArgsRhinoHatch* a0) => default;
  public static double ptn_rotation0(CArgsRhinoHatch* a0) => default;
  public static double ptn_scale0(CArgsRhinoHatch* a0) => default;
  public static int text_height0(CRhinoTextDot* a0) => default;
  public static char* text_string2(CRhinoTextDot* a0) => default;
}
public unsafe partial class RhinoSdkOpenNurbsArccurve
{
  public static double AngleDegrees(ON_ArcCurve* a0) => default;
  public static double AngleRadians(ON_ArcCurve* a0) => default;
  public static bool IsCircle(ON_ArcCurve* a0) => default;
  public static double Radius(ON_ArcCurve* a0) => default;
}
public unsafe partial class RhinoSdkOpenNurbsPointgrid
{
  public static bool GetPoint(ON_PointGrid* a0, int a1, int a2, ON_3dPoint* a3) => default;
  public static bool IsClosed(ON_PointGrid* a0, int a1) => default;
  public static int PointArrayStride(ON_PointGrid* a0, int a1) => default;
  public static int PointCount(ON_PointGrid* a0) => default;
  public static int PointCount(ON_PointGrid* a0, int a1) => default;
}
public unsafe partial class RhinoSdkOpenNurbsPolylinecurve
{
  public static int PointCount(ON_PolylineCurve* a0) => default;
}
public unsafe partial class Routines
{
  public static void MRhinoCommandOptionName_Delete_(CRhinoCommandOptionName* a0) { }
  public static CRhinoCommandOptionName* MRhinoCommandOptionName_New0() => default;
  public static void MRhinoCommandOptionValue_Delete_(CRhinoCommandOptionValue* a0) { }
  public static CRhinoCommandOptionValue* MRhinoCommandOptionValue_New0() => default;
  public static void MRhinoCommandOption_Delete_(CRhinoCommandOption* a0) { }
  public static CRhinoCommandOption* MRhinoCommandOption_New0() => default;
  public static CRhinoCommandOption* MRhinoCommandOption_New1(CRhinoCommandOption* a0) => a0;
  public static void MRhinoCommandOption_SetDisplayString(CRhinoCommandOption* a0, int a1) { }
  public static bool MRhinoCommandOption_ValidNumber(CRhinoCommandOption* a0, double a1) => default;
  public static void MRhinoHistory_Delete_(CRhinoHistory* a0) { }
  public static CRhinoHistory* MRhinoHistory_New1(CRhinoHistory* a0) => a0;
  public static bool g_InShutDown;
}
public unsafe partial class UnsafeNativeMethods
{
  public static double BND_On2dPoint_DistanceTo(ON_2dPoint* a0, ON_2dPoint* a1) => default;
  public static bool BND_On2dPoint_IsValid(ON_2dPoint* a0) => default;
  public static double BND_On2dPoint_MaximumCoordinate(ON_2dPoint* a0) => default;
  public static int BND_On2dPoint_MaximumCoordinateIndex(ON_2dPoint* a0) => default;
  public static double BND_On2dPoint_MinimumCoordinate(ON_2dPoint* a0) => default;
  public static int BND_On2dPoint_MinimumCoordinateIndex(ON_2dPoint* a0) => default;
  public static void BND_On2dPoint_op_AdditionAssignment(ON_2dPoint* a0, System.IntPtr a1) { }
  public static void BND_On2dPoint_op_AdditionAssignment(ON_2dPoint* a0, void* a1) { }
  public static void BND_On2dPoint_op_DivisionAssignment(ON_2dPoint* a0, double a1) { }
  public static double BND_On2dPoint_op_Multiplication(ON_2dPoint* a0, ON_2dPoint* a1) => default;
  public static double BND_On2dPoint_op_Multiplication(ON_2dPoint* a0, ON_2dVector* a1) => default;
  public static void BND_On2dPoint_op_MultiplicationAssignment(ON_2dPoint* a0, double a1) { }
  public static void BND_On2dPoint_op_SubtractionAssignment(ON_2dPoint* a0, System.IntPtr a1) { }
  public static void BND_On2dPoint_op_SubtractionAssignment(ON_2dPoint* a0, void* a1) { }
  public static int CArgsRhinoGetLine_AcceptZeroLengthLine(CArgsRhinoGetLine* a0) => default;
  public static CArgsRhinoGetLine* CArgsRhinoGetLine_Construct(CArgsRhinoGetLine* a0) => a0;
  public static CArgsRhinoGetLine* CArgsRhinoGetLine_Construct(CArgsRhinoGetLine* a0, CArgsRhinoGetLine* a1) => a0;
  public static void CArgsRhinoGetLine_Destruct(CArgsRhinoGetLine* a0) { }
  public static char* CArgsRhinoGetLine_FirstPointPrompt(CArgsRhinoGetLine* a0) => default;
  public static int CArgsRhinoGetLine_FromMidPoint(CArgsRhinoGetLine* a0) => default;
  public static int CArgsRhinoGetLine_HaveFeedbackColor(CArgsRhinoGetLine* a0) => default;
  public static double CArgsRhinoGetLine_Length(CArgsRhinoGetLine* a0) => default;
  public static int CArgsRhinoGetLine_LineMode(CArgsRhinoGetLine* a0) => default;
  public static int CArgsRhinoGetLine_MidPointOption(CArgsRhinoGetLine* a0) => default;
  public static char* CArgsRhinoGetLine_MidPointPrompt(CArgsRhinoGetLine* a0) => default;
  public static char* CArgsRhinoGetLine_SecondPointPrompt(CArgsRhinoGetLine* a0) => default;
  public static int CArgsRhinoGetLine_ShowVariations(CArgsRhinoGetLine* a0) => default;
  public static int CArgsRhinoGetParabola_CapMode(CArgsRhinoGetParabola* a0) => default;
  public static CArgsRhinoGetParabola* CArgsRhinoGetParabola_Construct(CArgsRhinoGetParabola* a0) => a0;
  public static CArgsRhinoGetParabola* CArgsRhinoGetParabola_Construct(CArgsRhinoGetParabola* a0, CArgsRhinoGetParabola* a1) => a0;
  public static void CArgsRhinoGetParabola_Destruct(CArgsRhinoGetParabola* a0) { }
  public static ON_3dVector* CArgsRhinoGetParabola_Direction(CArgsRhinoGetParabola* a0, ON_3dVector* a1) => default;
  public static void* CArgsRhinoGetParabola_DirectionPrompt(CArgsRhinoGetParabola* a0) => default;
  public static ON_3dPoint* CArgsRhinoGetParabola_EndPoint(CArgsRhinoGetParabola* a0, ON_3dPoint* a1) => default;
  public static void* CArgsRhinoGetParabola_EndPrompt(CArgsRhinoGetParabola* a0) => default;
  public static ON_3dPoint* CArgsRhinoGetParabola_FocusPoint(CArgsRhinoGetParabola* a0, ON_3dPoint* a1) => default;
  public static void* CArgsRhinoGetParabola_FocusPrompt(CArgsRhinoGetParabola* a0) => default;
  public static int CArgsRhinoGetParabola_HalfMode(CArgsRhinoGetParabola* a0) => default;
  public static int CArgsRhinoGetParabola_MarkFocus(CArgsRhinoGetParabola* a0) => default;
  public static int CArgsRhinoGetParabola_SurfaceMode(CArgsRhinoGetParabola* a0) => default;
  public static int CArgsRhinoGetParabola_VertexMode(CArgsRhinoGetParabola* a0) => default;
  public static ON_3dPoint* CArgsRhinoGetParabola_VertexPoint(CArgsRhinoGetParabola* a0, ON_3dPoint* a1) => default;
  public static void* CArgsRhinoGetParabola_VertexPrompt(CArgsRhinoGetParabola* a0) => default;
  public static char* CArgsRhinoGetPolyline_NextPointPrompt(CArgsRhinoGetPolyline* a0) => default;
  public static char* CArgsRhinoGetPolyline_ThirdPointPrompt(CArgsRhinoGetPolyline* a0) => default;
  public static int CArgsRhinoLoft_Closed(CArgsRhinoLoft* a0) => default;
  public static CArgsRhinoLoft* CArgsRhinoLoft_Construct(CArgsRhinoLoft* a0) => a0;
  public static int CArgsRhinoLoft_CurveCount(CArgsRhinoLoft* a0) => default;
  public static void CArgsRhinoLoft_Destruct(CArgsRhinoLoft* a0) { }
  public static int CArgsRhinoLoft_LoftType(CArgsRhinoLoft* a0) => default;
  public static int CArgsRhinoLoft_MatchEndTangent(CArgsRhinoLoft* a0) => default;
  public static int CArgsRhinoLoft_MatchStartTangent(CArgsRhinoLoft* a0) => default;
  public static int CArgsRhinoLoft_RebuildPointCount(CArgsRhinoLoft* a0) => default;
  public static double CArgsRhinoLoft_RefitTolerance(CArgsRhinoLoft* a0) => default;
  public static int CArgsRhinoLoft_SimplifyMethod(CArgsRhinoLoft* a0) => default;
  public static int CArgsRhinoLoft_UseEndPoint(CArgsRhinoLoft* a0) => default;
  public static int CArgsRhinoLoft_UseStartPoint(CArgsRhinoLoft* a0) => default;
  public static int CControlBar_IsFloating(CControlBar* a0) => default;
  public static void CRhCmnChannelAttributes_Delete(CChannelAttributes* a0) { }
  public static CChannelAttributes* CRhCmnChannelAttributes_New() => default;
  public static CChannelAttributes* CRhCmnChannelAttributes_New2(CChannelAttributes* a0) => a0;
  public static void CRhCmnDisplayPipelineMaterial_Delete(CDisplayPipelineMaterial* a0) { }
  public static CDisplayPipelineMaterial* CRhCmnDisplayPipelineMaterial_New() => default;
  public static CDisplayPipelineMaterial* CRhCmnDisplayPipelineMaterial_New2(CDisplayAttributeMaterial* a0, CDisplayAttributeMaterial* a1) => default;
  public static CDisplayPipelineMaterial* CRhCmnDisplayPipelineMaterial_New3(CDisplayAttributeMaterial* a0) => default;
  public static CDisplayPipelineMaterial* CRhCmnDisplayPipelineMaterial_New4(ON_Material* a0) => default;
  public static CDisplayPipelineMaterial* CRhCmnDisplayPipelineMaterial_New5(CDisplayPipelineMaterial* a0) => a0;
  public static bool CRhCmnDisplayPipelineMaterial__EqualEqual(CDisplayPipelineMaterial* a0, CDisplayPipelineMaterial* a1) => default;
  public static System.IntPtr CRhinoAnalysisModeSettings_DraftAngleAnalysisSettings(System.IntPtr a0) => a0;
  public static void* CRhinoAnalysisModeSettings_DraftAngleAnalysisSettings(void* a0) => a0;
  public static System.IntPtr CRhinoAnalysisModeSettings_EmapAnalysisSettings(System.IntPtr a0) => a0;
  public static void* CRhinoAnalysisModeSettings_EmapAnalysisSettings(void* a0) => a0;
  public static System.IntPtr CRhinoAnalysisModeSettings_ThicknessAnalysisSettings(System.IntPtr a0) => a0;
  public static void* CRhinoAnalysisModeSettings_ThicknessAnalysisSettings(void* a0) => a0;
  public static System.IntPtr CRhinoAnalysisModeSettings_ZebraAnalysisSettings(System.IntPtr a0) => a0;
  public static void* CRhinoAnalysisModeSettings_ZebraAnalysisSettings(void* a0) => a0;
  public static CRhinoAnnotationSettings* CRhinoAnnotationSettings_Construct(CRhinoAnnotationSettings* a0, ON_3dmAnnotationSettings* a1) => a0;
  public static void CRhinoAnnotationSettings_Destruct(CRhinoAnnotationSettings* a0) { }
  public static int CRhinoAnnotationSettings_IsEqual(CRhinoAnnotationSettings* a0, CRhinoAnnotationSettings* a1) => default;
  public static Int32 CRhinoAppAliasList_Count(System.IntPtr a0) => default;
  public static Int32 CRhinoAppAliasList_Count(void* a0) => default;
  public static System.IntPtr CRhinoAppAliasList_GetAlias(System.IntPtr a0, int a1) => a0;
  public static System.IntPtr CRhinoAppAliasList_GetAlias(void* a0, int a1) => default;
  public static bool CRhinoAppMouseSettings_InShutDown() => default;
  public static void CRhinoAppMouseSettings_SaveProfile(System.IntPtr a0, CRhinoProfileContext* a1) { }
  /// <summary>
  /// Releases nothing, so each block from CRhinoAppMouseSettings_new below stays allocated. A C++
  /// delete would destroy the settings object and free it.
  /// </summary>
  public static void CRhinoAppMouseSettings_delete(System.IntPtr a0) { }
  public static System.IntPtr CRhinoAppMouseSettings_new() => (System.IntPtr)Module1.Allocate(256);
  public static System.IntPtr CRhinoAppShortcutKeys_Macro(System.IntPtr a0, UnsafeNativeMethods.shortcut_key a1) => a0;
  public static System.IntPtr CRhinoAppShortcutKeys_Macro(void* a0, UnsafeNativeMethods.shortcut_key a1) => default;
  public static void* CRhinoApp_FontManager(System.IntPtr a0) => default;
  public static void* CRhinoApp_FontManager(void* a0) => a0;
  public static CRhinoDigitizerManager* CRhinoApp_GetDigitizerManager(System.IntPtr a0) => default;
  public static CRhinoDigitizerManager* CRhinoApp_GetDigitizerManager(void* a0) => default;
  public static int CRhinoBitmapTable_BitmapCount(CRhinoBitmapTable* a0) => default;
  public static int CRhinoBitmap_BitmapTableIndex(CRhinoBitmap* a0) => default;
  public static void* CRhinoBitmap_m_name(CRhinoBitmap* a0) => default;
  public static CRhinoContourInput* CRhinoContourInput_CRhinoContourInput(CRhinoContourInput* a0) => default;
  public static CRhinoContourInput* CRhinoContourInput_CRhinoContourInput(CRhinoContourInput* a0, CRhinoContourInput* a1) => default;
  public static void CRhinoContourInput_Dtor(CRhinoContourInput* a0) { }
  public static System.IntPtr CRhinoCurvatureGraphSettings_CurveHairColor(System.IntPtr a0) => a0;
  public static void* CRhinoCurvatureGraphSettings_CurveHairColor(void* a0) => a0;
  public static System.IntPtr CRhinoCurvatureGraphSettings_Get(System.IntPtr a0) => a0;
  public static void* CRhinoCurvatureGraphSettings_Get(void* a0) => a0;
  public static void CRhinoCurveObject_DeleteCurveDisplay(CRhinoCurveObject* a0) { }
  public static bool CRhinoDib_BitmapSelectedIntoDC(CRhinoDib* a0) => default;
  public static int CRhinoDib_ColorDepth(CRhinoDib* a0) => default;
  public static bool CRhinoDib_CopyToClipboard(CRhinoDib* a0, HWND__* a1) => default;
  public static bool CRhinoDib_CopyToClipboard(CRhinoDib* a0, void* a1) => default;
  public static uint CRhinoDib_GetDepth(CRhinoDib* a0) => default;
  public static uint CRhinoDib_GetStorageSize(CRhinoDib* a0) => default;
  public static uint CRhinoDib_GetStorageWidth(CRhinoDib* a0) => default;
  public static int CRhinoDib_Height(CRhinoDib* a0) => default;
  public static char* CRhinoDib_LastSaveName(CRhinoDib* a0) => default;
  public static int CRhinoDib_NumColors(CRhinoDib* a0) => default;
  public static int CRhinoDib_PaletteSize(CRhinoDib* a0) => default;
  public static bool CRhinoDib_PasteFromClipboard(CRhinoDib* a0, HWND__* a1, bool a2, bool a3) => default;
  public static uint CRhinoDib_ScanWidth(CRhinoDib* a0) => default;
  public static uint CRhinoDib_Size(CRhinoDib* a0) => default;
  public static uint CRhinoDib_SizeBits(CRhinoDib* a0) => default;
  public static int CRhinoDib_SizeHeader(CRhinoDib* a0) => default;
  public static int CRhinoDib_Width(CRhinoDib* a0) => default;
  public static uint CRhinoDib_WidthInBytes(CRhinoDib* a0) => default;
  public static int CRhinoDib_WindowYtoDibY(CRhinoDib* a0, int a1) => default;
  public static bool CRhinoDigitizerManager_IsActive(CRhinoDigitizerManager* a0) => default;
  public static bool CRhinoDigitizerManager_IsCalibrated(CRhinoDigitizerManager* a0) => default;
  public static bool CRhinoDigitizerManager_IsConnected(CRhinoDigitizerManager* a0) => default;
  public static bool CRhinoDigitizerManager_IsPaused(CRhinoDigitizerManager* a0) => default;
  public static void CRhinoDigitizerManager_SaveProfile(CRhinoDigitizerManager* a0, CRhinoProfileContext* a1) { }
  public static double CRhinoDigitizerManager_UserScale(CRhinoDigitizerManager* a0) => default;
  public static void CRhinoDigitizerManager_destructor(CRhinoDigitizerManager* a0) { }
  public static bool CRhinoDisplayPipeline_InterruptDrawing(CRhinoDisplayPipeline* a0) => default;
  public static ON_MeshParameters* CRhinoDocProperties_AnalysisMeshSettings(CRhinoDocProperties* a0) => default;
  public static ON.object_color_source CRhinoDocProperties_CurrentColorSource(CRhinoDocProperties* a0) => default;
  public static ON.object_material_source CRhinoDocProperties_CurrentMaterialSource(CRhinoDocProperties* a0) => default;
  public static int CRhinoDocProperties_CurrentWireDensity(CRhinoDocProperties* a0) => default;
  public static bool CRhinoDocProperties_DisplayCurvesAndIsocurvesInRenderedViews(CRhinoDocProperties* a0, bool a1) => default;
  public static bool CRhinoDocProperties_DisplayTextAndDimensionsInRenderedViews(CRhinoDocProperties* a0, bool a1) => default;
  public static int CRhinoDocProperties_GetAnnotationSettings(CRhinoDocProperties* a0, ON_3dmAnnotationSettings* a1) => default;
  public static void CRhinoDocProperties_GetCurrentSettings(CRhinoDocProperties* a0, ON_3dmSettings* a1) { }
  public static ON_3dmConstructionPlaneGridDefaults* CRhinoDocProperties_GridDefaults(CRhinoDocProperties* a0) => default;
  public static char* CRhinoDocProperties_ModelName(CRhinoDocProperties* a0) => default;
  public static ON_UnitSystem* CRhinoDocProperties_ModelUnits(CRhinoDocProperties* a0) => default;
  public static ON_3dmUnitsAndTolerances* CRhinoDocProperties_ModelUnitsAndTolerances(CRhinoDocProperties* a0) => default;
  public static int CRhinoDocProperties_NamedConstructionPlaneIndex(CRhinoDocProperties* a0, ON_3dmConstructionPlane* a1) => default;
  public static int CRhinoDocProperties_NamedViewIndex(CRhinoDocProperties* a0, ON_3dmView* a1) => default;
  public static ON_3dmNotes* CRhinoDocProperties_Notes(CRhinoDocProperties* a0) => default;
  public static ON_UnitSystem* CRhinoDocProperties_PageUnits(CRhinoDocProperties* a0) => default;
  public static ON_3dmUnitsAndTolerances* CRhinoDocProperties_PageUnitsAndTolerances(CRhinoDocProperties* a0) => default;
  public static ON_3dmRenderSettings* CRhinoDocProperties_RenderSettings(CRhinoDocProperties* a0) => default;
  public static ON_3dmRevisionHistory* CRhinoDocProperties_RevisionHistory(CRhinoDocProperties* a0) => default;
  public static bool CRhinoDocProperties_UseHiddenLightsInRenderedViews(CRhinoDocProperties* a0, bool a1) => default;
  public static System.IntPtr CRhinoDontRepeatCommandSettings_Get(System.IntPtr a0) => a0;
  public static void* CRhinoDontRepeatCommandSettings_Get(void* a0) => a0;
  public static bool CRhinoDontRepeatCommandSettings_UseDontRepeatList(System.IntPtr a0) => default;
  public static bool CRhinoDontRepeatCommandSettings_UseDontRepeatList(void* a0) => default;
  public static System.IntPtr CRhinoDraftAngleAnalysisSettings_AngleRange(System.IntPtr a0) => a0;
  public static void* CRhinoDraftAngleAnalysisSettings_AngleRange(void* a0) => a0;
  public static bool CRhinoEmapAnalysisSettings_BlendWithObjectColor(System.IntPtr a0) => default;
  public static bool CRhinoEmapAnalysisSettings_BlendWithObjectColor(void* a0) => default;
  public static System.IntPtr CRhinoEmapAnalysisSettings_MruFileNames(System.IntPtr a0) => a0;
  public static System.IntPtr CRhinoEmapAnalysisSettings_MruFileNames(void* a0) => default;
  public static System.IntPtr CRhinoEmapAnalysis_SavedMruEnvironmentFileName(System.IntPtr a0, uint a1) => a0;
  public static int CRhinoEmapAnalysis_SavedMruEnvironmentFileNameCount(System.IntPtr a0) => default;
  public static char* CRhinoFont_DefaultFaceName() => default;
  public static char* CRhinoFont_DefaultName() => default;
  public static double CRhinoFont_HeightAdjustment(CRhinoFont* a0) => default;
  public static bool CRhinoFont_IsDeleted(CRhinoFont* a0) => default;
  public static bool CRhinoFont_IsReference(CRhinoFont* a0) => default;
  public static int CRhinoFont_NormalFontHeight() => default;
  public static double CRhinoFont_NormalLinefeed() => default;
  public static int CRhinoGeneralSettings_MouseSelect() => default;
  public static int CRhinoGridSettings_ThickLineWidth() => default;
  public static bool CRhinoGripObject_GetGripDirections(CRhinoGripObject* a0, ON_3dVector* a1, ON_3dVector* a2, ON_3dVector* a3) => default;
  public static bool CRhinoGripObject_GetGripPointXform(CRhinoGripObject* a0, ON_Xform* a1) => default;
  public static CRhinoGripObject.GRIP_TYPE CRhinoGripObject_GripType(CRhinoGripObject* a0) => default;
  public static CRhinoGripObject* CRhinoGripObject_NeighborGrip(CRhinoGripObject* a0, int a1, int a2, int a3, bool a4) => default;
  public static CRhinoGripObject* CRhinoGripObject_Next(CRhinoGripObject* a0) => default;
  public static CRhinoGripObject* CRhinoGripObject_Prev(CRhinoGripObject* a0) => default;
  public static int CRhinoHistoryManager_BrokenRecordCount(CRhinoHistoryManager* a0) => default;
  public static bool CRhinoHistoryManager_BrokenRecordWarningEnabled(CRhinoHistoryManager* a0) => default;
  /// <summary>
  /// The flag a1 is dropped, so CRhinoHistoryManager_BrokenRecordWarningEnabled above still reports
  /// false after any call. The real setter stores the flag that this getter then returns.
  /// </summary>
  public static void CRhinoHistoryManager_EnableBrokenRecordWarning(CRhinoHistoryManager* a0, bool a1) { }
  public static bool CRhinoHistoryManager_RecordNextCommand(CRhinoHistoryManager* a0) => default;
  public static int CRhinoHistoryManager_RecordSettingStackCount(CRhinoHistoryManager* a0) => default;
  /// <summary>
  /// Ignores a1, so CRhinoHistoryManager_RecordNextCommand keeps returning false even after true is
  /// passed. The real setter changes the value that getter reads.
  /// </summary>
  public static void CRhinoHistoryManager_SetRecordNextCommand(CRhinoHistoryManager* a0, bool a1) { }
  public static void CRhinoHistoryManager_ZeroBrokenRecordCounter(CRhinoHistoryManager* a0) { }
  public static CRhinoLight* CRhinoLightTable_DefaultLight(CRhinoLightTable* a0) => default;
  public static CRhinoDoc* CRhinoLightTable_Document(CRhinoLightTable* a0) => default;
  public static void CRhinoLightTable_DrawWireframeIcons(CRhinoLightTable* a0, CRhinoDisplayPipeline* a1) { }
  public static int CRhinoLightTable_LightCount(CRhinoLightTable* a0) => default;
  public static CRhinoLight* CRhinoLightTable_TableOperator(CRhinoLightTable* a0, int a1) => default;
  public static int CRhinoLight_LightIndex(CRhinoLight* a0) => default;
  public static CRhinoLoftCurve* CRhinoLoftCurve_Construct(CRhinoLoftCurve* a0) => a0;
  public static void CRhinoLoftCurve_Destruct(CRhinoLoftCurve* a0) { }
  public static int CRhinoMaterialTable_CurrentMaterialIndex(CRhinoMaterialTable* a0) => default;
  public static ON.object_material_source CRhinoMaterialTable_CurrentMaterialSource(CRhinoMaterialTable* a0) => default;
  public static CRhinoDoc* CRhinoMaterialTable_Document(CRhinoMaterialTable* a0) => default;
  public static int CRhinoMaterialTable_FindMaterial(CRhinoMaterialTable* a0, ON_Material* a1, bool a2) => default;
  public static CRhinoMaterial* CRhinoMaterialTable_Item(CRhinoMaterialTable* a0, int a1) => default;
  public static int CRhinoMaterialTable_MaterialCount(CRhinoMaterialTable* a0) => default;
  public static int CRhinoMaterial_InUse(CRhinoMaterial* a0) => default;
  public static bool CRhinoMaterial_IsDefaultMaterial(CRhinoMaterial* a0) => default;
  public static CRhinoMaterial* CRhinoMaterial_MaterialChannel(CRhinoMaterial* a0, int a1) => a0;
  public static void CRhinoMeshDensity_Delete(void* a0) { }
  public static int CRhinoMeshDensity_IsValid(CRhinoMeshDensity* a0) => default;
  public static CRhinoMeshDensity* CRhinoMeshDensity_New() => default;
  public static CRhinoMeshDensity* CRhinoMeshDensity_SetDefaults(CRhinoMeshDensity* a0) => a0;
  public static int CRhinoModelAidSettings_GridSnap() => default;
  public static bool CRhinoModelAidSettings_Osnap(System.IntPtr a0) => default;
  public static bool CRhinoModelAidSettings_Osnap(void* a0) => default;
  /// <summary>
  /// The bool a1 is not kept anywhere, so CRhinoModelAidSettings_Osnap still gives false. The real
  /// setter turns object snap on or off, and the getter then reflects it.
  /// </summary>
  public static void CRhinoModelAidSettings_SetOsnap(System.IntPtr a0, bool a1) { }
  public static void CRhinoModelAidSettings_SetOsnap(void* a0, bool a1) { }
  public static CRhinoPickContext* CRhinoPickContext_Construct(CRhinoPickContext* a0) => a0;
  public static void CRhinoPickContext_Destruct(CRhinoPickContext* a0) { }
  public static bool CRhinoPickContext_IsAcceptableCandidate(CRhinoPickContext* a0, CRhinoObject* a1, bool a2, bool a3, bool a4) => default;
  public static ON_PointCloud* CRhinoPointCloudObject_PointCloud(CRhinoPointCloudObject* a0) => default;
  public static ON_Point* CRhinoPointObject_Point(CRhinoPointObject* a0) => default;
  public static double CRhinoPrintInfo_DrawAspectRatio(CRhinoPrintInfo* a0) => default;
  public static bool CRhinoPrintInfo_DrawHeaderAndFooter(CRhinoPrintInfo* a0, HDC__* a1) => default;
  public static bool CRhinoPrintInfo_DrawToSingleDib_TEMPSplitted(CRhinoPrintInfo* a0, CRhinoDib* a1, CDisplayPipelineAttributes* a2, CRhinoDisplayPipeline* a3, bool a4) => default;
  public static bool CRhinoPrintInfo_DrawToSingleDib_TEMPSplitted(CRhinoPrintInfo* a0, CRhinoDib* a1, bool a2, bool a3) => default;
  public static CRhinoPrintInfo.window_target_location CRhinoPrintInfo_GetAnchorLocation(CRhinoPrintInfo* a0) => default;
  public static bool CRhinoPrintInfo_GetDeviceViewport(CRhinoPrintInfo* a0, ON_Viewport* a1) => default;
  public static char* CRhinoPrintInfo_GetFormatString_Filename() => default;
  public static char* CRhinoPrintInfo_GetFormatString_Notes() => default;
  public static double CRhinoPrintInfo_GetLineTypeScale(CRhinoPrintInfo* a0) => default;
  public static double CRhinoPrintInfo_GetModelScale(CRhinoPrintInfo* a0, ON.LengthUnitSystem a1, ON.LengthUnitSystem a2) => default;
  public static int CRhinoPrintInfo_GetModelScaleType(CRhinoPrintInfo* a0) => default;
  public static int CRhinoPrintInfo_GetPrintWeight(CRhinoPrintInfo* a0, CRhinoObjectAttributes* a1) => default;
  public static int CRhinoPrintInfo_GetTileCount(CRhinoPrintInfo* a0, void* a1, void* a2) => default;
  public static double CRhinoPrintInfo_GetWindowAreaWidth(CRhinoPrintInfo* a0) => default;
  public static bool CRhinoPrintInfo_IsScaledToFit(CRhinoPrintInfo* a0) => default;
  public static bool CRhinoPrintInfo_IsValid(CRhinoPrintInfo* a0) => default;
  public static double CRhinoPrintInfo_PaperAspectRatio(CRhinoPrintInfo* a0) => default;
  public static double CRhinoPrintInfo_ScaledDPI(CRhinoPrintInfo* a0) => default;
  public static int CRhinoPrintInfo_StretchFactor(CRhinoPrintInfo* a0) => default;
  public static System.IntPtr CRhinoThicknessAnalysisSettings_DistanceRange(System.IntPtr a0) => a0;
  public static void* CRhinoThicknessAnalysisSettings_DistanceRange(void* a0) => a0;
  public static CFont* CRhinoUiFontManager_ItemControlFont(System.IntPtr a0, bool a1, bool a2, bool a3, System.IntPtr a4) => default;
  public static CFont* CRhinoUiFontManager_ItemControlFont(void* a0, bool a1, bool a2, bool a3, void* a4) => default;
  public static CFont* CRhinoUiFontManager_SmallCaptionFont(System.IntPtr a0, bool a1, bool a2, bool a3) => default;
  public static CFont* CRhinoUiFontManager_SmallCaptionFont(void* a0, bool a1, bool a2, bool a3) => default;
  public static int CRhinoUiToolBarManager_CloseCollection1(System.IntPtr a0, int a1, bool a2) => default;
  public static int CRhinoUiToolBarManager_CloseCollection1(void* a0, int a1, bool a2) => default;
  public static CRhinoUiToolBarCollection* CRhinoUiToolBarManager_Collection(System.IntPtr a0, int a1) => default;
  public static CRhinoUiToolBarCollection* CRhinoUiToolBarManager_Collection(void* a0, int a1) => default;
  public static int CRhinoUiToolBarManager_CollectionCount(System.IntPtr a0) => default;
  public static int CRhinoUiToolBarManager_CollectionCount(void* a0) => default;
  public static CRhinoUiToolBarCollection* CRhinoUiToolBarManager_GetCollection(System.IntPtr a0, int a1) => default;
  public static CRhinoUiToolBarCollection* CRhinoUiToolBarManager_GetCollection(void* a0, int a1) => default;
  public static bool CRhinoUiToolBarManager_IsToolTipVisible(System.IntPtr a0) => default;
  public static bool CRhinoUiToolBarManager_IsToolTipVisible(void* a0) => default;
  public static CRhinoUiToolBarCollection* CRhinoUiToolBarManager_NewEmptyCollection(System.IntPtr a0, System.IntPtr a1) => default;
  public static CRhinoUiToolBarCollection* CRhinoUiToolBarManager_NewEmptyCollection(void* a0, System.IntPtr a1) => default;
  public static bool CRhinoUiToolBarManager_ShowToolBar(System.IntPtr a0, CRhinoUiToolBar* a1, bool a2, bool a3) => default;
  public static bool CRhinoUiToolBarManager_ShowToolBar(void* a0, CRhinoUiToolBar* a1, bool a2, bool a3) => default;
  public static bool CRhinoUiToolBarManager_ShowToolTip1(System.IntPtr a0, bool a1, CRhinoUiToolBar* a2, int a3) => default;
  public static bool CRhinoUiToolBarManager_ShowToolTip1(void* a0, bool a1, CRhinoUiToolBar* a2, int a3) => default;
  public static bool CRhinoUiToolBarManager_ShowToolTip1(System.IntPtr a0, bool a1, void* a2, int a3) => default;
  public static bool CRhinoUiToolBarManager_ShowToolTip1(void* a0, bool a1, void* a2, int a3) => default;
  public static bool CRhinoUiToolBar_AppendBlankButton(CRhinoUiToolBar* a0) => default;
  public static int CRhinoUiToolBar_BitmapHeight(CRhinoUiToolBar* a0) => default;
  public static int CRhinoUiToolBar_BitmapWidth(CRhinoUiToolBar* a0) => default;
  public static CRhinoUiToolBarButton* CRhinoUiToolBar_Button(CRhinoUiToolBar* a0, int a1) => default;
  public static int CRhinoUiToolBar_ButtonCount(CRhinoUiToolBar* a0) => default;
  public static int CRhinoUiToolBar_ButtonHeight(CRhinoUiToolBar* a0) => default;
  public static int CRhinoUiToolBar_ButtonWidth(CRhinoUiToolBar* a0) => default;
  public static void CRhinoUiToolBar_CalcSizes(CRhinoUiDockBar* a0) { }
  public static int CRhinoUiToolBar_CascadeDelay() => default;
  public static CRhinoUiToolBarCollection* CRhinoUiToolBar_Collection(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_DeleteButton(CRhinoUiToolBar* a0, int a1) => default;
  public static int CRhinoUiToolBar_FindButton(CRhinoUiToolBar* a0, CRhinoUiToolBarButton* a1) => default;
  public static CRhinoUiDib* CRhinoUiToolBar_GetBitmap(CRhinoUiToolBar* a0) => default;
  public static MRhinoUiDockBar.DockLocation CRhinoUiToolBar_GetDockLocation(CRhinoUiDockBar* a0) => default;
  public static uint CRhinoUiToolBar_GetTransparentButtonFaceColor(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_InCopyMode(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_InEditMode(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_InLinkMode(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_InMoveMode(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_IsCaptionButtonVisible(CRhinoUiDockBar* a0, int a1) => default;
  public static bool CRhinoUiToolBar_IsCascaded(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_IsDockBarFlagSet(CRhinoUiDockBar* a0, CRhinoUiDockBar.control_bar_flags a1) => default;
  public static bool CRhinoUiToolBar_IsDocked(CRhinoUiDockBar* a0) => default;
  public static bool CRhinoUiToolBar_IsDockedBottom(CRhinoUiDockBar* a0) => default;
  public static bool CRhinoUiToolBar_IsDockedHoriz(CRhinoUiDockBar* a0) => default;
  public static bool CRhinoUiToolBar_IsDockedLeft(CRhinoUiDockBar* a0) => default;
  public static bool CRhinoUiToolBar_IsDockedRight(CRhinoUiDockBar* a0) => default;
  public static bool CRhinoUiToolBar_IsDockedTop(CRhinoUiDockBar* a0) => default;
  public static bool CRhinoUiToolBar_IsDockedVert(CRhinoUiDockBar* a0) => default;
  public static bool CRhinoUiToolBar_IsToolBarVisible(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_IsToolTipVisible(CRhinoUiToolBar* a0) => default;
  public static uint CRhinoUiToolBar_MaskingColor(CRhinoUiToolBar* a0) => default;
  public static char* CRhinoUiToolBar_Name(CRhinoUiToolBar* a0) => default;
  public static bool CRhinoUiToolBar_PurgeBitmap(CRhinoUiToolBar* a0) => default;
  public static void CRhinoUiToolBar_RedrawAll(CRhinoUiToolBar* a0) { }
  public static bool CRhinoUiToolBar_ResizeButtons(CRhinoUiToolBar* a0, int a1, int a2) => default;
  public static bool CRhinoUiToolBar_SetBitmapSize(CRhinoUiToolBar* a0, int a1, int a2) => default;
  /// <summary>
  /// Stores nothing and returns 0, so CRhinoUiToolBar_CascadeDelay still reads 0 after any call,
  /// where the real setter changes the delay that getter reports.
  /// </summary>
  public static int CRhinoUiToolBar_SetCascadeDelay(int a0) => default;
  public static void CRhinoUiToolBar_SetIsModified(CRhinoUiToolBar* a0, bool a1) { }
  /// <summary>
  /// The delay a0 is dropped and 0 comes back, so CRhinoUiToolBar_ToolTipDelay reads 0 whatever was
  /// set. The real setter changes that delay.
  /// </summary>
  public static int CRhinoUiToolBar_SetToolTipDelay(int a0) => default;
  public static bool CRhinoUiToolBar_ShowCaptionButton(CRhinoUiDockBar* a0, int a1, bool a2) => default;
  public static int CRhinoUiToolBar_ToolBarSortIndex(CRhinoUiToolBar* a0) => default;
  public static int CRhinoUiToolBar_ToolBarState(CRhinoUiToolBar* a0) => default;
  public static int CRhinoUiToolBar_ToolTipDelay() => default;
  public static void CRhinoUiToolBar_TrackPopUpToolBar(CRhinoUiToolBar* a0, bool a1) { }
  public static bool CRhinoUiToolBar_UseSmallGripper(CRhinoUiDockBar* a0, bool a1) => default;
  public static uint CRhinoUniqueOsnapSettings_OSnapModes(System.IntPtr a0) => default;
  public static uint CRhinoUniqueOsnapSettings_OSnapModes(void* a0) => default;
  public static double CRhinoViewSettings_PanIncrement(System.IntPtr a0) => default;
  public static double CRhinoViewSettings_PanIncrement(void* a0) => default;
  public static bool CRhinoViewSettings_RotateToView(System.IntPtr a0) => default;
  public static bool CRhinoViewSettings_RotateToView(void* a0) => default;
  public static IRhinoView.drag_plane CRhinoView_DragPlane() => default;
  /// <summary>
  /// The flag a0 is not kept: CRhinoView_IsDrawingEnabled below still returns false after a call
  /// with true. The real call switches view drawing and its getter follows.
  /// </summary>
  public static bool CRhinoView_EnableDrawing(bool a0) => default;
  public static bool CRhinoView_IsDrawingEnabled() => default;
  public static bool CRhinoView_IsFloatingRhinoView(CRhinoView* a0) => default;
  public static bool CRhinoView_IsTitleVisible(CRhinoView* a0) => default;
  public static void CRhinoView_SetDragPlane(CRhinoView.drag_plane a0) { }
  public static CRhinoDisplayPipeline* CRhinoViewport_DisplayPipeline(System.IntPtr a0) => default;
  public static CRhinoDisplayPipeline* CRhinoViewport_DisplayPipeline(void* a0) => default;
  public static void CRhinoZBuffer_destructor(CRhinoZBuffer* a0) { }
  public static CRhinoZBuffer* CRhinoZBuffer_new(CRhinoZBuffer* a0) => a0;
  public static CRhinoZBuffer* CRhinoZBuffer_new(CRhinoZBuffer* a0, CRhinoViewport* a1) => a0;
  public static int CRhinoZebraAnalysisSettings_VerticalStripes(System.IntPtr a0) => default;
  public static int CRhinoZebraAnalysisSettings_VerticalStripes(void* a0) => default;
  public static bool CRuiUpdateUi_Checked(CRuiUpdateUi* a0) => default;
  public static bool CRuiUpdateUi_Enabled(CRuiUpdateUi* a0) => default;
  public static bool CRuiUpdateUi_IsValid(CRuiUpdateUi* a0) => default;
  public static int CRuiUpdateUi_MenuIndex(CRuiUpdateUi* a0) => default;
  public static uint CRuiUpdateUi_MenuItemWinID(CRuiUpdateUi* a0) => default;
  public static bool CRuiUpdateUi_RadioChecked(CRuiUpdateUi* a0) => default;
  /// <summary>
  /// Nothing is recorded, so CRuiUpdateUi_Checked above keeps answering false. The real setter
  /// marks the item checked, and that getter then reports it.
  /// </summary>
  public static void CRuiUpdateUi_SetChecked(CRuiUpdateUi* a0, bool a1) { }
  /// <summary>
  /// The enabled state a1 is dropped, so CRuiUpdateUi_Enabled stays false. The real setter changes
  /// what that getter returns.
  /// </summary>
  public static void CRuiUpdateUi_SetEnabled(CRuiUpdateUi* a0, bool a1) { }
  /// <summary>
  /// Ignores a1, so CRuiUpdateUi_RadioChecked keeps returning false where the real setter would
  /// change it.
  /// </summary>
  public static void CRuiUpdateUi_SetRadioChecked(CRuiUpdateUi* a0, bool a1) { }
  public static char* CRuiUpdateUi_Text(CRuiUpdateUi* a0) => default;
  public static void* CRuiUpdateUi_hMenu(CRuiUpdateUi* a0) => default;
  public static System.Guid CopyFromON_UUID(_GUID* a0) => default;
  public static void CopyToON_UUID(ref System.Guid a0, void* a1) { }
  public static void CopyToON_wString(string a0, ON_wString* a1) { }
  public static uint CurveArray_SizeOfArray(BlockRecord49* a0) => default;
  public static int CurveArray_m_capacity(BlockRecord49* a0) => default;
  public static int CurveArray_m_count(BlockRecord49* a0) => default;
  public static IOnTextureMapping.PROJECTION IOnTextureMapping_PROJECTION_ProjectionFromInt(uint a0) => default;
  public static IOnTextureMapping.TEXTURE_SPACE IOnTextureMapping_TEXTURE_SPACE_TextureSpaceFromInt(uint a0) => default;
  public static IOnTextureMapping.TYPE IOnTextureMapping_TYPE_TypeFromInt(uint a0) => default;
  public static IOnTexture.FILTER IOnTexture_FILTER_FilterFromInt(uint a0) => default;
  public static IOnTexture.MODE IOnTexture_MODE_ModeFromInt(uint a0) => default;
  public static IOnTexture.TYPE IOnTexture_TYPE_TypeFromInt(uint a0) => default;
  public static IOnTexture.WRAP IOnTexture_WRAP_WrapFromInt(uint a0) => default;
  public static bool MIROZO_OpenNURBS_OnCurveProxy_ProxyCurveIsReversed(ON_CurveProxy* a0) => default;
  public static double MIROZO_OpenNURBS_OnCurveProxy_RealCurveParameter(ON_CurveProxy* a0, double a1) => default;
  public static double MIROZO_OpenNURBS_OnCurveProxy_ThisCurveParameter(ON_CurveProxy* a0, double a1) => default;
  public static bool MIROZO_OpenNURBS_OnMeshTopologyFace_IsQuad(ON_MeshTopologyFace* a0) => default;
  public static bool MIROZO_OpenNURBS_OnMeshTopologyFace_IsTriangle(ON_MeshTopologyFace* a0) => default;
  public static bool MIROZO_OpenNURBS_OnMeshTopologyFace_IsValid(ON_MeshTopologyFace* a0) => default;
  public static bool MIROZO_OpenNURBS_OnSurfaceProxy_ProxySurfaceIsTransposed(ON_SurfaceProxy* a0) => default;
  public static void MRhinoDrawGripsSettings_InternalDelete4(CRhinoDrawGripsSettings* a0) { }
  public static CRhinoDrawGripsSettings* MRhinoDrawGripsSettings_New4(CRhinoDrawGripsSettings* a0, CRhinoDrawGripsSettings* a1) => a0;
  public static bool MRhinoGripDirections_IsSet(CRhinoGripDirections* a0) => default;
  public static void MRhinoGripStatus_InternalDelete5(CRhinoGripStatus* a0) { }
  public static bool MRhinoGripStatus_IsVisible4(CRhinoGripStatus* a0) => default;
  public static CRhinoGripStatus* MRhinoGripStatus_New4(CRhinoGripStatus* a0) => a0;
  public static int MRhinoGroupObject_MemberCount(CRhinoGroupObject* a0) => default;
  public static ON_HatchPattern.HatchFillType MRhinoHatch_FillType(CRhinoHatch* a0) => default;
  public static int MRhinoHatch_PatternIndex(CRhinoHatch* a0) => default;
  public static double MRhinoHatch_PatternRotation(CRhinoHatch* a0) => default;
  public static double MRhinoHatch_PatternScale(CRhinoHatch* a0) => default;
  public static void MRhinoHistoryManager_Custom_Destruct(CRhinoHistoryManager* a0) { }
  public static bool MRhinoHistoryManager_DeleteObjectHelper(CRhinoHistoryManager* a0, CRhinoObject* a1) => default;
  public static void MRhinoHistoryManager_EnableHistoryObjectLocking(CRhinoHistoryManager* a0, bool a1) { }
  /// <summary>
  /// Recording is not switched, so MRhinoHistoryManager_HistoryRecordingEnabled below still gives
  /// false after a1 is true. The real call changes that state.
  /// </summary>
  public static void MRhinoHistoryManager_EnableHistoryRecording(CRhinoHistoryManager* a0, bool a1) { }
  public static void MRhinoHistoryManager_EnableHistoryUpdate(CRhinoHistoryManager* a0, bool a1) { }
  public static bool MRhinoHistoryManager_HistoryObjectLockingEnabled(CRhinoHistoryManager* a0) => default;
  public static bool MRhinoHistoryManager_HistoryRecordingEnabled(CRhinoHistoryManager* a0) => default;
  public static bool MRhinoHistoryManager_HistoryUpdateEnabled(CRhinoHistoryManager* a0) => default;
  public static bool MRhinoHistoryManager_PopRecordSetting(CRhinoHistoryManager* a0) => default;
  /// <summary>
  /// Pushes nothing: RecordSettingStackCount above stays 0, and
  /// MRhinoHistoryManager_PopRecordSetting just above returns false. With the real manager, a push
  /// adds one entry that a later pop removes.
  /// </summary>
  public static void MRhinoHistoryManager_PushRecordSetting(CRhinoHistoryManager* a0) { }
  public static int MRhinoHistoryRecord_GetAntecedents(CRhinoHistoryRecord* a0, ON_UuidList* a1) => default;
  public static bool MRhinoHistoryRecord_GetRhinoObjRef(CRhinoHistoryRecord* a0, ON_ObjRef* a1, CRhinoObjRef* a2) => default;
  public static bool MRhinoHistoryRecord_GetRhinoObjRef(CRhinoHistoryRecord* a0, int a1, CRhinoObjRef* a2) => default;
  public static int MRhinoHistoryRecord_GetRhinoObjRefList(CRhinoHistoryRecord* a0, int a1, HandleNode* a2) => default;
  public static bool MRhinoHistoryRecord_GetRhinoPointOnObject(CRhinoHistoryRecord* a0, CRhinoObjRef* a1, ON_3dPoint* a2) => default;
  public static bool MRhinoHistoryRecord_GetRhinoPointOnObject(CRhinoHistoryRecord* a0, ON_ObjRef* a1, ON_3dPoint* a2) => default;
  public static bool MRhinoHistoryRecord_GetRhinoPointOnObject(CRhinoHistoryRecord* a0, int a1, ON_3dPoint* a2) => default;
  public static int MRhinoHistoryRecord_HistoryVersion(CRhinoHistoryRecord* a0) => default;
  public static int MRhinoHistoryRecord_RecordIndex(CRhinoHistoryRecord* a0) => default;
  public static void MRhinoHistoryRecord_Report(CRhinoHistoryRecord* a0, ON_TextLog* a1) { }
  public static bool MRhinoObjectGrips_g_bDragging() => default;
  public static CRhinoObject* MRhinoObjectIterator_Begin(CRhinoObjectIterator* a0) => default;
  public static void MRhinoObjectIterator_Custom_Destruct(CRhinoObjectIterator* a0) { }
  public static CRhinoObjectIterator* MRhinoObjectIterator_Custom_New(CRhinoObjectIterator* a0, CRhinoObjectIterator.object_state a1, CRhinoObjectIterator.object_category a2) => a0;
  public static CRhinoObjectIterator* MRhinoObjectIterator_Custom_New(CRhinoObjectIterator* a0, CRhinoDoc* a1, CRhinoObjectIterator.object_state a2, CRhinoObjectIterator.object_category a3) => a0;
  public static CRhinoObjectIterator* MRhinoObjectIterator_Custom_New(CRhinoObjectIterator* a0, CRhinoObjectIterator* a1) => a0;
  public static CRhinoObject* MRhinoObjectIterator_End(CRhinoObjectIterator* a0) => default;
  public static CRhinoObject* MRhinoObjectIterator_Next(CRhinoObjectIterator* a0) => default;
  public static ON_3dmViewPosition* MRhinoView_Position(CRhinoView* a0) => default;
  public static ON_2dPoint* ON_2dPoint_Construct(ON_2dPoint* a0, ON_2dVector* a1) => a0;
  public static ON_2dPoint* ON_2dPoint_Construct(ON_2dPoint* a0, ON_3dPoint* a1) => a0;
  public static ON_2dPoint* ON_2dPoint_Construct(ON_2dPoint* a0, ON_4dPoint* a1) => a0;
  public static double ON_AngularDimension2_Angle(ON_AngularDimension2* a0) => default;
  public static char* ON_AngularDimension2_DefaultText() => default;
  public static bool ON_AngularDimension2_GetArc(ON_AngularDimension2* a0, ON_Arc* a1) => default;
  public static double ON_AngularDimension2_Radius(ON_AngularDimension2* a0) => default;
  public static int ON_AngularDimension2_StyleIndex(ON_AngularDimension2* a0) => default;
  public static uint ON_BrepEdgeArray_SizeOf(ON_BrepEdgeArray* a0) => default;
  public static uint ON_BrepEdgeArray_SizeOfArray(ON_BrepEdgeArray* a0) => default;
  public static bool ON_BrepEdgeArray_Write(ON_BrepEdgeArray* a0, ON_BinaryArchive* a1) => default;
  public static int ON_BrepEdgeArray_m_capacity(ON_BrepEdgeArray* a0) => default;
  public static int ON_BrepEdgeArray_m_count(ON_BrepEdgeArray* a0) => default;
  public static int ON_BrepFaceSide_SurfaceNormalDirection(ON_BrepFaceSide* a0) => default;
  public static int ON_BrepFace_LoopCount(ON_BrepFace* a0) => default;
  public static int ON_BrepFace_SurfaceIndexOf(ON_BrepFace* a0) => default;
  public static bool ON_BrepRegion_AreaMassProperties(ON_BrepRegion* a0, ON_MassProperties* a1, bool a2, bool a3, bool a4, bool a5, double a6, double a7) => default;
  public static ON_BoundingBox* ON_BrepRegion_BoundingBox(ON_BrepRegion* a0) => default;
  public static bool ON_BrepRegion_IsFinite(ON_BrepRegion* a0) => default;
  public static bool ON_BrepRegion_IsPointInside(ON_BrepRegion* a0, ON_3dPoint a1, double a2, bool a3) => default;
  public static bool ON_BrepRegion_VolumeMassProperties(ON_BrepRegion* a0, ON_MassProperties* a1, bool a2, bool a3, bool a4, bool a5, ON_3dPoint a6, double a7, double a8) => default;
  public static uint ON_BrepTrimArray_SizeOf(ON_BrepTrimArray* a0) => default;
  public static uint ON_BrepTrimArray_SizeOfArray(ON_BrepTrimArray* a0) => default;
  public static bool ON_BrepTrimArray_Write(ON_BrepTrimArray* a0, ON_BinaryArchive* a1) => default;
  public static int ON_BrepTrimArray_m_capacity(ON_BrepTrimArray* a0) => default;
  public static int ON_BrepTrimArray_m_count(ON_BrepTrimArray* a0) => default;
  public static uint ON_BrepVertexArray_SizeOf(ON_BrepVertexArray* a0) => default;
  public static uint ON_BrepVertexArray_SizeOfArray(ON_BrepVertexArray* a0) => default;
  public static bool ON_BrepVertexArray_Write(ON_BrepVertexArray* a0, ON_BinaryArchive* a1) => default;
  public static int ON_BrepVertexArray_m_capacity(ON_BrepVertexArray* a0) => default;
  public static int ON_BrepVertexArray_m_count(ON_BrepVertexArray* a0) => default;
  public static int ON_Color_Blue(System.IntPtr a0) => default;
  public static int ON_Color_Blue(void* a0) => default;
  public static int ON_Color_Green(System.IntPtr a0) => default;
  public static int ON_Color_Green(void* a0) => default;
  public static int ON_Color_Red(System.IntPtr a0) => default;
  public static int ON_Color_Red(void* a0) => default;
  public static bool ON_CurveTreeNode_AdjustParameter(ON_CurveTreeNode* a0) => default;
  public static ON_CurveTreeNode* ON_CurveTreeNode_Construct(ON_CurveTreeNode* a0) => a0;
  public static void ON_CurveTreeNode_Delete(void* a0, int a1) { }
  public static void ON_CurveTreeNode_Destruct(ON_CurveTreeNode* a0) { }
  public static bool ON_CurveTreeNode_IsFartherThan3dPoint(ON_CurveTreeNode* a0, double a1, ON_3dPoint* a2) => default;
  public static bool ON_CurveTreeNode_IsFartherThanCurveTreeNode(ON_CurveTreeNode* a0, double a1, ON_CurveTreeNode* a2) => default;
  public static bool ON_CurveTreeNode_IsFartherThanSurfaceTreeNode(ON_CurveTreeNode* a0, double a1, ON_SurfaceTreeNode* a2) => default;
  public static bool ON_CurveTreeNode_IsValid(ON_CurveTreeNode* a0, ON_TextLog* a1, int a2, int a3, ON_Curve* a4) => default;
  public static bool ON_CurveTreeNode_IsValid(ON_CurveTreeNode* a0, ON_TextLog* a1, int a2, int a3, void* a4) => default;
  public static bool ON_CurveTreeNode_IsValid(ON_CurveTreeNode* a0, void* a1, int a2, int a3, void* a4) => default;
  public static double ON_CurveTreeNode_MaximumDistanceUpperBound3dPoint(ON_CurveTreeNode* a0, ON_3dPoint a1) => default;
  public static double ON_CurveTreeNode_MaximumDistanceUpperBoundCurveTreeNode(ON_CurveTreeNode* a0, ON_CurveTreeNode* a1) => default;
  public static double ON_CurveTreeNode_MinimumDistanceLowerBound(ON_CurveTreeNode* a0, ON_CurveTreeNode* a1) => default;
  public static double ON_CurveTreeNode_MinimumDistanceLowerBound3dPoint(ON_CurveTreeNode* a0, ON_3dPoint a1) => default;
  public static double ON_CurveTreeNode_MinimumDistanceUpperBound3dPoint(ON_CurveTreeNode* a0, ON_3dPoint a1) => default;
  public static double ON_CurveTreeNode_MinimumDistanceUpperBoundCurveTreeNode(ON_CurveTreeNode* a0, ON_CurveTreeNode* a1) => default;
  public static double ON_CurveTreeNode_MinimumDistanceUpperBoundSurfaceTreeNode(ON_CurveTreeNode* a0, ON_SurfaceTreeNode* a1) => default;
  public static bool ON_CurveTreeNode_Split(ON_CurveTreeNode* a0, double a1, ON_CurveTreeNode* a2, ON_CurveTreeNode* a3) => default;
  public static bool ON_Curve_AreaMassProperties(ON_Curve* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_MassProperties* a3, bool a4, bool a5, bool a6, bool a7, double a8, double a9) => default;
  public static bool ON_Curve_Ev1Der(ON_Curve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, int a4, void* a5) => default;
  public static bool ON_Curve_Ev2Der(ON_Curve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, ON_3dVector* a4, int a5, void* a6) => default;
  public static bool ON_Curve_EvCurvature(ON_Curve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, ON_3dVector* a4, int a5, void* a6) => default;
  public static bool ON_Curve_EvPoint(ON_Curve* a0, double a1, ON_3dPoint* a2, int a3, void* a4) => default;
  public static bool ON_Curve_EvTangent(ON_Curve* a0, double a1, ON_3dPoint* a2, ON_3dVector* a3, int a4, void* a5) => default;
  public static bool ON_Curve_FrameAt(ON_Curve* a0, double a1, ON_Plane* a2) => default;
  public static int ON_Curve_IntersectCurve(ON_Curve* a0, ON_Curve* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6) => default;
  public static int ON_Curve_IntersectCurve(ON_Curve* a0, ON_Curve* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, void* a6) => default;
  public static int ON_Curve_IntersectCurve(ON_Curve* a0, ON_Curve* a1, NativeIntersectionEvents* a2, double a3, double a4, void* a5, void* a6) => default;
  public static int ON_Curve_IntersectSurface(ON_Curve* a0, ON_Surface* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6, ON_Interval* a7) => default;
  public static int ON_Curve_IntersectSurface(ON_Curve* a0, ON_Surface* a1, NativeIntersectionEvents* a2, double a3, double a4, ON_Interval* a5, ON_Interval* a6, void* a7) => default;
  public static bool ON_Curve_IsClosable(ON_Curve* a0, double a1, double a2, double a3) => default;
  public static bool ON_Curve_LengthMassProperties(ON_Curve* a0, ON_MassProperties* a1, bool a2, bool a3, bool a4, bool a5, double a6, double a7) => default;
  public static void ON_Delete(void* a0, int a1) { }
  public static double ON_Font_AscentRatio(ON_Font* a0) => default;
  public static ON_Font* ON_Font_Cast(System.IntPtr a0) => default;
  public static ON_Font* ON_Font_Cast(void* a0) => default;
  public static ON_Font* ON_Font_ConstCast(System.IntPtr a0) => default;
  public static ON_Font* ON_Font_ConstCast(void* a0) => default;
  public static int* ON_Font_Currentm_metrics_charGet() => default;
  public static void ON_Font_Defaults(ON_Font* a0) { }
  /// <summary>
  /// Returns a0 itself, so the caller's duplicate and the original are the same font. In openNURBS,
  /// Duplicate allocates a new, separate copy.
  /// </summary>
  public static ON_Font* ON_Font_Duplicate(ON_Font* a0) => a0;
  public static char* ON_Font_FontFaceName(ON_Font* a0) => default;
  public static int ON_Font_FontIndex(ON_Font* a0) => default;
  public static char* ON_Font_FontName(ON_Font* a0) => default;
  public static int ON_Font_FontWeight(ON_Font* a0) => default;
  public static int ON_Font_HeightOfI(ON_Font* a0) => default;
  public static int ON_Font_HeightOfLinefeed(ON_Font* a0) => default;
  public static bool ON_Font_IsBold(ON_Font* a0) => default;
  public static bool ON_Font_IsItalic(ON_Font* a0) => default;
  public static double ON_Font_LinefeedRatio(ON_Font* a0) => default;
  /// <summary>
  /// Leaves the font at a0 untouched, so ON_Font_IsBold above still returns false. The real setter
  /// changes the bold state that the getter reads back.
  /// </summary>
  public static void ON_Font_SetBold(ON_Font* a0, bool a1) { }
  /// <summary>
  /// Neither writes a0-&gt;m_font_index nor changes ON_Font_FontIndex above, which returns 0
  /// regardless. The real setter stores the index that the getter then returns.
  /// </summary>
  public static void ON_Font_SetFontIndex(ON_Font* a0, int a1) { }
  /// <summary>
  /// a0-&gt;m_font_weight is not written, and ON_Font_FontWeight keeps returning 0, where the real
  /// setter stores the weight that getter reads.
  /// </summary>
  public static void ON_Font_SetFontWeight(ON_Font* a0, int a1) { }
  /// <summary>
  /// a0-&gt;m_font_italic is left as it was, and ON_Font_IsItalic still gives false, where the real
  /// setter changes what that getter reports.
  /// </summary>
  public static void ON_Font_SetIsItalic(ON_Font* a0, bool a1) { }
  /// <summary>
  /// a0-&gt;m_linefeed_ratio is not written, so ON_Font_LinefeedRatio above stays 0, where the real
  /// setter stores the ratio that getter returns.
  /// </summary>
  public static void ON_Font_SetLinefeedRatio(ON_Font* a0, double a1) { }
  public static char* ON_Font_m_font_name_Get(ON_Font* a0) => default;
  public static bool ON_InstanceDefinition_InUse(CRhinoInstanceDefinition* a0, int a1) => default;
  public static int ON_InstanceDefinition_Index(CRhinoInstanceDefinition* a0) => default;
  public static bool ON_InstanceDefinition_IsDeleted(CRhinoInstanceDefinition* a0) => default;
  public static bool ON_InstanceDefinition_IsReference(CRhinoInstanceDefinition* a0) => default;
  public static bool ON_InstanceDefinition_IsTenuous(CRhinoInstanceDefinition* a0) => default;
  public static int ON_InstanceDefinition_ObjectCount(CRhinoInstanceDefinition* a0) => default;
  public static int ON_InstanceDefinition_UsesDefinition(CRhinoInstanceDefinition* a0, int a1) => default;
  public static bool ON_InstanceDefinition_UsesLayer(CRhinoInstanceDefinition* a0, int a1) => default;
  public static bool ON_InstanceDefinition_UsesLinetype(CRhinoInstanceDefinition* a0, int a1) => default;
  public static int ON_Layer_IgesLevel(ON_Layer* a0) => default;
  public static bool ON_Layer_IsVisible(ON_Layer* a0) => default;
  public static bool ON_Layer_IsVisibleAndLocked(ON_Layer* a0) => default;
  public static bool ON_Layer_IsVisibleAndNotLocked(ON_Layer* a0) => default;
  public static int ON_Layer_LinetypeIndex(ON_Layer* a0) => default;
  public static double ON_Layer_PlotWeight(ON_Layer* a0) => default;
  public static int ON_Layer_RenderMaterialIndex(ON_Layer* a0) => default;
  public static bool ON_Leader2_GetArrowHeadDirection(ON_Leader2* a0, ON_2dVector* a1) => default;
  public static bool ON_Leader2_GetArrowHeadTip(ON_Leader2* a0, ON_2dPoint* a1) => default;
  public static double ON_Light_Attenuation(ON_Light* a0, double a1) => default;
  public static ON.coordinate_system ON_Light_CoordinateSystem(ON_Light* a0) => default;
  public static bool ON_Light_GetLightXform(ON_Light* a0, ON_Viewport* a1, ON.coordinate_system a2, ON_Xform* a3) => default;
  public static double ON_Light_HotSpot(ON_Light* a0) => default;
  public static double ON_Light_Intensity(ON_Light* a0) => default;
  public static bool ON_Light_IsDirectionalLight(ON_Light* a0) => default;
  public static bool ON_Light_IsEnabled(ON_Light* a0) => default;
  public static bool ON_Light_IsLinearLight(ON_Light* a0) => default;
  public static bool ON_Light_IsPointLight(ON_Light* a0) => default;
  public static bool ON_Light_IsRectangularLight(ON_Light* a0) => default;
  public static bool ON_Light_IsSpotLight(ON_Light* a0) => default;
  public static ON_Light* ON_Light_Light(CRhinoLight* a0) => default;
  public static int ON_Light_LightIndex(ON_Light* a0) => default;
  public static System.IntPtr ON_Light_LightName(ON_Light* a0) => default;
  public static double ON_Light_PowerCandela(ON_Light* a0) => default;
  public static double ON_Light_PowerLumens(ON_Light* a0) => default;
  public static double ON_Light_PowerWatts(ON_Light* a0) => default;
  public static double ON_Light_ShadowIntensity(ON_Light* a0) => default;
  public static double ON_Light_SpotAngleDegrees(ON_Light* a0) => default;
  public static double ON_Light_SpotAngleRadians(ON_Light* a0) => default;
  public static double ON_Light_SpotExponent(ON_Light* a0) => default;
  public static int ON_Light_Style(ON_Light* a0) => default;
  public static double ON_Linetype_PatternLength(ON_Linetype* a0) => default;
  public static int ON_Linetype_SegmentCount(ON_Linetype* a0) => default;
  public static ON_LinetypeSegmentArray* ON_Linetype_Segments(ON_Linetype* a0) => default;
  public static int ON_Material_CompareProperties(ON_Material* a0, ON_Material* a1) => default;
  public static bool ON_Material_EqualsMethod(ON_Material* a0, ON_Material* a1) => default;
  public static bool ON_Material_IsShared(ON_Material* a0) => default;
  public static double ON_Material_Shine(ON_Material* a0) => default;
  public static double ON_Material_Transparency(ON_Material* a0) => default;
  public static _GUID* ON_ModelComponent_Id(ON_ModelComponent* a0) => default;
  public static _GUID* ON_ModelComponent_Id_Get(ON_ModelComponent* a0) => default;
  public static int ON_ModelComponent_Index(ON_ModelComponent* a0) => default;
  public static int ON_ModelComponent_Index_Get(ON_ModelComponent* a0) => default;
  public static bool ON_ModelComponent_IsDeleted(ON_ModelComponent* a0) => default;
  public static bool ON_ModelComponent_IsLocked(ON_ModelComponent* a0) => default;
  public static bool ON_ModelComponent_IsReference(ON_ModelComponent* a0) => default;
  public static char* ON_ModelComponent_Name(ON_ModelComponent* a0) => default;
  public static char* ON_ModelComponent_Name_Get(ON_ModelComponent* a0) => default;
  public static _GUID* ON_ModelComponent_ParentId(ON_ModelComponent* a0) => default;
  public static int ON_MorphControl_CVCount(ON_MorphControl* a0) => default;
  public static int ON_MorphControl_CVCount(ON_MorphControl* a0, int a1) => default;
  public static bool ON_MorphControl_GetCageMorph(ON_MorphControl* a0, ON_CageMorph* a1) => default;
  public static bool ON_MorphControl_IsIdentity(ON_MorphControl* a0, ON_BoundingBox* a1) => default;
  public static bool ON_MorphControl_IsRational(ON_MorphControl* a0) => default;
  public static int ON_MorphControl_Order(ON_MorphControl* a0, int a1) => default;
  public static void* ON_New(int a0) => default;
  public static int ON_NurbsCage_CVCount(ON_NurbsCage* a0) => default;
  public static int ON_NurbsCage_CVCount(ON_NurbsCage* a0, int a1) => default;
  public static int ON_NurbsCage_CVSize(ON_NurbsCage* a0) => default;
  public static ON.point_style ON_NurbsCage_CVStyle(ON_NurbsCage* a0) => default;
  public static int ON_NurbsCage_Degree(ON_NurbsCage* a0, int a1) => default;
  public static bool ON_NurbsCage_GetCV(ON_NurbsCage* a0, int a1, int a2, int a3, ON_3dPoint* a4) => default;
  public static bool ON_NurbsCage_GetCV(ON_NurbsCage* a0, int a1, int a2, int a3, ON_4dPoint* a4) => default;
  public static double ON_NurbsCage_GrevilleAbcissa(ON_NurbsCage* a0, int a1, int a2) => default;
  public static bool ON_NurbsCage_IsClosed(ON_NurbsCage* a0, int a1) => default;
  public static bool ON_NurbsCage_IsParallelogram(ON_NurbsCage* a0, double a1) => default;
  public static bool ON_NurbsCage_IsPeriodic(ON_NurbsCage* a0, int a1) => default;
  public static bool ON_NurbsCage_IsRational(ON_NurbsCage* a0) => default;
  public static bool ON_NurbsCage_IsSingular(ON_NurbsCage* a0, int a1) => default;
  public static double ON_NurbsCage_Knot(ON_NurbsCage* a0, int a1, int a2) => default;
  public static int ON_NurbsCage_KnotCount(ON_NurbsCage* a0, int a1) => default;
  public static int ON_NurbsCage_Order(ON_NurbsCage* a0, int a1) => default;
  public static double ON_NurbsCage_Weight(ON_NurbsCage* a0, int a1, int a2, int a3) => default;
  public static void ON_OrdinateDimension2_CalcKinkPoints(ON_OrdinateDimension2* a0, ON_2dPoint a1, ON_2dPoint a2, int a3, double a4, ON_2dPoint* a5, ON_2dPoint* a6) { }
  public static char* ON_OrdinateDimension2_DefaultText() => default;
  public static int ON_OrdinateDimension2_GetDirection(ON_OrdinateDimension2* a0) => default;
  public static int ON_OrdinateDimension2_GetImpliedDirection(ON_OrdinateDimension2* a0) => default;
  public static double ON_OrdinateDimension2_GetKinkOffset(ON_OrdinateDimension2* a0, int a1) => default;
  public static int ON_OrdinateDimension2_StyleIndex(ON_OrdinateDimension2* a0) => default;
  public static bool ON_PointCloud_HasPlane(ON_PointCloud* a0) => default;
  public static bool ON_PointCloud_HasPointColors(ON_PointCloud* a0) => default;
  public static bool ON_PointCloud_HasPointNormals(ON_PointCloud* a0) => default;
  public static int ON_PointCloud_HiddenPointCount(ON_PointCloud* a0) => default;
  public static bool ON_PointCloud_IsOrdered(ON_PointCloud* a0) => default;
  public static int ON_PointCloud_PointCount(ON_PointCloud* a0) => default;
  public static bool ON_PointCloud_PointIsHidden(ON_PointCloud* a0, int a1) => default;
  public static char* ON_RadialDimension2_DefaultDiameterText() => default;
  public static char* ON_RadialDimension2_DefaultRadiusText() => default;
  public static bool ON_RadialDimension2_GetArrowHeadDirection(ON_RadialDimension2* a0, ON_2dVector* a1) => default;
  public static bool ON_RadialDimension2_GetArrowHeadTip(ON_RadialDimension2* a0, ON_2dPoint* a1) => default;
  public static int ON_RadialDimension2_StyleIndex(ON_RadialDimension2* a0) => default;
  public static void ON_RayShooter_delete2(ON_RayShooter* a0) { }
  public static ON_RayShooter* ON_RayShooter_new1(ON_RayShooter* a0) => a0;
  public static ON_RayShooter* ON_RayShooter_new1(ON_RayShooter* a0, ON_RayShooter* a1) => a0;
  public static bool ON_RevSurface_IsConical(ON_RevSurface* a0, ON_Cone* a1, double a2) => default;
  public static bool ON_RevSurface_IsConical(ON_RevSurface* a0, void* a1, double a2) => default;
  public static bool ON_RevSurface_IsCylindrical(ON_RevSurface* a0, ON_Cylinder* a1, double a2) => default;
  public static bool ON_RevSurface_IsCylindrical(ON_RevSurface* a0, void* a1, double a2) => default;
  public static bool ON_RevSurface_IsSpherical(ON_RevSurface* a0, ON_Sphere* a1, double a2) => default;
  public static bool ON_RevSurface_IsSpherical(ON_RevSurface* a0, void* a1, double a2) => default;
  public static ON_RevSurface* ON_RevSurface_New() => default;
  public static ON_RevSurface* ON_RevSurface_New(ON_RevSurface* a0) => a0;
  public static void* ON_String_wString(System.IntPtr a0) => default;
  public static void* ON_String_wString(void* a0) => a0;
  public static bool ON_SurfaceTreeNode_AdjustParameter(ON_SurfaceTreeNode* a0) => default;
  public static bool ON_SurfaceTreeNode_IsFartherThan(ON_SurfaceTreeNode* a0, double a1, ON_CurveTreeNode* a2) => default;
  public static bool ON_SurfaceTreeNode_IsNearSingularity(ON_SurfaceTreeNode* a0, double a1, double a2) => default;
  public static bool ON_SurfaceTreeNode_IsValid1(ON_SurfaceTreeNode* a0, ON_TextLog* a1, int a2, int a3, ON_Surface* a4) => default;
  public static bool ON_SurfaceTreeNode_IsValid1(ON_SurfaceTreeNode* a0, ON_TextLog* a1, int a2, int a3, void* a4) => default;
  public static bool ON_SurfaceTreeNode_IsValid1(ON_SurfaceTreeNode* a0, void* a1, int a2, int a3, void* a4) => default;
  public static double ON_SurfaceTreeNode_MinimumDistanceLowerBound1(ON_SurfaceTreeNode* a0, ON_3dPoint a1) => default;
  public static double ON_SurfaceTreeNode_MinimumDistanceLowerBound1(ON_SurfaceTreeNode* a0, ON_CurveTreeNode* a1) => default;
  public static double ON_SurfaceTreeNode_MinimumDistanceLowerBound1(ON_SurfaceTreeNode* a0, ON_SurfaceTreeNode* a1) => default;
  public static double ON_SurfaceTreeNode_MinimumDistanceUpperBound1(ON_SurfaceTreeNode* a0, ON_3dPoint a1) => default;
  public static double ON_SurfaceTreeNode_MinimumDistanceUpperBound1(ON_SurfaceTreeNode* a0, ON_CurveTreeNode* a1) => default;
  public static double ON_SurfaceTreeNode_MinimumDistanceUpperBound1(ON_SurfaceTreeNode* a0, ON_SurfaceTreeNode* a1) => default;
  public static bool ON_SurfaceTreeNode_Split1(ON_SurfaceTreeNode* a0, int a1, double a2, ON_SurfaceTreeNode* a3, ON_SurfaceTreeNode* a4) => default;
  public static int ON_SurfaceTreeNode_SplitDir(ON_SurfaceTreeNode* a0) => default;
  public static void ON_SurfaceTreeNode_delete2(ON_SurfaceTreeNode* a0) { }
  public static ON_SurfaceTreeNode* ON_SurfaceTreeNode_new1(ON_SurfaceTreeNode* a0) => a0;
  public static bool ON_SurfaceTree_IsValid1(ON_SurfaceTree* a0, ON_TextLog* a1, ON_Surface* a2) => default;
  public static bool ON_SurfaceTree_IsValid1(ON_SurfaceTree* a0, ON_TextLog* a1, void* a2) => default;
  public static bool ON_SurfaceTree_IsValid1(ON_SurfaceTree* a0, void* a1, void* a2) => default;
  public static int ON_TextureMapping_EvaluateBoxMapping__SWIG_0(ON_TextureMapping* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_3dPoint* a3) => default;
  public static int ON_TextureMapping_EvaluateBrepMapping__SWIG_1(ON_TextureMapping* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_Brep* a3, ON_3dPoint* a4) => default;
  public static int ON_TextureMapping_EvaluateCylinderMapping__SWIG_0(ON_TextureMapping* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_3dPoint* a3) => default;
  public static int ON_TextureMapping_EvaluateMeshMapping__SWIG_0(ON_TextureMapping* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_Mesh* a3, ON_3dPoint* a4) => default;
  public static int ON_TextureMapping_EvaluatePlaneMapping__SWIG_0(ON_TextureMapping* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_3dPoint* a3) => default;
  public static int ON_TextureMapping_EvaluateSphereMapping__SWIG_0(ON_TextureMapping* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_3dPoint* a3) => default;
  public static int ON_TextureMapping_EvaluateSurfaceMapping__SWIG_0(ON_TextureMapping* a0, ON_3dPoint* a1, ON_3dVector* a2, ON_Surface* a3, ON_3dPoint* a4) => default;
  public static bool ON_TextureMapping_GetMappingBox(ON_TextureMapping* a0, ON_Plane* a1, ON_Interval* a2, ON_Interval* a3, ON_Interval* a4) => default;
  public static bool ON_TextureMapping_GetMappingCylinder(ON_TextureMapping* a0, ON_Cylinder* a1) => default;
  public static bool ON_TextureMapping_GetMappingPlane(ON_TextureMapping* a0, ON_Plane* a1, ON_Interval* a2, ON_Interval* a3, ON_Interval* a4) => default;
  public static bool ON_TextureMapping_GetMappingSphere(ON_TextureMapping* a0, ON_Sphere* a1) => default;
  public static bool ON_TextureMapping_GetTextureCoordinates__SWIG_0(ON_TextureMapping* a0, ON_Mesh* a1, BlockRecord31* a2, ON_Xform* a3, bool a4, NativeIntArray* a5) => default;
  public static bool ON_TextureMapping_GetTextureCoordinates__SWIG_0(ON_TextureMapping* a0, ON_Mesh* a1, BlockRecord31* a2, ON_Xform* a3, bool a4, void* a5) => default;
  public static bool ON_TextureMapping_GetTextureCoordinates__SWIG_0(ON_TextureMapping* a0, ON_Mesh* a1, BlockRecord31* a2, void* a3, bool a4, void* a5) => default;
  public static bool ON_TextureMapping_GetTextureCoordinates__SWIG_1(ON_TextureMapping* a0, ON_Mesh* a1, BlockRecord37* a2, ON_Xform* a3, bool a4, NativeIntArray* a5) => default;
  public static bool ON_TextureMapping_GetTextureCoordinates__SWIG_1(ON_TextureMapping* a0, ON_Mesh* a1, BlockRecord37* a2, ON_Xform* a3, bool a4, void* a5) => default;
  public static bool ON_TextureMapping_GetTextureCoordinates__SWIG_1(ON_TextureMapping* a0, ON_Mesh* a1, BlockRecord37* a2, void* a3, bool a4, void* a5) => default;
  public static bool ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_0(ON_TextureMapping* a0, ON_MappingTag* a1, ON_Xform* a2) => default;
  public static bool ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_0(ON_TextureMapping* a0, ON_MappingTag* a1, void* a2) => default;
  public static bool ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_1(ON_TextureMapping* a0, ON_Mesh* a1, ON_Xform* a2) => default;
  public static bool ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_1(ON_TextureMapping* a0, ON_Mesh* a1, void* a2) => default;
  public static bool ON_TextureMapping_IsPeriodic(ON_TextureMapping* a0) => default;
  public static uint ON_TextureMapping_MappingCRC(ON_TextureMapping* a0) => default;
  public static bool ON_TextureMapping_RequiresVertexNormals(ON_TextureMapping* a0) => default;
  public static int ON_Texture_Compare(ON_Texture* a0, ON_Texture* a1) => default;
  public static bool ON_Viewport_ClipModXformIsIdentity(ON_Viewport* a0) => default;
  public static double ON_Viewport_FrustumBottom(ON_Viewport* a0) => default;
  public static double ON_Viewport_FrustumFar(ON_Viewport* a0) => default;
  public static double ON_Viewport_FrustumLeft(ON_Viewport* a0) => default;
  public static double ON_Viewport_FrustumNear(ON_Viewport* a0) => default;
  public static double ON_Viewport_FrustumRight(ON_Viewport* a0) => default;
  public static double ON_Viewport_FrustumTop(ON_Viewport* a0) => default;
  public static bool ON_Viewport_GetCameraExtents(ON_Viewport* a0, System.IntPtr a1, double a2, ON_BoundingBox* a3, int a4) => default;
  public static bool ON_Viewport_GetCameraExtents(ON_Viewport* a0, void* a1, double a2, ON_BoundingBox* a3, int a4) => default;
  public static bool ON_Viewport_GetCameraExtents2(ON_Viewport* a0, ON_BoundingBox* a1, ON_BoundingBox* a2, int a3) => default;
  public static bool ON_Viewport_GetCameraFrame(ON_Viewport* a0, System.IntPtr a1, System.IntPtr a2, System.IntPtr a3, System.IntPtr a4) => default;
  public static bool ON_Viewport_GetCameraFrame(ON_Viewport* a0, void* a1, void* a2, void* a3, void* a4) => default;
  public static bool ON_Viewport_GetDollyCameraVector(ON_Viewport* a0, int a1, int a2, int a3, int a4, double a5, System.IntPtr a6) => default;
  public static bool ON_Viewport_GetDollyCameraVector(ON_Viewport* a0, int a1, int a2, int a3, int a4, double a5, void* a6) => default;
  public static bool ON_Viewport_GetFarPlane2(ON_Viewport* a0, ON_Plane* a1) => default;
  public static bool ON_Viewport_GetFarRect(ON_Viewport* a0, System.IntPtr a1, System.IntPtr a2, System.IntPtr a3, System.IntPtr a4) => default;
  public static bool ON_Viewport_GetFarRect(ON_Viewport* a0, void* a1, void* a2, void* a3, void* a4) => default;
  public static bool ON_Viewport_GetFrustumBottomPlane2(ON_Viewport* a0, ON_Plane* a1) => default;
  public static bool ON_Viewport_GetFrustumCenter(ON_Viewport* a0, System.IntPtr a1) => default;
  public static bool ON_Viewport_GetFrustumCenter(ON_Viewport* a0, void* a1) => default;
  public static bool ON_Viewport_GetFrustumLeftPlane2(ON_Viewport* a0, ON_Plane* a1) => default;
  public static bool ON_Viewport_GetFrustumLine(ON_Viewport* a0, double a1, double a2, ON_Line* a3) => default;
  public static bool ON_Viewport_GetFrustumRightPlane2(ON_Viewport* a0, ON_Plane* a1) => default;
  public static bool ON_Viewport_GetFrustumTopPlane2(ON_Viewport* a0, ON_Plane* a1) => default;
  public static bool ON_Viewport_GetNearPlane2(ON_Viewport* a0, ON_Plane* a1) => default;
  public static bool ON_Viewport_GetNearRect(ON_Viewport* a0, System.IntPtr a1, System.IntPtr a2, System.IntPtr a3, System.IntPtr a4) => default;
  public static bool ON_Viewport_GetNearRect(ON_Viewport* a0, void* a1, void* a2, void* a3, void* a4) => default;
  public static bool ON_Viewport_GetXform(ON_Viewport* a0, int a1, int a2, ON_Xform* a3) => default;
  public static bool ON_Viewport_IsValidCamera(ON_Viewport* a0) => default;
  public static bool ON_Viewport_IsValidFrustum(ON_Viewport* a0) => default;
  public static double ON_Viewport_PerspectiveMinNearDist(ON_Viewport* a0) => default;
  public static double ON_Viewport_PerspectiveMinNearOverFar(ON_Viewport* a0) => default;
  public static IOn.view_projection ON_Viewport_Projection(ON_Viewport* a0) => default;
  public static CRhinoZBuffer* ON_alloc_size(int a0) => default;
  public static void ON_free(CRhinoDigitizerManager* a0, int a1) { }
  public static void ON_free(CRhinoZBuffer* a0, int a1) { }
  public static System.IntPtr ON_wString_Array(System.IntPtr a0) => a0;
  public static char* ON_wString_Pointer(System.IntPtr a0) => default;
  public static char* ON_wString_Pointer(void* a0) => default;
  /// <summary>
  /// Frees nothing for a0. A C++ operator delete would return the loft arguments' storage.
  /// </summary>
  public static void OperatorDelete(CArgsRhinoLoft* a0, ulong a1) { }
  public static void OperatorDelete(CRhinoLoftCurve* a0, ulong a1) { }
  /// <summary>
  /// Returns null whatever size a0 asks for. A C++ operator new would return that many bytes or
  /// throw, never null.
  /// </summary>
  public static void* OperatorNew(ulong a0) => default;
  public static int RHC_RhinoInstanceDefinitionTable_InstanceDefinitionCount(CRhinoInstanceDefinitionTable* a0) => default;
  public static void RHC_delete_CRhinoInstanceObjectPiece(CRhinoInstanceObjectPiece* a0) { }
  public static CRhinoInstanceObjectPiece* RHC_new_CRhinoInstanceObjectPiece(CRhinoInstanceObjectPiece* a0) => a0;
  public static CRhinoInstanceObjectPiece* RHC_new_CRhinoInstanceObjectPiece(CRhinoInstanceObjectPiece* a0, CRhinoInstanceObjectPiece* a1) => a0;
  public static void* RhinoApp() => default;
  public static CRhRhinoExpiredMessage* RhinoExpiredMessageFromSerialNumber(int a0) => default;
  public static MIROZO.UI.RhinoExpired.RuntimeMode RhinoExpiredMessageRuntimeMode(CRhRhinoExpiredMessage* a0) => default;
  public static RhinoNativeReplaceColorDialog* RhinoNativeReplaceColorDialog_RhinoNativeReplaceColorDialog(RhinoNativeReplaceColorDialog* a0, MRhinoReplaceColorDialog a1) => a0;
  public static void* RhinoUiScaleLocalizedFonts() => default;
  public static void* RhinoUiToolBarManager() => default;
  public static CRhinoDisplayPipeline* RhinoView_GetDisplayPipeline(CRhinoView* a0) => default;
  public static CRhinoViewport* RhinoView_GetViewport(CRhinoView* a0) => default;
  public static void RhinoView_SetRedrawDisplayHint(CRhinoView* a0, uint a1) { }
  public static void* RhinoView_gethWnd(CRhinoView* a0) => default;
  public static void* Rhino_RhinoApp() => default;
  public static bool g_InShutDown;
  /// <summary>
  /// Empty: the block at a0 is not released, which a C++ operator delete would do.
  /// </summary>
  public static void operator_delete(void* a0, ulong a1) { }
  /// <summary>
  /// Gives a null pointer for any size. A C++ operator new either supplies the storage or throws.
  /// </summary>
  public static void* operator_new(ulong a0) => default;
}
public unsafe partial class glext
{
  public static int g_nMajor;
  public static int g_nMinor;
}
}
namespace MIROZO { public unsafe partial class NativeMethods { 
  public static void MRhinoAnnotationObject_DrawArrowHead(global::CRhinoAnnotationObject* a0, global::ON_2dVector a1, global::ON_2dPoint a2, global::CRhinoDisplayPipeline* a3, int a4) { }
  public static bool MRhinoAnnotationObject_GetArrowHeadCorners2d(global::CRhinoAnnotationObject* a0, global::ON_2dVector a1, global::ON_2dPoint a2, global::C2dPointArray* a3, int a4) => default;
  public static bool MRhinoAnnotationObject_GetArrowHeadCorners(global::CRhinoAnnotationObject* a0, global::ON_2dVector a1, global::ON_2dPoint a2, global::C3dPointArray* a3, int a4) => default;
} }
namespace MIROZO { public unsafe partial class Module1 { 
  public static System.Guid CopyFromON_UUID(void* a0) => default;
  public static double nbl(global::ON_SurfaceLeafBox* a0, global::MIROZO.OpenNURBS.ON_3dPoint* a1) => default;
  public static bool nbk(global::ON_SurfaceLeafBox* a0, double a1, global::MIROZO.OpenNURBS.ON_3dPoint* a2) => default;
  public static bool naf(global::ON_BezierCage* a0, int a1, int a2, int a3, global::MIROZO.OpenNURBS.ON_3dPoint* a4) => default;
} }
namespace MIROZO { public unsafe partial class UnsafeNativeMethods { 
  public static char* ON_wString_Array(void* a0) => default;
} }
namespace MIROZO { public static unsafe partial class Native1 { public static unsafe partial class NativeFunctions_14 { 
  public static void CNativeMouseCallback_Enable_1(global::CNativeMouseCallback* a0, bool a1, global::MIROZO.Rhino.MRhinoMouseCallback a2) { }
}} }
namespace MIROZO { public unsafe partial class Module1 { 
  public static global::ON_PlaneSurface* CRhinoClippingPlaneObject__PlaneSurface(global::CRhinoClippingPlaneObject* a0) => default;
  public static void plp() { }
  public static void plq() { }
  public static System.Guid Uuid() => default;
  public static void _InternalDispose_np() { }
  public static void _InternalDispose() { }
  public static void puf() { }
  public static void pug() { }
  public static void plt() { }
  public static void plu() { }
  public static int OnTextLog_IndentSize(global::ON_TextLog* a0) => default;
  public static void PrintString(string a0) { }
  public static void OnTextLog_RightShiftOperator(global::ON_TextLog* a0, global::ON_Xform* a1) { }
  public static void OnTextLog_RightShiftOperator(global::ON_TextLog* a0, global::ON_3dVector* a1) { }
  public static void OnTextLog_RightShiftOperator(global::ON_TextLog* a0, global::ON_2dVector* a1) { }
  public static void OnTextLog_RightShiftOperator(global::ON_TextLog* a0, global::ON_4dPoint* a1) { }
  public static void OnTextLog_RightShiftOperator(global::ON_TextLog* a0, global::MIROZO.OpenNURBS.ON_3dPoint* a1) { }
  public static void OnTextLog_RightShiftOperator(global::ON_TextLog* a0, global::ON_2dPoint* a1) { }
  public static void OnTextLog_RightShiftOperatordouble(global::ON_TextLog* a0, double a1) { }
  public static void OnTextLog_RightShiftOperatorfloat(global::ON_TextLog* a0, float a1) { }
  public static void OnTextLog_RightShiftOperatorint(global::ON_TextLog* a0, int a1) { }
  public static void OnTextLog_RightShiftOperatorshort(global::ON_TextLog* a0, short a1) { }
  public static void OnTextLog_RightShiftOperatorchar(global::ON_TextLog* a0, sbyte a1) { }
  public static void dispose() { }
  public static void finalize() { }
  public static global::ON_MappingChannel* new_OnMappingChannel() => default;
  public static global::ON_MappingRef* new_OnMappingRef() => default;
  public static global::ON_MappingRef* new_OnMappingRef(global::ON_MappingRef* a0) => default;
  public static bool OnEvaluator_FiniteDomain(global::ON_Evaluator* a0) => default;
  public static bool OnEvaluator_Periodic(global::ON_Evaluator* a0, int a1) => default;
  public static void delete_OnMappingChannel(global::ON_MappingChannel* a0) { }
  public static void OnMappingRef_destructor(global::ON_MappingRef* a0) { }
  public static void delete_OnMappingRef(global::ON_MappingRef* a0) { }
  public static int OnMappingChannel_Compare(global::ON_MappingChannel* a0, global::ON_MappingChannel* a1) => default;
  public static bool OnMappingChannel_Write(global::ON_MappingChannel* a0, global::ON_BinaryArchive* a1) => default;
  public static int OnMappingRef_Compare(global::ON_MappingRef* a0, global::ON_MappingRef* a1) => default;
  public static bool OnMappingRef_Write(global::ON_MappingRef* a0, global::ON_BinaryArchive* a1) => default;
  public static void plz() { }
  public static void pma() { }
  public static void pje() { }
  public static void pjf() { }
  public static void DisposeManaged() { }
  public static void DisposeUnmanaged() { }
  public static void pmb() { }
  public static void pmc() { }
  public static void pfn() { }
  public static void pfo() { }
  public static void qnk() { }
  public static void qnl() { }
  public static global::ON_Sum* new_OnSum() => default;
  public static void delete_OnSum(global::ON_Sum* a0) { }
  public static global::CNativeSdkRenderViewWnd* NativeNew(int a0) => default;
  public static global::CNativeSdkRenderViewWnd* MIROZOSdkRenderViewWnd_InternalNew(global::CNativeSdkRenderViewWnd* a0, global::CRhinoSdkRenderFrame* a1, global::MIROZO.Rhino.MRhinoSdkRenderViewWnd a2) => default;
  public static void NativeUnwindDelete(global::CNativeSdkRenderViewWnd* a0) { }
  public static void OnSum_AdditionAssignment(global::ON_Sum* a0, double a1) { }
  public static void OnSum_SubtractionAssignment(global::ON_Sum* a0, double a1) { }
  public static global::ON_3dmView* MIROZOSdkRenderViewWnd_View(global::CRhinoSdkRenderViewWnd* a0) => default;
  public static int OnSum_SummandCount(global::ON_Sum* a0) => default;
  public static bool MIROZOSdkRenderViewWnd_DrawWiresInDIB(global::CRhinoSdkRenderViewWnd* a0, global::CRhinoDib* a1, bool a2) => default;
  public static void pvf() { }
  public static void pvg() { }
  public static void pus() { }
  public static void put() { }
  public static bool IRhinoObjRef_EqualityOperator(global::MIROZO.Rhino.CRhinoObjRef* a0, global::MIROZO.Rhino.CRhinoObjRef* a1) => default;
  public static bool IRhinoObjRef_IsSubGeometry(global::MIROZO.Rhino.CRhinoObjRef* a0) => default;
  public static int IRhinoObjRef_SelectionMethod(global::MIROZO.Rhino.CRhinoObjRef* a0) => default;
  public static int IRhinoObjRef_SelectionStyle(global::MIROZO.Rhino.CRhinoObjRef* a0) => default;
  public static uint ON_Object_m_runtime_object_serial_number(global::CRhinoObject* a0) => default;
  public static double IRhinoObjRef_SelectionDepth(global::MIROZO.Rhino.CRhinoObjRef* a0) => default;
  public static uint IRhinoObject_NextRuntimeObjectSerialNumber() => default;
  public static double IRhinoObjRef_SelectionDistance(global::MIROZO.Rhino.CRhinoObjRef* a0) => default;
  public static bool IRhinoObject_IsDeleted(global::CRhinoObject* a0) => default;
  public static bool IRhinoObjRef_SelectionPoint(global::MIROZO.Rhino.CRhinoObjRef* a0, global::MIROZO.OpenNURBS.ON_3dPoint* a1) => default;
  public static int IRhinoObject_IsProxy(global::CRhinoObject* a0) => default;
  public static int IRhinoObjRef_GetFlags(global::MIROZO.Rhino.CRhinoObjRef* a0) => default;
  public static bool IRhinoObject_IsInstanceDefinitionGeometry(global::CRhinoObject* a0) => default;
  public static bool IRhinoObject_IsNormal(global::CRhinoObject* a0) => default;
  public static bool IRhinoObject_IsLocked(global::CRhinoObject* a0) => default;
  public static bool IRhinoObject_IsHidden(global::CRhinoObject* a0) => default;
  public static bool IRhinoObject_IsReference(global::CRhinoObject* a0) => default;
  public static bool IRhinoObject_IsModelObject(global::CRhinoObject* a0) => default;
  public static void plv() { }
  public static void plw() { }
  public static bool IRhinoObject_IsPageObject(global::CRhinoObject* a0) => default;
  public static bool IRhinoObject_IsVisible(global::CRhinoObject* a0) => default;
  public static bool IRhinoProxyObject_DeleteGeometry(global::CRhinoProxyObject* a0) => default;
  public static int IRhinoObject_IsSelected(global::CRhinoObject* a0, bool a1) => default;
  public static bool IRhinoObject_IsSelectable(global::CRhinoObject* a0, bool a1, bool a2, bool a3, bool a4) => default;
  public static bool IRhinoObject_IsSelectable(global::CRhinoObject* a0, bool a1, bool a2) => default;
  public static bool IRhinoObject_IsSubObjectSelectable(global::CRhinoObject* a0, global::ON_COMPONENT_INDEX a1, bool a2) => default;
  public static global::CNativeRhinoSdkRenderEx* MIROZOSdkRender_InternalNew(global::CNativeRhinoSdkRenderEx* a0, global::MIROZO.Rhino.CRhinoDoc* a1, global::CRhinoRenderPlugIn* a2, global::MIROZO.Rhino.MRhinoRenderPlugIn a3, global::MIROZO.Rhino.MRhinoSdkRender a4) => default;
  public static void NativeDelete(void* a0, int a1) { }
  public static int IRhinoObject_Select(global::CRhinoObject* a0, bool a1, bool a2, bool a3, bool a4, bool a5, bool a6) => default;
  public static int IRhinoObject_Select(global::CRhinoObject* a0, bool a1, bool a2, bool a3, bool a4) => default;
  public static void plr() { }
  public static void pls() { }
  public static uint MIROZOSdkRender_StartTime(global::CRhinoSdkRender* a0) => default;
  public static int IRhinoObject_IsHighlighted(global::CRhinoObject* a0, int a1) => default;
  public static uint MIROZOSdkRender_EndTime(global::CRhinoSdkRender* a0) => default;
  public static bool IRhinoObject_Highlight(global::CRhinoObject* a0, bool a1) => default;
  public static bool MIROZOSdkRender_InBatchMode(global::CRhinoSdkRender* a0) => default;
  public static int IRhinoObject_IsMarked(global::CRhinoObject* a0) => default;
  public static void DestroyNative() { }
  public static void FinalizeNative() { }
  public static int IRhinoObject_GripsOn(global::CRhinoObject* a0) => default;
  public static int MIROZOSdkRender_ErrorCode(global::CRhinoSdkRender* a0) => default;
  public static bool IRhinoObject_GripsSelected(global::CRhinoObject* a0) => default;
  public static global::CRhinoLayer* IRhinoObject_ObjectLayer(global::CRhinoObject* a0) => default;
  public static global::MIROZO.Rhino.CRhinoLinetype* IRhinoObject_ObjectLinetype(global::CRhinoObject* a0) => default;
  public static bool IRhinoObject_InAnalysisMode(global::CRhinoObject* a0) => default;
  public static void IRhinoObject_GetRenderMeshParameters(global::CRhinoObject* a0, global::ON_MeshParameters* a1) { }
  public static void plx() { }
  public static void ply() { }
  public static void DestroyWrapper() { }
  public static void FinalizeWrapper() { }
  public static void DisposeNative() { }
  public static global::ON_3dmView* MIROZOSdkRenderFrame_View(global::CRhinoSdkRenderFrame* a0) => default;
  public static void MIROZOSdkRenderFrame_SetRhinoShowStatusBar(global::CNativeSdkRenderFrame* a0, bool a1) { }
} }
public unsafe partial struct ON_MeshTopologyVertex { public int m_tope_count; }
public unsafe partial struct ON_MeshPartition { public int m_partition_max_vertex_count; }
public unsafe partial struct ON_BezierSurface { public int m_dim; }
public unsafe partial struct ON_MeshTopology { public ON_Mesh* m_mesh; }
public unsafe partial struct ON_Font { public ON_wString m_font_name; public int m_font_weight; public bool m_font_italic; public double m_linefeed_ratio; public int m_font_index; public _GUID m_font_id; }
namespace MIROZO { public unsafe partial class Module1 {
  public static void ___CxxCallUnwindDelDtor(delegate*<void*, void> a0, void* a1) { }
} }
public partial struct ON_MappingTag { public _GUID m_mapping_id; }
public partial struct ON_TextureCoordinates { public ON_MappingTag m_tag; }
public unsafe partial struct CFont { public void* m_hObject; }
public unsafe partial struct CRhinoUiDockBar { public int m_nRows; public int m_nCols; }
public unsafe partial struct CRhinoAppFileSettings { public ON_wString m_template_files; }
public unsafe partial struct CRhinoFont { public int m_remap_index; public int m_sort_index; }
public unsafe partial struct ON_wString { public static char* Array(ON_wString* a0) => default; }
namespace MIROZO { public unsafe partial class UnsafeNativeMethods {
  public static CRhinoObject* MRhinoObjectIterator_First(CRhinoObjectIterator* a0) => default;
  public static void MRhinoObjectGrips_SelectGrips(CRhinoObjectGrips* a0, bool a1, bool a2, bool a3) { }
  public static bool MRhinoObjectGrips_HasGripsSelected(CRhinoObjectGrips* a0, bool a1) => default;
} }
namespace MIROZO.OpenNURBS
{
  // The shutdown flag and the allocator named through the OpenNURBS namespace: the same holders as MIROZO's.
  public class OnBase : MIROZO.Module1 { }
  public class CSDK_opennurbs : MIROZO.CSDK_opennurbs { }
}
namespace MIROZO
{
public unsafe partial class Module1
{
  static int* s_no_show_mark = (int*)Allocate(4);
  public static void* Destruct(CRhinoObject* a0) => default;
  public static int* IRhinoObject_m_no_show_mark() => s_no_show_mark;
  public static CRhinoObject.GEOMETRY_TYPE IRhinoObjRef_GeometryType(CRhinoObjRef* a0) => default;
}
}
public unsafe partial struct CRhinoObject { public enum GEOMETRY_TYPE { } }
public unsafe partial struct CRhWin32Window : System.Windows.Forms.IWin32Window
{
  IntPtr m_hwnd;
  public CRhWin32Window(void* hwnd) { m_hwnd = (IntPtr)hwnd; }
  public IntPtr Handle => m_hwnd;
}

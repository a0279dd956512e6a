/*
 * Implements IRhinoDisplayEngine with members that keep no state and do no drawing. Every query
 * returns false, 0, null or IntPtr.Zero, and every setter, push, pop and draw call returns without
 * acting. Ref parameters come back as passed. Because nothing is stored, calls need no order, and
 * a value set is never read back. Only the capability, stereo, LightCount, multisample and
 * MeasureString queries are virtual, so a subclass can change what those report but not what the
 * engine-control, drawing or buffer members return.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
using MIROZO.UI;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.Display.DisplayPipeline for equivalent functionality")]
  public class MRhinoDisplayEngine : IRhinoDisplayEngine
  {
    /// <summary>
    /// Static properties, so the value 0 is the same for every engine and can be read without an
    /// instance.
    /// </summary>
    public static int m_LineBufferSize { get { return 0; } }
    public static int m_PointBufferSize { get { return 0; } }

    /// <summary>
    /// Returns IntPtr.Zero rather than a handle, and Viewport returns null, so callers must check
    /// both before use.
    /// </summary>
    public IntPtr GetDC() { return IntPtr.Zero; }
    public OnViewport Viewport() { return null; }

    // Queries
    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool IsAccelerated() { return false; }

    /// <summary>
    /// Reports 0 no matter how many lights or clip planes are added.
    /// </summary>
    public virtual int MaxLightsSupported() { return 0; }

    public virtual int MaxClipPlanesSupported() { return 0; }

    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool SupportsShading() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool SupportsMultiTexturing() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool SupportsMultiSampling() { return false; }

    /// <summary>
    /// The ref array is left untouched, so a caller sees the modes it passed in; GetMultiSampleMode
    /// reports 0 even after SetMultiSampleMode(4) returned false.
    /// </summary>
    public virtual void GetMultiSampleModes(ref Arrayint modes) { }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool SetMultiSampleMode(int mode) { return false; }

    public virtual int GetMultiSampleMode() { return 0; }

    /// <summary>
    /// StartEngine, StopEngine, ResetEngine and ShutdownEngine all return false and change nothing,
    /// so they can be called in any order or repeatedly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool StartEngine() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool StopEngine() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool ResetEngine() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool ShutdownEngine() { return false; }

    // Stereo 3D.
    [return: MarshalAs(UnmanagedType.I1)]
   public virtual bool InStereoMode() { return false; }
    
    /// <summary>
    /// Stays 0 after SetStereoSeparation: SetStereoSeparation(1.5f) then GetStereoSeparation()
    /// returns 0, and the parallax pair behaves the same way.
    /// </summary>
    public virtual double GetStereoSeparation() { return 0; }
    
    public virtual double GetStereoParallax() { return 0; }
    
    public virtual int ActiveStereoProjection() { return 0; }
    
    /// <summary>
    /// Returns false even for bStereo true, and InStereoMode keeps reporting false afterward.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool SetStereoMode([MarshalAs(UnmanagedType.I1)] bool bStereo) { return false; }
    
    public void SetStereoSeparation(float fSep) { }

    public void SetStereoParallax(float arg1) { }

    // Model Transforms
    public OnXform ModelTransform() { return null; }

    /// <summary>
    /// Returns null rather than the previous transform, and ModelTransform also returns null, so
    /// callers must null-check before reading either.
    /// </summary>
    public OnXform SetModelTransform(IOnXform mt) { return null; }

    /// <summary>
    /// No transform stack is kept: pushes store nothing and both PopModelTransform overloads touch
    /// no state, so unmatched pops raise no error.
    /// </summary>
    public void PushModelTransform(IOnXform mt) { }

    public void PopModelTransform() { }

    public void PopModelTransform(OnXform previous_mt) { }

    /// <summary>
    /// Ignores all colors, sizes and the label flag; zero lengths or sizes have the same effect as
    /// any other value.
    /// </summary>
    public void DrawWorldAxes(uint xaxis_color, uint yaxis_color, uint zaxis_color, int axes_length, int label_offset, int letter_size, [MarshalAs(UnmanagedType.I1)] bool bLabelsMove) { }

    public void DrawConstructionPlane(IOn3dmConstructionPlane plane, [MarshalAs(UnmanagedType.I1)] bool bShowGrid, [MarshalAs(UnmanagedType.I1)] bool bShowGridAxes, [MarshalAs(UnmanagedType.I1)] bool bShowZAxis, uint grid_thin_color, uint grid_thick_color, uint grid_xaxis_color, uint grid_yaxis_color, uint grid_zaxis_color, int grid_thick_line_size, int grid_axis_line_size) { }

    /// <summary>
    /// The extra axes_percentage and, in the next overload, bForceBackground are ignored like the
    /// rest, so all three overloads behave the same.
    /// </summary>
    public void DrawConstructionPlane(IOn3dmConstructionPlane plane, [MarshalAs(UnmanagedType.I1)] bool bShowGrid, [MarshalAs(UnmanagedType.I1)] bool bShowGridAxes, [MarshalAs(UnmanagedType.I1)] bool bShowZAxis, uint grid_thin_color, uint grid_thick_color, uint grid_xaxis_color, uint grid_yaxis_color, uint grid_zaxis_color, int grid_thick_line_size, int grid_axis_line_size, int axes_percentage) { }

    public void DrawConstructionPlane(IOn3dmConstructionPlane plane, [MarshalAs(UnmanagedType.I1)] bool bShowGrid, [MarshalAs(UnmanagedType.I1)] bool bShowGridAxes, [MarshalAs(UnmanagedType.I1)] bool bShowZAxis, uint grid_thin_color, uint grid_thick_color, uint grid_xaxis_color, uint grid_yaxis_color, uint grid_zaxis_color, int grid_thick_line_size, int grid_axis_line_size, int axes_percentage, [MarshalAs(UnmanagedType.I1)] bool bForceBackground) { }

    // Draw Functions
    public void DrawMesh(IOnMesh mesh, IDisplayPipelineAttributes da) { }
    /// <summary>
    /// Face indices, even out-of-range ones, are never checked because no mesh data is read; null
    /// meshes or attributes are accepted.
    /// </summary>
    public void DrawMeshFace(IOnMesh mesh, int face_index, IDisplayPipelineAttributes da) { }
    public void DrawMeshFaces(IOnMesh mesh, IArrayint faces, IDisplayPipelineAttributes da) { }

    // Lighting Setup Functions
    [return: MarshalAs(UnmanagedType.I1)]
    public bool AddLight(IOnLight light) { return false; }
    /// <summary>
    /// AddLight(light) returns false, then LightCount() returns 0; AddClipPlane and ClipPlaneCount
    /// follow the same pattern, and ClearClipPlanes has nothing to clear.
    /// </summary>
    public virtual int LightCount() { return 0; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool AddClipPlane(IOnClippingPlaneInfo clipplane) { return false; }
    public void ClearClipPlanes() { }
    public int ClipPlaneCount() { return 0; }

    // Basic Drawing 2D and 3D
    public void ClearFrameBuffer(IRhinoUiDib dib) { }
    /// <summary>
    /// None of the ClearFrameBuffer overloads, nor ClearDepthBuffer, writes a color or depth value.
    /// </summary>
    public void ClearFrameBuffer(uint color_topleft, uint color_bottomleft, uint color_topright, uint color_bottomright) { }
    public void ClearFrameBuffer(uint color_top, uint color_bottom) { }
    public void ClearFrameBuffer(uint color) { }
    public void ClearDepthBuffer() { }
    public void DrawPoint(IOn3dPoint point, int radius, PointStyle style, uint color) { }
    public void DrawLine(IOn3dPoint from, IOn3dPoint to, uint color, int thickness) { }
    public void DrawLine(IOn3dPoint from, IOn3dPoint to, uint color, int thickness, uint pattern) { }
    /// <summary>
    /// Each DrawDot overload, by world point or screen coordinates, with or without a Font, ignores
    /// its arguments, so null text or font raises no exception.
    /// </summary>
    public void DrawDot(IOn3dPoint point, Font font) { }
    public void DrawDot(IOn3dPoint point, Font font, string text) { }
    public void DrawDot(IOn3dPoint point, Font font, string text, uint dot_color) { }
    public void DrawDot(IOn3dPoint point, Font font, string text, uint dot_color, uint text_color) { }
    public void DrawDot(IOn3dPoint point, Font font, string text, uint dot_color, uint text_color, uint border_color) { }
    public void DrawDot(IOn3dPoint point) { }
    public void DrawDot(IOn3dPoint point, string text) { }
    public void DrawDot(IOn3dPoint point, string text, uint dot_color) { }
    public void DrawDot(IOn3dPoint point, string text, uint dot_color, uint text_color) { }
    public void DrawDot(IOn3dPoint point, string text, uint dot_color, uint text_color, uint border_color) { }
    public void DrawDot(int screen_x, int screen_y, Font font) { }
    public void DrawDot(int screen_x, int screen_y, Font font, string text) { }
    public void DrawDot(int screen_x, int screen_y, Font font, string text, uint dot_color) { }
    public void DrawDot(int screen_x, int screen_y, Font font, string text, uint dot_color, uint text_color) { }
    public void DrawDot(int screen_x, int screen_y, Font font, string text, uint dot_color, uint text_color, uint border_color) { }
    public void DrawDot(int screen_x, int screen_y) { }
    public void DrawDot(int screen_x, int screen_y, string text) { }
    public void DrawDot(int screen_x, int screen_y, string text, uint dot_color) { }
    public void DrawDot(int screen_x, int screen_y, string text, uint dot_color, uint text_color) { }
    public void DrawDot(int screen_x, int screen_y, string text, uint dot_color, uint text_color, uint border_color) { }
    /// <summary>
    /// The DrawString overloads ignore text, color, position, rotation, height and font face alike.
    /// </summary>
    public void DrawString(string text, IOnColor color, IOn2dPoint point) { }
    public void DrawString(string text, IOnColor color, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle) { }
    public void DrawString(string text, IOnColor color, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle, int rotation) { }
    public void DrawString(string text, IOnColor color, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle, int rotation, int height) { }
    public void DrawString(string text, IOnColor color, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle, int rotation, int height, string fontface) { }
    /// <summary>
    /// rect comes back exactly as passed in and the result is false, so rect must not be read as a
    /// measured size; a 0,0,10,10 rectangle stays 0,0,10,10.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle, int rotation) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle, int rotation, int height) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public virtual bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point, [MarshalAs(UnmanagedType.I1)] bool bMiddle, int rotation, int height, string fontface) { return false; }

    /// <summary>
    /// Neither bFilled nor the point count matters; an empty or null array is accepted.
    /// </summary>
    public void DrawPolygon(IArrayOn3dPoint points, IOnColor color, [MarshalAs(UnmanagedType.I1)] bool bFilled) { }

    public void DrawTriangle(IOn3dPoint p0, IOn3dPoint p1, IOn3dPoint p2, IOnColor color) { }

    public void DrawBitmap(IRhinoUiDib dib, int nX, int nY) { }
    public void DrawBitmap(IRhinoUiDib dib, int nX, int nY, uint mask) { }
    /// <summary>
    /// nTrans in the second overload is ignored, so any transparency value leaves the target as
    /// untouched as the first overload does.
    /// </summary>
    public void FillSolidRect(int nX, int nY, int nW, int nH, uint color) { }
    public void FillSolidRect(int nX, int nY, int nW, int nH, uint color, int nTrans) { }

    /// <summary>
    /// FlushAll, PushState and PopState keep no saved state, so their calls need not be balanced.
    /// </summary>
    public void FlushAll() { }
    public void PushState() { }
    public void PopState() { }

    /// <summary>
    /// The parameterless Enable overloads and those taking bEnable both do nothing, so passing
    /// false disables nothing either.
    /// </summary>
    public void EnableDepthTesting() { }
    public void EnableDepthTesting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    public void EnableDepthWriting() { }
    public void EnableDepthWriting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    public void EnableColorWriting() { }
    public void EnableColorWriting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    public void EnableLighting() { }
    public void EnableLighting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }

    // Z testing
    public void PushDepthTesting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    /// <summary>
    /// Returns false whatever was pushed: PushDepthTesting(true) then PopDepthTesting() gives
    /// false, and the depth-writing and color-writing pairs below match this.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool PopDepthTesting() { return false; }
    public void PushDepthWriting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool PopDepthWriting() { return false; }
    public void PushColorWriting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool PopColorWriting() { return false; }

    // Clipping
    public void PushClipTesting([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    /// <summary>
    /// Clip testing and cull-face modes are not stacked, so any nMode value is accepted and pops
    /// need no prior push.
    /// </summary>
    public void PopClipTesting() { }
    public void PushCullFaceMode(int nMode) { }
    public void PopCullFaceMode() { }

    // Miscellaneous Functions
    public int SetDepthMode(int nDepth) { return 0; }
    /// <summary>
    /// Both SetDepthMode and SetZBiasMode return 0 for any argument; SetZBiasMode(3) returns 0.
    /// </summary>
    public int SetZBiasMode(int zbias) { return 0; }
    public int FrameBufferBitDepth() { return 0; }
    /// <summary>
    /// The four ref counts are left as passed, so red_bits = 8 going in is still 8 coming out;
    /// FrameBufferBitDepth and DepthBufferBitDepth both return 0.
    /// </summary>
    public void FrameBufferChannelDepth(ref int red_bits, ref int green_bits, ref int blue_bits, ref int alpha_bits) { }
    public int DepthBufferBitDepth() { return 0; }
    public void EnableLineSmoothing([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    public void EnableClipPlanes([MarshalAs(UnmanagedType.I1)] bool bEnable) { }
    public void EnableClipPlanes([MarshalAs(UnmanagedType.I1)] bool bEnable, int plane) { }

    public void ClearTextureCache() { }

    public void SetProjection(IOnViewport vp) { }

    /// <summary>
    /// All three SetRenderTarget overloads ignore their target and bShutDown, and SetProjection
    /// likewise stores no viewport.
    /// </summary>
    public void SetRenderTarget(System.Drawing.IDeviceContext dc) { }

    public void SetRenderTarget(IDeviceContext dc, [MarshalAs(UnmanagedType.I1)] bool bShutDown) { }

    public void SetRenderTarget(System.Windows.Forms.IWin32Window pWnd) { }

    /// <summary>
    /// Returns region id 0 for any boundary; SetClipRegion(0) returns 0 and DestroyClipRegion
    /// ignores the id, so no region is ever kept.
    /// </summary>
    public int CreateClipRegion(IOnCurve boundary) { return 0; }

    public void DestroyClipRegion(int region_id) { }

    public int SetClipRegion(int region_id) { return 0; }

    // Buffered Drawing Functions
    public void GetCurveAttributes(ref MRhCurveAttributes attributes) { }
    /// <summary>
    /// GetCurveAttributes leaves its ref argument unchanged, so attributes set here are never read
    /// back.
    /// </summary>
    public void SetCurveAttributes(IRhCurveAttributes attributes) { }

    /// <summary>
    /// Buffered points and lines are not queued, so FlushLineBuffers and FlushPointBuffers have
    /// nothing to draw.
    /// </summary>
    public void DrawBufferedPoint(IOn3dPoint point, int size, PointStyle style, uint color) { }
    public void DrawBufferedLine(IOn3dPoint from, IOn3dPoint to, uint color, int thickness) { }
    public void DrawBufferedLine(IOn3dPoint from, IOn3dPoint to, uint color, int thickness, uint pattern) { }
    public void FlushLineBuffers() { }
    public void FlushPointBuffers() { }

    // View Caching Functions
    [return: MarshalAs(UnmanagedType.I1)]
    public bool StartCachingMode() { return false; }
    /// <summary>
    /// StartCachingMode returns false and this returns 0; passing 0, or any other cache number, to
    /// DrawCache, CacheExists or DeleteCache yields false.
    /// </summary>
    public uint EndCachingMode() { return 0; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool DrawCache(uint nCache) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool CacheExists(uint nCache) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool DeleteCache(uint nCache) { return false; }

    // Convenience Functions
    public On2dPoint WorldToScreenPoint(IOn3dPoint point) { return null; }
    /// <summary>
    /// All screen, clipping and frustum conversions return null, so callers must null-check before
    /// reading coordinates.
    /// </summary>
    public On2dPoint ClippingToScreenPoint(IOn4dPoint point) { return null; }
    public On4dPoint WorldToClippingPoint(IOn3dPoint point) { return null; }
    public On2dPoint ScreenToFrustum(IOn2dPoint point) { return null; }
    public On2dPoint FrustumToScreen(IOn2dPoint point) { return null; }
    /// <summary>
    /// dib is returned as passed and no gradient is written, for both the 2d and 4d variants,
    /// whatever the sizes and colors.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool Make2dGradient(ref MRhinoUiDib dib, int width, int height, uint color_top, uint color_bottom) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool Make4dGradient(ref MRhinoUiDib dib, int width, int height, uint color_topleft, uint color_topright, uint color_bottomright, uint color_bottomleft) { return false; }

    /// <summary>
    /// The projection and frame-size notifications return false, and PushProjection and
    /// PopProjection keep no stack, so a resize to any width and height changes nothing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool NotifyProjectionChanged() { return false; }

    public void PushProjection(IOnViewport viewport) { }

    public void PopProjection() { }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool NotifyFrameSizeChanged(int nWidth, int nHeight) { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool HasDepthBuffer() { return false; }

    /// <summary>
    /// Every CopyDepthBufferTo overload leaves dib unchanged and ignores the conversion, inversion
    /// and background arguments; HasDepthBuffer reports false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyDepthBufferTo(ref MRhinoUiDib dib) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyDepthBufferTo(ref MRhinoUiDib dib, [MarshalAs(UnmanagedType.I1)] bool bConvertToImage) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyDepthBufferTo(ref MRhinoUiDib dib, [MarshalAs(UnmanagedType.I1)] bool bConvertToImage, [MarshalAs(UnmanagedType.I1)] bool bInvertDepthValues) { return false; }
    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyDepthBufferTo(ref MRhinoUiDib dib, [MarshalAs(UnmanagedType.I1)] bool bConvertToImage, [MarshalAs(UnmanagedType.I1)] bool bInvertDepthValues, MRhinoUiDib pBackground) { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyDepthBufferFrom(IRhinoUiDib dib) { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyDepthToBackBuffer() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool HasBackBuffer() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool GetBackBuffer(ref MRhinoUiDib dib) { return false; }

    /// <summary>
    /// buffer is set to null before returning false, since an out parameter must be assigned;
    /// callers must check the result before indexing it, whatever region they ask for.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool GetDepthBuffer(out float[] buffer,  int left, int top, int width, int height) { buffer = null; return false; }

    /// <summary>
    /// The back-buffer copies in both directions, to or from a DIB or a device context, return
    /// false and move no pixels.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyBackBufferTo(ref MRhinoUiDib dib) { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyBackBufferTo(System.Drawing.IDeviceContext dc) { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyBackBufferFrom(IRhinoUiDib dib) { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool CopyBackBufferFrom(System.Drawing.IDeviceContext dc) { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool ShowBackBuffer(System.Drawing.IDeviceContext dc) { return false; }

    /// <summary>
    /// nColorDepth and nZDepth are left as passed rather than filled in.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool GetOffscreenBufferInfo(System.Drawing.IDeviceContext dc, ref int nColorDepth, ref int nZDepth) { return false; }

    /// <summary>
    /// CanSaveBackBuffer returns false, and SaveBackBuffer and RestoreBackBuffer also return false
    /// if called anyway; the depth-buffer trio below behaves the same.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public bool CanSaveBackBuffer() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool SaveBackBuffer() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool RestoreBackBuffer() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool CanSaveDepthBuffer() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool SaveDepthBuffer() { return false; }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool RestoreDepthBuffer() { return false; }
  }
}

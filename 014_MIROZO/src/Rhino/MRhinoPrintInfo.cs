using System;
using System.Drawing;
#pragma warning disable 1591

namespace MIROZO.Rhino
{
  ///<summary>Exposes members that control how a RhinoDoc is printed, as well as members that
  ///provide information about the area that is printed.</summary>
  [Obsolete]
  public partial class MRhinoPrintInfo : IRhinoPrintInfo, IDisposable {
    /// <summary>
    /// m_ptr is the pointer this wrapper may free and m_cptr is the one every native call reads. A
    /// borrowed, read-only wrapper keeps m_ptr null, so disposing it can never free memory it does
    /// not own.
    /// </summary>
    internal unsafe CRhinoPrintInfo* m_ptr;
    internal unsafe CRhinoPrintInfo* m_cptr;
    /// <summary>
    /// This holds a reference to the managed object that owns the native memory, so that owner
    /// stays reachable, and its memory stays valid, for as long as this wrapper is in use.
    /// </summary>
    internal object? m_pOwnerObject;
    /// <summary>
    /// Only when this is true does disposal run the native destructor and free m_ptr. Keep it false
    /// for objects that Rhino or another wrapper owns.
    /// </summary>
    internal bool m_bDoDelete;
    /// <summary>
    /// This constructor is for derived classes that attach their pointers later, through
    /// SetPointers. Until then both pointers are null and the object does not own anything.
    /// </summary>
    protected unsafe MRhinoPrintInfo(ValueType s) {
      this.m_ptr = null;
      this.m_cptr = null;
    }  // MRhinoPrintInfo s
    /// <summary>
    /// This wraps a borrowed, read-only object. Calls work through m_cptr, but m_ptr stays null and
    /// m_bDoDelete stays false, so this wrapper never frees the memory.
    /// </summary>
    internal unsafe MRhinoPrintInfo(CRhinoPrintInfo* ptr, object? owner) {
      this.m_cptr = ptr;
      this.m_ptr = null;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }  // MRhinoPrintInfo CRhinoPrintInfo* ptr
    /// <summary>
    /// When handleDelete is true, this wrapper takes ownership. Disposing it will destroy and free
    /// ptr, so the caller must not free ptr as well.
    /// </summary>
    internal unsafe MRhinoPrintInfo(CRhinoPrintInfo* ptr, bool handleDelete) {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = null;
    }  // MRhinoPrintInfo CRhinoPrintInfo* ptr bool handleDelete
    internal unsafe MRhinoPrintInfo(CRhinoPrintInfo* ptr, bool handleDelete, object? owner) {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }  // MRhinoPrintInfo CRhinoPrintInfo* ptr bool handleDelete object? owner
    /// <summary>
    /// Call this after the native object has been handed to an owner that will free it. Without it,
    /// both owners would free the same memory.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      this.m_bDoDelete = false;
    }  // void MIROZO.Rhino.MRhinoPrintInfo.ReleaseOwnership
    /// <summary>
    /// The order of the parameters is cptr and then ptr, the reverse of the field declarations. If
    /// ptr is non-null and m_bDoDelete is true, disposal will free ptr.
    /// </summary>
    internal unsafe void SetPointers(CRhinoPrintInfo* cptr, CRhinoPrintInfo* ptr) {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }  // void MIROZO.Rhino.MRhinoPrintInfo.SetPointers CRhinoPrintInfo* cptr CRhinoPrintInfo* ptr
    protected void SetDoDeleteFlag(bool on) {
      this.m_bDoDelete = on;
    }  // void MIROZO.Rhino.MRhinoPrintInfo.SetDoDeleteFlag bool on
    protected void SetOwnerReference(object owner) {
      this.m_pOwnerObject = owner;
    }  // void MIROZO.Rhino.MRhinoPrintInfo.SetOwnerReference object owner
    /// <summary>
    /// This returns the pointer used for calls, not the owned pointer, so a read-only wrapper also
    /// returns a non-zero value. After disposal it returns IntPtr.Zero.
    /// </summary>
    public unsafe IntPtr InternalPointer { get {
      IntPtr cptr = new IntPtr(this.m_cptr);
      return cptr;
    } }

    /// <summary>
    /// A zero pointer returns null and never an empty wrapper. When isConst is true, doDelete
    /// is ignored, so a read-only wrapper never frees memory.
    /// </summary>
    public static unsafe MRhinoPrintInfo? WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoPrintInfo((CRhinoPrintInfo*)ptr.ToPointer(), owner);
      return new MRhinoPrintInfo((CRhinoPrintInfo*)ptr.ToPointer(), doDelete, owner);
    }  // MRhinoPrintInfo? MIROZO.Rhino.MRhinoPrintInfo.WrapNativePointer IntPtr ptr bool isConst bool doDelete object owner
    public static unsafe MRhinoPrintInfo? WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoPrintInfo((CRhinoPrintInfo*)ptr.ToPointer(), null);
      return new MRhinoPrintInfo((CRhinoPrintInfo*)ptr.ToPointer(), doDelete, null);
    }  // MRhinoPrintInfo? MIROZO.Rhino.MRhinoPrintInfo.WrapNativePointer IntPtr ptr bool isConst bool doDelete
    ///<summary>Gets a value indicating whether this object has been corrupted by a failing command.  
    ///If IsValid() returns False, then you must discard this object; it is not safe to use it again.</summary>
    public unsafe bool IsValid() {
      bool rc = UnsafeNativeMethods.CRhinoPrintInfo_IsValid(m_cptr);
      
      // This keeps the wrapper reachable until the native call has returned. Without it, the
      // finalizer could free m_cptr while the call is still running. Every native call in this
      // class follows the same pattern.
      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.IsValid

    public unsafe int StretchFactor() {
      int rc = UnsafeNativeMethods.CRhinoPrintInfo_StretchFactor(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // int MIROZO.Rhino.MRhinoPrintInfo.StretchFactor

    ///<summary>Gets the size (in device units) and location of the viewport being printed.</summary>
    ///<param name="viewport">View information.</param>
    ///<returns>True if the retrieval succeeded, False otherwise.</returns>
    public unsafe bool GetDeviceViewport(ref MIROZO.OpenNURBS.OnViewport viewport) {
      bool rc;
      ON_Viewport* ps2viewport = viewport.m_ptr;
      
      rc = UnsafeNativeMethods.CRhinoPrintInfo_GetDeviceViewport(m_cptr, ps2viewport);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.GetDeviceViewport MIROZO.OpenNURBS.OnViewport viewport

    ///<summary>Computes the ratio of width to height of the area to be printed, regardless of
    ///printing to one or more tiles.</summary>
    ///<returns>Ratio of width to height of the region to be printed.</returns>
    public unsafe double PaperAspectRatio() {
      double rc = UnsafeNativeMethods.CRhinoPrintInfo_PaperAspectRatio(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // double MIROZO.Rhino.MRhinoPrintInfo.PaperAspectRatio

    ///<summary>Computes the ratio of width to height of the region of the view that is being
    ///printed.</summary>
    ///<returns>Ratio of width to height of the region of the view to be printed.</returns>
    public unsafe double DrawAspectRatio() {
      double rc = UnsafeNativeMethods.CRhinoPrintInfo_DrawAspectRatio(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // double MIROZO.Rhino.MRhinoPrintInfo.DrawAspectRatio

    ///<summary>Gets the weight that is being used for printing the specified
    ///item.</summary>
    ///<param name="pAttributes">Contains information about the object to be printed.</param>
    public unsafe int GetPrintWeight(IRhinoObjectAttributes pAttributes) {
      CRhinoObjectAttributes* ps2Attributes;
      // This is a direct cast and not an "as" cast. An implementation of the interface that is not
      // an MRhinoObjectAttributes throws InvalidCastException. A null argument passes a null
      // pointer to the native call.
      MRhinoObjectAttributes cpp_pAttributes = (MRhinoObjectAttributes)pAttributes;
      ps2Attributes = null;
      if (cpp_pAttributes != null)
        ps2Attributes = cpp_pAttributes.m_cptr;
      int rc = UnsafeNativeMethods.CRhinoPrintInfo_GetPrintWeight(m_cptr, ps2Attributes);

      GC.KeepAlive(this);
      return rc;
    }  // int MIROZO.Rhino.MRhinoPrintInfo.GetPrintWeight IRhinoObjectAttributes pAttributes

    ///<summary>Gets the DPI used to scale line styles during printing.</summary>
    ///<returns>The DPI</returns>
    public unsafe double ScaledDPI() {
      double rc = UnsafeNativeMethods.CRhinoPrintInfo_ScaledDPI(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // double MIROZO.Rhino.MRhinoPrintInfo.ScaledDPI

    ///<returns>The scale used to room linetype patterns.</returns>
    public unsafe double GetLineTypeScale() {
      double rc = UnsafeNativeMethods.CRhinoPrintInfo_GetLineTypeScale(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // double MIROZO.Rhino.MRhinoPrintInfo.GetLineTypeScale

    ///<summary>Creates a single Dib (metafile or bitmap) from the current print settings for both RenderPreview and WireFrame modes.</summary>
    ///<param name="full_dib">- Returns full size dib in the proper print settings.</param>
    ///<returns>True if the image was successfully drawn.</returns>
    public unsafe bool DrawToSingleDib(ref MIROZO.UI.MRhinoUiDib full_dib) {
      bool rc;
      CRhinoDib* ps2full_dib = full_dib.m_ptr;
      
      // The last argument is true, so this overload always draws for printing and never forces the
      // GDI pipeline.
      rc = UnsafeNativeMethods.CRhinoPrintInfo_DrawToSingleDib_TEMPSplitted(m_cptr, ps2full_dib, false, true);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.DrawToSingleDib MIROZO.UI.MRhinoUiDib full_dib

    ///<summary>Creates a single Dib (metafile, or bitmap) from the current print settings in either RenderPreview or Wireframe view mode.</summary>
    ///<param name="full_dib">- Returns full size dib in the proper print settings.</param>
    ///<param name="force_GDI_pipeline">- True to force the current display pipeline
    ///to behave as a GDI pipeline.</param>
    ///<returns>True if the image was successfully drawn, False otherwise.</returns>
    public unsafe bool DrawToSingleDib(ref MIROZO.UI.MRhinoUiDib full_dib, bool force_GDI_pipeline) {
      bool rc;
      CRhinoDib* ps2full_dib = full_dib.m_ptr;
      
      rc = UnsafeNativeMethods.CRhinoPrintInfo_DrawToSingleDib_TEMPSplitted(m_cptr, ps2full_dib, force_GDI_pipeline, true);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.DrawToSingleDib MIROZO.UI.MRhinoUiDib full_dib bool force_GDI_pipeline

    ///<summary>Creates a single Dib (metafile, or bitmap) from the current print settings in either RenderPreview or Wireframe view mode.</summary>
    ///<param name="full_dib">- Returns full size dib in the proper print settings.</param>
    ///<param name="force_GDI_pipeline">- True to force the current display pipeline
    ///to behave as a GDI pipeline.</param>
    ///<param name="bForPrinting">- True if the geometry is about to printed. This
    ///triggers the display modes to behave a bit differently.</param>
    ///<returns>True if the image was successfully drawn, False otherwise.</returns>
    public unsafe bool DrawToSingleDib(ref MIROZO.UI.MRhinoUiDib full_dib, bool force_GDI_pipeline, bool bForPrinting) {
      bool rc;
      CRhinoDib* ps2full_dib = full_dib.m_ptr;
      
      rc = UnsafeNativeMethods.CRhinoPrintInfo_DrawToSingleDib_TEMPSplitted(m_cptr, ps2full_dib, force_GDI_pipeline, bForPrinting);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.DrawToSingleDib MIROZO.UI.MRhinoUiDib full_dib bool force_GDI_pipeline bool bForPrinting

    ///<summary>Creates a single Dib (metafile, or bitmap) from the current print settings in either RenderPreview or Wireframe view mode.</summary>
    ///<param name="pAttributes">- Attributes from the active view to use as a display pipeline base.</param>
    ///<param name="pPipeline">- Display pipeline to use as a base.
    ///Use this argument in intead of pAttributes when you have already created a RhinoExecDisplayPipeline.</param>
    ///<param name="full_dib">- Returns full size dib in the proper print settings.</param>
    ///<param name="force_GDI_pipeline">- True to force the current display pipeline
    ///to behave as a GDI pipeline.</param>
    ///<returns>True if the image was successfully drawn, False otherwise.</returns>
    public unsafe bool DrawToSingleDib(ref MIROZO.UI.MRhinoUiDib full_dib, IDisplayPipelineAttributes pAttributes, IRhinoDisplayPipeline pPipeline, bool force_GDI_pipeline) {
      CRhinoDisplayPipeline* ps2pPipeline;
      CDisplayPipelineAttributes* ps2pAttributes;
      bool rc;
      CRhinoDib* ps2full_dib = full_dib.m_ptr;
      
      // Either the attributes or the pipeline may be null. The one left null is passed to the
      // native side as a null pointer.
      ps2pAttributes = null;
      if (pAttributes != null)
        ps2pAttributes = ((MDisplayPipelineAttributes)pAttributes).m_cptr;
      ps2pPipeline = null;
      if (pPipeline != null)
        ps2pPipeline = ((MRhinoDisplayPipeline)pPipeline).m_cptr;
      rc = UnsafeNativeMethods.CRhinoPrintInfo_DrawToSingleDib_TEMPSplitted(m_cptr, ps2full_dib, ps2pAttributes, ps2pPipeline, force_GDI_pipeline);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.DrawToSingleDib MIROZO.UI.MRhinoUiDib full_dib IDisplayPipelineAttributes pAttributes IRhinoDisplayPipeline pPipeline bool force_GDI_pipeline

    public unsafe bool DrawHeaderAndFooter(IDeviceContext pDC) {
      HDC__* ps2pDC;
      bool rc;
      // The HDC is taken from pDC and not released in this method. While the HDC is held, the
      // caller must not draw on pDC through managed calls, and the caller must release it
      // afterwards.
      IntPtr ptr_pDC = pDC.GetHdc();
      ps2pDC = (HDC__*)ptr_pDC.ToPointer();
      
      rc = UnsafeNativeMethods.CRhinoPrintInfo_DrawHeaderAndFooter(m_cptr, ps2pDC);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.DrawHeaderAndFooter System.Drawing.IDeviceContext pDC

    public unsafe int GetTileCount() {
      // Both out-parameters are passed as null, so only the total tile count is returned, not the
      // rows and columns.
      int rc = UnsafeNativeMethods.CRhinoPrintInfo_GetTileCount(m_cptr, null, null);

      GC.KeepAlive(this);
      return rc;
    }  // int MIROZO.Rhino.MRhinoPrintInfo.GetTileCount

    public static unsafe string FormatString_Notes() {
      // A new managed string is built from the native characters on each call.
      return new string(UnsafeNativeMethods.CRhinoPrintInfo_GetFormatString_Notes());
    }  // string MIROZO.Rhino.MRhinoPrintInfo.FormatString_Notes

    public static unsafe string FormatString_Filename() {
      return new string(UnsafeNativeMethods.CRhinoPrintInfo_GetFormatString_Filename());
    }  // string MIROZO.Rhino.MRhinoPrintInfo.FormatString_Filename

    public unsafe IRhinoPrintInfo.window_target_location GetAnchorLocation() {
      CRhinoPrintInfo.window_target_location rc = UnsafeNativeMethods.CRhinoPrintInfo_GetAnchorLocation(m_cptr);

      GC.KeepAlive(this);
      return (IRhinoPrintInfo.window_target_location)rc;
    }  // MIROZO.Rhino.IRhinoPrintInfo.window_target_location MIROZO.Rhino.MRhinoPrintInfo.GetAnchorLocation

    public unsafe double GetModelScale(MIROZO.OpenNURBS.IOn.unit_system paper_units, MIROZO.OpenNURBS.IOn.unit_system model_units) {
      // Each unit enum is converted through byte into the RhinoCommon LengthUnitSystem. This
      // relies on the two enums sharing numeric values.
      double rc = UnsafeNativeMethods.CRhinoPrintInfo_GetModelScale(m_cptr, (ON.LengthUnitSystem)(byte)paper_units, (ON.LengthUnitSystem)(byte)model_units);

      GC.KeepAlive(this);
      return rc;
    }  // double MIROZO.Rhino.MRhinoPrintInfo.GetModelScale MIROZO.OpenNURBS.IOn.unit_system paper_units MIROZO.OpenNURBS.IOn.unit_system model_units

    public unsafe int GetModelScaleType() {
      int rc = UnsafeNativeMethods.CRhinoPrintInfo_GetModelScaleType(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // int MIROZO.Rhino.MRhinoPrintInfo.GetModelScaleType

    public unsafe bool IsScaledToFit() {
      bool rc = UnsafeNativeMethods.CRhinoPrintInfo_IsScaledToFit(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoPrintInfo.IsScaledToFit

    public unsafe double GetWindowAreaWidth() {
      double rc = UnsafeNativeMethods.CRhinoPrintInfo_GetWindowAreaWidth(m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // double MIROZO.Rhino.MRhinoPrintInfo.GetWindowAreaWidth

    /// <summary>
    /// This attribute lets the finalizer path observe corrupted-state exceptions thrown during
    /// native cleanup. A true argument comes from Dispose, and false comes from the finalizer.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0) {
      if (A_0) {
        this.xDispose();
      } else {
        this.xFinalize();
      }
    } //  void MIROZO.Rhino.MRhinoPrintInfo.Dispose bool A_0
    public void Dispose() {
      this.Dispose(true);
      // Once the wrapper has been disposed, the finalizer does not need to run.
      GC.SuppressFinalize(this);
    }  // void MIROZO.Rhino.MRhinoPrintInfo.Dispose

  }
}

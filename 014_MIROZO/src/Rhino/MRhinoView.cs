/*
 * Wraps a native Rhino view so managed code can get its window handle, main viewport, position and
 * title or floating state, interrupt its drawing, and set redraw hints. Instance members read
 * through m_cptr, so const wrappers work. The static members query or change drawing and
 * drag-plane settings through calls that take no view pointer. The class has no Dispose and frees
 * nothing, and the viewport and position wrappers it returns get this view as their owner.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino {
  [Obsolete("See Rhino.Display.RhinoView for equivalent functionality")]
  public class MRhinoView : IRhinoView {
    internal unsafe CRhinoView* m_ptr; // C++ pointer
    internal unsafe CRhinoView* m_cptr; // This will share the same numeric value as the m_ptr above
    internal Object m_pOwnerObject; // A reference to the object that owns this object (if any)

    /// <summary>
    /// Constructor used by VS.NET
    /// </summary>
    protected unsafe MRhinoView(System.ValueType s) {
      m_ptr = (CRhinoView*)0;
      m_cptr = (CRhinoView*)0;
    }

    /// <summary>
    /// Const form: only m_cptr is set, which covers every instance member here.
    /// </summary>
    internal unsafe MRhinoView(CRhinoView* ptr, Object owner) {
      m_cptr = ptr;
      m_ptr = (CRhinoView*)0;
      m_pOwnerObject = owner;
    }

    internal unsafe MRhinoView(CRhinoView* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) {
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Sets the native pointers.
    /// </summary>
    internal unsafe void SetPointers(CRhinoView* cptr, CRhinoView* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    internal void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }
    public static unsafe MRhinoView WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst)
				return new MRhinoView((CRhinoView*)ptr.ToPointer(), owner);
			else
				return new MRhinoView((CRhinoView*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe MRhinoView WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst)
				return new MRhinoView((CRhinoView*)ptr.ToPointer(), null);
			else
				return new MRhinoView((CRhinoView*)ptr.ToPointer(), doDelete, null);
		}
		public unsafe IntPtr InternalPointer { get { 
			IntPtr ptr = new IntPtr(m_cptr); 
			return ptr; } }

    #region IRhinoView Members
    public unsafe System.Windows.Forms.IWin32Window WindowHandle
    {
      get
      {
        // Wraps the native window handle in CRhWin32Window so it can be passed to Windows Forms
        // APIs as an IWin32Window.
        CRhWin32Window window = new CRhWin32Window(UnsafeNativeMethods.RhinoView_gethWnd(m_cptr));
        GC.KeepAlive(this);
        return window;
      }
    }

    public Guid PlugInID()
    {
      // Always returns Guid.Empty and makes no native call.
      return Guid.Empty;
    }

    public unsafe void SetRedrawDisplayHint(uint display_hint)
    {
      UnsafeNativeMethods.RhinoView_SetRedrawDisplayHint(m_cptr, display_hint);
      GC.KeepAlive(this);
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public static bool EnableDrawing()
    {
      // The parameterless overload passes true; both overloads return the native call's bool.
      bool rc = UnsafeNativeMethods.CRhinoView_EnableDrawing(true);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EnableDrawing([MarshalAs(UnmanagedType.U1)] bool bEnableDrawing)
    {
      bool rc = UnsafeNativeMethods.CRhinoView_EnableDrawing(bEnableDrawing);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsDrawingEnabled()
    {
      bool rc = UnsafeNativeMethods.CRhinoView_IsDrawingEnabled();
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool InterruptDrawing()
    {
      // Returns false without calling InterruptDrawing when the view has no display pipeline.
      CRhinoDisplayPipeline* displayPipeline = UnsafeNativeMethods.RhinoView_GetDisplayPipeline(m_cptr);
      
      if (displayPipeline != null)
      {
        bool rc = UnsafeNativeMethods.CRhinoDisplayPipeline_InterruptDrawing(displayPipeline);
        GC.KeepAlive(this);
        return rc;
      }
      GC.KeepAlive(this);
      return false;
    }

    public unsafe MRhinoViewport MainViewport()
    {
      CRhinoViewport* viewport = UnsafeNativeMethods.RhinoView_GetViewport(m_cptr);
      GC.KeepAlive(this);
      // The viewport wrapper receives false for its flag argument and this view as owner.
      return new MRhinoViewport(viewport, false, this);
    }

    public unsafe IOn3dmViewPosition Position()
    {
      ON_3dmViewPosition* position = UnsafeNativeMethods.MRhinoView_Position(m_cptr);
      GC.KeepAlive(this);
      return new On3dmViewPosition(position, this);
    }

    // static 
    public static IRhinoView.drag_plane DragPlane() {
      // The casts between the managed and native drag_plane enums rely on their numeric values
      // matching.
      return (IRhinoView.drag_plane)UnsafeNativeMethods.CRhinoView_DragPlane();
    }

    // static 
    public static void SetDragPlane(IRhinoView.drag_plane arg1) {
      UnsafeNativeMethods.CRhinoView_SetDragPlane((CRhinoView.drag_plane)arg1);
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsTitleVisible()
    {
      bool rc = UnsafeNativeMethods.CRhinoView_IsTitleVisible(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsFloatingRhinoView()
    {
      bool rc = UnsafeNativeMethods.CRhinoView_IsFloatingRhinoView(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion
  }
}

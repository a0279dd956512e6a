/*
 * Wraps a native render frame with the same const and mutable pointer pair, owner reference and
 * WrapNativePointer entry points as the render wrapper. View and the status-bar setter call native
 * functions and keep the wrapper alive until the call returns. The other virtual members return
 * null or false until a derived class overrides them. PostCreate and PreDestroy are public
 * delegate fields of type RenderFrameEvent.
 */
using System.Runtime.InteropServices;
using System;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using System.Runtime.CompilerServices;

namespace MIROZO.Rhino
{
 [ System.Obsolete() ] 
 public partial class MRhinoSdkRenderFrame : IRhinoSdkRenderFrame
 {
  /// <summary>
  /// The status-bar setter uses this pointer; it is null in const wraps, so the setter then passes
  /// null.
  /// </summary>
  internal unsafe CRhinoSdkRenderFrame* m_ptr ;
  internal unsafe CRhinoSdkRenderFrame* m_cptr ;
  internal object m_pOwnerObject ;
  internal MRhinoSdkRender m_pMgdRender ;
  public RenderFrameEvent PostCreate ;
  public RenderFrameEvent PreDestroy ;
  internal bool m_bUseSizingFrame ;
  
  /// <summary>
  /// Signature shared by PostCreate and PreDestroy, taking a RenderFrameEventArgs.
  /// </summary>
  public delegate void RenderFrameEvent(object sender, RenderFrameEventArgs e) ;
  
  protected unsafe
  MRhinoSdkRenderFrame( ValueType s)
  {
   this.m_ptr = null ;
   this.m_cptr = null ;
  }
  internal unsafe
  MRhinoSdkRenderFrame( CRhinoSdkRenderFrame* ptr, object owner)
  {
   this.m_cptr = ptr ;
   this.m_ptr = null ;
   this.m_pOwnerObject = owner ;
  }
  
  internal unsafe
  MRhinoSdkRenderFrame( CRhinoSdkRenderFrame* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
  {
   this.m_ptr = ptr ;
   this.m_cptr = ptr ;
   this.m_pOwnerObject = owner ;
  }
  
  
  internal unsafe void
  SetPointers( CRhinoSdkRenderFrame* cptr, CRhinoSdkRenderFrame* ptr)
  {
   this.m_cptr = cptr ;
   this.m_ptr = ptr ;
  }
  
  internal void
  SetOwnerReference(object owner)
  {
   this.m_pOwnerObject = owner ;
  }
  
  /// <summary>
  /// A zero pointer yields null; a const wrap drops doDelete.
  /// </summary>
  public static unsafe MRhinoSdkRenderFrame
  WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
   
   if (ptr == IntPtr.Zero)
    {
     return null ;
    }
   
   
   if (isConst)
    {
     return new MRhinoSdkRenderFrame((CRhinoSdkRenderFrame*)(void*)ptr, owner) ;
    }
   else
    {
     return new MRhinoSdkRenderFrame((CRhinoSdkRenderFrame*)(void*)ptr, doDelete, owner) ;
    }
   
  }
  
  /// <summary>
  /// Same as the four-argument overload, with no owner object.
  /// </summary>
  public static unsafe MRhinoSdkRenderFrame
  WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
   
   if (ptr == IntPtr.Zero)
    {
     return null ;
    }
   
   
   if (isConst)
    {
     return new MRhinoSdkRenderFrame((CRhinoSdkRenderFrame*)(void*)ptr, null) ;
    }
   else
    {
     return new MRhinoSdkRenderFrame((CRhinoSdkRenderFrame*)(void*)ptr, doDelete, null) ;
    }
   
  }
  
  public unsafe nint InternalPointer
  {
   get
   {
    IntPtr pointer = new IntPtr((void*)(this.m_cptr)) ;
    return pointer ;
   }
  }
  
  public unsafe IOn3dmView
  View()
  {
   // The returned On3dmView gets a null owner, unlike the one that the view window's View returns.
   ON_3dmView* view = MIROZOSdkRenderFrame_View(this.m_cptr) ;
   GC.KeepAlive(this) ;
   return new On3dmView(view, (object)null) ;
  }
  
  public unsafe bool
  RhinoShowStatusBar
  {
   // The property is write-only and passes m_ptr, not m_cptr.
   [ param: MarshalAs(UnmanagedType.U1) ] set
   {
    MIROZOSdkRenderFrame_SetRhinoShowStatusBar((CNativeSdkRenderFrame*)(this.m_ptr), value) ;
    GC.KeepAlive(this) ;
   }
  }
  
  /// <summary>
  /// Defaults: no view window, rendering neither started nor running, and clipboard copy and saving
  /// both report failure.
  /// </summary>
  public virtual MRhinoSdkRenderViewWnd
  NewRenderViewWnd()
  {
   
   return null ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  StartRendering()
  {
   return false ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  IsRendering()
  {
   return false ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  CopyRenderWindowToClipboard()
  {
   return false ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  SaveRenderImageAs(string filename)
  {
   return false ;
  }
  
 }
}

/*
 * Wraps a native render view window built on a render frame. The public constructor allocates a
 * native window from the frame's m_ptr and this wrapper and frees the block if construction
 * throws. Other wrappers come from WrapNativePointer. View and DrawWiresInDIB call native
 * functions and keep the wrapper alive, while WinFormControl returns null unless overridden.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using MIROZO.UI;
using System.Runtime.CompilerServices;

namespace MIROZO.Rhino
{
 [ System.Obsolete() ] 
 public partial class MRhinoSdkRenderViewWnd : IRhinoSdkRenderViewWnd
 {
  /// <summary>
  /// DrawWiresInDIB uses this pointer; it is null for const wraps.
  /// </summary>
  internal unsafe CRhinoSdkRenderViewWnd* m_ptr ;
  internal unsafe CRhinoSdkRenderViewWnd* m_cptr ;
  internal object m_pOwnerObject ;
  
  protected unsafe
  MRhinoSdkRenderViewWnd( ValueType s)
  {
   this.m_ptr = null ;
   this.m_cptr = null ;
  }
  internal unsafe
  MRhinoSdkRenderViewWnd( CRhinoSdkRenderViewWnd* ptr, object owner)
  {
   this.m_cptr = ptr ;
   this.m_ptr = null ;
   this.m_pOwnerObject = owner ;
  }
  
  internal unsafe
  MRhinoSdkRenderViewWnd( CRhinoSdkRenderViewWnd* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
  {
   this.m_ptr = ptr ;
   this.m_cptr = ptr ;
   this.m_pOwnerObject = owner ;
  }
  
  /// <summary>
  /// frame must be non-null; a const frame wrapper has a null m_ptr, and that null then goes to
  /// native code.
  /// </summary>
  public unsafe
  MRhinoSdkRenderViewWnd( MRhinoSdkRenderFrame frame)
  {
   CRhinoSdkRenderViewWnd* viewWnd ; CNativeSdkRenderViewWnd* memory ; CNativeSdkRenderViewWnd* nativeViewWnd ;
   
   CRhinoSdkRenderFrame* nativeFrame = frame.m_ptr ;
   memory = (CNativeSdkRenderViewWnd*)NativeNew(504) ;
   bool constructed = false ;
   try
    {
     // A failed allocation leaves both pointers null instead of throwing.
     if (memory == null)
      {
       nativeViewWnd = null ;
       constructed = true ;
      }
     else
      {
       nativeViewWnd = MIROZOSdkRenderViewWnd_InternalNew(memory, nativeFrame, this) ;
       
       constructed = true ;
      }
    }
   finally
    {
     // constructed is false here only if InternalNew threw; NativeUnwindDelete then releases the
     // block before the exception continues.
     if (!constructed)
      {
       NativeUnwindDelete(memory) ;
      }
    }
   
   viewWnd = (CRhinoSdkRenderViewWnd*)nativeViewWnd ;
   this.m_ptr = viewWnd ;
   this.m_cptr = viewWnd ;
   GC.KeepAlive(this) ;
  }
  
  internal unsafe void
  SetPointers( CRhinoSdkRenderViewWnd* cptr, CRhinoSdkRenderViewWnd* ptr)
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
  /// A zero pointer yields null; a const wrap keeps only m_cptr and drops doDelete.
  /// </summary>
  public static unsafe MRhinoSdkRenderViewWnd
  WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
   if (ptr == IntPtr.Zero)
    {
     return null ;
    }
   
   if (isConst)
    {
     return new MRhinoSdkRenderViewWnd((CRhinoSdkRenderViewWnd*)(void*)ptr, owner) ;
    }
   else
    {
     return new MRhinoSdkRenderViewWnd((CRhinoSdkRenderViewWnd*)(void*)ptr, doDelete, owner) ;
    }
  }
  
  /// <summary>
  /// Same as the four-argument overload, with no owner object.
  /// </summary>
  public static unsafe MRhinoSdkRenderViewWnd
  WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
   if (ptr == IntPtr.Zero)
    {
     return null ;
    }
   
   if (isConst)
    {
     return new MRhinoSdkRenderViewWnd((CRhinoSdkRenderViewWnd*)(void*)ptr, null) ;
    }
   else
    {
     return new MRhinoSdkRenderViewWnd((CRhinoSdkRenderViewWnd*)(void*)ptr, doDelete, null) ;
    }
  }
  
  public virtual Control
  WinFormControl()
  {
   
   return null ;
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
   ON_3dmView* view = MIROZOSdkRenderViewWnd_View(this.m_cptr) ;
   GC.KeepAlive(this) ;
   // Passes this wrapper as the owner object of the returned view.
   return new On3dmView(view, this) ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] 
  public unsafe bool
  DrawWiresInDIB(ref MRhinoUiDib final_dib, [MarshalAs(UnmanagedType.U1)] bool bGetRenderSettingsFromDoc)
  {
   bool drawn ;
   // final_dib must be non-null; only its native pointer is read, and the ref argument is never
   // reassigned.
   CRhinoDib* nativeDib = final_dib.m_ptr ;
   
   // Passes m_ptr, so a const wrap sends null.
   drawn = MIROZOSdkRenderViewWnd_DrawWiresInDIB(this.m_ptr, nativeDib, bGetRenderSettingsFromDoc) ;
   GC.KeepAlive(this) ;
   return drawn ;
  }
  
 }
}

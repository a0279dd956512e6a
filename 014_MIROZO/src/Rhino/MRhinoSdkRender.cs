/*
 * Wraps a native render object so managed render plug-ins can use it, holding two native pointers,
 * an owner reference and a delete flag. A wrapper comes either from the public constructor, which
 * builds a new native object tied to this wrapper, or from WrapNativePointer over an existing
 * pointer. Query methods pass m_cptr to native functions and keep the wrapper alive during each
 * call. The virtual methods return fixed defaults that a derived class overrides. Dispose picks
 * destructor or finalizer cleanup.
 */
using System.Runtime.InteropServices;
using System;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
 [ System.Obsolete() ] public partial class MRhinoSdkRender : IRhinoSdkRender, IDisposable
 {
  /// <summary>
  /// Mutable native pointer, left null by the const-wrapping constructor and the ValueType
  /// constructor.
  /// </summary>
  internal unsafe CRhinoSdkRenderEx* m_ptr ;
  /// <summary>
  /// Pointer read by InternalPointer and the native query calls; every constructor except the
  /// ValueType one sets it to the wrapped or created object.
  /// </summary>
  internal unsafe CRhinoSdkRenderEx* m_cptr ;
  /// <summary>
  /// Holding the owner here keeps that object reachable for as long as this wrapper is.
  /// </summary>
  internal object m_pOwnerObject ;
  /// <summary>
  /// True after the public constructor and false for const wraps; ReleaseOwnership clears it
  /// without touching the pointers.
  /// </summary>
  internal bool m_bDoDelete ;
  
  /// <summary>
  /// Nulls both pointers and leaves the flag and owner at their defaults; the argument is never
  /// read.
  /// </summary>
  protected unsafe
  MRhinoSdkRender( ValueType s)
  {
   this.m_ptr = null ;
   this.m_cptr = null ;
  }
  /// <summary>
  /// Const wrap: only m_cptr is set, so the wrapper reads through the pointer but never owns it.
  /// </summary>
  internal unsafe
  MRhinoSdkRender( CRhinoSdkRenderEx* ptr, object owner)
  {
   this.m_cptr = ptr ;
   this.m_ptr = null ;
   this.m_bDoDelete = false ;
   this.m_pOwnerObject = owner ;
  }
  
  internal unsafe
  MRhinoSdkRender( CRhinoSdkRenderEx* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
  {
   this.m_bDoDelete = handleDelete ;
   this.m_ptr = ptr ;
   this.m_cptr = ptr ;
   this.m_pOwnerObject = null ;
  }
  
  internal unsafe
  MRhinoSdkRender( CRhinoSdkRenderEx* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
  {
   this.m_bDoDelete = handleDelete ;
   this.m_ptr = ptr ;
   this.m_cptr = ptr ;
   this.m_pOwnerObject = owner ;
  }
  
  public unsafe
  MRhinoSdkRender( MRhinoDoc doc, MRhinoRenderPlugIn plugin)
  {
   CRhinoSdkRenderEx* renderEx ; CNativeRhinoSdkRenderEx* memory ; CNativeRhinoSdkRenderEx* nativeRender ;
   
   // Falls back to the running application's document when doc is null.
   CRhinoDoc* nativeDoc = MUtility.NativeRhinoDoc(MUtility.RhinoApp()) ;
   if (doc != null)
    {
     nativeDoc = doc.m_ptr ;
    }
   
   // A null plugin sends a null native plug-in pointer, but the managed plugin argument is still
   // passed on as given.
   CRhinoRenderPlugIn* nativePlugIn = null ;
   if (plugin != null)
    {
     nativePlugIn = plugin.m_ptr ;
    }
   
   // Set before allocating, so the wrapper counts as owner of whatever native object results.
   this.m_bDoDelete = true ;
   memory = (CNativeRhinoSdkRenderEx*)NativeNew(104) ;
   bool constructed = false ;
   try
    {
     // A failed allocation leaves the wrapper with null pointers instead of throwing.
     if (memory == null)
      {
       nativeRender = null ;
       constructed = true ;
      }
     else
      {
       // Passing this lets the native object refer back to its managed wrapper.
       nativeRender = MIROZOSdkRender_InternalNew(memory, nativeDoc, nativePlugIn, plugin, this) ;
       
       constructed = true ;
      }
    }
   finally
    {
     // constructed stays false only if InternalNew throws; the raw block is then freed with the
     // same size that NativeNew got, and the exception carries on.
     if (!constructed)
      {
       NativeDelete((void*)memory, 104) ;
      }
    }
   
   renderEx = (CRhinoSdkRenderEx*)nativeRender ;
   this.m_ptr = renderEx ;
   this.m_cptr = renderEx ;
   // Keeps the wrapper reachable until construction ends, since native code was handed a reference
   // to it.
   GC.KeepAlive(this) ;
  }
  
  internal virtual void
  ReleaseOwnership()
  {
   this.m_bDoDelete = false ;
  }
  
  internal unsafe void
  SetPointers( CRhinoSdkRenderEx* cptr, CRhinoSdkRenderEx* ptr)
  {
   this.m_cptr = cptr ;
   this.m_ptr = ptr ;
  }
  
  protected void
  SetDoDeleteFlag( [MarshalAs(UnmanagedType.U1)] bool on)
  {
   this.m_bDoDelete = on ;
  }
  
  protected void
  SetOwnerReference(object owner)
  {
   this.m_pOwnerObject = owner ;
  }
  
  public unsafe nint InternalPointer
  {
   get
   {
    // Reads the const pointer, so const wraps also give a non-zero value; zero means there is no
    // native object.
    IntPtr pointer = new IntPtr((void*)(this.m_cptr)) ;
    return pointer ;
   }
  }
  
  /// <summary>
  /// A zero pointer yields null. isConst ignores doDelete and gives a non-owning
  /// read-only wrapper.
  /// </summary>
  public static unsafe MRhinoSdkRender
  WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
   
   if (ptr == IntPtr.Zero)
    {
     return null ;
    }
   
   
   if (isConst)
    {
     return new MRhinoSdkRender((CRhinoSdkRenderEx*)(void*)ptr, owner) ;
    }
   else
    {
     return new MRhinoSdkRender((CRhinoSdkRenderEx*)(void*)ptr, doDelete, owner) ;
    }
   
  }
  
  /// <summary>
  /// Same as the four-argument overload, with no owner object.
  /// </summary>
  public static unsafe MRhinoSdkRender
  WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
   
   if (ptr == IntPtr.Zero)
    {
     return null ;
    }
   
   
   if (isConst)
    {
     return new MRhinoSdkRender((CRhinoSdkRenderEx*)(void*)ptr, null) ;
    }
   else
    {
     return new MRhinoSdkRender((CRhinoSdkRenderEx*)(void*)ptr, doDelete, null) ;
    }
   
  }
  
  public unsafe uint
  StartTime()
  {
   uint time = MIROZOSdkRender_StartTime((CRhinoSdkRender*)(this.m_cptr)) ;
   // KeepAlive after each native call stops the wrapper from being finalized while the call still
   // uses its pointer.
   GC.KeepAlive(this) ;
   return time ;
  }
  
  public unsafe uint
  EndTime()
  {
   uint time = MIROZOSdkRender_EndTime((CRhinoSdkRender*)(this.m_cptr)) ;
   GC.KeepAlive(this) ;
   return time ;
  }
  
  /// <summary>
  /// Defaults: both tables are processed, scenes without meshes are not rendered, lights and meshes
  /// are not added, and IgnoreRhinoObject skips every object until overridden.
  /// </summary>
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  NeedToProcessGeometryTable()
  {
   return true ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  NeedToProcessLightTable()
  {
   return true ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  RenderSceneWithNoMeshes()
  {
   return false ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  AddLightToScene(IRhinoLight light)
  {
   return false ;
  }
  
  
  
  public virtual void
  StopRendering()
  {
   
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  StartRenderingInWindow(MRhinoView view, Rectangle rect)
  {
   return false ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  RenderPreCreateWindow()
  {
   return true ;
  }
  
  public virtual MRhinoSdkRenderFrame
  NewRenderFrame(MRhinoDoc doc)
  {
   
   return null ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  RenderEnterModalLoop()
  {
   return true ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  RenderContinueModal()
  {
   return false ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  RenderExitModalLoop()
  {
   return true ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public unsafe bool
  InBatchMode()
  {
   bool batchMode = MIROZOSdkRender_InBatchMode((CRhinoSdkRender*)(this.m_cptr)) ;
   GC.KeepAlive(this) ;
   return batchMode ;
  }
  
  public unsafe int
  ErrorCode()
  {
   int errorCode = MIROZOSdkRender_ErrorCode((CRhinoSdkRender*)(this.m_cptr)) ;
   GC.KeepAlive(this) ;
   return errorCode ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  IgnoreRhinoObject(IRhinoObjRef @ref)
  {
   return true ;
  }
  
  [ return: MarshalAs(UnmanagedType.U1) ] public virtual bool
  AddRenderMeshToScene(IRhinoObjRef @ref, IRhinoMaterial material, IOnMesh mesh)
  {
   return false ;
  }
  
  /// <summary>
  /// Internal entry points that forward to ProcessGeometryTable, ProcessLightTable and
  /// OnRenderFrameDestruction.
  /// </summary>
  internal int
  InternalProcessGeometryTableEx()
  {
   return this.ProcessGeometryTable() ;
  }
  
  internal int
  InternalProcessLightTableEx()
  {
   return this.ProcessLightTable() ;
  }
  
  internal void
  InternalOnRenderFrameDestructionEx()
  {
   this.OnRenderFrameDestruction() ;
  }
  
  [ HandleProcessCorruptedStateExceptions ] protected virtual void
  Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Dispose passes true and takes the destructor routine; a false call takes the finalizer
    // routine.
    if (disposing)
     {
      this.Dispose_destructors() ;
     }
    else
     {
      this.Dispose_finalizers() ;
     }
  }
  
  public void
  Dispose()
  {
   this.Dispose(true) ;
   // Suppresses finalization so the cleanup does not run a second time from the finalizer.
   GC.SuppressFinalize(this) ;
  }
  
 }
}

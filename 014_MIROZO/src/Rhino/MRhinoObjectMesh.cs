/*
 * Wraps a native CRhinoObjectMesh in a disposable managed object that owns or borrows it. The two
 * public constructors allocate a block with @new, build a fresh or copied native object in it and
 * own the result. WrapNativePointer and the internal constructors attach to an existing pointer
 * instead. Disposal destructs and deletes the object only when m_ptr is non-null, m_bDoDelete is
 * true and NativeMethods.g_InShutDown is false, and it clears every field either way, so repeated
 * disposal does nothing.
 */
using System;
using System.Runtime.InteropServices; // for Marshal
using System.Data.SqlTypes;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.Rhino
{
  [Obsolete()]
  public partial class MRhinoObjectMesh: IRhinoObjectMesh, IDisposable
  {
  #region members
    /// <summary>
    /// The pointer that disposal frees; it is null for borrowed objects.
    /// </summary>
    internal unsafe CRhinoObjectMesh* m_ptr;//not const
    /// <summary>
    /// Read pointer, also returned by InternalPointer.
    /// </summary>
    internal unsafe CRhinoObjectMesh* ConstNativePointer;//const
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;
  #endregion
  #region constructors
    public unsafe MRhinoObjectMesh()
    {
      m_bDoDelete=true;
      CRhinoObjectMesh* rc;
      CRhinoObjectMesh* ptr;
      ptr = (CRhinoObjectMesh*)NativeMethods.@new(416);
      try {
       if (ptr != null)
        rc = NativeMethods.CRhinoObjectMesh_Construct(ptr);
       else
        rc = null;
        } catch {
         NativeMethods.delete(ptr,416);
         throw;
        }
      m_ptr = rc;
      ConstNativePointer = rc;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// The source is read through ConstNativePointer, so a borrowed wrapper can be copied too, and
    /// the copy is owned. A non-MRhinoObjectMesh argument throws InvalidCastException, and null
    /// throws NullReferenceException.
    /// </summary>
    public unsafe MRhinoObjectMesh(IRhinoObjectMesh other)
    {
     MRhinoObjectMesh source;
      source = (MRhinoObjectMesh)other;
      m_bDoDelete=true;
      CRhinoObjectMesh* rc, ptr;
      CRhinoObjectMesh* otherptr=source.ConstNativePointer;
      ptr = (CRhinoObjectMesh*)NativeMethods.@new(416);
      try {
       if (ptr != null)
        rc = NativeMethods.CRhinoObjectMesh_Construct(ptr,otherptr);
       else
        rc = null;
        } catch {
         NativeMethods.delete(ptr,416);
         throw;
        }
      m_ptr=rc;
      ConstNativePointer=rc;
      GC.KeepAlive(this);
    }
    protected unsafe MRhinoObjectMesh(System.ValueType s)
    {
      m_ptr = null;
      ConstNativePointer = null;
    }
    internal unsafe MRhinoObjectMesh(CRhinoObjectMesh* ptr, object owner)
    {
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MRhinoObjectMesh(CRhinoObjectMesh* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete   = handleDelete;
      m_ptr    = ptr;
      ConstNativePointer   = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MRhinoObjectMesh(CRhinoObjectMesh* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete   = handleDelete;
      m_ptr    = ptr;
      ConstNativePointer   = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Only the flag changes, so the pointers stay usable but disposal no longer frees the object.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(CRhinoObjectMesh* cptr, CRhinoObjectMesh* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete=on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public unsafe IntPtr InternalPointer
    {
      get {
       IntPtr rc;
      rc = new IntPtr(ConstNativePointer);
        return rc;
      }
    }
    /// <summary>
    /// Explicit path: SuppressFinalize stops the finalizer from repeating the work, and KeepAlive
    /// holds this wrapper until the native calls finish.
    /// </summary>
    private unsafe void DestroyInstance()
    {
      CRhinoObjectMesh* tmp1;
      tmp1 = m_ptr;
      if ((tmp1 != null) && m_bDoDelete && !NativeMethods.g_InShutDown) {
        CRhinoObjectMesh* p;
        p = tmp1;
        NativeMethods.CRhinoObjectMesh_Destruct(p);
        NativeMethods.delete(p,416);
      }
      m_bDoDelete=false;
      m_ptr=null;
      ConstNativePointer=null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Finalizer path; same check and clearing as DestroyInstance, without SuppressFinalize.
    /// </summary>
    private unsafe void FinalizeInstance()
    {
      CRhinoObjectMesh* tmp1;
      tmp1 = m_ptr;
      if ((tmp1 != null) && m_bDoDelete && !NativeMethods.g_InShutDown) {
        CRhinoObjectMesh* p;
        p = tmp1;
        NativeMethods.CRhinoObjectMesh_Destruct(p);
        NativeMethods.delete(p,416);
      }
      m_bDoDelete=false;
      m_ptr=null;
      ConstNativePointer=null;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// A zero pointer yields null rather than a wrapper.
    /// </summary>
    public unsafe static MRhinoObjectMesh
    WrapNativePointer(System.IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if( ptr==System.IntPtr.Zero )
        return null;
      // When isConst is set, doDelete is ignored, so a const wrapper never frees the
      // native object; owner is kept so the native object stays reachable.
      if( isConst )
        return new MRhinoObjectMesh((CRhinoObjectMesh*)ptr.ToPointer(), owner );
      return new MRhinoObjectMesh((CRhinoObjectMesh*)ptr.ToPointer(), doDelete, owner );
    }
    /// <summary>
    /// Same as the four-argument form with a null owner.
    /// </summary>
    public unsafe static MRhinoObjectMesh WrapNativePointer
      ( System.IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr == System.IntPtr.Zero )
        return null;

      if( isConst )
        return new MRhinoObjectMesh( (CRhinoObjectMesh*)ptr.ToPointer(), (object)null );

      return new MRhinoObjectMesh( (CRhinoObjectMesh*)ptr.ToPointer(), doDelete, (object)null );
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if( A_0 ) {
        DestroyInstance();
      } else {
        FinalizeInstance();
      }
    }
    /// <summary>
    /// DestroyInstance has already suppressed finalization, so the second call has no further
    /// effect.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Runs only if Dispose was never called.
    /// </summary>
    ~MRhinoObjectMesh(){ Dispose(false); }

   #endregion
  } //end of class MRhinoObjectMesh
}

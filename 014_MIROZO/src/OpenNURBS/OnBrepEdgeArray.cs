/*
 * Wraps a native brep edge array in a managed object so callers can read its count, capacity and
 * sizes, enumerate it and write it to an archive. The wrapper keeps two native pointers: m_cptr is
 * set by every wrapping constructor and carries every native call, while m_ptr is filled only for
 * non-const wraps. WrapNativePointer is the public way in and picks the constructor from its
 * isConst flag. Dispose() ends the wrapper's life and stops later finalization.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Collections.BrepEdgeList for equivalent functionality")]
  public partial class OnBrepEdgeArray: IOnBrepEdgeArray, IDisposable
  {
    #region member variables
    /// <summary>
    /// Left null by the const constructor, so a const wrap holds no writable pointer at all.
    /// </summary>
    internal unsafe ON_BrepEdgeArray* m_ptr = null; //non-const pointer to ON_BrepEdgeArray
    internal unsafe ON_BrepEdgeArray* m_cptr = null; //const pointer to ON_BrepEdgeArray
    internal Object m_pOwnerObject;	//will be reference to the owner object
    /// <summary>
    /// Whether this wrapper owns the native array; the const constructor always sets it false and
    /// ReleaseOwnership clears it.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion

    #region constructors
    /// <summary>
    /// Ignores its argument and leaves both pointers null, so a wrapper built this way reports a
    /// zero InternalPointer.
    /// </summary>
    protected unsafe OnBrepEdgeArray(System.ValueType s)
    {
      this.m_ptr = null;
      this.m_cptr = null;
    }

    /// <summary>
    /// Const wrap: only m_cptr is set and the delete flag is forced false.
    /// </summary>
    internal unsafe OnBrepEdgeArray(ON_BrepEdgeArray* ptr, Object owner) 
    {
      this.m_cptr = ptr;
      this.m_ptr = null;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

 
    /// <summary>
    /// Non-const wrap with no owner; both pointers hold the same native address.
    /// </summary>
    internal unsafe OnBrepEdgeArray(ON_BrepEdgeArray* ptr, [MarshalAs(UnmanagedType.I1)] bool handleDelete) 
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = null;
    }
 
 
    internal unsafe OnBrepEdgeArray(ON_BrepEdgeArray* ptr, [MarshalAs(UnmanagedType.I1)] bool handleDelete, Object owner) 
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }
    #endregion

    #region internal on object apis
    internal virtual void ReleaseOwnership() 
    {
      this.m_bDoDelete = false;
    }
    #endregion

    #region internal assignment helpers (like assignment operator)
    /// <summary>
    /// Sets the two pointers independently; passing null for ptr gives a read-only wrapper, like a
    /// const wrap.
    /// </summary>
    internal unsafe void SetPointers(ON_BrepEdgeArray* cptr, ON_BrepEdgeArray* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }
    #endregion

    #region protected memberfunctions

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.I1)] bool on)
    {
      this.m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// Returns m_cptr rather than m_ptr, so const wraps still report their address.
    /// </summary>
    public IntPtr InternalPointer
    {
      get
      {
        unsafe
        {
          IntPtr ret = new IntPtr(m_cptr);
          return ret;
        }
      }
    }

    #endregion

    /// <summary>
    /// A zero pointer gives null instead of a wrapper, and with isConst true the doDelete argument
    /// is ignored. For example isConst=false, doDelete=true yields both pointers set and
    /// m_bDoDelete true.
    /// </summary>
    public static unsafe OnBrepEdgeArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepEdgeArray((ON_BrepEdgeArray*) ptr.ToPointer(), owner);
      
      return new OnBrepEdgeArray((ON_BrepEdgeArray*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same choice as the overload above, with a null owner.
    /// </summary>
    public static unsafe OnBrepEdgeArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepEdgeArray((ON_BrepEdgeArray*) ptr.ToPointer(), null);
      
      return new OnBrepEdgeArray((ON_BrepEdgeArray*) ptr.ToPointer(), doDelete, null);
    }

    #region methods
    public unsafe int m_count
    {
      get
      {
        // Reads the same native count that Count() reads.
        int rc = UnsafeNativeMethods.ON_BrepEdgeArray_m_count(m_cptr);
        // Keeps this wrapper reachable until the native call has returned, so it cannot be
        // collected while m_cptr is in use.
        GC.KeepAlive(this);
        return rc;
      }
    }

    public unsafe int m_capacity
    {
      get
      {
        int rc = UnsafeNativeMethods.ON_BrepEdgeArray_m_capacity(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
 
    public unsafe int Count() 
    {
      int rc = UnsafeNativeMethods.ON_BrepEdgeArray_m_count(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int Capacity() 
    {
      int rc = UnsafeNativeMethods.ON_BrepEdgeArray_m_capacity(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe uint SizeOfArray() 
    {
      uint rc = UnsafeNativeMethods.ON_BrepEdgeArray_SizeOfArray(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public virtual System.Collections.IEnumerator GetEnumerator() 
    {
      return new BrepEdgeEnumerator(this);
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool Write(ref OnBinaryArchive archive)
    {
      bool rc = true;
      ON_BinaryArchive* pArchive = archive.m_ptr;
      // Comparing true with the native result returns that result unchanged; the archive is passed
      // by its non-const pointer.
      bool rc2 = rc == UnsafeNativeMethods.ON_BrepEdgeArray_Write(this.m_cptr, pArchive);
      GC.KeepAlive(this);
      return rc2;
    }

    public unsafe uint SizeOf() 
    {
      uint rc = UnsafeNativeMethods.ON_BrepEdgeArray_SizeOf(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region overrides
    /// <summary>
    /// disposing is true when reached through Dispose(), and each value calls a different helper.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) 
    {
      if( disposing )
      {
        plr();
      }
      else
      {
        pls();
      }
      }

    public void Dispose() 
    {
      Dispose(true);
      // Tells the runtime not to call a finalizer for this object after explicit disposal.
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}

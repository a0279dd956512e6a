/*
 * Wraps a native ON_UuidIndexList pointer and exposes its element count. The wrapper never
 * allocates the list itself; it is built around an existing pointer, either const (m_cptr only, no
 * deletion) or writable (both pointers, with a caller-chosen delete flag). Dispose(true) goes to
 * DestroyNative and the finalizer path to FinalizeNative; m_bDoDelete and m_ptr are the state
 * those methods check. ReleaseOwnership and SetDoDeleteFlag change that state after construction.
 */
using System;
using MIROZO.OpenNURBS;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public partial class OnUuidIndexList : IOnUuidIndexList, IDisposable
  {
    /// <summary>
    /// Writable pointer; zero for const wrappers, so those are never candidates for deletion.
    /// </summary>
    internal unsafe ON_UuidIndexList* m_ptr;
    internal unsafe ON_UuidIndexList* m_cptr;
    /// <summary>
    /// Keeps the owning object reachable while this wrapper points into it.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    protected unsafe OnUuidIndexList(System.ValueType s)
    {
      m_ptr = (ON_UuidIndexList*)0;
      m_cptr = (ON_UuidIndexList*)0;
    }

    /// <summary>
    /// Const wrapper: only m_cptr is set and deletion is off.
    /// </summary>
    internal unsafe OnUuidIndexList( ON_UuidIndexList* ptr, object owner )
    {
      m_cptr = ptr;
      m_ptr = (ON_UuidIndexList*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable wrapper with no owner; handleDelete decides whether disposal may free the list.
    /// </summary>
    internal unsafe OnUuidIndexList( ON_UuidIndexList* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete )
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr; m_pOwnerObject = null;
    }

    internal unsafe OnUuidIndexList( ON_UuidIndexList* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner )
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr; m_pOwnerObject = owner;
    }
    
    /// <summary>
    /// Called by owner class after it removes the m_ptr from its ownership
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }


    internal unsafe void SetPointers(ON_UuidIndexList* cptr, ON_UuidIndexList* ptr)
    {  m_cptr = cptr;
       m_ptr = ptr;}

      protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer {
      get{ return (IntPtr)m_cptr;}
    }
    
    /// <summary>
    /// A zero pointer gives null; when isConst is true, doDelete is ignored.
    /// </summary>
    public static unsafe OnUuidIndexList WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnUuidIndexList((ON_UuidIndexList*)ptr.ToPointer(), (null));
      else
        return new OnUuidIndexList((ON_UuidIndexList*)ptr.ToPointer(), doDelete, (null));
    }

    public static unsafe OnUuidIndexList WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnUuidIndexList((ON_UuidIndexList*)ptr.ToPointer(), owner);
      else
        return new OnUuidIndexList((ON_UuidIndexList*)ptr.ToPointer(), doDelete, owner);
    }

    public unsafe int Count()
    {
      uint rc = Module1.ON_UuidIndexList_Count(m_cptr);
      // The native count is unsigned; in an unchecked context, a count above int.MaxValue comes
      // back negative from this cast.
      System.GC.KeepAlive(this);      return (int)rc;
    }

    /// <summary>
    /// A_0 true means an explicit Dispose; false is the finalizer path.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        DestroyNative();
      }
      else
      {
        FinalizeNative();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}

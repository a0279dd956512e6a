/*
 * Wraps a native ON_UuidList pointer, exposing its count and writing it to a binary archive. No
 * public constructor allocates a list; every instance wraps a pointer supplied by the caller.
 * Const wrappers set only m_cptr and never delete, while writable wrappers set both pointers and
 * take a delete flag. Dispose(true) goes to DestroyNative and the finalizer path to
 * FinalizeNative, and m_bDoDelete and m_ptr decide whether anything is freed. Reads go through
 * m_cptr, followed by GC.KeepAlive(this), so the wrapper stays alive until each native call
 * returns.
 */
using System;
using MIROZO.OpenNURBS;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public partial class OnUuidList : IOnUuidList, IDisposable
  {
    /// <summary>
    /// Writable pointer; zero when the wrapper is const.
    /// </summary>
    internal unsafe ON_UuidList* m_ptr;
    internal unsafe ON_UuidList* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    protected unsafe OnUuidList(System.ValueType s)
    {
      m_ptr = (ON_UuidList*)0;
      m_cptr = (ON_UuidList*)0;
    }

    /// <summary>
    /// Const wrapper: m_ptr stays zero, so disposal has nothing to free.
    /// </summary>
    internal unsafe OnUuidList( ON_UuidList* ptr, object owner )
    {
      m_cptr = ptr;
      m_ptr = (ON_UuidList*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable wrapper; handleDelete is copied as given, so passing false makes this a non-owning
    /// writable view.
    /// </summary>
    internal unsafe OnUuidList( ON_UuidList* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete )
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr; m_pOwnerObject = null;
    }

    internal unsafe OnUuidList( ON_UuidList* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner )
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


    internal unsafe void SetPointers(ON_UuidList* cptr, ON_UuidList* ptr)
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
    /// Returns null for a zero pointer; the isConst branch drops doDelete.
    /// </summary>
    public static unsafe OnUuidList WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnUuidList((ON_UuidList*)ptr.ToPointer(), (null));
      else
        return new OnUuidList((ON_UuidList*)ptr.ToPointer(), doDelete, (null));
    }

    public static unsafe OnUuidList WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnUuidList((ON_UuidList*)ptr.ToPointer(), owner);
      else
        return new OnUuidList((ON_UuidList*)ptr.ToPointer(), doDelete, owner);
    }

    public unsafe int Count()
    {
      // The native count is returned unchanged; no conversion is needed here.
      int rc = Module1.ON_UuidList_Count(m_cptr);
      System.GC.KeepAlive(this);      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write(ref OnBinaryArchive archive)
    {
      bool rc;
      // The archive is only read through its writable pointer; the ref parameter is never
      // reassigned.
      ON_BinaryArchive* a_ptr = archive.m_ptr;
      rc = Module1.ON_UuidList_Write(m_cptr, a_ptr);
      System.GC.KeepAlive(this);      return rc;
    }

    /// <summary>
    /// A_0 true means an explicit Dispose and goes to DestroyNative; false goes to FinalizeNative.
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
      // Calls Dispose(true) and then suppresses finalization, so FinalizeNative does not run
      // afterwards.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}

/*
 * Manages the lifetime of a native ON_UuidPair held in a 32-byte block. The parameterless
 * constructor allocates and initialises that block and owns it. The internal constructors and
 * WrapNativePointer wrap an existing pointer, either as const (m_cptr only, no deletion) or as
 * writable (both pointers and a delete flag). DestroyNative and FinalizeNative free the block with
 * Module1.delete, without a separate destructor call. They do so only when m_ptr is set,
 * m_bDoDelete is on and Module1.g_InShutDown is off, and then they clear all three fields.
 */
using System;
using MIROZO.OpenNURBS;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public partial class OnUuidPair : IOnUuidPair, IDisposable
  {
    internal unsafe ON_UuidPair* m_ptr;
    internal unsafe ON_UuidPair* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnUuidPair()
    {
      m_bDoDelete = true;
      ON_UuidPair* p = null;
      // The 32 must match the size passed to Module1.delete in DestroyNative and FinalizeNative.
      ON_UuidPair* ptemp = (ON_UuidPair*)Module1.Allocate(32ul);
      var success=false;
      try
      {
        // If Allocate returns zero, p stays zero and the wrapper holds null pointers.
        p = (ON_UuidPair*)((ptemp!=(ON_UuidPair*)0) ? Module1.ON_UuidPair_Set(ptemp) : (ON_UuidPair*)0);
        success=true;

      }
      finally
      {
        // Frees the block only if ON_UuidPair_Set threw; on success, m_ptr takes ownership.
        if (!success) Module1.delete((void*)ptemp, 32ul);
      }
      m_ptr = p;
      m_cptr = p; System.GC.KeepAlive(this);
    }


    protected unsafe OnUuidPair(System.ValueType s)
    {
      m_ptr = (ON_UuidPair*)0;
      m_cptr = (ON_UuidPair*)0;
    }

    /// <summary>
    /// Const wrapper: m_ptr stays zero and deletion is off, so this wrapper never frees the pair.
    /// </summary>
    internal unsafe OnUuidPair( ON_UuidPair* ptr, object owner )
    {
      m_cptr = ptr;
      m_ptr = (ON_UuidPair*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable wrapper: with handleDelete false, the pair can be changed through m_ptr but is
    /// never freed here.
    /// </summary>
    internal unsafe OnUuidPair( ON_UuidPair* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete )
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr; m_pOwnerObject = null;
    }

    internal unsafe OnUuidPair( ON_UuidPair* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner )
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


    internal unsafe void SetPointers(ON_UuidPair* cptr, ON_UuidPair* ptr)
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
    
    
    private unsafe void DestroyNative() {
      var po = m_ptr;
      // The block is freed only when all three conditions hold.
      if (null != po  &&  m_bDoDelete  &&  !Module1.g_InShutDown) {
        Module1.delete((void*)po, 32ul);
      }
      // Clearing the flag and both pointers makes any repeated disposal do nothing.
      m_bDoDelete = false;
      m_ptr = (ON_UuidPair*)0;
      m_cptr = (ON_UuidPair*)0;

      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The finalizer path: same freeing as DestroyNative, without suppressing finalization.
    /// </summary>
    private unsafe void FinalizeNative() {
      var po = m_ptr;
      if (null != po  &&  m_bDoDelete  &&  !Module1.g_InShutDown) {
        Module1.delete((void*)po, 32ul);
      }
      m_bDoDelete = false;
      m_ptr = (ON_UuidPair*)0;
      m_cptr = (ON_UuidPair*)0;

      System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// A zero pointer gives null; with isConst set, doDelete has no effect.
    /// </summary>
    public static unsafe OnUuidPair WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnUuidPair((ON_UuidPair*)ptr.ToPointer(), (null));
      else
        return new OnUuidPair((ON_UuidPair*)ptr.ToPointer(), doDelete, (null));
    }

    /// <summary>
    /// Both const and writable wrappers keep the given owner.
    /// </summary>
    public static unsafe OnUuidPair WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnUuidPair((ON_UuidPair*)ptr.ToPointer(), owner);
      else
        return new OnUuidPair((ON_UuidPair*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// A_0 true comes from Dispose(); false comes from a finalizer.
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

/*
 * Wraps a native CRhinoGripStatus. The public constructor allocates and owns a new one, and
 * WrapNativePointer adopts an existing pointer. Visibility can be read two ways: m_bVisible reads
 * the first byte of the struct directly, while IsVisible goes through a native call. Both Dispose
 * paths free an owned block by running MRhinoGripStatus_InternalDelete5 and then ON_Delete with
 * the struct size, and then clear the pointers; only the disposing path also suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Rhino;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Runtime.InteropWrappers;

using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.Custom.GripStatus for equivalent functionality")]
  public unsafe class MRhinoGripStatus : IRhinoGripStatus,IDisposable
  {
    internal CRhinoGripStatus* m_ptr;
    internal CRhinoGripStatus* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public MRhinoGripStatus()
    {
      // Set before allocating, so the wrapper owns whatever block it ends up with.
      m_bDoDelete = true;
      CRhinoGripStatus* ptsThis;
      // Raw storage of the native struct size; New4 constructs the status object inside it.
      CRhinoGripStatus* ptr = (CRhinoGripStatus*)UnsafeNativeMethods.ON_New( sizeof(CRhinoGripStatus) );
      bool success = false;
      try
      {
        if( null != ptr )
        {
          ptsThis = UnsafeNativeMethods.MRhinoGripStatus_New4( ptr );
          success = true;
        }
        else
        {
          // With a null allocation both pointers stay null, and Dispose then has nothing to free.
          ptsThis = null;
          success = true;
        }
      }
      finally
      {
        // success is false here only when New4 threw, so the raw block is freed before the
        // exception escapes.
        if(!success)
        {
          UnsafeNativeMethods.ON_Delete( (void*)ptr, sizeof(CRhinoGripStatus));
        }
      }
      m_ptr = (CRhinoGripStatus*)ptsThis;
      m_cptr = (CRhinoGripStatus*)ptsThis;
      GC.KeepAlive(this);
    }
    protected MRhinoGripStatus (System.ValueType s)
    {

      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const view: m_ptr is null and m_bDoDelete false, so this wrapper never frees the block.
    /// </summary>
    internal MRhinoGripStatus(CRhinoGripStatus* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal MRhinoGripStatus(CRhinoGripStatus* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoGripStatus*)ptr;
      m_cptr = (CRhinoGripStatus*)ptr;
      m_pOwnerObject = null;
    }
    internal MRhinoGripStatus(CRhinoGripStatus* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoGripStatus*)ptr;
      m_cptr = (CRhinoGripStatus*)ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this, Dispose will not free the block, and ownership lies elsewhere.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal void SetPointers( CRhinoGripStatus* cptr, CRhinoGripStatus* ptr)
    {
      m_cptr=cptr;
      m_ptr=ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public IntPtr InternalPointer { get { return new IntPtr(m_cptr); } }
    private void pub()
    {
      CRhinoGripStatus* p = m_ptr;
      // No delete happens for const wrappers, non-owners or during host shutdown, but the pointers
      // are still cleared below.
      if ((null!=p) && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoGripStatus* pThizz = (CRhinoGripStatus*)p;
        UnsafeNativeMethods.MRhinoGripStatus_InternalDelete5(pThizz);
        UnsafeNativeMethods.ON_Delete( (void*)pThizz, sizeof(CRhinoGripStatus) );
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private void puc()
    {
      CRhinoGripStatus* p = m_ptr;
      if ((null!=p) && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoGripStatus* pThizz = (CRhinoGripStatus*)p;
        UnsafeNativeMethods.MRhinoGripStatus_InternalDelete5(pThizz);
        UnsafeNativeMethods.ON_Delete( (void*)pThizz, sizeof(CRhinoGripStatus) );
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.KeepAlive(this);
    }


    /// <summary>
    /// A zero pointer yields null, and isConst takes precedence over doDelete.
    /// </summary>
    public static MRhinoGripStatus WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGripStatus( (CRhinoGripStatus*)ptr, owner);

      return new MRhinoGripStatus( (CRhinoGripStatus*)ptr, doDelete, owner);
    }
    public static MRhinoGripStatus WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGripStatus( (CRhinoGripStatus*)ptr, null);

      return new MRhinoGripStatus( (CRhinoGripStatus*)ptr, doDelete, null);
    }

    /// <summary>
    /// Any non-zero byte at offset 0 reads as true, so 0x01 and 0xFF are both visible; no native
    /// call is made, so no KeepAlive follows.
    /// </summary>
    public bool m_bVisible { [return: MarshalAs(UnmanagedType.U1)] get { return 0 != *(byte*)(m_cptr + 0); } }
    public bool IsVisible
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Asks native code instead of reading memory; KeepAlive holds the wrapper until the call
        // returns.
        bool rc = UnsafeNativeMethods.MRhinoGripStatus_IsVisible4(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    [HandleProcessCorruptedStateExceptions]
    virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        pub();
      }
      else
      {
        puc();
      }

    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  }
}

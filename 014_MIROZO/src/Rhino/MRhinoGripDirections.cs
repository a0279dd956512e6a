/*
 * Exposes a native CRhinoGripDirections block through IRhinoGripDirections, built from a pointer
 * by WrapNativePointer or by a derived class. Reads go through m_cptr, while m_ptr is non-null
 * only on wrappers allowed to free the block. The X vector is handed out as an On3dVector over the
 * start of the native struct, and IsSet asks the native side. Disposal frees an owned block with
 * ON_Delete alone, with no separate native teardown call, and then clears both pointers.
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
  [Obsolete]
  public unsafe partial class MRhinoGripDirections : IRhinoGripDirections,IDisposable
  {
    internal CRhinoGripDirections* m_ptr;
    internal CRhinoGripDirections* m_cptr;
    internal object m_pOwnerObject;
    /// <summary>
    /// Decides, together with a non-null m_ptr, whether disposal frees the native block.
    /// </summary>
    internal bool m_bDoDelete;

    protected MRhinoGripDirections (System.ValueType s)
    {

      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrapper: m_ptr is null, so disposal never frees the block even though m_cptr is valid
    /// for reads.
    /// </summary>
    internal MRhinoGripDirections(CRhinoGripDirections* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal MRhinoGripDirections(CRhinoGripDirections* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoGripDirections*)ptr;
      m_cptr = (CRhinoGripDirections*)ptr;
      m_pOwnerObject = null;
    }
    internal MRhinoGripDirections(CRhinoGripDirections* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoGripDirections*)ptr;
      m_cptr = (CRhinoGripDirections*)ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Clearing the flag hands responsibility for freeing the block to someone else.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal void SetPointers( CRhinoGripDirections* cptr, CRhinoGripDirections* ptr)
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
    /// <summary>
    /// Becomes IntPtr.Zero after Dispose, because both teardown paths clear m_cptr.
    /// </summary>
    public IntPtr InternalPointer { get { return new IntPtr(m_cptr); } }
    private void ptz()
    {
      CRhinoGripDirections* p = m_ptr;
      // Skipped for const wrappers (m_ptr null), for non-owning wrappers and during host shutdown;
      // the pointers are cleared in every case.
      if ((null!=p) && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoGripDirections* pThizz = (CRhinoGripDirections*)p;
        UnsafeNativeMethods.ON_Delete((void*)pThizz, sizeof(CRhinoGripDirections));
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      // Only the disposing path suppresses finalization; pua, reached with A_0 false, leaves it
      // alone.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private void pua()
    {
      CRhinoGripDirections* p = m_ptr;
      if ((null!=p) && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoGripDirections* pThizz = (CRhinoGripDirections*)p;
        UnsafeNativeMethods.ON_Delete((void*)pThizz, sizeof(CRhinoGripDirections));
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.KeepAlive(this);
    }


    /// <summary>
    /// A zero pointer gives null. With isConst true, doDelete is ignored and the wrapper never
    /// frees; otherwise doDelete decides whether Dispose frees.
    /// </summary>
    public static MRhinoGripDirections WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGripDirections( (CRhinoGripDirections*)ptr, owner);

      return new MRhinoGripDirections( (CRhinoGripDirections*)ptr, doDelete, owner);
    }
    public static MRhinoGripDirections WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGripDirections( (CRhinoGripDirections*)ptr, null);

      return new MRhinoGripDirections( (CRhinoGripDirections*)ptr, doDelete, null);
    }

    /// <summary>
    /// Casts m_cptr straight to ON_3dVector*, so the vector is the data at offset 0 of the native
    /// struct; this is passed as owner so the wrapper stays reachable while the vector view is
    /// used.
    /// </summary>
    IOn3dVector IRhinoGripDirections.m_X { get { return new On3dVector((ON_3dVector*)m_cptr, this); } }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSet()
    {
      bool rc = UnsafeNativeMethods.MRhinoGripDirections_IsSet(m_cptr);
      // KeepAlive stops the GC from treating the wrapper as dead before the native call has
      // returned.
      GC.KeepAlive(this);
      return rc;
    }
    [HandleProcessCorruptedStateExceptions]
    virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        ptz();
      }
      else
      {
        pua();
      }

    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  }
}

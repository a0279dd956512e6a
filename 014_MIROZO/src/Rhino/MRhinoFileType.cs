/*
 * Wraps a native CRhinoFileType object behind IRhinoFileType. Each wrapper holds m_ptr for changes
 * and deletion, ConstNativePointer for reads, m_bDoDelete to say whether Dispose frees the object,
 * and m_pOwnerObject to keep an owner reachable. Public constructors allocate a fresh native
 * object that the wrapper owns. The internal constructors, chosen by WrapNativePointer, adopt an
 * existing pointer instead. FileTypeDescription reads through ConstNativePointer, while deletion
 * goes through m_ptr, so a wrapper built as const never frees its object.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [System.Obsolete]
  public partial class MRhinoFileType : IRhinoFileType, IDisposable
  {
    /// <summary>
    /// Const wrapper: m_ptr stays null, so Dispose has nothing to delete, and the owner reference
    /// keeps that object reachable while this wrapper lives.
    /// </summary>
    internal unsafe MRhinoFileType(CRhinoFileType* ptr, Object owner)
    {
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Adopts ptr as both the mutable and the read pointer; handleDelete decides whether Dispose
    /// frees it, and no owner is kept.
    /// </summary>
    internal unsafe MRhinoFileType(CRhinoFileType* ptr,
                              [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MRhinoFileType(CRhinoFileType* ptr,
                              [MarshalAs(UnmanagedType.U1)] bool handleDelete,
                              Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }
    internal unsafe CRhinoFileType* m_ptr; // non-const pointer to CRhinoFileType object
    internal unsafe CRhinoFileType* ConstNativePointer; // usually const pointer to CRhinoFileType object
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;

    /// <summary>
    /// Allocates a new native object that this wrapper owns and will delete on Dispose.
    /// </summary>
    public unsafe MRhinoFileType()
    {
      m_bDoDelete = true;
      m_ptr = RRhinoFileType.MIROZO_Rhino_MRhinoFileType_New();
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    public unsafe MRhinoFileType(IRhinoFileType other)
    {
      // The cast throws InvalidCastException for any other IRhinoFileType implementation, and a
      // null other fails with NullReferenceException when its pointer is read.
      MRhinoFileType p_other = (MRhinoFileType)other;
      m_bDoDelete = true;
      m_ptr = RRhinoFileType.MIROZO_Rhino_MRhinoFileType_NewCopy(p_other.ConstNativePointer);
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// For derived types: both pointers are null and m_bDoDelete keeps its default false, so a
    /// native object is attached later through SetPointers, SetDoDeleteFlag and SetOwnerReference.
    /// </summary>
    protected unsafe MRhinoFileType(System.ValueType s)
    {
      m_ptr = null;
      ConstNativePointer = null;
    }

    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(CRhinoFileType* cptr, CRhinoFileType* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer
    {
      get
    {
      // Uses the read pointer, so it works for const wrappers too; after Dispose it is
      // IntPtr.Zero.
      IntPtr rc = new IntPtr(ConstNativePointer);
      return rc;
    }
    }

    private unsafe void TrueDispose()
    {
      CRhinoFileType *pPointer = m_ptr;
      // Deletes only when the wrapper owns a mutable pointer and the plug-in is not shutting down;
      // pointers and flag are cleared in every case, so a second Dispose deletes nothing.
      if( pPointer != null && m_bDoDelete && !MPlugInObject.g_InShutDown )
      {
        RRhinoFileType.MIROZO_Rhino_MRhinoFileType_Delete(pPointer);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private unsafe void FalseDispose()
    {
      CRhinoFileType *pPointer = m_ptr;
      if( pPointer != null && m_bDoDelete && !MPlugInObject.g_InShutDown )
      {
        RRhinoFileType.MIROZO_Rhino_MRhinoFileType_Delete(pPointer);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      GC.KeepAlive(this);
    }

    public static unsafe MRhinoFileType WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                      [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner )
    {
      if( ptr==IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoFileType((CRhinoFileType*)ptr.ToPointer(), owner);
      return new MRhinoFileType((CRhinoFileType*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe MRhinoFileType WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                      [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr==IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoFileType((CRhinoFileType*)ptr.ToPointer(), null);
      return new MRhinoFileType((CRhinoFileType*)ptr.ToPointer(), doDelete, null);
    }

    public virtual unsafe String FileTypeDescription()
    {
      char* buffer = RRhinoFileType.MIROZO_Rhino_MRhinoFileType_FileTypeDescription(ConstNativePointer);
      GC.KeepAlive(this);
      // new String(char*) copies characters up to the first null, so the result no longer depends
      // on the native buffer.
      return new String(buffer);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both paths free and clear the same way; only the true path also suppresses finalization.
      if (disposing)
      { TrueDispose(); }
      else
      {
        FalseDispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}

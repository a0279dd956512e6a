/*
 * Wraps a native CRhinoMeshObjectsUI pointer, borrowed or owned, and serves as the base that
 * MRhinoMeshStlUI extends. Every pointer-taking constructor sets ConstNativePointer, only the
 * owning ones set m_ptr, and m_bDoDelete records whether disposal may free the object. Explicit
 * Dispose goes to DestroyInstance, and the finalizer goes to FinalizeInstance.
 */
using System;
using System.Runtime.InteropServices; // for Marshal
using System.Data.SqlTypes;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.Rhino
{
  [Obsolete()]
  public partial class MRhinoMeshObjectsUI: IRhinoMeshObjectsUI, IDisposable
  {
  #region members
    internal unsafe CRhinoMeshObjectsUI* m_ptr;//not const
    internal unsafe CRhinoMeshObjectsUI* ConstNativePointer;//const
    internal object m_pOwnerObject;
    /// <summary>
    /// Starts false, so wrappers built by the protected constructor never claim ownership.
    /// </summary>
    internal bool m_bDoDelete=false;
  #endregion
  #region constructors
    protected unsafe MRhinoMeshObjectsUI(System.ValueType s)
    {
      m_ptr = null;
      ConstNativePointer = null;
    }
    /// <summary>
    /// Borrowing form: m_ptr stays null and m_bDoDelete is false, while owner keeps the real owner
    /// referenced.
    /// </summary>
    internal unsafe MRhinoMeshObjectsUI(CRhinoMeshObjectsUI* ptr, object owner)
    {
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Sets both pointers to ptr and stores handleDelete as the ownership flag; owner is left null.
    /// </summary>
    internal unsafe MRhinoMeshObjectsUI(CRhinoMeshObjectsUI* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete   = handleDelete;
      m_ptr    = ptr;
      ConstNativePointer   = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MRhinoMeshObjectsUI(CRhinoMeshObjectsUI* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete   = handleDelete;
      m_ptr    = ptr;
      ConstNativePointer   = ptr;
      m_pOwnerObject = owner;
    }
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    /// <summary>
    /// Replaces both pointers without freeing the old object or changing m_bDoDelete;
    /// MRhinoMeshStlUI writes these fields directly instead of calling this.
    /// </summary>
    internal unsafe void SetPointers(CRhinoMeshObjectsUI* cptr, CRhinoMeshObjectsUI* ptr)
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
    /// <summary>
    /// Returns ConstNativePointer, which is IntPtr.Zero for wrappers built by the protected
    /// constructor.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get {
       IntPtr rc;
      rc = new IntPtr(ConstNativePointer);
        return rc;
      }
    }
    public unsafe static MRhinoMeshObjectsUI
    WrapNativePointer(System.IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if( ptr==System.IntPtr.Zero )
        return null;
      // isConst takes priority: doDelete is dropped in that case.
      if( isConst )
        return new MRhinoMeshObjectsUI((CRhinoMeshObjectsUI*)ptr.ToPointer(), owner );
      return new MRhinoMeshObjectsUI((CRhinoMeshObjectsUI*)ptr.ToPointer(), doDelete, owner );
    }
    public unsafe static MRhinoMeshObjectsUI WrapNativePointer
      ( System.IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr == System.IntPtr.Zero )
        return null;

      if( isConst )
        return new MRhinoMeshObjectsUI( (CRhinoMeshObjectsUI*)ptr.ToPointer(), (object)null );

      return new MRhinoMeshObjectsUI( (CRhinoMeshObjectsUI*)ptr.ToPointer(), doDelete, (object)null );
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
    /// Suppressing finalization after the explicit dispose keeps the finalizer from running
    /// Dispose(false) later.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    ~MRhinoMeshObjectsUI(){ Dispose(false); }

   #endregion
  } //end of class MRhinoMeshObjectsUI
}

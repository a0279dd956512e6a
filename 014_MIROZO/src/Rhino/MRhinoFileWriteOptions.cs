/*
 * Wraps a native CRhinoFileWriteOptions object behind IRhinoFileWriteOptions, using the same
 * ownership scheme as the file-type wrapper. m_ptr is used for changes and deletion and
 * ConstNativePointer for reads. m_bDoDelete says whether Dispose frees the object, and
 * m_pOwnerObject keeps an owner reachable. Public constructors allocate a native object that the
 * wrapper owns; the flag-taking one configures it through native setters before the read pointer
 * is published. WrapNativePointer and the internal constructors adopt an existing pointer instead.
 * Disposal frees an owned object at most once and then clears both pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [System.Obsolete("See Rhino.FileIO.FileWriteOptions for equivalent functionality")]
  public partial class MRhinoFileWriteOptions : IRhinoFileWriteOptions, IDisposable
  {
    /// <summary>
    /// Const wrapper over a borrowed object: with m_ptr null, TrueDispose and FalseDispose skip the
    /// delete call.
    /// </summary>
    internal unsafe MRhinoFileWriteOptions(CRhinoFileWriteOptions* ptr, Object owner)
    {
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MRhinoFileWriteOptions(CRhinoFileWriteOptions* ptr,
                              [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = null;
    }
    /// <summary>
    /// Mutable wrapper; when handleDelete is true, Dispose frees ptr, so the native object must not
    /// also be freed elsewhere.
    /// </summary>
    internal unsafe MRhinoFileWriteOptions(CRhinoFileWriteOptions* ptr,
                              [MarshalAs(UnmanagedType.U1)] bool handleDelete,
                              Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }
    internal unsafe CRhinoFileWriteOptions* m_ptr; // non-const pointer to CRhinoFileWriteOptions object
    /// <summary>
    /// Equals m_ptr except in const wrappers, where m_ptr is null, or after SetPointers assigns the
    /// two separately.
    /// </summary>
    internal unsafe CRhinoFileWriteOptions* ConstNativePointer; // usually const pointer to CRhinoFileWriteOptions object
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe MRhinoFileWriteOptions([MarshalAs(UnmanagedType.U1)] bool bSelectedOnly, 
      [MarshalAs(UnmanagedType.U1)] bool bTransform, 
      [MarshalAs(UnmanagedType.U1)] bool bSaveRenderMeshes, 
      [MarshalAs(UnmanagedType.U1)] bool bSavePreview, 
      [MarshalAs(UnmanagedType.U1)] bool bSaveBitmaps, 
      [MarshalAs(UnmanagedType.U1)] bool bSaveHistory)
    {
      m_bDoDelete = true;
      // The mode setters below write to this freshly allocated object, so they must follow New;
      // ConstNativePointer is assigned only once configuration is done.
      m_ptr = RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_New();
      RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSelectedOnly(m_ptr, bSelectedOnly);
      RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_SetModeRenderMeshes(m_ptr, bSaveRenderMeshes);
      RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSavePreview(m_ptr, bSavePreview);
      RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSaveBitmaps(m_ptr, bSaveBitmaps);
      RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_SetModeSaveHistory(m_ptr, bSaveHistory);
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    public unsafe MRhinoFileWriteOptions()
    {
      m_bDoDelete = true;
      m_ptr = RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_New();
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    public unsafe MRhinoFileWriteOptions(IRhinoFileWriteOptions other)
    {
      // The cast throws InvalidCastException for another IRhinoFileWriteOptions implementation; a
      // null other fails with NullReferenceException when its pointer is read.
      MRhinoFileWriteOptions p_other = (MRhinoFileWriteOptions)other;
      m_bDoDelete = true;
      m_ptr = RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_NewCopy(p_other.ConstNativePointer);
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so a derived type attaches a native object
    /// later through SetPointers, SetDoDeleteFlag and SetOwnerReference.
    /// </summary>
    protected unsafe MRhinoFileWriteOptions(System.ValueType s)
    {
      m_ptr = null;
      ConstNativePointer = null;
    }

    /// <summary>
    /// Clears only the delete flag: the pointers stay set and the wrapper stays usable, but Dispose
    /// will no longer free the native object.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the two pointers independently; a null ptr gives a read-only view that Dispose never
    /// deletes.
    /// </summary>
    internal unsafe void SetPointers(CRhinoFileWriteOptions* cptr, CRhinoFileWriteOptions* ptr)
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
      // Built from the read pointer, so const wrappers expose their object too; after Dispose this
      // is IntPtr.Zero.
      IntPtr rc = new IntPtr(ConstNativePointer);
      return rc;
    }
    }

    private unsafe void TrueDispose()
    {
      CRhinoFileWriteOptions *pPointer = m_ptr;
      // Three conditions must all hold: an owned mutable pointer, the delete flag, and no plug-in
      // shutdown in progress; otherwise the object is left alone but the wrapper is still cleared.
      if( pPointer != null && m_bDoDelete && !MPlugInObject.g_InShutDown )
      {
        RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_Delete(pPointer);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private unsafe void FalseDispose()
    {
      CRhinoFileWriteOptions *pPointer = m_ptr;
      if( pPointer != null && m_bDoDelete && !MPlugInObject.g_InShutDown )
      {
        RRhinoFileWriteOptions.MIROZO_Rhino_MRhinoFileWriteOptions_Delete(pPointer);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      GC.KeepAlive(this);
    }

    public static unsafe MRhinoFileWriteOptions WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                      [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner )
    {
      // A zero pointer yields null rather than an empty wrapper, so callers must null-check the
      // result.
      if( ptr==IntPtr.Zero )
        return null;
      // A const wrapper ignores doDelete, so it never frees the native object.
      if( isConst )
        return new MRhinoFileWriteOptions((CRhinoFileWriteOptions*)ptr.ToPointer(), owner);
      return new MRhinoFileWriteOptions((CRhinoFileWriteOptions*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Same as the four-argument overload, but with no owner reference kept.
    /// </summary>
    public static unsafe MRhinoFileWriteOptions WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                      [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr==IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoFileWriteOptions((CRhinoFileWriteOptions*)ptr.ToPointer(), null);
      return new MRhinoFileWriteOptions((CRhinoFileWriteOptions*)ptr.ToPointer(), doDelete, null);
    }

    [return : MarshalAs(UnmanagedType.U1)]
    public virtual bool Mode(IRhinoFileWriteOptions.ModeFlag mode)
    {
      return false;
    }

    public void SetMode(IRhinoFileWriteOptions.ModeFlag mode, [MarshalAs(UnmanagedType.U1)] bool on)
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both paths free and clear identically; only the true path also suppresses finalization.
      if (disposing)
      { TrueDispose(); }
      else
      {
        FalseDispose();
      }
    }

    public void Dispose()
    {
      // A second call finds m_ptr null and deletes nothing.
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}

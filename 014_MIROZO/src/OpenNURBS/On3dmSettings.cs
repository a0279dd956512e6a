using System;

using System.Runtime.InteropServices;




namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.FileIO.File3dmSettings for equivalent functionality
  /// </summary>
  /// <remarks>
  /// If information in m_settings field conflicts with an entry in the
  ///  m_table, the entry in the table is used.
  /// </remarks>
  [Obsolete("See Rhino.FileIO.File3dmSettings for equivalent functionality")]
  public partial class On3dmSettings : IOn3dmSettings, IDisposable
  {

    /// <summary>
    /// Writable pointer, null for const wrappers; only it is destroyed and freed.
    /// </summary>
    unsafe internal ON_3dmSettings* m_ptr; // "this" pointer when managed object has create physical constness, otherwise NULL
    unsafe internal ON_3dmSettings* m_cptr; // "this" pointer always (const or otherwise)
    /// <summary>
    /// Owner reference that keeps the native memory this wrapper points into from being collected.
    /// </summary>
    internal object m_pOwnerObject;
    [MarshalAs(UnmanagedType.U1)]
    internal bool m_bDoDelete;
    /// <summary>
    /// copy constructor
    /// </summary>
    unsafe public On3dmSettings(IOn3dmSettings other)
    {
      // Throws InvalidCastException for an IOn3dmSettings that is not an On3dmSettings.
      On3dmSettings og = (On3dmSettings)other;
      m_bDoDelete = true;
      // Allocates 1560 bytes and copy-constructs from the source; the finally block frees the
      // block if the copy throws before uu is set.
      ON_3dmSettings* ptr = (ON_3dmSettings*)Module1.Allocate(1560); bool uu = false; try { if (ptr != null) { m_ptr = Module1.eok(ptr, (og.m_cptr)); uu = true; } else { m_ptr = null; uu = true; } } finally { if (!uu) { Module1.delete(ptr, 1560);} }
      // The new copy is owned and writable, so both pointers match.
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// default ctor
    /// </summary>
    unsafe protected On3dmSettings(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// For interfaces only - owner must stay valid for lifetime of this object
    /// </summary>
    unsafe internal On3dmSettings(ON_3dmSettings* ptr, object owner)
    {
      // Const view: m_ptr null and no delete, so the owner must outlive this object.
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }
    #region Private Constructors
    unsafe internal On3dmSettings(ON_3dmSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    unsafe internal On3dmSettings(ON_3dmSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    #endregion
    /// <summary>
    /// Leaves the native settings alive on dispose; use it when another party takes over freeing.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    unsafe internal void SetPointers(ON_3dmSettings* cptr, ON_3dmSettings* ptr)
    {
        m_cptr = cptr;
        m_ptr = ptr;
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
    /// Get the internal pointer only for testing purposes
    /// </summary>
    unsafe public IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }

    #region IDisposable members 

    /// <summary>
    /// Destructor first, then a free of the same 1560-byte size; both are skipped during shutdown.
    /// </summary>
    unsafe private void Destruct()
    {
      ON_3dmSettings* currentPtr = m_ptr;
      if (currentPtr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_3dmSettings* pThis = currentPtr;
        Module1.eol(pThis);
        Module1.delete(pThis, 1560);
      }
      // Nulling both pointers and the flag makes repeated disposal a no-op.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Finalizer variant: the same release without SuppressFinalize.
    /// </summary>
    unsafe private void FinalizeNative()
    {
      ON_3dmSettings* currentPtr = m_ptr;
      if (currentPtr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_3dmSettings* pThis = currentPtr;
        Module1.eol(pThis);
        Module1.delete(pThis, 1560);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Used to construct .NET objects from native pointers
    /// </summary>
    unsafe public static On3dmSettings WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      // Const wrappers never free, regardless of doDelete.
      if (isConst)
        return new On3dmSettings((ON_3dmSettings*)ptr.ToPointer(), owner);
      return new On3dmSettings((ON_3dmSettings*)ptr.ToPointer(), doDelete, owner);
    }

    unsafe public static On3dmSettings WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new On3dmSettings((ON_3dmSettings*)ptr.ToPointer(), null);
      return new On3dmSettings((ON_3dmSettings*)ptr.ToPointer(), doDelete, null);
    }    
    #endregion

    #region data properties 
    /// <summary>
    /// document URL
    /// </summary>
    unsafe public string m_model_URL
    {
      get
      {
        // Reinterprets the start of the settings object as a wide string and copies its characters
        // into a managed string, so later native changes are not reflected.
        string value=new string(Module1.ihg((ON_wString*)m_cptr));
        GC.KeepAlive(this);
        return value;
      }
    }
    /// <summary>
    /// index of layer that was current when the model was written out
    /// </summary>
    unsafe public int m_current_layer_index
    {
      get
      {
        // Index into the model's layer table as stored; no range check is made here.
        int rc = Module1.nto(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// index of material that was current when the model was written out
    /// </summary>
    unsafe public int m_current_material_index
    {
      get
      {
        int rc = Module1.ntm(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// index of linetype that was current when the model was written out
    /// </summary>
    unsafe public int m_current_linetype_index
    {
      get
      {
        int rc = Module1.ntk(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// index of font that was current when the model was written out
    /// </summary>
    unsafe public int m_current_font_index
    {
      get
      {
        int rc = Module1.nti(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// index of dimension style that was current when the model was written out
    /// </summary>
    unsafe public int m_current_dimstyle_index
    {
      get
      {
        int rc = Module1.ntg(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    } 
    #endregion

    #region methods 

    /// <summary>
    /// virtual Write for single item to archive 
    /// </summary>
    /// <param name="arg1"> - [in] </param>
    /// <returns>true if successful</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool Write(ref OnBinaryArchive arg1)
    {
      bool rc;
      ON_BinaryArchive* ptr0 = arg1.m_ptr;
      // Passes the archive's writable pointer; a const archive wrapper gives null.
      rc = Module1.ntc(m_cptr,ptr0);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Dump this object for debugging purposes. 
    /// </summary>
    /// <param name="arg1"> - [in,out] The destination of the dump.</param>
    unsafe public void Dump(ref OnTextLog arg1)
    {
      // The text log must be a writable wrapper; its m_ptr is passed as the destination.
      Module1.ntb(m_cptr,arg1.m_ptr);
      GC.KeepAlive(this);
    } 
    #endregion
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
if (disposing) {
Destruct();
} else {
 FinalizeNative();
}
  }

    /// <summary>
    /// Releases owned native settings when Dispose was not called.
    /// </summary>
    ~On3dmSettings()
    {
      Dispose(false);
    }

    /// <summary>
    /// Calls Dispose(true);
    /// </summary>
    public void Dispose()
    {
      Dispose(true);

      GC.SuppressFinalize(this); 
    }
  }
}

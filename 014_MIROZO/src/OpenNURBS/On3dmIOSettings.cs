using System;

using System.Runtime.InteropServices;




namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.FileIO.File3dmSettings for equivalent functionality
  /// </summary>
  /// <remarks>
  /// Used to modify the way IO is done when writing a .3dm file.
  /// </remarks>
  [Obsolete("See Rhino.FileIO.File3dmSettings for equivalent functionality")]
  public partial class On3dmIOSettings : IOn3dmIOSettings, IDisposable
  {

    /// <summary>
    /// Null for const wrappers; only this pointer is ever freed.
    /// </summary>
    unsafe internal ON_3dmIOSettings* m_ptr; // "this" pointer when managed object has create physical constness, otherwise NULL
    unsafe internal ON_3dmIOSettings* m_cptr; // "this" pointer always (const or otherwise)
    /// <summary>
    /// Keeps the owning object reachable while this wrapper points into its memory.
    /// </summary>
    internal object m_pOwnerObject;
    [MarshalAs(UnmanagedType.U1)]
    internal bool m_bDoDelete;

    /// <summary>
    /// default ctor
    /// </summary>
    unsafe protected On3dmIOSettings(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// For interfaces only - owner must stay valid for lifetime of this object
    /// </summary>
    unsafe internal On3dmIOSettings(ON_3dmIOSettings* ptr, object owner)
    {
      // View only: never frees, and relies on owner for lifetime.
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }
    #region Private Constructors
    /// <summary>
    /// handleDelete true transfers responsibility for freeing the native object to this wrapper.
    /// </summary>
    unsafe internal On3dmIOSettings(ON_3dmIOSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    unsafe internal On3dmIOSettings(ON_3dmIOSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    #endregion
    /// <summary>
    /// Stops this wrapper from freeing the native object when it is disposed.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    unsafe internal void SetPointers(ON_3dmIOSettings* cptr, ON_3dmIOSettings* ptr)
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
    /// Frees 8 bytes with no separate destructor call. Skipped during shutdown or when this wrapper
    /// does not own the object.
    /// </summary>
    unsafe private void Destruct()
    {
      ON_3dmIOSettings* currentPtr = m_ptr;
      if (currentPtr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.delete(currentPtr, 8);
      }
      // Reset so repeated disposal is harmless.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    unsafe private void FinalizeNative()
    {
      ON_3dmIOSettings* currentPtr = m_ptr;
      if (currentPtr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.delete(currentPtr, 8);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Used to construct .NET objects from native pointers
    /// </summary>
    unsafe public static On3dmIOSettings WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      // A const wrapper never owns the object, whatever doDelete says.
      if (isConst)
        return new On3dmIOSettings((ON_3dmIOSettings*)ptr.ToPointer(), owner);
      return new On3dmIOSettings((ON_3dmIOSettings*)ptr.ToPointer(), doDelete, owner);
    }

    unsafe public static On3dmIOSettings WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new On3dmIOSettings((ON_3dmIOSettings*)ptr.ToPointer(), null);
      return new On3dmIOSettings((ON_3dmIOSettings*)ptr.ToPointer(), doDelete, null);
    }    
    #endregion

    #region data properties 
    /// <summary>
    /// If true, the bitmaps referenced by texture and environment
    ///  objects are saved in the .3dm archive.
    ///  Their values are saved even when m_bSaveTextures = false
    /// </summary>
    unsafe public bool m_bSaveTextureBitmapsInFile
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Reads the first byte of the native object directly as a bool; any nonzero byte means
        // true.
        return *(byte*)m_cptr != 0;
      }
    } 
    #endregion

    #region methods 

    /// <summary>
    /// virtual Write() for single item to 3dm archive primatives 
    /// </summary>
    /// <param name="arg1"> - [in] ON_BinaryArchive on input 
    ///  Caller must ignore exceptions thrown by this function
    ///</param>
    /// <returns>true if successful</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool Write(ref OnBinaryArchive arg1)
    {
      bool rc;
      // The archive must be a writable wrapper, since its m_ptr is passed.
      ON_BinaryArchive* ptr0 = arg1.m_ptr;
      rc = Module1.ntr(m_cptr,ptr0);
      GC.KeepAlive(this);
      return rc;
    } 
    #endregion
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
// disposing true is the explicit Dispose path; false is the finalizer path.
if (disposing) {
Destruct();
} else {
 FinalizeNative();
}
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

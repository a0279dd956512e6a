using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MIROZO.UI
{
  /// <summary>
  /// MRhinoUiToolBarCollection
  /// </summary>
  public partial class MRhinoUiToolBarCollection : IRhinoUiToolBarCollection, IDisposable
  {
    #region members
    /// <summary>
    /// m_ptr is the writable native pointer and m_cptr the read-only one; wrappers built as const
    /// leave m_ptr null, so every mutating method checks m_ptr and throws ConstException, while
    /// getters only read m_cptr.
    /// </summary>
    internal unsafe CRhinoUiToolBarCollection* m_ptr;
    internal unsafe CRhinoUiToolBarCollection* m_cptr;
    // When Runtime objects are returned from RhinoApp singletons,
    // the m_pOwnerObject is set to the RhinoApp parent so we don't
    // delete the m_ptr object. NEVER use the m_pOwnerObject for
    // any other purpose. NEVER.
    internal Object m_pOwnerObject = null;
    /// <summary>
    /// True only when this wrapper owns the native object; DisposeUnmanaged and
    /// DisposeNonManagedObjects delete m_ptr only while this is set.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion

    #region constructors
    /// <summary>
    /// Allocates a native collection and stores the pointer returned by the copy call; if
    /// allocation returns null both pointers stay null and every mutating method will throw
    /// ConstException.
    /// </summary>
    public unsafe MRhinoUiToolBarCollection()
    {
      m_bDoDelete = true;
      CRhinoUiToolBarCollection* rc;
      CRhinoUiToolBarCollection* pNewObject = (CRhinoUiToolBarCollection*)CRhinoUiToolBarCollection.new_MRhinoUiToolBarCollection();
      {
        bool success = false;
        try
        {
          if (pNewObject != null)
          {
            // success is set on both branches, so the finally block never deletes pNewObject here;
            // it would run only if the copy call threw.
            rc = (CRhinoUiToolBarCollection*)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_copy(pNewObject);
            success = true;
          }
          else
          {
            rc = null;
            success = true;
          }
        }
        finally
        {
          if (!success)
          {
            CRhinoUiToolBarCollection.delete_MRhinoUiToolBarCollection((CRhinoUiToolBarCollection*)pNewObject);
          }
        }
      }
      m_ptr = rc;
      m_cptr = rc;
    }
    /// <summary>
    /// Throws InvalidCastException if other is not an MRhinoUiToolBarCollection, and
    /// NullReferenceException if other is null. The copy source is read from other's const pointer,
    /// so a const wrapper can be copied.
    /// </summary>
    public unsafe MRhinoUiToolBarCollection(IRhinoUiToolBarCollection other)
    {
      MRhinoUiToolBarCollection concreteOther = (MRhinoUiToolBarCollection)other;
      m_bDoDelete = true;
      CRhinoUiToolBarCollection* rc;
      CRhinoUiToolBarCollection* original = (CRhinoUiToolBarCollection*)concreteOther.m_cptr;
      CRhinoUiToolBarCollection* pNewObject = (CRhinoUiToolBarCollection*)CRhinoUiToolBarCollection.new_MRhinoUiToolBarCollection();
      {
        bool success = false;
        try
        {
          if (pNewObject != null)
          {
            rc = (CRhinoUiToolBarCollection*)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_copy(pNewObject, original);
            success = true;
          }
          else
          {
            rc = null;
            success = true;
          }
        }
        finally
        {
          if (!success)
          {
            CRhinoUiToolBarCollection.delete_MRhinoUiToolBarCollection((CRhinoUiToolBarCollection*)pNewObject);
          }
        }
      }
      m_ptr = rc;
      m_cptr = rc;
    }
    // for internal use only by the DLL
    protected unsafe MRhinoUiToolBarCollection(ValueType s) { m_ptr = null;  m_cptr = null; }
    /// <summary>
    /// Const wrapper: m_ptr stays null, so every mutating method throws and disposal never deletes,
    /// because deletion is keyed on m_ptr. The owner reference keeps the parent wrapper alive while
    /// this one is reachable.
    /// </summary>
    internal unsafe MRhinoUiToolBarCollection(CRhinoUiToolBarCollection* ptr, Object owner) { m_cptr = ptr;  m_ptr = null; m_bDoDelete = false; m_pOwnerObject = owner; }
    /// <summary>
    /// handleDelete decides whether Dispose deletes the native object; pass false when the host or
    /// another wrapper owns it, or it will be deleted twice.
    /// </summary>
    internal unsafe MRhinoUiToolBarCollection(CRhinoUiToolBarCollection* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = null; }
    internal unsafe MRhinoUiToolBarCollection(CRhinoUiToolBarCollection* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }
    /// <summary>
    /// Call after handing the native object to an owner that deletes it, so Dispose leaves the
    /// pointer alone.
    /// </summary>
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
    /// <summary>
    /// Internal helper function used by methods that return wrapper objects.
    /// </summary>
    internal unsafe void SetPointers(CRhinoUiToolBarCollection* cptr, CRhinoUiToolBarCollection* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    /// <summary>
    /// Sets the destruct flag so we  don't delete the native C++ pointer
    /// this object wraps.
    /// </summary>
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    /// <summary>
    /// Deletion is skipped during host shutdown, when the native side may already be gone. The
    /// pointers are cleared either way, so a second call does nothing.
    /// </summary>
    private unsafe void DisposeUnmanaged()
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (pThis != null && m_bDoDelete && !Module1.g_InShutDown)
      { // call native code to delete the pointer
        CRhinoUiToolBarCollection* pPtr = (CRhinoUiToolBarCollection*)pThis;
        CRhinoUiToolBarCollection.MRhinoUiToolBarCollection_destructor(pPtr);
        CRhinoUiToolBarCollection.delete_MRhinoUiToolBarCollection(pPtr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Same as DisposeUnmanaged but without SuppressFinalize, since this path runs from the
    /// finalizer route of Dispose(false).
    /// </summary>
    private unsafe void DisposeNonManagedObjects()
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (pThis != null && m_bDoDelete && !Module1.g_InShutDown)
      { // call native code to delete the pointer
        CRhinoUiToolBarCollection* pPtr = (CRhinoUiToolBarCollection*)pThis;
        CRhinoUiToolBarCollection.MRhinoUiToolBarCollection_destructor(pPtr);
        CRhinoUiToolBarCollection.delete_MRhinoUiToolBarCollection(pPtr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Internal.
    /// Used by DLL only and primarily to return wrapper objects.
    /// </summary>
    public unsafe static MRhinoUiToolBarCollection WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      if (isConst)
        return new MRhinoUiToolBarCollection((CRhinoUiToolBarCollection*)ptr.ToPointer(), owner);
      return new MRhinoUiToolBarCollection((CRhinoUiToolBarCollection*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Internal.
    /// Used by DLL only and primarily to return wrapper objects.
    /// </summary>
    public unsafe static MRhinoUiToolBarCollection WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      if (isConst)
        return new MRhinoUiToolBarCollection((CRhinoUiToolBarCollection*)ptr.ToPointer(), null);

      return new MRhinoUiToolBarCollection((CRhinoUiToolBarCollection*)ptr.ToPointer(), doDelete, null);
    }
    /// <summary>
    /// Internal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected bool SetNativePointers(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool bConstOnly)
    {
      unsafe
      {
        if ((null==m_cptr) && (null==m_ptr) && (ptr!=IntPtr.Zero))
        {
          m_cptr = (CRhinoUiToolBarCollection*)ptr.ToPointer();
          if (!bConstOnly)
            m_ptr = (CRhinoUiToolBarCollection*)ptr.ToPointer();
          return true;
        }
        return false;
      }
    }
    /// <summary>
    /// Internal helper method used by .NET wrapper builder.
    /// 
    /// Sets the OwnerObject. This is done to protect non-heap allocated objects 
    /// from garbage collection in cases where such an object is provided by reference
    /// only to the DLL and will only persist for the life of the out-of-scope callback method.
    /// </summary>
    /// <param name="owner"></param>
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    #endregion

    #region properties
    /// <summary>
    /// Internal member access only.
    /// gets the internal native pointer - only to be used inside DLLs.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        CRhinoUiToolBarCollection* p = m_cptr;
        IntPtr rc = new IntPtr(p);
        return rc;
      }
    }
    #endregion

    #region methods
    /// <summary>
    /// Saves the tool bar collection.
    /// </summary>
    /// <returns>true if successful.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Save()
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","Save");
      // The parameterless overload always writes the current file version.
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_Save(pThis, (CRhinoUiToolBarCollection.write_file_version)IRhinoUiToolBarCollection.write_file_version.current_version);
      return rc;
    }
    /// <summary>
    /// Saves the tool bar collection to a file.
    /// </summary>
    /// <param name="version">the file format version to write.</param>
    /// <returns>true if successful.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Save(IRhinoUiToolBarCollection.write_file_version version)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","Save");
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_Save(pThis, (CRhinoUiToolBarCollection.write_file_version)version);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SaveAs(IWin32Window hWndParent)
    {
      if ((null==m_ptr))
        throw new ConstException("MRhinoUiToolBarCollection","SaveAs");
      HWND__* hwnd_hWndParent;
      // hWndParent must not be null; its Handle is dereferenced here without a check.
      hwnd_hWndParent = (HWND__*)hWndParent.Handle.ToPointer();
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_SaveAs(m_ptr, hwnd_hWndParent);
      return rc;
    }
    /// <summary>
    /// Only reads, so this works on const wrappers, but it throws if the wrapper was disposed or
    /// the native call returns null, since new string(char*) needs a valid pointer.
    /// </summary>
    public unsafe string Alias()
    {
      return new string(CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_Alias(m_cptr));
    }
    public unsafe string FileName()
    {
      return new string(CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_FileName(m_cptr));
    }
    /// <summary>
    /// Sets a flag that signals that the UI has been modified since the last save.
    /// </summary>
    public unsafe void SetIsModified()
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","SetIsModified");
      CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_SetIsModified(pThis, true);
    }
    /// <summary>
    /// Sets a flag that signals that the UI has been modified since the last save.
    /// </summary>
    /// <param name="b">True or false to indicate if the UI is modified.</param>
    public unsafe void SetIsModified([MarshalAs(UnmanagedType.U1)] bool b)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","SetIsModified");
      CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_SetIsModified(pThis, b);
    }
    /// <summary>
    /// Determines if the UI items are modified since the last save.
    /// </summary>
    /// <returns>True if the UI items Have been modified.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsModified()
    {
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_IsModified(m_cptr);
      return rc;
    }
    public unsafe int ToolBarCount()
    {
      int rc = (int)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_ToolBarCount(m_cptr);
      return rc;
    }
    /// <summary>
    /// Passes the toolbar's const pointer, so read-only toolbar wrappers can be looked up; a null
    /// argument passes a null pointer to the native lookup.
    /// </summary>
    public unsafe int FindToolBar(IRhinoUiToolBar arg1)
    {
      CRhinoUiToolBar* pArg0 = null;
      MRhinoUiToolBar temp0 = (MRhinoUiToolBar)arg1;
      if(null != temp0) pArg0 = temp0.m_cptr;

      int rc = (int)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_FindToolBar(m_cptr, pArg0);
      return rc;
    }
    public unsafe IRhinoUiToolBar ToolBar(int index)
    {
      IRhinoUiToolBar rc = null;
      CRhinoUiToolBar* pRc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_ToolBar(m_cptr, (int)index);
      if (null == pRc)
        return null;

      // The returned toolbar keeps this collection as its owner, so the collection wrapper is not
      // collected while the toolbar wrapper is in use.
      rc = new MRhinoUiToolBar(pRc, this);
      return rc;
    }
    /// <summary>
    /// Clears the current error code.
    /// </summary>
    public unsafe void ClearLastError()
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","ClearLastError");
      CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_ClearLastError(pThis);
    }
    /// <summary>
    /// Returns the current error code.
    /// </summary>
    /// <returns>The current error code.</returns>
    public unsafe int GetLastError()
    {
      int rc = (int)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_GetLastError(m_cptr);
      return rc;
    }
    /// <summary>
    /// Sets the current error code and returns the previous error code (if any)
    /// </summary>
    /// <param name="error">An integer error code.</param>
    /// <returns>The previous error code.</returns>
    public unsafe int SetLastError(int error)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","SetLastError");
      int rc = (int)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_SetLastError(pThis, (int)error);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DisplayWriteBitmapErrorMsg()
    {
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_DisplayWriteBitmapErrorMsg(m_cptr);
      return rc;
    }
    public unsafe void SetDisplayWriteBitmapErrorMsg([MarshalAs(UnmanagedType.U1)] bool b)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","SetDisplayWriteBitmapErrorMsg");
      CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_SetDisplayWriteBitmapErrorMsg(pThis, b);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool TransparentColorReadFromFile()
    {
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_TransparentColorReadFromFile(m_cptr);
      return rc;
    }
    public unsafe uint TransparentColor()
    {
      uint rc = (uint)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_TransparentColor(m_cptr);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ChangeTransparentColor(uint cr)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","ChangeTransparentColor");
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_ChangeTransparentColor(pThis, (uint)cr);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Localize()
    {
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_Localize(m_cptr);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SetLocalize([MarshalAs(UnmanagedType.U1)] bool arg1)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","SetLocalize");
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_SetLocalize(pThis, (bool)arg1);
      return rc;
    }
    /// <summary>
    /// Passes no template toolbar. The returned wrapper is created with handleDelete true, so
    /// disposing it deletes the native toolbar.
    /// </summary>
    public unsafe MRhinoUiToolBar NewToolBarDialog(IWin32Window hWndParent)
    {
      if (null == m_ptr)
        throw new ConstException("MRhinoUiToolBarCollection","NewToolBarDialog");
      MRhinoUiToolBar rc = null;
      CRhinoUiToolBar* pRc;
      HWND__* hwnd_hWndParent;
      hwnd_hWndParent = (HWND__*)hWndParent.Handle.ToPointer();
      pRc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_NewToolBarDialog(m_ptr, hwnd_hWndParent, (CRhinoUiToolBar*)null);
      if (null==pRc)
        return null;
      rc = new MRhinoUiToolBar(pRc, true, null);

      return rc;
    }
    /// <summary>
    /// Shows a dialog box where the user can specify the position, color, size, etc. for a tool bar.
    /// </summary>
    /// <param name="hWndParent">The parent window for the dialog box.</param>
    /// <param name="tb">
    /// If present, the user interface items are taken from this tool bar.
    /// </param>
    public unsafe MRhinoUiToolBar NewToolBarDialog(IWin32Window hWndParent, MRhinoUiToolBar tb)
    {
      if (null == m_ptr)
        throw new ConstException("MRhinoUiToolBarCollection","NewToolBarDialog");
      MRhinoUiToolBar rc = null;
      CRhinoUiToolBar* pRc;
      HWND__* hwnd_hWndParent;
      hwnd_hWndParent = (HWND__*)hWndParent.Handle.ToPointer();
      CRhinoUiToolBar* pArg1 = null;
      // Uses the template's writable pointer, so a const toolbar wrapper is passed as null, the
      // same as passing no template.
      if(null != tb) pArg1 = tb.m_ptr;

      pRc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_NewToolBarDialog(m_ptr, hwnd_hWndParent, (CRhinoUiToolBar*)pArg1);
      if (null==pRc)
        return null;
      rc = new MRhinoUiToolBar(pRc, true, null);

      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DeleteToolBar(MRhinoUiToolBar pToolBar, [MarshalAs(UnmanagedType.U1)] bool bQuietly)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","DeleteToolBar");
      CRhinoUiToolBar* pArg0 = null;
      // Passes the writable pointer; a const or null toolbar wrapper reaches the native call as
      // null.
      if(null != pToolBar) pArg0 = pToolBar.m_ptr;

      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_DeleteToolBar(pThis, (CRhinoUiToolBar*)pArg0, (bool)bQuietly);
      return rc;
    }
    /// <summary>
    /// Shows a dialog box where the user can specify the position, color, size, etc., for a tool bar.
    /// </summary>
    /// <param name="hWndParent">The parent window for the dialog box.</param>
    /// <param name="pToolBar">
    /// The tool bar to show the properties for.
    /// </param>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool PropertiesDialog(IWin32Window hWndParent, MRhinoUiToolBar pToolBar)
    {
      if (null == m_ptr)
        throw new ConstException("MRhinoUiToolBarCollection","PropertiesDialog");
      HWND__* hwnd_hWndParent;
      hwnd_hWndParent = (HWND__*)hWndParent.Handle.ToPointer();
      CRhinoUiToolBar* pArg1 = null;
      if(null != pToolBar) pArg1 = pToolBar.m_ptr;

      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_PropertiesDialog(m_ptr, hwnd_hWndParent, (CRhinoUiToolBar*)pArg1);
      return rc;
    }
    public unsafe int ImportToolBarDialog(IWin32Window hWndParent)
    {
      if (null == m_ptr)
        throw new ConstException("MRhinoUiToolBarCollection","ImportToolBarDialog");
      HWND__* hwnd_hWndParent;
      hwnd_hWndParent = (HWND__*)hWndParent.Handle.ToPointer();
      int rc = (int)CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_ImportToolBarDialog(m_ptr, hwnd_hWndParent);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DestroyToolBar(int iTB)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","DestroyToolBar");
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_DestroyToolBar(pThis, (int)iTB);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DestroyToolBar(MRhinoUiToolBar pTB)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","DestroyToolBar");
      CRhinoUiToolBar* pArg0 = null;
      if(null != pTB) pArg0 = pTB.m_ptr;

      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_DestroyToolBar(pThis, (CRhinoUiToolBar*)pArg0);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UpdateUUIDOnSave()
    {
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_UpdateUUIDOnSave(m_cptr);
      return rc;
    }
    public unsafe MRhinoUiToolBar NewToolBarPointer()
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarCollection","NewToolBarPointer");
      MRhinoUiToolBar rc = null;
      CRhinoUiToolBar* pRc;
      // The returned wrapper is created with handleDelete true, so disposing it deletes the native
      // toolbar unless ownership is released first.
      pRc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_NewToolBarPointer(pThis, (CRhinoUiToolBar*)null);
      if (null==pRc)
        return null;
      rc = new MRhinoUiToolBar(pRc, true, null);
      return rc;
    }
    /// <summary>
    /// Creates a Rhino tool bar.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CreateRhinoToolBar(ref MRhinoUiToolBar tb)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis)
        throw new ConstException("MRhinoUiToolBarCollection","CreateRhinoToolBar");
      // tb must be non-null; a const toolbar wrapper passes a null pointer.
      CRhinoUiToolBar* ntb_ptr = tb.m_ptr;
      // The numeric arguments are the fixed defaults this overload passes; the other overloads
      // substitute the caller's dock location and dock style in the fourth and fifth positions.
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_CreateRhinoToolBar(pThis, ntb_ptr, true, 59423, 0xF000, 0, 5172);
      return rc;
    }
    /// <summary>
    /// Creates a Rhino tool bar.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CreateRhinoToolBar(ref MRhinoUiToolBar tb, [MarshalAs(UnmanagedType.U1)] bool show_control_bar)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis)
        throw new ConstException("MRhinoUiToolBarCollection","CreateRhinoToolBar");
      CRhinoUiToolBar* ntb_ptr = tb.m_ptr;
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_CreateRhinoToolBar(pThis, ntb_ptr, (bool)show_control_bar, 59423, 0xF000, 0, 5172);
      return rc;
    }
    /// <summary>
    /// Creates a Rhino tool bar.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CreateRhinoToolBar(ref MRhinoUiToolBar tb, [MarshalAs(UnmanagedType.U1)] bool show_control_bar, MRhinoUiDockBar.DockLocation default_dock_location)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis)
        throw new ConstException("MRhinoUiToolBarCollection","CreateRhinoToolBar");
      CRhinoUiToolBar* ntb_ptr = tb.m_ptr;
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_CreateRhinoToolBar(pThis, ntb_ptr, (bool)show_control_bar, (uint)default_dock_location, 0xF000, 0, 5172);
      return rc;
    }
    /// <summary>
    /// Creates a Rhino tool bar.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CreateRhinoToolBar(ref MRhinoUiToolBar tb, [MarshalAs(UnmanagedType.U1)] bool show_control_bar, MRhinoUiDockBar.DockLocation default_dock_location, MRhinoUiDockBar.DockStyle dock_style)
    {
      CRhinoUiToolBarCollection* pThis = m_ptr;
      if (null == pThis)
        throw new ConstException("MRhinoUiToolBarCollection","CreateRhinoToolBar");
      CRhinoUiToolBar* ntb_ptr = tb.m_ptr;
      bool rc = CRhinoUiToolBarCollection.CRhinoUiToolBarCollection_CreateRhinoToolBar(pThis, ntb_ptr, (bool)show_control_bar, (uint)default_dock_location, (uint)dock_style, 0, 5172);
      return rc;
    }
    #endregion
    #region IDispose
    /// <summary>
    /// Both paths run the same native cleanup; only the explicit Dispose path also calls
    /// SuppressFinalize.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
        DisposeUnmanaged();
      else
      { // object is being finalized
        DisposeNonManagedObjects();
      }
    }
    /// <summary>
    /// Deallocates unmanaged resources used by the object
    /// </summary>
    public void Dispose()
    {
      // DisposeUnmanaged already calls SuppressFinalize; calling it again here does no harm.
      Dispose(true);
      // Take this object off the finalization queue and prevent
      // finalization code for this object from executing a second time.
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}

using System;
using System.Runtime.InteropServices;

namespace MIROZO.UI
{
  /// <summary>
  /// MRhinoUiToolBarButton
  /// </summary>
  public partial class MRhinoUiToolBarButton : IRhinoUiToolBarButton
  {
    #region members
    /// <summary>
    /// This wrapper never deletes its native button: there is no dispose path, and the handleDelete
    /// argument is ignored.
    /// </summary>
    internal unsafe CRhinoUiToolBarButton* m_ptr;
    internal unsafe CRhinoUiToolBarButton* m_cptr;
    // When Runtime objects are returned from RhinoApp singletons,
    // the m_pOwnerObject is set to the RhinoApp parent so we don't
    // delete the m_ptr object. NEVER use the m_pOwnerObject for
    // any other purpose. NEVER.
    internal Object m_pOwnerObject = null;
    #endregion

    #region constructors
    // for internal use only by the DLL
    protected unsafe MRhinoUiToolBarButton(ValueType s) { m_ptr = null;  m_cptr = null; }
    /// <summary>
    /// Const wrapper: m_ptr stays null, so Edit, the setters, UnLink and ExtractBitmap throw
    /// ConstException.
    /// </summary>
    internal unsafe MRhinoUiToolBarButton(CRhinoUiToolBarButton* ptr, Object owner) { m_cptr = ptr;  m_ptr = null; m_pOwnerObject = owner; }
    /// <summary>
    /// handleDelete is accepted to match the other wrappers but is not stored, since this class
    /// never deletes.
    /// </summary>
    internal unsafe MRhinoUiToolBarButton(CRhinoUiToolBarButton* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) { m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }
    /// <summary>
    /// Internal helper function used by methods that return wrapper objects.
    /// </summary>
    internal unsafe void SetPointers(CRhinoUiToolBarButton* cptr, CRhinoUiToolBarButton* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    /// <summary>
    /// Internal helper method used by .NET wrapper builder.
    /// 
    /// Sets the OwnerObject. This is done to protect non-heap allocated objects 
    /// from garbage collection in cases where such an object is provided by reference
    /// only to the DLL and will only persist for the life of the out-of-scope callback method.
    /// </summary>
    /// <param name="owner"></param>
    internal void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Internal.
    /// Used by DLL only and primarily to return wrapper objects.
    /// </summary>
    public unsafe static MRhinoUiToolBarButton WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      if (isConst)
        return new MRhinoUiToolBarButton((CRhinoUiToolBarButton*)ptr.ToPointer(), owner);
      return new MRhinoUiToolBarButton((CRhinoUiToolBarButton*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Internal.
    /// Used by DLL only and primarily to return wrapper objects.
    /// </summary>
    public unsafe static MRhinoUiToolBarButton WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      if (isConst)
        return new MRhinoUiToolBarButton((CRhinoUiToolBarButton*)ptr.ToPointer(), null);

      return new MRhinoUiToolBarButton((CRhinoUiToolBarButton*)ptr.ToPointer(), doDelete, null);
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
        CRhinoUiToolBarButton* p = m_cptr;
        IntPtr rc = new IntPtr(p);
        return rc;
      }
    }
    #endregion

    #region methods
    /// <summary>
    /// Returns the toolbar which owns this button
    /// </summary>
    public unsafe IRhinoUiToolBar ToolBar()
    {
      IRhinoUiToolBar rc = null;
      CRhinoUiToolBar* pRc = CRhinoUiToolBarButton.CRhinoUiToolBarButton_ToolBar(m_cptr);
      if (null == pRc)
        return null;

      // The toolbar wrapper does not own the native toolbar and keeps this button as its owner.
      rc = new MRhinoUiToolBar(pRc, false, this);

      return rc;
    }
    public unsafe IRhinoUiToolBarButton.button_state ButtonState()
    {
      IRhinoUiToolBarButton.button_state rc = (IRhinoUiToolBarButton.button_state)CRhinoUiToolBarButton.CRhinoUiToolBarButton_ButtonState(m_cptr);
      return rc;
    }
    /// <summary>
    /// Determines if the button is a link to a toolbar.
    /// </summary>
    /// <returns>True if the link style is toolbar.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsLinked()
    {
      // The bool is converted to 0 or 1 and back, so the result matches the native value.
      int rc = CRhinoUiToolBarButton.CRhinoUiToolBarButton_IsLinked(m_cptr) ? 1 : 0;
      return (0!=rc);
    }
    public unsafe string Title()
    {
      // Throws if the wrapper is const-null after disposal or the native call returns null, since
      // new string(char*) needs a valid pointer.
      return new string(CRhinoUiToolBarButton.CRhinoUiToolBarButton_Title(m_cptr));
    }
    public unsafe string Link()
    {
      return new string(CRhinoUiToolBarButton.CRhinoUiToolBarButton_Link(m_cptr));
    }
    /// <summary>
    /// bLeft selects the tooltip for the left or the right mouse button.
    /// </summary>
    public unsafe string Tooltip([MarshalAs(UnmanagedType.U1)] bool bLeft)
    {
      return new string(CRhinoUiToolBarButton.CRhinoUiToolBarButton_Tooltip(m_cptr, bLeft));
    }
    public unsafe string Macro([MarshalAs(UnmanagedType.U1)] bool bLeft)
    {
      return new string(CRhinoUiToolBarButton.CRhinoUiToolBarButton_Macro(m_cptr, bLeft));
    }
    public unsafe string ButtonText()
    {
      return new string(CRhinoUiToolBarButton.CRhinoUiToolBarButton_ButtonText(m_cptr));
    }
    public unsafe IRhinoUiToolBarButton.link_style LinkStyle()
    {
      IRhinoUiToolBarButton.link_style rc = (IRhinoUiToolBarButton.link_style)CRhinoUiToolBarButton.CRhinoUiToolBarButton_LinkStyle(m_cptr);
      return rc;
    }
    public unsafe IRhinoUiToolBarButton.button_style ButtonStyle()
    {
      IRhinoUiToolBarButton.button_style rc = (IRhinoUiToolBarButton.button_style)CRhinoUiToolBarButton.CRhinoUiToolBarButton_ButtonStyle(m_cptr);
      return rc;
    }
    public unsafe int BitmapIndex()
    {
      int rc = (int)CRhinoUiToolBarButton.CRhinoUiToolBarButton_BitmapIndex(m_cptr);
      return rc;
    }
    public unsafe int ID()
    {
      int rc = (int)CRhinoUiToolBarButton.CRhinoUiToolBarButton_ID(m_cptr);
      return rc;
    }
    public unsafe IRhinoUiToolBarButton.button_display ButtonDisplayMode()
    {
      IRhinoUiToolBarButton.button_display rc = (IRhinoUiToolBarButton.button_display)CRhinoUiToolBarButton.CRhinoUiToolBarButton_ButtonDisplayMode(m_cptr);
      return rc;
    }
    public unsafe IRhinoUiToolBarButton.align_text AlignText()
    {
      IRhinoUiToolBarButton.align_text rc = (IRhinoUiToolBarButton.align_text)CRhinoUiToolBarButton.CRhinoUiToolBarButton_AlignText(m_cptr);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Edit()
    {
      CRhinoUiToolBarButton* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarButton","Edit");
      int rc = CRhinoUiToolBarButton.CRhinoUiToolBarButton_Edit(pThis) ? 1 : 0;
      return (0!=rc);
    }
    public unsafe void SetLinkStyle(IRhinoUiToolBarButton.link_style ls)
    {
      CRhinoUiToolBarButton* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarButton","SetLinkStyle");
      CRhinoUiToolBarButton.CRhinoUiToolBarButton_SetLinkStyle(pThis, (CRhinoUiToolBarButton.link_style)ls);
    }
    public unsafe void SetButtonStyle(IRhinoUiToolBarButton.button_style bs)
    {
      CRhinoUiToolBarButton* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarButton","SetButtonStyle");
      CRhinoUiToolBarButton.CRhinoUiToolBarButton_SetButtonStyle(pThis, (CRhinoUiToolBarButton.button_style)bs);
    }
    public unsafe void SetButtonDisplayMode(IRhinoUiToolBarButton.button_display bd)
    {
      CRhinoUiToolBarButton* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarButton","SetButtonDisplayMode");
      CRhinoUiToolBarButton.CRhinoUiToolBarButton_SetButtonDisplayMode(pThis, (CRhinoUiToolBarButton.button_display)bd);
    }
    public unsafe void SetAlignText(IRhinoUiToolBarButton.align_text at)
    {
      CRhinoUiToolBarButton* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarButton","SetAlignText");
      CRhinoUiToolBarButton.CRhinoUiToolBarButton_SetAlignText(pThis, (CRhinoUiToolBarButton.align_text)at);
    }
    public unsafe void SetBitmapIndex(int index)
    {
      CRhinoUiToolBarButton* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarButton","SetBitmapIndex");
      CRhinoUiToolBarButton.CRhinoUiToolBarButton_SetBitmapIndex(pThis, (int)index);
    }
    public unsafe void UnLink()
    {
      CRhinoUiToolBarButton* pThis = m_ptr;
      if (null == pThis) throw new ConstException("MRhinoUiToolBarButton","UnLink");
      CRhinoUiToolBarButton.CRhinoUiToolBarButton_UnLink(pThis);
    }
    /// <summary>
    /// Returns a bitmap of the button.
    /// </summary>
    public unsafe MRhinoUiDib ExtractBitmap()
    {
      if((null==m_ptr))
        throw new ConstException("MRhinoUiToolBarButton","ExtractBitmap");
      // A fresh bitmap is allocated every call; on failure it is dropped and null is returned,
      // without freeing its native memory here. The null check after new never fires.
      MRhinoUiDib tb = new MRhinoUiDib();
      if (null==tb)
        return null;
      bool rc = CRhinoUiToolBarButton.CRhinoUiToolBarButton_ExtractBitmap(m_ptr, tb.m_ptr);
      if (!rc)
        tb = null;
      return tb;
    }
    #endregion
  }
}

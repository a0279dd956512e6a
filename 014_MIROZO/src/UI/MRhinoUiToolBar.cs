/*
 * Wraps a native Rhino toolbar pointer for managed code and forwards each call to an
 * UnsafeNativeMethods entry point. The wrapper keeps two copies of the pointer. m_cptr serves
 * reads, the dock-bar queries and a few other calls, while m_ptr is required by the calls that
 * change the toolbar and is null for read-only wrappers. WrapNativePointer and the internal
 * constructors decide which pointers are set, so one native toolbar can be exposed as either
 * editable or read-only. Objects handed out from it (collection, buttons, bitmap) are wrapped with
 * this instance passed as their owner.
 */
using System;
using Rhino;
using Rhino.Geometry;
namespace MIROZO.UI
{
  /// <summary>
  /// The dock-bar members reinterpret the same native address as a CRhinoUiDockBar or CControlBar
  /// pointer when calling the native side.
  /// </summary>
  public class MRhinoUiToolBar : IRhinoUiToolBar
  {
    /// <summary>
    /// Pointer used by mutating calls. When it is null, those calls throw
    /// RhinoCommon.ConstException before reaching native code.
    /// </summary>
    internal unsafe CRhinoUiToolBar* m_ptr;
    /// <summary>
    /// Pointer used by reads, dock-bar queries and InternalPointer. Every constructor except the
    /// protected one sets it.
    /// </summary>
    internal unsafe CRhinoUiToolBar* m_cptr;
    /// <summary>
    /// Owner passed in at construction. Holding the reference keeps that object reachable for as
    /// long as this wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Leaves both pointers and the owner null. Until SetPointers is called, mutators throw
    /// ConstException and dock-bar queries throw InvalidOperationException.
    /// </summary>
    protected unsafe MRhinoUiToolBar(System.ValueType s) { m_ptr = null; m_cptr = null; }
    /// <summary>
    /// Read-only wrapper: only m_cptr is set, so calls guarded by m_ptr throw ConstException.
    /// </summary>
    internal unsafe MRhinoUiToolBar(CRhinoUiToolBar* ptr, object owner) 
      {  m_cptr = ptr; m_ptr = null; m_pOwnerObject = owner; }
    /// <summary>
    /// Editable wrapper: both pointers refer to the same native toolbar.
    /// </summary>
    internal unsafe MRhinoUiToolBar(CRhinoUiToolBar* ptr, bool handleDelete, object owner)
      { m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }
    /// <summary>
    /// Replaces both pointers at once. Passing null for ptr makes the wrapper read-only, while
    /// reads continue through cptr.
    /// </summary>
    internal unsafe void SetPointers(CRhinoUiToolBar* cptr, CRhinoUiToolBar* ptr)
    { m_cptr = cptr; m_ptr = ptr; }
    internal void SetOwnerReference(object owner) {m_pOwnerObject = owner;}

    /// <summary>
    /// Returns null for a zero pointer rather than a wrapper around nothing. When isConst is true
    /// doDelete is ignored.
    /// </summary>
    public static unsafe MRhinoUiToolBar WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      // isConst selects the constructor that leaves m_ptr null. For example, WrapNativePointer(p,
      // true, true, o) returns a read-only wrapper even though doDelete is true.
      if (isConst) return new MRhinoUiToolBar((CRhinoUiToolBar*)ptr, owner);
      return new MRhinoUiToolBar((CRhinoUiToolBar*)ptr, doDelete, owner);
    }
    /// <summary>
    /// Same branching as the overload above, but with no owner, so m_pOwnerObject stays null.
    /// </summary>
    public static unsafe MRhinoUiToolBar WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoUiToolBar((CRhinoUiToolBar*)ptr, null);
      return new MRhinoUiToolBar((CRhinoUiToolBar*)ptr, doDelete, null);
    }

    public unsafe System.IntPtr InternalPointer
    {
      get
      {
        // Reports m_cptr, so read-only and editable wrappers of one toolbar give the same address.
        // A wrapper from the protected constructor gives IntPtr.Zero.
        System.IntPtr ptr = new System.IntPtr(m_cptr);
        return ptr;
      }
    }

    public unsafe MRhinoUiToolBarCollection Collection()
    {
      CRhinoUiToolBarCollection* rc = UnsafeNativeMethods.CRhinoUiToolBar_Collection(m_cptr);
      if (null == rc) return null;
      // The collection is wrapped with a false delete flag and with this toolbar passed as its
      // owner.
      return new MRhinoUiToolBarCollection(rc, false, this);
    }
    public unsafe int ButtonCount()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_ButtonCount(m_cptr);
    }
    public unsafe int FindButton(IRhinoUiToolBarButton arg1)
    {
      CRhinoUiToolBarButton* _arg1;
      // The cast accepts only MRhinoUiToolBarButton. Any other IRhinoUiToolBarButton
      // implementation throws InvalidCastException here.
      MRhinoUiToolBarButton __arg1 = (MRhinoUiToolBarButton)arg1;
      // A null button casts to null, so a null pointer is passed to the native search instead of
      // throwing.
      _arg1 = null; if (null!=(__arg1)) _arg1 = __arg1.m_cptr;
      int rc = UnsafeNativeMethods.CRhinoUiToolBar_FindButton(m_cptr, _arg1);
      return rc;
    }
    public unsafe IRhinoUiToolBarButton Button(int index)
    {
      CRhinoUiToolBarButton* rc = UnsafeNativeMethods.CRhinoUiToolBar_Button(m_cptr, index);
      // A null native result becomes a null return. Otherwise the button is wrapped with a false
      // delete flag and this toolbar as owner.
      if (null == rc) return null;
      return new MRhinoUiToolBarButton(rc, false, this);
    }
    public unsafe void SetIsModified()
    {
      // Mutators read m_ptr, not m_cptr, so a read-only wrapper fails here before any native call.
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "SetIsModified");
      // The parameterless overload always passes true, marking the toolbar as modified.
      bool bTemp = true;
      UnsafeNativeMethods.CRhinoUiToolBar_SetIsModified(m_pConstThis, bTemp);
    }
    public unsafe void SetIsModified(bool b)
    {
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "SetIsModified");
      bool bTemp = b;
      UnsafeNativeMethods.CRhinoUiToolBar_SetIsModified(m_pConstThis, bTemp);
    }
    public unsafe MRhinoUiDib GetBitmap()
    {
      CRhinoUiDib* pRhDibPtr = UnsafeNativeMethods.CRhinoUiToolBar_GetBitmap(m_cptr);
      // The native DIB pointer is cast to CRhinoDib* for the MRhinoUiDib constructor and wrapped
      // with this toolbar as owner.
      return new MRhinoUiDib((CRhinoDib*)pRhDibPtr, false, this);
    }
    public unsafe bool SetBitmapSize(int iWidth, int iHeight)
    {
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "SetBitmapSize");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_SetBitmapSize(m_pConstThis, iWidth, iHeight);
      return rc;
    }
    public unsafe string Name()
    {
      // Copies the native null-terminated UTF-16 text into a new managed string. Under the
      // String(char*) constructor, a null pointer yields an empty string.
      return new string(UnsafeNativeMethods.CRhinoUiToolBar_Name(m_cptr));
    }
    public unsafe int ButtonWidth()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_ButtonWidth(m_cptr);
    }
    public unsafe int ButtonHeight()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_ButtonHeight(m_cptr);
    }
    public unsafe int BitmapWidth()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_BitmapWidth(m_cptr);
    }
    public unsafe int BitmapHeight()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_BitmapHeight(m_cptr);
    }
    public unsafe uint MaskingColor()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_MaskingColor(m_cptr);
    }
    public unsafe bool InMoveMode()
    {
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_InMoveMode(m_cptr);
      return rc;
    }
    public unsafe bool InLinkMode()
    {
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_InLinkMode(m_cptr);
      return rc;
    }
    public unsafe bool InEditMode()
    {
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_InEditMode(m_cptr);
      return rc;
    }
    public unsafe bool InCopyMode()
    {
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_InCopyMode(m_cptr);
      return rc;
    }
    public unsafe bool IsToolBarVisible()
    {
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsToolBarVisible(m_cptr);
      return rc;
    }
    /// <summary>
    /// Static: the tooltip and cascade delays take no toolbar pointer, so these four calls work
    /// without any instance.
    /// </summary>
    public static int ToolTipDelay()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_ToolTipDelay();
    }
    /// <summary>
    /// Returns the int reported by the native setter unchanged.
    /// </summary>
    public static int SetToolTipDelay(int arg1)
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_SetToolTipDelay(arg1);
    }
    public static int CascadeDelay()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_CascadeDelay();
    }
    public static int SetCascadeDelay(int arg1)
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_SetCascadeDelay(arg1);
    }
    public unsafe bool AppendBlankButton()
    {
      // Goes through m_cptr, so unlike DeleteButton it also runs on a read-only wrapper.
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_AppendBlankButton(m_cptr);
      return rc;
    }
    public unsafe bool DeleteButton(int iButtonIndex)
    {
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "DeleteButton");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_DeleteButton(m_pConstThis, iButtonIndex);
      return rc;
    }
    public unsafe bool PurgeBitmap()
    {
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "PurgeBitmap");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_PurgeBitmap(m_pConstThis);
      return rc;
    }
    public unsafe bool IsCascaded()
    {
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsCascaded(m_cptr);
      return rc;
    }
    public unsafe int ToolBarSortIndex()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_ToolBarSortIndex(m_cptr);
    }
    public unsafe void RedrawAll()
    {
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "RedrawAll");
      UnsafeNativeMethods.CRhinoUiToolBar_RedrawAll(m_pConstThis);
    }
    public unsafe bool ResizeButtons(int iBitmapWidth, int iBitmapHeight)
    {
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "ResizeButtons");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_ResizeButtons(m_pConstThis, iBitmapWidth, iBitmapHeight);
      return rc;
    }
    public unsafe uint GetTransparentButtonFaceColor()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_GetTransparentButtonFaceColor(m_cptr);
    }
    public unsafe bool IsToolTipVisible()
    {
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsToolTipVisible(m_cptr);
      return rc;
    }
    public unsafe int ToolBarState()
    {
      return UnsafeNativeMethods.CRhinoUiToolBar_ToolBarState(m_cptr);
    }
    public unsafe void TrackPopUpToolBar(bool support_middle_mouse)
    {
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "TrackPopUpToolBar");
      bool bTemp = support_middle_mouse;
      UnsafeNativeMethods.CRhinoUiToolBar_TrackPopUpToolBar(m_pConstThis, bTemp);
    }

    public unsafe bool UseSmallGripper(bool b )
    {
      // Dock-bar members check m_cptr and throw InvalidOperationException when it is null, for
      // example on a wrapper from the protected constructor before SetPointers.
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // The toolbar pointer is reinterpreted as CRhinoUiDockBar* for the native dock-bar entry
      // point. The docking queries below use the same cast.
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_UseSmallGripper((CRhinoUiDockBar*)m_pThis, b);
      return rc;
    }

    public unsafe MRhinoUiDockBar.DockLocation GetDockLocation()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if (null == m_pThis) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // The native int is cast directly to DockLocation, so a value with no named member comes
      // back as an unnamed enum value rather than failing.
      return (MRhinoUiDockBar.DockLocation)UnsafeNativeMethods.CRhinoUiToolBar_GetDockLocation((CRhinoUiDockBar*)m_pThis);
    }

    public unsafe bool IsDocked()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDocked((CRhinoUiDockBar*)m_pThis);
      return rc;
    }

    public unsafe bool IsDockedTop()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDockedTop((CRhinoUiDockBar*)m_pThis);
      return rc;
    }

    public unsafe bool IsDockedBottom()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDockedBottom((CRhinoUiDockBar*)m_pThis);
      return rc;
    }

    public unsafe bool IsDockedHoriz()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDockedHoriz((CRhinoUiDockBar*)m_pThis);
      return rc;
    }

    public unsafe bool IsDockedRight()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDockedRight((CRhinoUiDockBar*)m_pThis);
      return rc;
    }

    public unsafe bool IsDockedLeft()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDockedLeft((CRhinoUiDockBar*)m_pThis);
      return rc;
    }

    public unsafe bool IsDockedVert()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDockedVert((CRhinoUiDockBar*)m_pThis);
      return rc;
    }

    public unsafe bool IsFloating()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // CControlBar_IsFloating returns an integer, and any nonzero value maps to true. For
      // example, 1 and -1 both give true, and only 0 gives false.
      bool rc = ((UnsafeNativeMethods.CControlBar_IsFloating((CControlBar*)m_pThis)==0)?false:true);
      return rc;
    }

    public unsafe bool IsDockBarFlagSet(MRhinoUiDockBar.control_bar_flags flag)
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // The managed flag is cast to the native enum by value, so both enums must keep matching
      // numbers.
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsDockBarFlagSet((CRhinoUiDockBar*)m_pThis, (CRhinoUiDockBar.control_bar_flags)flag);
      return rc;
    }

    public unsafe bool IsCaptionButtonVisible(MRhinoUiDockBar.caption_button button)
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // The caption button enum is passed as its Int32 value, so its numbering must match what the
      // native side expects.
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_IsCaptionButtonVisible((CRhinoUiDockBar*)m_pThis, (Int32)button);
      return rc;
    }

    public unsafe bool ShowCaptionButton(MRhinoUiDockBar.caption_button button, bool show)
    {
      // Unlike IsCaptionButtonVisible, this setter goes through m_ptr, so a read-only wrapper
      // throws ConstException.
      CRhinoUiToolBar* m_pConstThis = m_ptr;
      if (null == m_pConstThis) throw new RhinoCommon.ConstException("MRhinoUiToolBar", "ShowCaptionButton");
      bool rc = UnsafeNativeMethods.CRhinoUiToolBar_ShowCaptionButton((CRhinoUiDockBar*)m_pConstThis, (Int32)button, show);
      return rc;
    }

    public unsafe int Rows()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // Reads the row count field directly from the native struct through the dock-bar cast, with
      // no native call. The result is whatever that field holds at the moment of the read.
      return ((CRhinoUiDockBar*)m_pThis)->m_nRows;
    }

    public unsafe int Columns()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // Same direct field read as Rows, for the column count.
      return ((CRhinoUiDockBar*)m_pThis)->m_nCols;
    }


    public unsafe void CalcSizes()
    {
      CRhinoUiToolBar* m_pThis = m_cptr;
      if( null == m_pThis ) throw new System.InvalidOperationException("Must call CreateRhinoDockBar first");
      // Asks the native side to recompute the dock-bar sizes. It uses m_cptr, so read-only
      // wrappers may call it too.
      UnsafeNativeMethods.CRhinoUiToolBar_CalcSizes((CRhinoUiDockBar*)m_pThis);
    }
  }
} // end namespace

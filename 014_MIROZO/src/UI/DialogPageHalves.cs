using System;
using System.Collections.Generic;

namespace MIROZO.UI
{
  /// <summary>
  /// The native side of a stacked page: a block standing for the host's page object, from which
  /// the host finds the managed page again.
  /// </summary>
  public abstract partial class MRhinoStackedDialogPage
  {
    static readonly Dictionary<IntPtr, MRhinoStackedDialogPage> s_native_pages = new Dictionary<IntPtr, MRhinoStackedDialogPage>();

    protected unsafe MRhinoStackedDialogPage() : this((ValueType)null)
    {
      m_ptr = (CRhinoStackedDialogPage*)Module1.Allocate(64ul);
      s_native_pages[new IntPtr(m_ptr)] = this;
    }

    /// <summary>The managed page of a native page pointer; null for an unknown pointer.</summary>
    internal static MRhinoStackedDialogPage FromNativePointer(IntPtr pPage)
    {
      MRhinoStackedDialogPage page;
      return s_native_pages.TryGetValue(pPage, out page) ? page : null;
    }

    static unsafe void AddChildPages(CRhinoStackedDialogPage* pParent, global::Rhino.UI.StackedDialogPage page)
    {
      MRhinoStackedDialogPage parent = FromNativePointer(new IntPtr(pParent));
      if (parent == null) return;
      foreach (global::Rhino.UI.StackedDialogPage child in page.Children)
      {
        IntPtr pChild = RhinoCommonCreate(child);
        MRhinoStackedDialogPage child_page = FromNativePointer(pChild);
        if (child_page != null) parent.m_child_pages.Add(child_page);
      }
    }

    unsafe void zxb()
    {
      if (m_ptr == null) return;
      s_native_pages.Remove(new IntPtr(m_ptr));
      Module1.delete(m_ptr, 64ul);
      m_ptr = null;
    }
  }

  public abstract partial class MRhinoOptionsDialogPage
  {
    protected unsafe MRhinoOptionsDialogPage() { SetPointers((CRhinoOptionsDialogPage*)base.m_ptr); }
    unsafe void DestroyOptionsPage() { m_ptr = null; }
  }

  public abstract partial class MRhinoObjectPropertiesDialogPage
  {
    protected unsafe MRhinoObjectPropertiesDialogPage(HICON__* hIcon) { SetPointers((CRhinoObjectPropertiesDialogPage*)base.m_ptr); }
    unsafe void DestroyObjectPropertiesPage() { m_ptr = null; }
  }
}

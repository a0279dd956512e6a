/*
 * Lets a collapsible section that exists only as a native window sit inside the WPF/Eto section
 * holder. NativeWindowsCollapsibleSection wraps the native section's pointer, hands its existing
 * window to WPF as the hosted child and forwards WPF layout moves back to it.
 * EtoCollapsibleSectionHolderEx uses that wrapper whenever the base holder returns no Eto view for
 * a section.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using RhinoWindows.Interop;
using Rhino.UI.Controls;
using Eto.Forms;

namespace RhinoWindows.Controls
{
  internal class NativeWindowsCollapsibleSection : HwndHost
  {
    private ICollapsibleSection m_impl;

    /// <summary>
    /// Wraps the raw native pointer in a managed section object, which every later call goes
    /// through.
    /// </summary>
    public NativeWindowsCollapsibleSection(IntPtr cpp)
    {
      m_impl = CollapsibleSectionImpl.NewNativeWrapper(cpp);
    }

    public string EnglishCaption
    {
      get
      {
        using (Rhino.Runtime.InteropWrappers.StringHolder sh = new Rhino.Runtime.InteropWrappers.StringHolder())
        {
          IntPtr pString = sh.NonConstPointer();
          // The final flag selects the English caption (true) or the localised one (false), as
          // LocalCaption below shows.
          UnsafeNativeMethods.IRhinoUiWindow_Caption(m_impl.CppPointer, pString, true);
          return sh.ToString();
        }
      }
    }
    public string LocalCaption
    {
      get
      {
        using (Rhino.Runtime.InteropWrappers.StringHolder sh = new Rhino.Runtime.InteropWrappers.StringHolder())
        {
          IntPtr pString = sh.NonConstPointer();
          UnsafeNativeMethods.IRhinoUiWindow_Caption(m_impl.CppPointer, pString, false);
          return sh.ToString();
        }
      }
    }
    protected override HandleRef BuildWindowCore(HandleRef hwndParent)
    {
      // The native window is parented to WPF's host window first, then its existing handle is
      // returned instead of a new window being created.
      m_impl.Parent = hwndParent.Handle;
      IntPtr hWindow = UnsafeNativeMethods.IRhinoUiWindow_GetHwnd(m_impl.CppPointer);
      return new HandleRef(this, hWindow);
    }

    protected override void DestroyWindowCore(HandleRef hwnd)
    {
    }

    protected override void OnWindowPositionChanged(Rect rc)
    {
      // WPF's double coordinates are truncated one by one, and width comes from the truncated
      // edges: left 10.7 and right 50.2 give 10 and 50, so width 40.
      m_impl.Move(new System.Drawing.Rectangle((int)rc.Left, (int)rc.Top, (int)rc.Right - (int)rc.Left, (int)rc.Bottom - (int)rc.Top), true, true);
    }
  }

  internal class EtoCollapsibleSectionHolderEx : EtoCollapsibleSectionHolder
  {
    protected override Eto.Forms.Control InternalAdd(ICollapsibleSection section)
    {
      var view = base.InternalAdd(section);
      // A null view means the base holder had no Eto view for this section, so the section's
      // native window is hosted instead.
      if (view == null)
      {
        return new NativeWindowsCollapsibleSection(section.CppPointer).ToEto();
      }
      return view;
    }
  }
}

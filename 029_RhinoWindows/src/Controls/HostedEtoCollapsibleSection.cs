/*
 * Wraps a CollapsibleEtoSection so native code can show it. A static callback, registered through
 * SetCppHooks, looks up the managed section for a native pointer, builds this wrapper around it,
 * installs the wrapper as the section's callback and returns the section's native pointer. The
 * wrapper hosts the section in an EtoElementHost and forwards window calls to that host. Section
 * properties pass straight through to the wrapped section. Dispose releases the section first,
 * then the host.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Rhino.Render;
using Rhino.UI.Controls;

namespace RhinoWindows.Controls
{
  /// <summary>
  /// The platform part of displaying a Rhino.UI.Controls.CollapsibleEtoSection
  /// </summary>
  internal sealed class HostedEtoCollapsibleSection : ICollapsibleSection, IWindow, IHasCppImplementation, IDisposable
  {
    private bool disposed = false;
    private ICollapsibleSection m_section = null;
    private EtoElementHost m_host = null;

    [DllImport("User32", EntryPoint = "SetParent", ExactSpelling = true, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndParent);

    static IntPtr Windows_CreateHostFromCppProc(IntPtr section)
    {
      // Find maps the native pointer to a managed section. The cast yields null for sections that
      // are not Eto sections, and the callback then returns IntPtr.Zero.
      var hosted_section = CollapsibleSectionImpl.Find(section) as CollapsibleEtoSection;
      if (null != hosted_section)
      {
        ICollapsibleSection plugin = new HostedEtoCollapsibleSection(hosted_section);
        hosted_section.ReplaceCallback(plugin);
        return ((IHasCppImplementation)plugin).CppPointer;
      }
      return IntPtr.Zero;
    }
    /// <summary>
    /// Kept in a static field so the delegate handed to native code stays reachable and is not
    /// collected while native code may still call it.
    /// </summary>
    internal static CollapsibleSectionImpl.CREATEHOSTFROMCPPPROC create_host_from_cpp_proc = Windows_CreateHostFromCppProc;
    internal static void SetCppHooks()
    {
      RhinoWindows.Interop.UnsafeNativeMethods.RHC_Rdk_UiSection_SetPlatformCallbacks(create_host_from_cpp_proc);
    }

    private HostedEtoCollapsibleSection(CollapsibleEtoSection hosted_section)
    {
      m_section = hosted_section;
      m_host = new EtoElementHost(hosted_section, null);
    }
    ~HostedEtoCollapsibleSection()
    {
      Dispose();
    }
    public void Dispose()
    {
      if (!disposed)
      {
        // The flag is set before anything is released, so repeated calls from Dispose and the
        // finalizer do nothing. Each field is nulled before its Dispose call.
        disposed = true;
        if (null != m_section)
        {
          var tmp = m_section;
          m_section = null;
          ((IDisposable)tmp).Dispose();
        }
        if (null != m_host)
        {
          var tmp = m_host;
          m_host = null;
          tmp.Dispose();
        }
      }
    }

    IntPtr IWindow.Parent
    {
      // Reparents the host's window handle under the native parent through Win32 SetParent.
      set { SetParent(m_host.Handle, value); }
    }

    void IWindow.Move(System.Drawing.Rectangle value, bool bRepaint, bool bRepaintBorder)
    {
      Utilities.MoveWindow(m_host.Handle, value, bRepaint, bRepaintBorder);
    }

    IntPtr IWindow.WindowPtr
    {
      get { return UnsafeNativeMethods.CWnd_FromHandle(m_host.Handle); }
    }

    /// <summary>
    /// Reported as created unconditionally, since the constructor always builds the host.
    /// </summary>
    bool IWindow.Created { get { return true; } }

    bool IWindow.Shown { get { return m_host.Visible; } set { m_host.Visible = value; } }
    bool IWindow.Enabled { get { return ((IWindow)m_section).Enabled; } set { ((IWindow)m_section).Enabled = value; } }

    int ICollapsibleSection.Height { get { return m_section.Height; } }
    bool ICollapsibleSection.Hidden { get { return m_section.Hidden; } }
    bool ICollapsibleSection.InitiallyExpanded { get { return m_section.InitiallyExpanded; } }
    Guid ICollapsibleSection.Id { get { return m_section.Id; } }
    string ICollapsibleSection.SettingsTag { get { return m_section.SettingsTag; } }
    string IWindow.LocalCaption { get { return ((IWindow)m_section).LocalCaption; } }
    string IWindow.EnglishCaption { get { return ((IWindow)m_section).EnglishCaption; } }
    bool ICollapsibleSection.Collapsible { get { return m_section.Collapsible; } }
    Color ICollapsibleSection.BackgroundColor { get { return m_section.BackgroundColor; } set { m_section.BackgroundColor = value; } }
    IRdkViewModel ICollapsibleSection.ViewModel { get { return m_section.ViewModel; } }
    IntPtr IHasCppImplementation.CppPointer
    {
      // Returns the wrapped section's native pointer, so native code keeps addressing the same
      // object it passed in.
      get { return ((IHasCppImplementation)m_section).CppPointer; }
    }
  }
}

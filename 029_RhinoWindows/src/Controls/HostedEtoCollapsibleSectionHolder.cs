/*
 * Lets native code create Eto section holders hosted inside an EtoElementHost. SetCppHooks
 * registers a static callback with the native side. When native code calls it with a parent
 * window, a new holder is made, given that parent, and its native pointer is returned. Moves,
 * visibility, enabling and reparenting are all applied to the host control.
 */
using System;
using System.Runtime.InteropServices;
using RhinoWindows.Interop;
using Rhino.UI.Controls;

namespace RhinoWindows.Controls
{
  internal class HostedEtoCollapsibleSectionHolder : EtoCollapsibleSectionHolderEx
  {
    /// <summary>
    /// Kept in a static field so the delegate handed to native code stays referenced and is not
    /// collected while native code can still call it.
    /// </summary>
    internal static CollapsibleSectionHolderImpl.CREATEFROMCPPPROC create_from_cpp_proc = Windows_CreateFromCppProc;

    [DllImport("User32", ExactSpelling = true, CharSet = CharSet.Auto)]
    internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndParent);

    private static IntPtr Windows_CreateFromCppProc(IntPtr hwndParent)
    {
      ICollapsibleSectionHolder csh = new HostedEtoCollapsibleSectionHolder();
      csh.Parent = hwndParent;
      return csh.CppPointer;
    }

    internal static void SetCppHooks()
    {
      // Registers the callback above with the native side.
      RhinoWindows.Interop.UnsafeNativeMethods.RHC_Rdk_UiHolder_SetPlatformCallbacks(create_from_cpp_proc);
    }

    public HostedEtoCollapsibleSectionHolder()
    {
      // The host wraps this holder, and every override below acts on the host.
      Host = new EtoElementHost(this, null);
    }

    private EtoCollapsibleSectionHolder Holder
    {
      get;
      set;
    }

    private EtoElementHost Host
    {
      get;
      set;
    }

    public override void Move(System.Drawing.Rectangle rect, bool bRepaint, bool bRepaintNC)
    {
      // The repaint flags are ignored; only location and size are applied.
      Host.Location = rect.Location;
      Host.Size = rect.Size;
    }

    public override IntPtr HolderParent
    {
      set
      {
        // Set-only: reparents the host's window handle with the Win32 SetParent call.
        SetParent(Host.Handle, value);
      }
    }

    public override bool Shown { get { return Host.Visible; } set { Host.Visible = value; } }

    public override bool Enabled { get { return Host.Enabled; } set { Host.Enabled = value; } }
  }
}

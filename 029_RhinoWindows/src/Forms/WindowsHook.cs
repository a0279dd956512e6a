/*
 * Installs a Win32 hook of the chosen type on the current thread. Until Uninstall is called, every
 * non-negative hook code raises HookInvoked and is then passed down the hook chain. The handle
 * stored by Install is what both CallNextHookEx and Uninstall use, so Install must come first.
 */
using System;
using RhinoWindows.Interop;

namespace RhinoWindows.Forms
{
  public class WindowsHook
  {
    readonly WindowsHookType m_hook_type;

    IntPtr m_hook_handle;
    readonly HookProc m_hook_proc;

    public delegate void HookEventHandler(object sender, int code, IntPtr wParam, IntPtr lParam);
    public event HookEventHandler HookInvoked;


    public delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

    public WindowsHook(WindowsHookType hookType)
    {
      m_hook_type = hookType;
      m_hook_proc = CoreHookProc;
    }

    /// <summary>
    /// With a caller-supplied HookProc, CoreHookProc is not used, so HookInvoked never fires.
    /// </summary>
    public WindowsHook(WindowsHookType hookType, HookProc hookProc)
    {
      m_hook_type = hookType;
      m_hook_proc = hookProc;
    }

    /// <summary>
    /// Negative codes go straight to CallNextHookEx without raising the event.
    /// </summary>
    IntPtr CoreHookProc(int code, IntPtr wParam, IntPtr lParam)
    {
      if (code < 0)
        return RhinoWindows.Interop.UnsafeNativeMethods.CallNextHookEx(m_hook_handle, code, wParam, lParam);
      if (HookInvoked != null)
        HookInvoked(this, code, wParam, lParam);
      return RhinoWindows.Interop.UnsafeNativeMethods.CallNextHookEx(m_hook_handle, code, wParam, lParam);
    }

    public void Install()
    {
      m_hook_handle = RhinoWindows.Interop.UnsafeNativeMethods.SetWindowsHookEx((int)m_hook_type, m_hook_proc, IntPtr.Zero, RhinoWindows.Interop.UnsafeNativeMethods.GetCurrentThreadId());
    }

    public void Uninstall()
    {
      RhinoWindows.Interop.UnsafeNativeMethods.UnhookWindowsHookEx(m_hook_handle);
    }
  }
}

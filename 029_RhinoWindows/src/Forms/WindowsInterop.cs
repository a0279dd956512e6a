/*
 * Converts window-like objects into WinForms IWin32Window values for use as parents.
 * ObjectAsIWin32Window returns an existing IWin32Window unchanged. Otherwise it wraps the object
 * in a ProxyWindow, which finds an HWND through the visual's HwndSource or the enclosing WPF
 * Window, and returns null when no handle is found. ProxyHwnd wraps a raw handle, and
 * ProxyParentWindow falls back to Rhino's main window.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Rhino;

namespace RhinoWindows.Forms
{
  public static class WindowsInterop
  {
    public static System.Windows.Forms.IWin32Window ObjectAsIWin32Window(object value)
    {
      var window = value as System.Windows.Forms.IWin32Window;
      if (window != null)
        return window;
      var wrapper = new ProxyWindow(value);
      if (wrapper.Handle == IntPtr.Zero)
        return null;
      return wrapper;
    }

    public class ProxyHwnd : System.Windows.Forms.IWin32Window
    {
      protected ProxyHwnd()
      { }

      public ProxyHwnd(IntPtr parent)
      {
        Handle = parent;
      }

      public IntPtr Handle
      {
        get;
        protected set;
      }
    }

    public class ProxyParentWindow : ProxyHwnd
    {
      public ProxyParentWindow(IntPtr parent)
      {
        // A zero handle is replaced by Rhino's main window handle.
        Handle = parent == IntPtr.Zero ? RhinoApp.MainWindowHandle() : parent;
      }

      public ProxyParentWindow(System.Windows.Forms.IWin32Window parent)
      {
        // A null parent falls back to RhinoWinApp.MainWindow. If that is also null, the handle is
        // zero.
        var window = parent ?? RhinoWinApp.MainWindow;
        Handle = window == null ? IntPtr.Zero : window.Handle;
      }
    }

    class ProxyWindow : System.Windows.Forms.IWin32Window
    {
      private readonly WindowInteropHelper m_window_interop_helper;
      private readonly IntPtr m_window_handle;

      public ProxyWindow(object parent)
      {
        // If it is a visual 
        var current = parent as Visual;
        // Only a visual already hosted in an HwndSource gives a handle directly. Anything else
        // falls through to a search of the logical tree.
        var source = (current == null ? null : PresentationSource.FromVisual(current)) as HwndSource;
        if (source != null)
        {
          m_window_handle = source.Handle;
          return;
        }

        m_window_handle = IntPtr.Zero;
        var window = WindowFromObject(parent);
        if (window == null)
          return;
        m_window_interop_helper = new WindowInteropHelper(window);
      }

      /// <summary>
      /// Walks the FrameworkElement.Parent chain upward until it reaches a Window. It stops with
      /// null at a null parent or at one that is not a FrameworkElement.
      /// </summary>
      Window WindowFromObject(object value)
      {
        FrameworkElement frameworkElement = value as FrameworkElement;
        while (frameworkElement != null)
        {
          if (frameworkElement is Window)
            return frameworkElement as Window;
          frameworkElement = frameworkElement.Parent as FrameworkElement;
        }
        return null;
      }

      /// <summary>
      /// When a Window was found, its handle is read on each access, so the result stays zero until
      /// that window has an HWND.
      /// </summary>
      public IntPtr Handle
      { get { return m_window_interop_helper != null ? m_window_interop_helper.Handle : m_window_handle; } }
    }
  }
}

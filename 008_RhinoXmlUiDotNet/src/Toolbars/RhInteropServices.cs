using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Toolbars
{
  static class RhInteropServices
  {
    /// <summary>
    /// Returns IntPtr.Zero when the file cannot be loaded as a cursor.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern IntPtr LoadCursorFromFile(string file);

    public const uint MF_BYPOSITION = 0x400;

    /// <summary>Deletes a menu entry (by position with MF_BYPOSITION); nonzero on success.</summary>
    [DllImport("user32.dll")]
    public static extern int DeleteMenu(IntPtr hMenu, uint uPosition, uint uFlags);

    [DllImport("user32.dll")]
    public static extern bool DrawMenuBar(IntPtr hWnd);

    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    static extern bool Gdi32DeleteObject(IntPtr hObject);

    [DllImport("gdiplus.dll")]
    static extern int GdipDisposeImage(IntPtr image);

    /// <summary>
    /// Releases a bitmap handle made by Bitmap.GetHbitmap: the graphics library on Windows; elsewhere (Mono, where that
    /// library maps to GDI+) the handle is a GDI+ image, which GDI+ releases.
    /// </summary>
    public static bool DeleteObject(IntPtr hObject)
    {
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        return Gdi32DeleteObject(hObject);
      return 0 == GdipDisposeImage(hObject);
    }

    /// <summary>Whether a key or mouse button is down now.</summary>
    public struct KeyStateInfo
    {
      public bool IsPressed;
    }

    public static KeyStateInfo GetKeyState(Keys key)
    {
      Keys modifiers = Control.ModifierKeys;
      MouseButtons buttons = Control.MouseButtons;
      bool pressed;
      switch (key)
      {
        case Keys.ShiftKey: pressed = (modifiers & Keys.Shift) != 0; break;
        case Keys.ControlKey: pressed = (modifiers & Keys.Control) != 0; break;
        case Keys.Menu: pressed = (modifiers & Keys.Alt) != 0; break;
        case Keys.LButton: pressed = (buttons & MouseButtons.Left) != 0; break;
        case Keys.RButton: pressed = (buttons & MouseButtons.Right) != 0; break;
        case Keys.MButton: pressed = (buttons & MouseButtons.Middle) != 0; break;
        default: pressed = false; break;
      }
      return new KeyStateInfo { IsPressed = pressed };
    }

    /// <summary>Runs the action whenever a key goes down or up in this application; null removes the hook.</summary>
    public static void SetKeyboardHook(Action onKeyUpDown)
    {
      if (null != g_keyboard_hook)
        Application.RemoveMessageFilter(g_keyboard_hook);
      g_keyboard_hook = null == onKeyUpDown ? null : new KeyboardHook(onKeyUpDown);
      if (null != g_keyboard_hook)
        Application.AddMessageFilter(g_keyboard_hook);
    }

    static KeyboardHook g_keyboard_hook;

    sealed class KeyboardHook : IMessageFilter
    {
      readonly Action m_OnKeyUpDown;
      public KeyboardHook(Action onKeyUpDown) { m_OnKeyUpDown = onKeyUpDown; }
      public bool PreFilterMessage(ref Message m)
      {
        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101;
        if (WM_KEYDOWN == m.Msg || WM_KEYUP == m.Msg)
          m_OnKeyUpDown();
        return false;
      }
    }

    /// <summary>The innermost control of this application's open windows under a screen point; null when none is.</summary>
    public static Control WindowFromPoint(Point ptScreen)
    {
      for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
      {
        Form form = Application.OpenForms[i];
        if (!form.Visible || !form.Bounds.Contains(ptScreen))
          continue;
        Control control = form;
        for (Control child = control.GetChildAtPoint(control.PointToClient(ptScreen)); null != child; child = child.GetChildAtPoint(child.PointToClient(ptScreen)))
          control = child;
        return control;
      }
      return null;
    }

    /// <summary>The screen rectangle of one of this application's windows; false for an unknown handle.</summary>
    public static bool GetWindowRect(IntPtr hWnd, ref Rectangle rect)
    {
      Control control = Control.FromHandle(hWnd);
      if (null == control)
        return false;
      rect = null == control.Parent ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
      return true;
    }

    /// <summary>The window that holds one of this application's windows; zero for a top window or an unknown handle.</summary>
    public static IntPtr GetParent(IntPtr hWnd)
    {
      Control control = Control.FromHandle(hWnd);
      return null == control || null == control.Parent ? IntPtr.Zero : control.Parent.Handle;
    }

    /// <summary>Brings one of this application's windows to the front; false for an unknown handle.</summary>
    public static bool BringWindowToTop(IntPtr hWnd)
    {
      Control control = Control.FromHandle(hWnd);
      if (null == control)
        return false;
      control.BringToFront();
      return true;
    }

    static float g_dpi_scale;

    /// <summary>Screen dots per inch over 96.</summary>
    public static float DpiScale
    {
      get
      {
        if (g_dpi_scale <= 0)
        {
          try
          {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
              g_dpi_scale = g.DpiX / 96f;
          }
          catch (Exception)
          {
            g_dpi_scale = 1f;
          }
        }
        return g_dpi_scale;
      }
    }

    public static bool DpiScaleIsOne { get { return Math.Abs(DpiScale - 1f) < 0.01f; } }

    public static Size ScaleSizeForDpi(Size size)
    {
      return new Size((int)(size.Width * DpiScale), (int)(size.Height * DpiScale));
    }
  }
}

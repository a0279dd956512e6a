// Stand-in for a licensed client's main window on this machine, through the user32 stand-in: the
// licence manager posts its answers to it; nothing is drawn.
using System;
using System.Runtime.InteropServices;

namespace Zoo
{
  public sealed class ClientWindow : IDisposable
  {
    [StructLayout(LayoutKind.Sequential)]
    struct MSG { public IntPtr hwnd; public uint message; public IntPtr wParam, lParam; public uint time; public int x, y; }

    [DllImport("user32", EntryPoint = "CreateWindowExW", CharSet = CharSet.Unicode)]
    static extern IntPtr CreateWindowEx(uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);

    [DllImport("user32")]
    static extern bool DestroyWindow(IntPtr hwnd);

    [DllImport("user32", EntryPoint = "PeekMessageW")]
    static extern bool PeekMessage(out MSG msg, IntPtr hwnd, uint min, uint max, uint remove);

    [DllImport("user32", EntryPoint = "RegisterWindowMessageW", CharSet = CharSet.Unicode)]
    public static extern uint RegisterWindowMessage(string name);

    public IntPtr Handle { get; private set; }

    public ClientWindow()
    {
      Handle = CreateWindowEx(0, "Static", "Licensed client", 0, 0, 0, 0, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
    }

    /// <summary>
    /// Takes the first message of this id posted to the window; false when none is there.
    /// </summary>
    public bool Receive(uint message, out long wParam, out long lParam)
    {
      MSG msg;
      bool found = PeekMessage(out msg, Handle, message, message, 1);
      wParam = msg.wParam.ToInt64();
      lParam = msg.lParam.ToInt64();
      return found;
    }

    public void Dispose()
    {
      DestroyWindow(Handle);
    }
  }
}

/*
 * Hosts an Eto control inside a Windows Forms window by placing the control's WPF element,
 * obtained with ToNative, in an ElementHost. Any view model goes into the Eto control's
 * DataContext. Once the element loads, HookProc is attached so the WPF side keeps arrow and other
 * keys. Each resize runs with window drawing switched off by Suspend and back on by Resume, ending
 * in one repaint.
 */
using Eto.Forms;
using RhinoWindows.Localization;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using WinFormsMessage = System.Windows.Forms.Message;
using WinFormsNativeWindow = System.Windows.Forms.NativeWindow;

namespace RhinoWindows.Controls
{
  public class EtoElementHost : ElementHost
  {
    /// <summary>
    /// Win32 WM_SETREDRAW message number; wParam 0 stops the window redrawing and 1 lets it redraw
    /// again.
    /// </summary>
    private const int WM_SETREDRAW = 11;

    public EtoElementHost(Control control, INotifyPropertyChanged viewModel)
    {
      if (control == null)
        throw new ArgumentNullException("control");

      Control = control;

      var native = Control.ToNative(true);
      native.UseLayoutRounding = true; // https://github.com/picoe/Eto/issues/881

      // The HwndSource exists only once the element sits in a window, so the hook is added on
      // Loaded; with no HwndSource the element keeps default key handling.
      native.Loaded += (sender, e) =>
      {
        HwndSource hwnd_source = PresentationSource.FromVisual(native) as HwndSource;
        if (hwnd_source == null)
          return;

        hwnd_source.AddHook(HookProc);
      };

      SizeChanged += (sender, e) => { this.Refresh(); };

      VisibleChanged += (sender, e) => { if (Visible) { this.Refresh(); } };

      Child = native;
      if (viewModel != null)
        ViewModel = viewModel;
    }

    /// <summary>
    /// Suspend comes before the base call so the child's re-layout and the SizeChanged handler's
    /// Refresh run with drawing off, and Resume then repaints once.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      Suspend();
      base.OnSizeChanged(e);
      Resume();
    }

    private void Suspend()
    {
      WinFormsMessage msgSuspendUpdate = WinFormsMessage.Create(this.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
      WinFormsNativeWindow window = WinFormsNativeWindow.FromHandle(Handle);
      window.DefWndProc(ref msgSuspendUpdate);
    }

    private void Resume()
    {
      // Hiding and showing around re-enabling drawing forces a full repaint, and showing again
      // raises VisibleChanged, whose handler also calls Refresh.
      Visible = false;
      IntPtr wparam = new IntPtr(1);
      WinFormsMessage msgResumeUpdate = WinFormsMessage.Create(Handle, WM_SETREDRAW, wparam, IntPtr.Zero);
      WinFormsNativeWindow window = WinFormsNativeWindow.FromHandle(Handle);
      window.DefWndProc(ref msgResumeUpdate);

      Invalidate();
      Visible = true;
    }

    public Control Control
    {
      get;
      private set;
    }

    public INotifyPropertyChanged ViewModel
    {
      // Yields null when the DataContext is unset or doesn't implement INotifyPropertyChanged.
      get { return Control.DataContext as INotifyPropertyChanged; }
      set
      {
        if (ViewModel == value)
          return;

        Control.DataContext = value;
        this.Refresh();
      }
    }

    /// <summary>
    /// Answers WM_GETDLGCODE with 0x1 | 0x4 | 0x8 = 0xD and marks it handled, so dialog key
    /// handling leaves arrows and other keys to the element; other messages return zero with
    /// handled left false.
    /// </summary>
    protected virtual IntPtr HookProc(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
      const int WM_GETDLGCODE = 0x87;
      const int DLGC_WANTARROWS = 0x0001;
      const int DLGC_WANTALLKEYS = 0x0004;
      const int DLGC_HASSETSEL = 0x0008;
      if (WM_GETDLGCODE == message)
      {
        handled = true;
        return new IntPtr(DLGC_WANTARROWS | DLGC_WANTALLKEYS | DLGC_HASSETSEL);
      }
      return IntPtr.Zero;
    }
  }
}

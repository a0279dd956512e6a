/*
 * Hosts a WPF element in a plain WinForms control by creating a child HwndSource parented to the
 * control's own window handle when the control is created. The field m_hwnd_source is shared by
 * creation, resizing, background-colour syncing and disposal. It is null until OnCreateControl
 * runs and again after Dispose, so the other handlers skip work then. After creation the control
 * takes the element's size in pixels. Later WinForms resizes are pushed back to the element in
 * device-independent units, and the control's BackColor is mirrored into the WPF background.
 */
using Eto.Forms;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using WinFormsMessage = System.Windows.Forms.Message;
using WinFormsNativeWindow = System.Windows.Forms.NativeWindow;

namespace RhinoWindows.Controls
{
  // This class is used when the FrameworkElement is NOT an eto form, ie it is a wpf dialog or panel
  public class WpfHost : System.Windows.Forms.Control
  {
    /// <summary>
    /// Owned by this control: created in OnCreateControl and disposed in Dispose.
    /// </summary>
    HwndSource m_hwnd_source;

    public WpfHost(FrameworkElement frameworkElement, INotifyPropertyChanged viewModel)
    {
      // FrameworkElement must be set first because the ViewModel setter reads its DataContext.
      FrameworkElement = frameworkElement;
      ViewModel = viewModel;
    }

    protected override void OnCreateControl()
    {
      // The base call comes first; the child window is then parented to this control's Handle.
      base.OnCreateControl();

      var framework = FrameworkElement;
      if (framework == null)
        throw new NullReferenceException("FrameworkElement must return a value.");

      const int WS_CHILD = 0x40000000;
      const int WS_VISIBLE = 0x10000000;
      // A visible child window at the control's origin with the current control size; passing
      // HookProc here makes the key hook active from the start.
      HwndSourceParameters windowParams = new HwndSourceParameters("WPF Host Container", this.Width, this.Height)
      {
        WindowStyle = WS_VISIBLE | WS_CHILD,
        PositionX = 0,
        PositionY = 0,
        ParentWindow = this.Handle,
        HwndSourceHook = HookProc,
      };
      m_hwnd_source = new HwndSource(windowParams);
      m_hwnd_source.SizeToContent = SizeToContent.WidthAndHeight;
      // The DataContext is set before RootVisual so bindings resolve as the element is attached.
      if (ViewModel != null)
        framework.DataContext = ViewModel;
      m_hwnd_source.RootVisual = framework;

      // Widths under one pixel count as unknown, so the code falls back from RenderSize to
      // ActualWidth, then to the larger of Width and MinWidth.
      var width = ScaleWpfValue(framework.RenderSize.Width, true, true);
      if (width < 1)
        width = ScaleWpfValue(framework.ActualWidth, true, true);
      if (width < 1)
        width = ScaleWpfValue(Math.Max(framework.Width, framework.MinWidth), true, true);

      var height = ScaleWpfValue(framework.RenderSize.Height, true, false);
      if (height < 1)
        height = ScaleWpfValue(framework.ActualHeight, true, false);
      if (height < 1)
        height = ScaleWpfValue(Math.Max(framework.Height, framework.MinHeight), true, false);
      // Vertical margins are added in pixels to the height only; with margins 4 and 6 at 144 DPI,
      // 15 pixels are added.
      height += ScaleWpfValue(framework.Margin.Top + framework.Margin.Bottom, true, false);

      // The int casts truncate, so 150.9 becomes 150.
      Width = (int)width;
      Height = (int)height;

      // set the background color so we don't get a black background
      if (m_hwnd_source.CompositionTarget != null)
      {
        // Copying the control's ARGB channels gives the WPF surface the same background instead of
        // black.
        var color = BackColor;
        m_hwnd_source.CompositionTarget.BackgroundColor = System.Windows.Media.Color.FromArgb(
          color.A, color.R, color.G, color.B
        );
      }
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      // Managed cleanup runs only on explicit disposal; nulling the field afterwards makes later
      // size and colour handlers return early.
      if (!disposing)
        return;

      if (m_hwnd_source == null)
        return;

      m_hwnd_source.Dispose();
      m_hwnd_source = null;
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      // A zero size, a missing element or a source not yet created leaves the element as it is.
      if (Width < 1 || Height < 1)
        return;

      if (FrameworkElement == null)
        return;

      if (m_hwnd_source == null)  // handle probably not created yet, so no need to resize
        return;

      // Pixels become WPF units: at 144 DPI a 300-pixel-wide client area gives 200, minus a right
      // margin of 6 = 194.
      FrameworkElement.Width = ScaleWpfValue(ClientRectangle.Width, false, true) - FrameworkElement.Margin.Right;
      FrameworkElement.Height = ScaleWpfValue(ClientRectangle.Height, false, false);
    }

    protected override void OnBackColorChanged(EventArgs e)
    {
      base.OnBackColorChanged(e);

      // Before OnCreateControl runs, the colour is applied there instead.
      if (m_hwnd_source == null)  // handle probably not created yet
        return;

      if (m_hwnd_source.CompositionTarget == null)
        return;

      m_hwnd_source.CompositionTarget.BackgroundColor = System.Windows.Media.Color.FromArgb(
        BackColor.A, BackColor.R, BackColor.G, BackColor.B
      );
    }

    public FrameworkElement FrameworkElement { get; private set; }

    public INotifyPropertyChanged ViewModel
    {
      get { return FrameworkElement.DataContext as INotifyPropertyChanged; }
      set
      {
        if (ViewModel == value)
          return;

        FrameworkElement.DataContext = value;
        Refresh();
      }
    }

    double ScaleWpfValue(double value, bool toPixel, bool useXScale)
    {
      return WpfElementHost.ScaleWpfValue(this, value, toPixel, useXScale);
    }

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

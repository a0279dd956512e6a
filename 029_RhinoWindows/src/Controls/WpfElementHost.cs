/*
 * Hosts an arbitrary WPF FrameworkElement in a WinForms ElementHost. It gives the host a starting
 * size in device pixels from the element's desired size and stores any view model in the element's
 * DataContext. It adds the same WM_GETDLGCODE hook once the element loads, and brackets each
 * resize with WM_SETREDRAW off and on. It also provides the static DIP-to-pixel scaling helper
 * that WpfHost reuses. The extended window style marks the host as a container so dialog
 * navigation reaches its children.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using RhinoWindows.Localization;
using WinFormsMessage = System.Windows.Forms.Message;
using WinFormsNativeWindow = System.Windows.Forms.NativeWindow;

namespace RhinoWindows.Controls
{
  public class WpfElementHost : ElementHost
  {
    private const int WM_SETREDRAW = 11;

    public WpfElementHost(FrameworkElement frameworkElement, INotifyPropertyChanged viewModel)
    {
      if (frameworkElement == null)
        throw new ArgumentNullException("frameworkElement");

      FrameworkElement = frameworkElement;

      // The size is read before the element becomes the child; if it is not yet in any
      // presentation source, GetElementPixelSize gets the DPI transform from a temporary
      // HwndSource.
      var initialSize = GetElementPixelSize(frameworkElement);

      FrameworkElement.Loaded += (sender, e) =>
      {
        HwndSource hwnd_source = PresentationSource.FromVisual(FrameworkElement) as HwndSource;
        if (hwnd_source == null)
          return;

        hwnd_source.AddHook(HookProc);
      };
      SizeChanged += (sender, e) => { this.Refresh(); };

      VisibleChanged += (sender, e) => { if (Visible) { this.Refresh(); } };

      Child = FrameworkElement;
      if (viewModel != null)
        ViewModel = viewModel;

      // Casting truncates, so a 150.7 by 80.4 pixel size becomes 150 by 80.
      Width = (int)initialSize.Width;
      Height = (int)initialSize.Height;
      frameworkElement.Localize(string.Empty);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      // Drawing is off while the base call re-lays out the child and the SizeChanged handler
      // refreshes; Resume then repaints once.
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
      // Toggling Visible around re-enabling drawing forces a full repaint, and the second change
      // fires VisibleChanged, which calls Refresh.
      Visible = false;
      IntPtr wparam = new IntPtr(1);
      WinFormsMessage msgResumeUpdate = WinFormsMessage.Create(Handle, WM_SETREDRAW, wparam, IntPtr.Zero);
      WinFormsNativeWindow window = WinFormsNativeWindow.FromHandle(Handle);
      window.DefWndProc(ref msgResumeUpdate);

      Invalidate();
      Visible = true;
    }

    protected override System.Windows.Forms.CreateParams CreateParams
    {
      get
      {
        System.Windows.Forms.CreateParams baseParams = base.CreateParams;
        // WS_EX_CONTROLPARENT lets Win32 dialog navigation such as Tab step into the host's child
        // windows.
        baseParams.ExStyle |= 0x00010000; // WS_EX_CONTROLPARENT
        return baseParams;
      }
    }

    /// <summary>
    /// Converts the element's desired size from device-independent units to pixels; at 144 DPI,
    /// TransformToDevice scales by 1.5, so a 200 by 100 desired size yields 300 by 150.
    /// </summary>
    public static Size GetElementPixelSize(UIElement element)
    {
      var deviceTransform = System.Windows.Media.Matrix.Identity;
      var source = PresentationSource.FromVisual(element);
      if (source != null && source.CompositionTarget != null)
        deviceTransform = source.CompositionTarget.TransformToDevice;
      else
      {
        // The temporary source exists only to read the device transform and is disposed right
        // after; if it has no CompositionTarget, the identity matrix stays.
        using (var s = new HwndSource(new HwndSourceParameters())) // needed if the window is not visible!
        {
          if (s.CompositionTarget != null)
            deviceTransform = s.CompositionTarget.TransformToDevice;
        }
      }

      // A default Size is zero by zero, so an element never measured gets an unconstrained Measure
      // to fill in DesiredSize.
      if (element.DesiredSize == default(Size))
        // needed if the element is not visible!
        element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

      return (Size)deviceTransform.Transform((Vector)element.DesiredSize);
    }

    public FrameworkElement FrameworkElement
    {
      get;
      private set;
    }

    public INotifyPropertyChanged ViewModel
    {
      get { return FrameworkElement.DataContext as INotifyPropertyChanged; }
      set
      {
        if (ViewModel == value)
          return;

        FrameworkElement.DataContext = value;
        this.Refresh();
      }
    }

    /// <summary>
    /// Returns 0xD for WM_GETDLGCODE and marks it handled so the element keeps arrows and other
    /// keys; every other message returns zero unhandled.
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

    double ScaleWpfValue(double value, bool toPixel, bool useXScale)
    {
      return ScaleWpfValue(this, value, toPixel, useXScale);
    }

    public static double ScaleWpfValue(System.Windows.Forms.Control control, double value, bool toPixel, bool useXScale)
    {
      // NaN, such as an unset Width, maps to 0 instead of spreading through the arithmetic.
      if (double.IsNaN(value))
        return 0;

      double dpiX, dpiY;
      using (var g = control.CreateGraphics())
      {
        dpiX = g.DpiX;
        dpiY = g.DpiY;
      }

      // useXScale picks horizontal or vertical DPI, since the two may differ.
      var scale = useXScale ? dpiX : dpiY;
      // WPF units are 1/96 inch: at 144 DPI, 100 units become 100 × 1.5 = 150 pixels, and the
      // reverse maps 150 pixels back to 100.
      if (toPixel)
        return value * (1.0 / 96.0 * scale);
      else
        return value / (1.0 / 96.0 * scale);
    }
  }
}

/*
 * An Eto WPF handler that backs Rhino.UI.Controls.ViewportControl by placing a WinForms
 * ViewportControl inside a WindowsFormsHost and exposing that control's viewport.
 */
using System.Windows.Forms.Integration;
using Eto.Wpf.Forms;
using Rhino.UI.Controls;
using Rhino.Display;
using RhinoWindows.Forms.Controls;


namespace RhinoWindows.Forms.Controls
{
  public class ViewportControlHandler : WpfFrameworkElement<WindowsFormsHost, Rhino.UI.Controls.ViewportControl, Eto.Forms.Control.ICallback>, Rhino.UI.Controls.ViewportControl.IViewportControlHandler
  {
    ViewportControl m_viewport;

    public ViewportControlHandler()
    {
      Control = new WindowsFormsHost
      {
        Child = m_viewport = new ViewportControl()
      };
    }

    public override Eto.Drawing.Color BackgroundColor
    {
      get { return Eto.Drawing.Colors.Transparent; }
      // The background always reports transparent, and assigned colours are ignored.
      set { }
    }

    public RhinoViewport Viewport
    {
      get { return m_viewport.Viewport; }
    }
  }
}

/*
 * Implements Eto's ColorPicker on WPF with a ColorButton. Colours are converted between Eto and
 * WPF on each read and write, and the button's colour changes are reported to Eto once that event
 * is attached.
 */
using System.Windows.Controls;
using Rhino.UI.Controls;
using sysmw = System.Windows;
using sysmm = System.Windows.Media;
using Eto.Wpf;
using Eto.Wpf.Forms;

namespace RhinoWindows.Controls
{
  public class EtoColorPickerHandler : WpfControl<ColorButton, Eto.Forms.ColorPicker, Eto.Forms.ColorPicker.ICallback>, Eto.Forms.ColorPicker.IHandler
  {
    public EtoColorPickerHandler()
    {
      Control = new Controls.ColorButton();
    }

    public override bool UseMousePreview { get { return true; } }

    /// <summary>
    /// Size used when the layout gives none: 60 by 20.
    /// </summary>
    protected override Eto.Drawing.Size DefaultSize { get { return new Eto.Drawing.Size(60, 20); } }

    public override void AttachEvent(string id)
    {
      switch (id)
      {
        case Eto.Forms.ColorPicker.ColorChangedEvent:
          // Wired only when Eto attaches ColorChangedEvent; after that, each change on the button
          // becomes one OnColorChanged call.
          Control.ColorChanged += (sender, e) => Callback.OnColorChanged(Widget, System.EventArgs.Empty);
          break;
        default:
          base.AttachEvent(id);
          break;
      }
    }

    public Eto.Drawing.Color Color
    {
      // Converted on every access; no colour is stored in the handler.
      get { return Control.Color.ToEto(); }
      set { Control.Color = value.ToWpf(); }
    }

    /// <summary>
    /// The colour button shows no alpha, so it can't be turned on.
    /// </summary>
    public bool AllowAlpha { get { return false; } set { } }

    /// <summary>
    /// Tells Eto that AllowAlpha is not supported, matching the fixed false above.
    /// </summary>
    public bool SupportsAllowAlpha { get { return false; } }

    void Control_ColorChanged(object sender, sysmw.RoutedPropertyChangedEventArgs<sysmm.Color> e)
    {
      Callback.OnColorChanged(Widget, System.EventArgs.Empty);
    }

  }
}

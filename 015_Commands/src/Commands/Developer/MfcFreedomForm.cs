/*
 * Builds a resizable Eto dialog that stacks two separate 400×200 Rhino viewport controls
 * vertically, each stretched to the dialog's width with 2-pixel padding.
 */
using Eto.Forms;
using Eto.Drawing;

using Rhino.Commands;
using Rhino.UI;
using Rhino.UI.Controls;

namespace Commands.Commands.Developer
{
  class MfcFreedomForm : Dialog<Result>
  {
    public MfcFreedomForm()
    {
      Title = "Rhino Viewport in an Eto Control";
      Resizable = true;

      var vp = new ViewportControl[]
      {
        new ViewportControl{Size = new Size(400, 200)},
        new ViewportControl{Size = new Size(400, 200)}
      };

      Content = new StackLayout
      {
        Padding = new Padding(2),
        Spacing = 5,
        HorizontalContentAlignment = HorizontalAlignment.Stretch,
        Items = { vp[0], vp[1] }
      };
    }
  }
}

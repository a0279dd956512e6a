/*
 * Adds canvas behaviour for script components. When the owner derives from
 * Component_AbstractScript, a double-click opens its script editor, and its tooltip uses the
 * component's own text and description when they are set.
 */
using System.Drawing;
using System.Windows.Forms;
using ScriptComponents.My;
using Grasshopper.Kernel.Attributes;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace ScriptComponents
{
  public class GenericScriptAttributes : GH_ComponentAttributes
  {
    public GenericScriptAttributes(IGH_Component comp) : base(comp) { }

    /// <summary>
    /// Any other owner falls through to the base handler. Returning Handled stops further handling
    /// of the double-click.
    /// </summary>
    public override GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
    {
      if (Owner is Component_AbstractScript)
      {
        var component = (Component_AbstractScript)Owner;
        component.ShowScriptEditor();
        return GH_ObjectResponse.Handled;
      }

      return base.RespondToMouseDoubleClick(sender, e);
    }

    public override void SetupTooltip(PointF canvasPoint, GH_TooltipDisplayEventArgs e)
    {
      base.SetupTooltip(canvasPoint, e);

      if (Owner is Component_AbstractScript)
      {
        var component = (Component_AbstractScript)Owner;

        // The base tooltip is filled first, so an empty custom string leaves the base text or
        // description in place.
        if (!string.IsNullOrEmpty(component.TooltipText))
        {
          e.Text = component.TooltipText;
        }

        if (!string.IsNullOrEmpty(component.TooltipDesc))
        {
          e.Description = component.TooltipDesc;
        }
      }

    }
  }
}

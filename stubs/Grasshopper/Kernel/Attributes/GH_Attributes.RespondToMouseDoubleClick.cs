// Stand-in for the node-editor host's GH_Attributes mouse and tooltip hooks (no canvas here; the default ignores).
using System.Drawing;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
namespace Grasshopper.Kernel.Attributes
{
  public abstract partial class GH_Attributes<T>
  {
    public virtual GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e) => GH_ObjectResponse.Ignore;
    public virtual void SetupTooltip(PointF canvasPoint, GH_TooltipDisplayEventArgs e)
    {
      e.Title = Owner.Name + " (" + Owner.NickName + ")";
      e.Text = Owner.Description;
    }
  }
}

// Stand-in for the node-editor host's script editor toolbar button.
using System.Drawing;
using System.Windows.Forms;
namespace Grasshopper.GUI.Script
{
  public abstract class GH_ScriptEditorButton
  {
    public virtual Bitmap Icon => null;
    public virtual bool HighlightOnHover => false;
    public virtual void PopulateTooltip(object sender, GH_TooltipDisplayEventArgs e) { e.Title = GetType().Name; }
    public virtual void RespondToMouseDown(GH_ScriptEditor window, MouseEventArgs e) { }
    public virtual void FormHandleDestroyed(GH_ScriptEditor window) { }
  }
}

// Stand-in for the node-editor host's GH_Component menu hook: the component's own context-menu items.
using System.Windows.Forms;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    public override void AppendAdditionalMenuItems(ToolStripDropDown menu) => AppendAdditionalComponentMenuItems(menu);
    protected virtual void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) { }
  }
}

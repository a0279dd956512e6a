// Stand-in for the node-editor host's GH_DocumentObject.Menu_AppendCustomItem: hosts a control in a menu.
using System;
using System.Windows.Forms;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_DocumentObject
  {
    public static ToolStripControlHost Menu_AppendCustomItem(ToolStrip menu, Control control, EventHandler click, bool enabled, int width, bool resize)
    {
      var item = new ToolStripControlHost(control) { Enabled = enabled, Width = width, AutoSize = resize };
      if (click != null) item.Click += click;
      menu?.Items.Add(item);
      return item;
    }
  }
}

// Stand-in for the node-editor host's GH_TooltipDisplayEventArgs: the parts of a tooltip.
using System;
using System.Drawing;
namespace Grasshopper.GUI
{
  public class GH_TooltipDisplayEventArgs : EventArgs
  {
    public Image Icon { get; set; }
    public string Title { get; set; }
    public string Text { get; set; }
    public string Description { get; set; }
  }
}

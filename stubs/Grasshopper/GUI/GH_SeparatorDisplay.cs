// Stand-in for the node-editor host's GH_SeparatorDisplay.
namespace Grasshopper.GUI
{
  public enum GH_SeparatorDisplay { Empty, Line, Gradient }
}

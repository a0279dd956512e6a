// Stand-in for the node-editor host's IGH_PreviewArgs wire colours (normal and selected).
using System.Drawing;
namespace Grasshopper.Kernel
{
  public partial interface IGH_PreviewArgs
  {
    Color WireColour { get; }
    Color WireColour_Selected { get; }
  }
}

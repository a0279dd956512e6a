// Stand-in for the node-editor host's IGH_Attributes: canvas layout of an object (plain).
using System.Drawing;
namespace Grasshopper.Kernel
{
  public partial interface IGH_Attributes
  {
    PointF Pivot { get; set; }
    RectangleF Bounds { get; set; }
    bool Selected { get; set; }
    void ExpireLayout();
    void PerformLayout();
  }
}

// Stand-in for the node-editor host's GH_ComponentAttributes (plain canvas layout).
using System.Drawing;
using Grasshopper.GUI.Canvas;
namespace Grasshopper.Kernel.Attributes
{
  public class GH_ComponentAttributes : GH_Attributes<IGH_Component>
  {
    protected RectangleF m_innerBounds;
    public GH_ComponentAttributes(IGH_Component owner) : base(owner) { }
    protected override void Layout()
    {
      m_innerBounds = new RectangleF(Pivot, new SizeF(24, 24));
      LayoutInputParams(Owner, m_innerBounds);
      LayoutOutputParams(Owner, m_innerBounds);
      Bounds = LayoutBounds(Owner, m_innerBounds);
    }
    /// <summary>
    /// Both place nothing in this stub, unlike the host, whose versions position the attributes of
    /// each input or output parameter beside the component box.
    /// </summary>
    public static void LayoutInputParams(IGH_Component owner, RectangleF componentBox) { }
    public static void LayoutOutputParams(IGH_Component owner, RectangleF componentBox) { }
    public static RectangleF LayoutBounds(IGH_Component owner, RectangleF bounds) => RectangleF.Inflate(bounds, 20, 0);
    protected void RenderComponentCapsule(GH_Canvas canvas, Graphics graphics, bool drawComponentBaseBox, bool drawComponentNameBox,
      bool drawJaggedEdges, bool drawParameterGrips, bool drawParameterNames, bool drawZuiElements) { }
  }
}

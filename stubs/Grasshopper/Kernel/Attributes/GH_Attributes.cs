// Stand-in for the node-editor host's GH_Attributes<T>: canvas layout and drawing of an object (plain: no canvas here).
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.GUI.Canvas;
namespace Grasshopper.Kernel.Attributes
{
  public abstract partial class GH_Attributes<T> : IGH_Attributes where T : IGH_DocumentObject
  {
    protected GH_Attributes(T owner) { Owner = owner; }
    public T Owner { get; }
    public PointF Pivot { get; set; }
    public RectangleF Bounds { get; set; }
    public bool Selected { get; set; }
    public virtual PointF InputGrip => new PointF(Bounds.Left, Bounds.Top + Bounds.Height / 2);
    public virtual PointF OutputGrip => new PointF(Bounds.Right, Bounds.Top + Bounds.Height / 2);
    public virtual void ExpireLayout() { }
    public void PerformLayout() => Layout();
    protected virtual void Layout() { }
    protected virtual void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel) { }
    public void RenderToCanvas(GH_Canvas canvas, GH_CanvasChannel channel) => Render(canvas, canvas?.Graphics, channel);
    /// <summary>
    /// Draws nothing in this stub, unlike the host, which paints the wires coming from each source
    /// parameter into this object's input grip.
    /// </summary>
    protected void RenderIncomingWires(GH_Painter painter, IEnumerable<IGH_Param> sources, GH_ParamWireDisplay style) { }
  }
}

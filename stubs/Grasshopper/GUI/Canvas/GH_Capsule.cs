// Stand-in for the node-editor host's GH_Capsule: the rounded box of an object, drawn plainly.
using System;
using System.Drawing;
namespace Grasshopper.GUI.Canvas
{
  public class GH_Capsule : IDisposable
  {
    readonly Rectangle m_box;
    readonly GH_Palette m_palette;
    GH_Capsule(Rectangle box, GH_Palette palette) { m_box = box; m_palette = palette; }
    public static GH_Capsule CreateCapsule(RectangleF box, GH_Palette palette) => new GH_Capsule(Rectangle.Round(box), palette);
    /// <summary>
    /// Radius and highlight are ignored in this stub; in the host they shape the corners and
    /// highlight, while Render here draws a square box.
    /// </summary>
    public static GH_Capsule CreateCapsule(RectangleF box, GH_Palette palette, int radius, int highlight) => new GH_Capsule(Rectangle.Round(box), palette);
    public void AddInputGrip(PointF grip) { }
    public void AddInputGrip(float y) { }
    public void AddOutputGrip(PointF grip) { }
    public void AddOutputGrip(float y) { }
    public void Render(Graphics graphics, bool selected, bool locked, bool hidden)
    {
      if (graphics == null) return;
      var style = GH_CapsuleRenderEngine.GetImpliedStyle(m_palette, selected, locked, hidden);
      using (var fill = new SolidBrush(style.Fill)) graphics.FillRectangle(fill, m_box);
      using (var edge = new Pen(style.Edge)) graphics.DrawRectangle(edge, m_box);
    }
    public void Dispose() { }
  }
}

// Stand-in for the CAD host's display conduit: nothing is drawn here, so its drawing hooks are never called.
namespace Rhino.Display
{
  public class DisplayConduit
  {
    public bool Enabled { get; set; }
    protected virtual void DrawOverlay(DrawEventArgs e) { }
    protected virtual void DrawForeground(DrawEventArgs e) { }
    protected virtual void PostDrawObjects(DrawEventArgs e) { }
  }
}

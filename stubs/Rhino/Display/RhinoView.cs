// Stand-in for the CAD host's view window: a viewport with its camera, kept in the document's view table; no window opens.
namespace Rhino.Display
{
  public partial class RhinoView
  {
    public uint RuntimeSerialNumber { get; internal set; }
    public static RhinoView FromRuntimeSerialNumber(uint serialNumber) { return null; }
    internal RhinoView() { ActiveViewport = new RhinoViewport { ParentView = this }; }
    public RhinoViewport ActiveViewport { get; }
    public RhinoViewport MainViewport => ActiveViewport;
    public bool Maximized { get; set; }
    /// <summary>The view window's client area (no window opens here: the host's default view size).</summary>
    public System.Drawing.Rectangle ClientRectangle { get; set; } = new System.Drawing.Rectangle(0, 0, 800, 600);
    public bool Floating { get; set; }
    public void Redraw() { }
  }
}

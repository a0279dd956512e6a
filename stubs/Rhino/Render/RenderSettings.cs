// Stand-in for the CAD host's document render settings, kept in memory with the host's defaults.
using System.Drawing;
namespace Rhino.Render
{
  public class RenderSettings
  {
    public AntialiasLevel AntialiasLevel { get; set; } = AntialiasLevel.Draft;
    public UnitSystem ImageUnitSystem { get; set; } = UnitSystem.None;
    public double ImageDpi { get; set; } = 72.0;
    public Size ImageSize { get; set; } = new Size(640, 480);
    public bool UseViewportSize { get; set; } = true;
    public bool RenderPoints { get; set; }
    public bool RenderCurves { get; set; }
    public bool RenderIsoparams { get; set; }
    public bool RenderAnnotations { get; set; }
    public Color AmbientLight { get; set; } = Color.Black;
  }
}

// Stand-in for the CAD host's view window; the host stand-in opens no views.
namespace Rhino.Display
{
  public partial class RhinoView
  {
    public uint RuntimeSerialNumber { get; internal set; }
    public static RhinoView FromRuntimeSerialNumber(uint serialNumber) { return null; }
  }
}

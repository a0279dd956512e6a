// Stand-in for the CAD host's document observer event data.
namespace Rhino
{
  public partial class RhinoDocObserverArgs
  {
    public RhinoDocObserverArgs(RhinoDoc doc) { Doc = doc; RuntimeSerialNumber = doc == null ? 0 : doc.RuntimeSerialNumber; }
    public RhinoDoc Doc { get; }
    public uint RuntimeSerialNumber { get; }
  }
}

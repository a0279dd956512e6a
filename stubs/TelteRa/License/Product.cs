// Stand-in for the vendor licence library's product list (both Mac spellings are used by callers).
namespace TelteRa.License
{
  public enum Product
  {
    AccuRender,
    AccuRenderNXT,
    Bongo,
    Brazil,
    Flamingo,
    MacRhino,
    RhinoMac = MacRhino,
    NXTRender,
    Penguin,
    Rhino,
    RhinoDirectModelingHybrid
  }
}

// Stand-in for the CAD host's plug-in load result.
namespace Rhino.PlugIns
{
  public enum LoadReturnCode { Success = 1, ErrorShowDialog = 0, ErrorNoDialog = -1 }
}

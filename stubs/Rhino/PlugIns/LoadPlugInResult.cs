// Stand-in for the CAD host's answers to loading a plug-in file.
namespace Rhino.PlugIns
{
  public enum LoadPlugInResult { Success = 0, SuccessAlreadyLoaded = 1, ErrorUnknown = 2 }
}

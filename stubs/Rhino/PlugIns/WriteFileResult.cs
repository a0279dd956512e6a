// Stand-in for the CAD host's file-write result.
namespace Rhino.PlugIns
{
  public enum WriteFileResult { Cancel = -1, Failure = 0, Success = 1 }
}

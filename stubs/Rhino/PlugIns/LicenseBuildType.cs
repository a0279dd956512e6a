// Stand-in for the CAD host's licence build types; the values are those of the Zoo's build types.
namespace Rhino.PlugIns
{
  public enum LicenseBuildType { Unspecified = 0, Release = 100, Evaluation = 200, Beta = 300 }
}

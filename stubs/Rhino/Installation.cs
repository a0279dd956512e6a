// Stand-in for the CAD host's installation (licence) types.
namespace Rhino
{
  public enum Installation { Undefined = 0, Beta, BetaLab }
}

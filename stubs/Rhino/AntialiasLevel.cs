// Stand-in for the CAD host's render antialias levels.
namespace Rhino
{
  public enum AntialiasLevel { None = 0, Draft = 1, Good = 2, High = 3 }
}

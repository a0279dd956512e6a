// Stand-in for the CAD host's localized command names: no string tables here, so the English name is the answer.
namespace Rhino.UI
{
  public static partial class LOC
  {
    public static string COMMANDNAME(string english) { return english; }
  }
}

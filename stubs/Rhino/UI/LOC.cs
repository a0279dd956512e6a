// Stand-in for the CAD host's marker of command names for its string tables: the English name is the answer.
namespace Rhino.UI
{
  public static partial class LOC
  {
    public static string COMMANDNAME(string english) { return english; }
  }
}

// Stand-in for the CAD host's English/localized string pair (command option names and values).
namespace Rhino.UI
{
  public class LocalizeStringPair
  {
    public LocalizeStringPair(string english, string local) { English = english; Local = local; }
    public string English { get; }
    public string Local { get; }
    public override string ToString() { return Local; }
    /// <summary>Options are matched by their English name here, as scripts type them.</summary>
    public static implicit operator string(LocalizeStringPair pair) { return pair?.English; }
  }
}

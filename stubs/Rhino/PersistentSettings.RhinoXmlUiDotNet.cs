// Stand-in for the CAD host's string-list settings, kept in memory. A list may hold StringListRootKey where the
// values of the host's program-data (root) settings go; the host stand-in has no program-data settings, so the
// marker reads back as nothing.
namespace Rhino
{
  public partial class PersistentSettings
  {
    public const string StringListRootKey = "<root>";
    public void SetStringList(string key, string[] value) { _values[key] = (string[])value.Clone(); }
    public bool TryGetStringList(string key, out string[] value)
    {
      if (!TryGet(key, out value)) return false;
      value = System.Array.FindAll(value, s => s != StringListRootKey);
      return true;
    }
  }
}

// Stand-in for the CAD host's document text: key/value strings of a document, in the order they were first set.
using System.Collections.Generic;
namespace Rhino.DocObjects.Tables
{
  public class StringTable
  {
    readonly List<KeyValuePair<string, string>> m_strings = new List<KeyValuePair<string, string>>();
    public int Count => m_strings.Count;
    public string GetKey(int i) { return m_strings[i].Key; }
    public string GetValue(int i) { return m_strings[i].Value; }
    public string SetString(string key, string value)
    {
      int i = m_strings.FindIndex(p => p.Key == key);
      string old = i < 0 ? null : m_strings[i].Value;
      if (i < 0) m_strings.Add(new KeyValuePair<string, string>(key, value));
      else m_strings[i] = new KeyValuePair<string, string>(key, value);
      return old;
    }
  }
}

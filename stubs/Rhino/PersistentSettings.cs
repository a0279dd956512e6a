// Stand-in for the CAD host's PersistentSettings: named values and child settings kept in memory.
using System.Collections.Generic;
using System.Drawing;
namespace Rhino
{
  public partial class PersistentSettings
  {
    readonly Dictionary<string, object> _values = new Dictionary<string, object>();
    readonly Dictionary<string, PersistentSettings> _children = new Dictionary<string, PersistentSettings>();
    public bool HiddenFromUserInterface { get; set; }
    public PersistentSettings AddChild(string key)
    {
      PersistentSettings child;
      if (!_children.TryGetValue(key, out child)) _children[key] = child = new PersistentSettings();
      return child;
    }
    public void SetString(string key, string value) { _values[key] = value; }
    public void SetDouble(string key, double value) { _values[key] = value; }
    public void SetRectangle(string key, Rectangle value) { _values[key] = value; }
    public bool TryGetString(string key, out string value) { return TryGet(key, out value); }
    public void SetBool(string key, bool value) { _values[key] = value; }
    public void SetInteger(string key, int value) { _values[key] = value; }
    public void SetColor(string key, Color value) { _values[key] = value; }
    public double GetDouble(string key, double defaultValue) { return TryGet(key, out double v) ? v : defaultValue; }
    public bool GetBool(string key, bool defaultValue) { return TryGet(key, out bool v) ? v : defaultValue; }
    public int GetInteger(string key, int defaultValue) { return TryGet(key, out int v) ? v : defaultValue; }
    public Color GetColor(string key, Color defaultValue) { return TryGet(key, out Color v) ? v : defaultValue; }
    public bool TryGetDouble(string key, out double value) { return TryGet(key, out value); }
    public bool TryGetRectangle(string key, out Rectangle value) { return TryGet(key, out value); }
    bool TryGet<T>(string key, out T value)
    {
      object o;
      var ok = _values.TryGetValue(key, out o) && o is T;
      value = ok ? (T)o : default(T);
      return ok;
    }
  }
}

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
    public bool TryGetDouble(string key, out double value) { return TryGet(key, out value); }
    public bool TryGetRectangle(string key, out Rectangle value) { return TryGet(key, out value); }
    public bool GetBool(string key, bool defaultValue) { return Get(key, defaultValue); }
    public void SetBool(string key, bool value) { _values[key] = value; }
    public int GetInteger(string key, int defaultValue) { return Get(key, defaultValue); }
    public void SetInteger(string key, int value) { _values[key] = value; }
    public string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
    public double GetDouble(string key, double defaultValue) { return Get(key, defaultValue); }
    public Point GetPoint(string key, Point defaultValue) { return Get(key, defaultValue); }
    public void SetPoint(string key, Point value) { _values[key] = value; }
    public Size GetSize(string key, Size defaultValue) { return Get(key, defaultValue); }
    public void SetSize(string key, Size value) { _values[key] = value; }
    public Color GetColor(string key, Color defaultValue) { return Get(key, defaultValue); }
    public void SetColor(string key, Color value) { _values[key] = value; }
    public char GetChar(string key, char defaultValue) { return Get(key, defaultValue); }
    T Get<T>(string key, T defaultValue) { T value; return TryGet(key, out value) ? value : defaultValue; }
    bool TryGet<T>(string key, out T value)
    {
      object o;
      var ok = _values.TryGetValue(key, out o) && o is T;
      value = ok ? (T)o : default(T);
      return ok;
    }
  }
}

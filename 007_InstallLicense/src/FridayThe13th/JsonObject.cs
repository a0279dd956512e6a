/*
 * Stores named values in a string-keyed dictionary that can be read and written through an indexer
 * or as dynamic properties. PropertyChanged is raised with the key name whenever Add, the indexer
 * setter or a dynamic member assignment stores a value.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.ComponentModel;

namespace FridayThe13th
{
  /// <summary>
  /// Custom object used for Json serialization/deserialization
  /// </summary>
  public class JsonObject : DynamicObject, INotifyPropertyChanged
  {
    protected Dictionary<string, object> ThisDict;

    public JsonObject()
    {
      ThisDict = new Dictionary<string, object>();
    }

    public bool IsEmpty
    {
      get { return ThisDict.Count == 0; }
    }

    public IEnumerable<string> Keys
    {
      get { return ThisDict.Keys; }
    }

    public IEnumerable<object> Values
    {
      get { return ThisDict.Values; }
    }

    /// <summary>
    /// The JSON object.
    /// </summary>
    public object this[string key]
    {
      // Throws KeyNotFoundException for a missing key, whereas a dynamic read of a missing member
      // makes TryGetMember return false and the binder fail.
      get { return ThisDict[key]; }
      set
      {
        ThisDict[key] = value;
        NotifyPropertyChanged(key);
      }
    }

    public void Add(string key, object value)
    {
      // Throws ArgumentException if the key already exists; the indexer overwrites instead.
      ThisDict.Add(key, value);
      NotifyPropertyChanged(key);
    }

    public bool Remove(string key)
    {
      return ThisDict.Remove(key);
    }

    public void RemoveAll()
    {
      ThisDict.Clear();
    }

    public bool HasMember(string memberName)
    {
      return ThisDict.ContainsKey(memberName);
    }

    public override bool TryGetMember(GetMemberBinder binder, out object result)
    {
      return ThisDict.TryGetValue(binder.Name, out result);
    }

    public override bool TrySetMember(SetMemberBinder binder, object value)
    {
      ThisDict[binder.Name] = value;
      NotifyPropertyChanged(binder.Name);
      // Always succeeds, so any member name can be assigned dynamically.
      return true;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public void NotifyPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}

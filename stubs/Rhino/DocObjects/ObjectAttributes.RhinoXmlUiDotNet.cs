// Stand-in for the CAD host's user text of an object: key/value strings kept with the attributes.
using System.Collections.Specialized;
namespace Rhino.DocObjects
{
  public partial class ObjectAttributes
  {
    NameValueCollection _userStrings = new NameValueCollection();
    public NameValueCollection GetUserStrings() { return new NameValueCollection(_userStrings); }
    public bool SetUserString(string key, string value)
    {
      if (string.IsNullOrEmpty(key)) return false;
      if (value == null) _userStrings.Remove(key);
      else _userStrings[key] = value;
      return true;
    }
  }
}

/*
 * Every reader fetches the raw text through Attribute, then trims it and parses it with the
 * invariant culture. The ref value is overwritten only on success, so a caller can preset a
 * default and call readers in a row without checking each result.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Rhino.UI.XML
{
  /// <summary>
  /// Reads typed values from XML attributes and element text. Each reader leaves the value as it was and answers
  /// false when the attribute is missing or does not parse.
  /// </summary>
  internal static class StringParse
  {
    static bool Attribute(XmlNode node, string name, out string value)
    {
      // A null node, or one with no attribute collection, counts as a missing attribute rather
      // than throwing.
      XmlAttribute attribute = null == node || null == node.Attributes ? null : node.Attributes[name];
      value = null == attribute ? null : attribute.Value;
      return null != value;
    }

    static bool Ints(string s, int count, out int[] values)
    {
      values = null;
      if (null == s) return false;
      string[] parts = s.Split(',');
      // The count must match exactly: "1,2,3" read as a point fails, and " 10, 20 " read as a size
      // gives width 10 and height 20 after trimming.
      if (parts.Length != count) return false;
      values = new int[count];
      // On a failed part, values may be half filled, but callers read it only when this answers
      // true.
      for (int i = 0; i < count; i++)
        if (!int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i])) return false;
      return true;
    }

    public static bool GetNodeAttributeString(XmlNode node, string name, ref string value)
    {
      string s;
      if (!Attribute(node, name, out s)) return false;
      // The string reader alone keeps the text untrimmed.
      value = s;
      return true;
    }

    public static bool GetNodeAttributeBool(XmlNode node, string name, ref bool value)
    {
      string s;
      bool b;
      // bool.TryParse takes "True" or "false" in any letter case, which covers what bool.ToString
      // produces.
      if (!Attribute(node, name, out s) || !bool.TryParse(s.Trim(), out b)) return false;
      value = b;
      return true;
    }

    public static bool GetNodeAttributeGuid(XmlNode node, string name, ref Guid value)
    {
      string s;
      Guid g;
      if (!Attribute(node, name, out s) || !Guid.TryParse(s.Trim(), out g)) return false;
      value = g;
      return true;
    }

    public static bool GetNodeAttributeInt(XmlNode node, string name, ref int value)
    {
      string s;
      int i;
      // NumberStyles.Integer allows surrounding spaces and a leading sign but no thousands
      // separators, so "1,000" fails.
      if (!Attribute(node, name, out s) || !int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return false;
      value = i;
      return true;
    }

    public static bool GetNodeAttributeUInt(XmlNode node, string name, ref uint value)
    {
      string s;
      uint i;
      // A negative text such as "-1" fails here and leaves the value untouched.
      if (!Attribute(node, name, out s) || !uint.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return false;
      value = i;
      return true;
    }

    /// <summary>A point is written "x,y".</summary>
    public static bool GetNodeAttributePoint(XmlNode node, string name, ref Point value)
    {
      string s;
      int[] v;
      if (!Attribute(node, name, out s) || !Ints(s, 2, out v)) return false;
      value = new Point(v[0], v[1]);
      return true;
    }

    /// <summary>A size is written "width,height".</summary>
    public static bool GetNodeAttributeSize(XmlNode node, string name, ref Size value)
    {
      string s;
      int[] v;
      if (!Attribute(node, name, out s) || !Ints(s, 2, out v)) return false;
      value = new Size(v[0], v[1]);
      return true;
    }

    /// <summary>A rectangle is written "x,y,width,height".</summary>
    public static bool GetNodeAttributeRectangle(XmlNode node, string name, ref Rectangle value)
    {
      string s;
      int[] v;
      if (!Attribute(node, name, out s) || !Ints(s, 4, out v)) return false;
      value = new Rectangle(v[0], v[1], v[2], v[3]);
      return true;
    }

    /// <summary>Reads a Guid from the element's text.</summary>
    public static bool GetNodeGuid(XmlNode node, ref Guid value)
    {
      Guid g;
      // Uses the element's inner text rather than an attribute; any text besides the Guid makes it
      // fail.
      if (null == node || !Guid.TryParse(node.InnerText.Trim(), out g)) return false;
      value = g;
      return true;
    }
  }
}

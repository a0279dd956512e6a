using System;
using System.Xml;

namespace Rhino.UI.XML
{
  /// <summary>Reads an XML file and hands each top-level node to a callback.</summary>
  internal sealed class FileParser
  {
    /// <summary>
    /// False when the file does not exist. Malformed XML and exceptions from the callback reach the caller.
    /// </summary>
    public bool Parse(string fileName, Action<XmlNode> parseNode)
    {
      if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
        return false;
      var document = new XmlDocument();
      document.Load(fileName);
      NodeIterator.IterateSiblings(document.FirstChild, parseNode);
      return true;
    }
  }
}

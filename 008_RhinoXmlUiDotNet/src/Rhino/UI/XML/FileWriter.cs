using System;
using System.Text;
using System.Xml;

namespace Rhino.UI.XML
{
  /// <summary>Writes a new XML file (replacing any file of that name) whose content a callback writes.</summary>
  internal sealed class FileWriter
  {
    public bool WriteNew(string fileName, Encoding encoding, Action<XmlWriter> writeContent)
    {
      var settings = new XmlWriterSettings { Encoding = encoding, Indent = true, IndentChars = "  " };
      using (XmlWriter writer = XmlWriter.Create(fileName, settings))
      {
        writer.WriteStartDocument();
        writeContent(writer);
        writer.WriteEndDocument();
      }
      return true;
    }
  }
}

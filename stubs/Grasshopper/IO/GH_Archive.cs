// Stand-in for the node-editor host's archive: the host's file format. An archive is one root chunk of named
// items and nested chunks, kept as XML (<archive><chunk name=".."><item name=".." index=".." type="..">value</item>
// <chunk ..>..</chunk></chunk></archive>); a file read or written gives the archive its path.
using System.IO;
using System.Xml.Linq;
namespace GH_IO.Serialization
{
  public class GH_Archive
  {
    GH_Chunk m_root;
    public GH_Archive() { m_root = new GH_Chunk("Root", this); }
    public string Path { get; private set; }
    public bool IsPath => !string.IsNullOrEmpty(Path);
    public GH_Chunk GetRootNode => m_root;
    public GH_IWriter CreateTopLevelNode(string name) => m_root.CreateChunk(name);
    public bool ReadFromFile(string path)
    {
      if (!File.Exists(path)) return false;
      Path = System.IO.Path.GetFullPath(path);
      m_root = GH_Chunk.FromXml(XDocument.Load(path).Root.Element("chunk"), this);
      return true;
    }
    public bool WriteToFile(string path)
    {
      Path = System.IO.Path.GetFullPath(path);
      new XDocument(new XElement("archive", m_root.ToXml())).Save(path);
      return true;
    }
  }
}

// Stand-in for the node-editor host's document server: the open documents (the host start opens none).
using System.Collections.Generic;
namespace Grasshopper.Kernel
{
  public class GH_DocumentServer
  {
    readonly List<GH_Document> m_documents = new List<GH_Document>();
    public int DocumentCount => m_documents.Count;
    public GH_Document get_Document(int index) => m_documents[index];
    public void AddDocument(GH_Document document) => m_documents.Add(document);
  }
}

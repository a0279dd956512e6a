// Stand-in for the CAD host's list of render contents (the selected ones in an editor).
using System.Collections.Generic;
namespace Rhino.Render
{
  public class RenderContentCollection
  {
    readonly List<RenderContent> m_contents;
    internal RenderContentCollection(IEnumerable<RenderContent> contents) { m_contents = new List<RenderContent>(contents); }
    public int Count => m_contents.Count;
    public RenderContent this[int index] => m_contents[index];
  }
}

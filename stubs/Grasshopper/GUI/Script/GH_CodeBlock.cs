// Stand-in for the node-editor host's GH_CodeBlock: consecutive source lines that are either template (read-only)
// or user code; enumerating a block gives its lines.
using System.Collections;
using System.Collections.Generic;
namespace Grasshopper.GUI.Script
{
  public class GH_CodeBlock : IEnumerable<string>
  {
    public GH_CodeBlock(bool template) { Template = template; }
    public bool Template { get; }
    public List<string> Lines { get; } = new List<string>();
    public IEnumerator<string> GetEnumerator() => Lines.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}

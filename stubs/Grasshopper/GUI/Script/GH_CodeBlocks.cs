// Stand-in for the node-editor host's GH_CodeBlocks: the editor's source as template and user-code blocks.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Grasshopper.GUI.Script
{
  public class GH_CodeBlocks : List<GH_CodeBlock>
  {
    /// <summary>Adds a line; a line of the same kind as the last block joins it.</summary>
    public void Add(string line, bool template)
    {
      if (Count == 0 || this[Count - 1].Template != template) Add(new GH_CodeBlock(template));
      this[Count - 1].Lines.Add(line);
    }
    public void MergeConsecutiveBlocks()
    {
      for (int i = Count - 1; i > 0; i--)
        if (this[i].Template == this[i - 1].Template) { this[i - 1].Lines.AddRange(this[i].Lines); RemoveAt(i); }
    }
    /// <summary>The index-th user-code block, null when there are fewer.</summary>
    public GH_CodeBlock GetMutableCodeBlock(int index) => this.Where(b => !b.Template).ElementAtOrDefault(index);
    public static List<string> StringSplit(string separator, string text)
      => (text ?? string.Empty).Split(new[] { separator }, StringSplitOptions.None).ToList();
  }
}

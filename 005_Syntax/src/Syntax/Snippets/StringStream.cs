/*
 * Collects lines in order; StringArray returns a copy, so later Add or Clear calls leave arrays
 * already taken unchanged.
 */
using System.Collections.Generic;

namespace Syntax.Snippets
{
  /// <summary>Lines of text, added one by one.</summary>
  class StringStream
  {
    readonly List<string> m_lines = new List<string>();

    public void Add(string line) { m_lines.Add(line); }
    public void Clear() { m_lines.Clear(); }
    public int LineCount => m_lines.Count;
    public string[] StringArray => m_lines.ToArray();
  }
}

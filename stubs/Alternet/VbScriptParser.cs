// Stand-in for the code-editor library's VBScript parser: a plain line-by-line reading that builds the nodes the
// editor reads: Option Explicit, classes, procedures with their parameters, variable declarations (fields outside
// procedures, locals inside), and the block statements (If/Else, For, Do, While, Select/Case, With); a line ending
// in "_" continues on the next one; ':' separates statements; comments are skipped.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace Alternet.Syntax.Parsers.Advanced
{
  /// <summary>
  /// Builds the syntax tree with a stack of open nodes under a root. Continued lines are joined,
  /// and each ':'-separated statement is read by its first words: block openers push a node under
  /// the top one, and declarations and parameters are added as nodes opened and closed at once.
  /// End, Next, Loop or Wend closes back to the nearest matching open node, ending any nodes still
  /// open inside it at the line before, and is ignored when nothing matches. A node's range ends at
  /// the end of its closing line. At the end of the text every open node, the root last, closes at
  /// the last line.
  /// </summary>
  public class VbScriptParser : SyntaxParser
  {
    internal override ISyntaxNode Build(IList<string> lines)
    {
      var root = new SyntaxNode(NetNodeType.Unit, "", Point.Empty);
      var open = new Stack<SyntaxNode>();
      open.Push(root);
      for (int first = 0, last; first < lines.Count; first = last + 1)
      {
        string code = Code(lines[first]);
        for (last = first; code.EndsWith("_") && last + 1 < lines.Count; ) code = code.TrimEnd('_') + " " + Code(lines[++last]);
        var start = new Point(lines[first].Length - lines[first].TrimStart().Length, first);
        foreach (var statement in Split(code, ':'))
          Read(statement.Trim(), open, start, last, lines);
      }
      while (open.Count > 1) Close(open, lines.Count - 1, lines);
      Close(open, lines.Count - 1, lines);
      return root;
    }

    static void Read(string s, Stack<SyntaxNode> open, Point start, int last, IList<string> lines)
    {
      string u = s.ToUpperInvariant() + " ";
      string[] words = u.Split(new[] { ' ', '\t', '(' }, StringSplitOptions.RemoveEmptyEntries);
      if (words.Length == 0) return;
      string w0 = words[0], w1 = words.Length > 1 ? words[1] : "";
      bool inProcedure = open.Any(n => n.NodeType == (int)NetNodeType.Method || n.NodeType == (int)NetNodeType.Property);
      if (w0 == "END" || w0 == "NEXT" || w0 == "LOOP" || w0 == "WEND")
      {
        var type = w0 == "NEXT" ? NetNodeType.ForBlock : w0 == "LOOP" ? NetNodeType.DoBlock : w0 == "WEND" ? NetNodeType.WhileBlock
          : w1 == "SUB" || w1 == "FUNCTION" ? NetNodeType.Method : w1 == "PROPERTY" ? NetNodeType.Property : w1 == "CLASS" ? NetNodeType.Class
          : w1 == "IF" ? NetNodeType.IfBlock : w1 == "SELECT" ? NetNodeType.SelectBlock : w1 == "WITH" ? NetNodeType.WithBlock : NetNodeType.Unit;
        if (open.Any(n => n.NodeType == (int)type) && type != NetNodeType.Unit)
        {
          while (open.Peek().NodeType != (int)type) Close(open, start.Y - 1, lines);
          Close(open, last, lines);
        }
        return;
      }
      if (w0 == "OPTION") { Add(open, NetNodeType.Option, w1.Length > 0 ? s.Split(' ').Last() : "", start, last, lines); return; }
      if (w0 == "PUBLIC" || w0 == "PRIVATE")
      {
        if (w1 == "DEFAULT") w1 = words.Length > 2 ? words[2] : "";
        if (w1 != "SUB" && w1 != "FUNCTION" && w1 != "PROPERTY") { Declare(s.Substring(w0.Length), open, inProcedure, start, last, lines); return; }
        s = s.Substring(s.ToUpperInvariant().IndexOf(w1, StringComparison.Ordinal)); u = s.ToUpperInvariant() + " "; w0 = w1;
      }
      if (w0 == "SUB" || w0 == "FUNCTION" || w0 == "PROPERTY")
      {
        string rest = s.Substring(w0.Length).Trim();
        if (w0 == "PROPERTY") rest = rest.Substring(Math.Min(3, rest.Length)).Trim();
        int paren = rest.IndexOf('(');
        var method = Open(open, w0 == "PROPERTY" ? NetNodeType.Property : NetNodeType.Method, (paren < 0 ? rest : rest.Substring(0, paren)).Trim(), start);
        if (paren >= 0)
          foreach (var p in Split(rest.Substring(paren + 1).TrimEnd().TrimEnd(')'), ','))
          {
            var name = p.Trim().Split(' ').Last().Replace("()", "");
            if (name.Length > 0) Add(open, NetNodeType.Parameter, name, start, start.Y, lines);
          }
        return;
      }
      if (w0 == "DIM") { Declare(s.Substring(3), open, inProcedure, start, last, lines); return; }
      if (w0 == "CLASS") { Open(open, NetNodeType.Class, s.Substring(5).Trim(), start); return; }
      if (w0 == "IF" && u.TrimEnd().EndsWith(" THEN")) { Open(open, NetNodeType.IfBlock, "If", start); return; }
      if (w0 == "ELSE" || w0 == "ELSEIF" || w0 == "CASE")
      {
        var clause = w0 == "CASE" ? NetNodeType.CaseClause : NetNodeType.ElseClause;
        if (open.Peek().NodeType == (int)clause) Close(open, start.Y - 1, lines);
        Open(open, clause, w0 == "CASE" ? "Case" : "Else", start);
        return;
      }
      if (w0 == "SELECT") { Open(open, NetNodeType.SelectBlock, "Select", start); return; }
      if (w0 == "FOR") { Open(open, NetNodeType.ForBlock, "For", start); return; }
      if (w0 == "DO") { Open(open, NetNodeType.DoBlock, "Do", start); return; }
      if (w0 == "WHILE") { Open(open, NetNodeType.WhileBlock, "While", start); return; }
      if (w0 == "WITH") { Open(open, NetNodeType.WithBlock, "With", start); }
    }

    static void Declare(string list, Stack<SyntaxNode> open, bool inProcedure, Point start, int last, IList<string> lines)
    {
      foreach (var part in Split(list, ','))
      {
        var name = part.Trim().Split('(', ' ')[0];
        if (name.Length > 0) Add(open, inProcedure ? NetNodeType.LocalVariable : NetNodeType.Field, name, start, last, lines);
      }
    }

    static SyntaxNode Open(Stack<SyntaxNode> open, NetNodeType type, string name, Point start)
    {
      var node = new SyntaxNode(type, name, start);
      open.Peek().ChildList.Add(node);
      open.Push(node);
      return node;
    }

    static void Add(Stack<SyntaxNode> open, NetNodeType type, string name, Point start, int last, IList<string> lines)
    {
      Open(open, type, name, start);
      Close(open, last, lines);
    }

    static void Close(Stack<SyntaxNode> open, int line, IList<string> lines)
    {
      var node = open.Pop();
      line = Math.Max(line, node.Range.StartPoint.Y);
      node.Range.EndPoint = new Point(line < lines.Count ? lines[line].Length : 0, line);
    }

    /// <summary>The line without its comment ("'" or Rem outside a string).</summary>
    static string Code(string line)
    {
      bool quoted = false;
      for (int i = 0; i < line.Length; i++)
      {
        if (line[i] == '"') quoted = !quoted;
        else if (!quoted && line[i] == '\'') return line.Substring(0, i).Trim();
      }
      var t = line.Trim();
      return t.StartsWith("rem ", StringComparison.OrdinalIgnoreCase) || t.Equals("rem", StringComparison.OrdinalIgnoreCase) ? "" : t;
    }

    /// <summary>Splits at the separator outside strings and parentheses.</summary>
    static IEnumerable<string> Split(string code, char separator)
    {
      int depth = 0, from = 0;
      bool quoted = false;
      for (int i = 0; i < code.Length; i++)
      {
        char c = code[i];
        if (c == '"') quoted = !quoted;
        else if (quoted) continue;
        else if (c == '(') depth++;
        else if (c == ')') depth--;
        else if (c == separator && depth == 0) { yield return code.Substring(from, i - from); from = i + 1; }
      }
      yield return code.Substring(from);
    }
  }
}

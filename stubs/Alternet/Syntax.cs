// Stand-in for the code-editor library's syntax model: syntax trees of nodes with numeric types, ranges and options;
// the parser base that keeps a source's tree, its (empty) lexer colour scheme and the completion repository; the
// reflection repository that keeps the objects registered for code completion.
using System.Collections.Generic;
using System.Drawing;
namespace Alternet.Syntax
{
  [System.Flags]
  public enum SyntaxNodeFlags { None = 0, Valid = 16 }

  /// <summary>Node types the stand-in parser gives (the library's numbering for the VB family).</summary>
  public enum NetNodeType
  {
    Unit = 0, Class = 8, Field = 14, LocalVariable = 16, Method = 18, Property = 22, Parameter = 27,
    IfBlock = 76, ElseClause = 77, ForBlock = 81, DoBlock = 82, WhileBlock = 84, SelectBlock = 88,
    CaseClause = 124, WithBlock = 137, Option = 233
  }

  public interface ISyntaxTree { ISyntaxNode Root { get; } }

  public interface ISyntaxNode
  {
    string Name { get; }
    int NodeType { get; }
    SyntaxNodeFlags Options { get; }
    bool HasChildren { get; }
    IEnumerable<ISyntaxNode> Childs { get; }
    IList<ISyntaxNode> ChildList { get; }
    int ChildCount { get; }
    Point Position { get; }
    SyntaxRange Range { get; }
  }

  public class SyntaxRange
  {
    public Point StartPoint { get; internal set; }
    public Point EndPoint { get; internal set; }
    public Size Size => new Size(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y);
  }

  class SyntaxNode : ISyntaxNode
  {
    readonly List<ISyntaxNode> childs = new List<ISyntaxNode>();
    public SyntaxNode(NetNodeType type, string name, Point start) { NodeType = (int)type; Name = name; Range.StartPoint = Range.EndPoint = start; }
    public string Name { get; }
    public int NodeType { get; }
    public SyntaxNodeFlags Options => SyntaxNodeFlags.Valid;
    public bool HasChildren => childs.Count > 0;
    public IEnumerable<ISyntaxNode> Childs => childs;
    public IList<ISyntaxNode> ChildList => childs;
    public int ChildCount => childs.Count;
    public Point Position => Range.StartPoint;
    public SyntaxRange Range { get; } = new SyntaxRange();
  }

  class SyntaxTreeData : ISyntaxTree { public ISyntaxNode Root { get; set; } }

  /// <summary>A parser attached to a text source re-reads the source on every change.</summary>
  public class SyntaxParser
  {
    public ISyntaxTree SyntaxTree { get; } = new SyntaxTreeData { Root = new SyntaxNode(NetNodeType.Unit, "", Point.Empty) };
    public CodeCompletion.ICodeCompletionRepository CompletionRepository { get; set; }
    public Lexer.LexScheme Scheme { get; } = new Lexer.LexScheme();
    public void Parse(IList<string> lines) { ((SyntaxTreeData)SyntaxTree).Root = Build(lines); }
    internal virtual ISyntaxNode Build(IList<string> lines) { return new SyntaxNode(NetNodeType.Unit, "", Point.Empty); }
  }
}

namespace Alternet.Syntax.Lexer
{
  public interface ILexStyle { string Name { get; } Color ForeColor { get; set; } }
  /// <summary>The stand-in colours nothing, so its scheme has no styles.</summary>
  public class LexScheme { public List<ILexStyle> Styles { get; } = new List<ILexStyle>(); }
}

namespace Alternet.Syntax.CodeCompletion
{
  public interface ICodeCompletionRepository { }

  /// <summary>Keeps each registered object under its name; completion lists come from their types' members.</summary>
  public class ReflectionRepository : ICodeCompletionRepository
  {
    public ReflectionRepository(bool caseSensitive, ISyntaxTree tree) { Tree = tree; }
    public ISyntaxTree Tree { get; }
    public Dictionary<string, object> Objects { get; } = new Dictionary<string, object>();
    public void RegisterObject(string name, object obj) { Objects[name] = obj; }
  }
}

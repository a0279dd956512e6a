// Stand-in for the code-editor library's text source: the text buffer as lines (joined by CR LF), the caret position,
// the modified flag, undo and redo, per-line styles that move with inserted and removed lines, bookmarks, and the
// parser (lexer) that re-reads the text on every change.
using System;
using System.Collections.Generic;
using System.Drawing;
using Alternet.Syntax;
namespace Alternet.Editor.TextSource
{
  /// <summary>
  /// Holds the text as a list of lines that is rebuilt whole from each new string. A load clears
  /// undo, redo and line styles, while an edit counts the lines kept unchanged at the start and end
  /// of the text and shifts the styles below the changed span. Undo and redo keep whole texts on
  /// two stacks. Every change then reparses the lines with the lexer, clamps the caret back into
  /// the text, raises TextChanged and sets Modified.
  /// </summary>
  [Flags] public enum BracesOptions { None = 0, Highlight = 1, HighlightBounds = 2 }
  [Flags] public enum NavigateOptions { None = 0, BeyondEol = 1, BeyondEof = 2, UpAtLineBegin = 4, DownAtLineEnd = 8 }

  public interface ITextStrings { int Count { get; } string this[int index] { get; } }

  public class TextSource
  {
    class Strings : ITextStrings
    {
      internal List<string> List = new List<string> { "" };
      public int Count => List.Count;
      public string this[int index] => List[index];
    }

    readonly Strings lines = new Strings();
    readonly Stack<string> undo = new Stack<string>(), redo = new Stack<string>();
    Point position;
    bool modified;
    SyntaxParser lexer;

    public event EventHandler TextChanged, PositionChanged, ModifiedChanged;

    public ITextStrings Lines => lines;
    public LineStyles LineStyles { get; } = new LineStyles();
    public BookMarks BookMarks { get; } = new BookMarks();

    public string Text
    {
      get => string.Join("\r\n", lines.List);
      set => Replace(value, true, false);
    }

    /// <summary>Sets the whole text as an edit (undoable; marks the source modified).</summary>
    public void Edit(string text) { Replace(text, false, true); }

    void Replace(string text, bool load, bool record)
    {
      var old = lines.List;
      var now = new List<string>((text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'));
      if (load) { undo.Clear(); redo.Clear(); LineStyles.Clear(); }
      else
      {
        if (record) { undo.Push(Text); redo.Clear(); }
        int same = 0, tail = 0;
        while (same < old.Count && same < now.Count && old[same] == now[same]) same++;
        while (tail < old.Count - same && tail < now.Count - same && old[old.Count - 1 - tail] == now[now.Count - 1 - tail]) tail++;
        LineStyles.Move(old.Count - tail, now.Count - old.Count, now.Count - tail);
      }
      lines.List = now;
      Reparse();
      Position = position;
      TextChanged?.Invoke(this, EventArgs.Empty);
      Modified = !load;
    }

    public void Undo(bool group) { Restore(undo, redo); }
    public void Redo() { Restore(redo, undo); }
    void Restore(Stack<string> from, Stack<string> to)
    {
      if (from.Count == 0) return;
      to.Push(Text);
      Replace(from.Pop(), false, false);
    }

    public Point Position
    {
      get => position;
      set
      {
        int y = Math.Max(0, Math.Min(value.Y, lines.Count - 1));
        position = new Point(Math.Max(0, Math.Min(value.X, lines[y].Length)), y);
        PositionChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    public bool Modified
    {
      get => modified;
      set { if (modified == value) return; modified = value; ModifiedChanged?.Invoke(this, EventArgs.Empty); }
    }

    public SyntaxParser Lexer
    {
      get => lexer;
      set { lexer = value; Reparse(); }
    }

    internal void Reparse() { lexer?.Parse(lines.List); }

    public int TextPointToAbsolutePosition(Point p)
    {
      int y = Math.Max(0, Math.Min(p.Y, lines.Count - 1)), index = 0;
      for (int i = 0; i < y; i++) index += lines[i].Length + 2;
      return index + Math.Max(0, Math.Min(p.X, lines[y].Length));
    }

    public Point AbsolutePositionToTextPoint(int index)
    {
      int y = 0;
      while (y < lines.Count - 1 && index > lines[y].Length + 1) index -= lines[y++].Length + 2;
      return new Point(Math.Max(0, Math.Min(index, lines[y].Length)), y);
    }
  }

  /// <summary>The style index of each line that has one (-1 for none).</summary>
  public class LineStyles
  {
    Dictionary<int, int> styles = new Dictionary<int, int>();
    public event EventHandler Changed;
    public int GetLineStyle(int line) { return styles.TryGetValue(line, out var s) ? s : -1; }
    public void SetLineStyle(int line, int style) { styles[line] = style; Changed?.Invoke(this, EventArgs.Empty); }
    public void RemoveLineStyle(int line) { styles.Remove(line); Changed?.Invoke(this, EventArgs.Empty); }
    internal void Clear() { styles.Clear(); }

    /// <summary>After an edit that changed the lines before <paramref name="oldEnd"/>: styles below move by
    /// <paramref name="delta"/>, styles of removed lines go.</summary>
    internal void Move(int oldEnd, int delta, int newEnd)
    {
      var moved = new Dictionary<int, int>();
      foreach (var kv in styles)
      {
        int line = kv.Key >= oldEnd ? kv.Key + delta : kv.Key;
        if (kv.Key >= oldEnd || kv.Key < newEnd) moved[line] = kv.Value;
      }
      styles = moved;
    }
  }

  public class BookMarks
  {
    readonly List<Point> marks = new List<Point>();
    public void ClearAllBookMarks() { marks.Clear(); }
  }
}

// Stand-in for the code-editor library's editor control, over a WinForms text box: the text, caret and selection live
// in the attached TextSource (typing in the box goes there, edits there show in the box); a gutter on the left shows
// each line style's back colour and image, and names the marked lines as its text; custom drawing runs after
// painting; smart formatting indents the lines by the parser's blocks. Settings that only change the library's own
// rendering (braces, margins, outlining, white space, completion boxes) are kept and not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alternet.Editor.TextSource;
using Alternet.Syntax;
namespace Alternet.Editor
{
  [Flags] public enum GutterOptions { None = 0, PaintLineNumbers = 1, PaintLinesOnGutter = 2, PaintBookMarks = 8 }
  [Flags] public enum SeparatorOptions { None = 0, HighlightCurrentLine = 16 }
  [Flags] public enum ScrollingOptions { None = 0, AllowSplitHorz = 1, AllowSplitVert = 2, SmoothScroll = 4 }
  [Flags] public enum SelectionOptions { None = 0, DisableDragging = 256, SmartFormat = 512, UseColors = 1024, SelectBeyondEol = 4096 }
  [Flags] public enum OutlineOptions { None = 0, DrawOnGutter = 2, DrawLines = 4, DrawButtons = 8 }
  [Flags] public enum LineStyleOptions { None = 0, HideCursor = 1 }
  [Flags] public enum NotifyState { None = 0, PositionChanged = 1, Edit = 2 }
  public enum DrawStage { Before, After }
  [Flags] public enum DrawState { None = 0, Control = 1 }

  public class NotifyEventArgs : EventArgs { public NotifyState State { get; set; } }
  public delegate void NotifyEvent(object sender, NotifyEventArgs e);
  public class CustomDrawEventArgs : EventArgs
  {
    public DrawStage DrawStage { get; set; }
    public DrawState DrawState { get; set; }
    public Common.IPainter Painter { get; set; }
  }
  public delegate void CustomDrawEvent(object sender, CustomDrawEventArgs e);

  public class LineStyle
  {
    public string Name; public Color ForeColor, BackColor, BorderColor; public int ImageIndex; public LineStyleOptions Options;
  }
  public class LineStyleList : System.Collections.Generic.List<LineStyle>
  {
    public int AddLineStyle(string name, Color fore, Color back, Color border, int imageIndex, LineStyleOptions options)
    {
      Add(new LineStyle { Name = name, ForeColor = fore, BackColor = back, BorderColor = border, ImageIndex = imageIndex, Options = options });
      return Count - 1;
    }
  }

  public class Braces { public Color BackColor { get; set; } public Color ForeColor { get; set; } public BracesOptions BracesOptions { get; set; } }
  public class EditMargin { public Color PenColor { get; set; } public int Position { get; set; } }
  public class Gutter
  {
    public ImageList Images { get; set; }
    public int Width { get; set; } = 20;
    public bool Visible { get; set; } = true;
    public int BookMarkImageIndex { get; set; }
    public int WrapImageIndex { get; set; }
    public StringAlignment LineNumbersAlignment { get; set; }
    public Color LineNumbersForeColor { get; set; }
    public Color LineNumbersBackColor { get; set; }
    public int LineNumbersLeftIndent { get; set; }
    public int LineNumbersRightIndent { get; set; }
    public int OutliningLeftIndent { get; set; }
    public int OutliningRightIndent { get; set; }
    public Color UserMarginBackColor { get; set; }
    public GutterOptions Options { get; set; }
  }
  public class HyperText { public bool HighlightHyperText { get; set; } public Color UrlColor { get; set; } }
  public class LineSeparator
  {
    public Color ContentDividerColor { get; set; } public Color HighlightBackColor { get; set; } public Color HighlightForeColor { get; set; }
    public Color LineColor { get; set; } public SeparatorOptions Options { get; set; }
  }
  public class Outlining { public bool AllowOutlining { get; set; } public int ImageSize { get; set; } public Color OutlineColor { get; set; } public OutlineOptions OutlineOptions { get; set; } }
  public class WhiteSpace
  {
    public bool Visible { get; set; } public Color SymbolColor { get; set; }
    public char EofSymbol { get; set; } public char EolSymbol { get; set; } public char SpaceSymbol { get; set; } public char TabSymbol { get; set; } public char WordWrapSymbol { get; set; }
  }
  public class EditLines { public bool UseSpaces { get; set; } }
  public class CodeCompletionBox { public bool AutoSize { get; set; } public CodeCompletion.CodeCompletionFlags CompletionFlags { get; set; } }
  public class CodeCompletionHint { public bool AutoHide { get; set; } public bool AutoSize { get; set; } public bool Sizeable { get; set; } }
  public class SyntaxPaint { public bool SyntaxErrorsHints { get; set; } }

  public class Scrolling
  {
    readonly SyntaxEdit owner;
    internal Scrolling(SyntaxEdit owner) { this.owner = owner; }
    public ScrollingOptions Options { get; set; }
    public RichTextBoxScrollBars ScrollBars { get; set; }
    /// <summary>The first line shown.</summary>
    public int WindowOriginY => owner.FirstVisibleLine;
  }

  /// <summary>The selection: start and length in the source's absolute positions (lines joined by CR LF).</summary>
  public class Selection
  {
    readonly SyntaxEdit owner;
    int start, length;
    internal Selection(SyntaxEdit owner) { this.owner = owner; }
    public SelectionOptions Options { get; set; }
    public Color BackColor { get; set; }
    public Color ForeColor { get; set; }
    public Color BorderColor { get; set; }

    public int SelectionStart
    {
      get => start;
      set { start = Clamp(value); length = Math.Min(length, owner.Text.Length - start); owner.MoveCaret(start); }
    }
    public int SelectionLength
    {
      get => length;
      set { length = Math.Max(0, Math.Min(value, owner.Text.Length - start)); owner.ShowSelection(); }
    }
    public string SelectedText
    {
      get => owner.Text.Substring(start, length);
      set
      {
        var source = owner.Source;
        if (source == null) return;
        var text = (value ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
        source.Edit(source.Text.Substring(0, start) + text + source.Text.Substring(start + length));
        length = 0;
        SelectionStart = start + text.Length;
      }
    }
    /// <summary>Unselects; the caret stays.</summary>
    public void Clear() { SelectionLength = 0; }
    public void SelectLine()
    {
      var source = owner.Source;
      if (source == null) return;
      int line = source.Position.Y;
      SelectionStart = source.TextPointToAbsolutePosition(new Point(0, line));
      SelectionLength = source.Lines[line].Length;
    }
    /// <summary>Indents each line by its block depth in the parser's tree (a tab a level, four spaces with UseSpaces);
    /// a clause line (Else, ElseIf) stands at its block's depth, a Case inside its Select, a continued line one deeper.</summary>
    public void SmartFormatDocument()
    {
      var source = owner.Source;
      if (source?.Lexer == null) return;
      source.Reparse();
      var depth = new int[source.Lines.Count];
      Indent(source.Lexer.SyntaxTree.Root, depth);
      var lines = new string[depth.Length];
      for (int i = 0; i < lines.Length; i++)
      {
        var code = source.Lines[i].TrimStart();
        int level = depth[i] + (i > 0 && source.Lines[i - 1].TrimEnd().EndsWith("_") ? 1 : 0);
        lines[i] = code.Length == 0 ? "" : string.Concat(Enumerable.Repeat(owner.Lines.UseSpaces ? "    " : "\t", level)) + code;
      }
      var text = string.Join("\r\n", lines);
      if (text != source.Text) source.Edit(text);
    }
    static void Indent(ISyntaxNode node, int[] depth)
    {
      foreach (var child in node.Childs)
      {
        var type = (NetNodeType)child.NodeType;
        int start = child.Range.StartPoint.Y, end = child.Range.EndPoint.Y;
        if (type == NetNodeType.ElseClause) depth[start]--;
        else if (type == NetNodeType.CaseClause) end++;
        else if (type == NetNodeType.Field || type == NetNodeType.LocalVariable || type == NetNodeType.Parameter || type == NetNodeType.Option) continue;
        if (type != NetNodeType.ElseClause) for (int line = start + 1; line < end && line < depth.Length; line++) depth[line]++;
        Indent(child, depth);
      }
    }
    internal void Set(int s, int l) { start = Clamp(s); length = Math.Max(0, Math.Min(l, owner.Text.Length - start)); }
    int Clamp(int v) { return Math.Max(0, Math.Min(v, owner.Text.Length)); }
  }

  public class SyntaxEdit : Control
  {
    readonly Control gutter = new Control();
    readonly TextBox box = new TextBox { Multiline = true, AcceptsTab = true, AcceptsReturn = true, WordWrap = false, ScrollBars = ScrollBars.Both, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = new Font(FontFamily.GenericMonospace, 10) };
    TextSource.TextSource source;
    bool syncing;

    public SyntaxEdit() : this(null) { }
    public SyntaxEdit(IContainer container)
    {
      container?.Add(this);
      Scrolling = new Scrolling(this);
      Selection = new Selection(this);
      Controls.Add(box);
      Controls.Add(gutter);
      gutter.Paint += (s, e) => PaintGutter(e.Graphics);
      gutter.MouseDown += (s, e) => OnMouseDown(e);
      gutter.MouseClick += (s, e) => OnMouseClick(e);
      SetStyle(ControlStyles.ResizeRedraw, true);
      box.TextChanged += (s, e) => { if (!syncing && source != null) { syncing = true; source.Edit(box.Text); syncing = false; TakeCaret(); } };
      box.KeyUp += (s, e) => TakeCaret();
      box.MouseUp += (s, e) => TakeCaret();
      box.MouseDown += (s, e) => OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + box.Left, e.Y + box.Top, e.Delta));
      box.Click += (s, e) => OnClick(e);
      box.DragEnter += (s, e) => OnDragEnter(e);
      box.DragLeave += (s, e) => OnDragLeave(e);
      box.ContextMenuStrip = null;
      Source = null;
    }

    public event EventHandler GutterClick;
    public event EventHandler ModifiedChanged;
    public event NotifyEvent SourceStateChanged;
    public event CustomDrawEvent CustomDraw;

    public bool AutoCorrection { get; set; }
    public Common.EditBorderStyle BorderStyle { get; set; }
    public char[] CodeCompletionChars { get; set; }
    public NavigateOptions NavigateOptions { get; set; }
    public Dialogs.ISearchDialog SearchDialog { get; set; }
    public bool SearchGlobal { get; set; }
    public bool UseDefaultMenu { get; set; }
    public bool WrapAtMargin { get; set; }
    public bool WordWrap { get => box.WordWrap; set => box.WordWrap = value; }
    public bool ReadOnly { get => box.ReadOnly; set => box.ReadOnly = value; }
    public Braces Braces { get; } = new Braces();
    public EditMargin EditMargin { get; } = new EditMargin();
    public Gutter Gutter { get; } = new Gutter();
    public HyperText HyperText { get; } = new HyperText();
    public LineSeparator LineSeparator { get; } = new LineSeparator();
    public Outlining Outlining { get; } = new Outlining();
    public Scrolling Scrolling { get; }
    public Selection Selection { get; }
    public WhiteSpace WhiteSpace { get; } = new WhiteSpace();
    public EditLines Lines { get; } = new EditLines();
    public CodeCompletionBox CodeCompletionBox { get; } = new CodeCompletionBox();
    public CodeCompletionHint CodeCompletionHint { get; } = new CodeCompletionHint();
    public SyntaxPaint SyntaxPaint { get; } = new SyntaxPaint();
    public LineStyleList LineStyles { get; } = new LineStyleList();
    public SyntaxParser Lexer => source?.Lexer;

    public TextSource.TextSource Source
    {
      get => source;
      set
      {
        if (source != null) { source.TextChanged -= SourceTextChanged; source.PositionChanged -= SourcePositionChanged; source.ModifiedChanged -= SourceModifiedChanged; source.LineStyles.Changed -= StylesChanged; }
        source = value;
        if (source != null) { source.TextChanged += SourceTextChanged; source.PositionChanged += SourcePositionChanged; source.ModifiedChanged += SourceModifiedChanged; source.LineStyles.Changed += StylesChanged; }
        box.ReadOnly = source == null;
        SourceTextChanged(this, EventArgs.Empty);
        SourcePositionChanged(this, EventArgs.Empty);
      }
    }

    public override string Text { get => source?.Text ?? ""; set { if (source != null) source.Text = value; } }

    public Point Position
    {
      get => source?.Position ?? Point.Empty;
      set { if (source != null) source.Position = value; }
    }

    public int LinesInHeight => Math.Max(1, box.ClientSize.Height / LineHeight);
    int LineHeight => Math.Max(1, box.Font.Height);
    internal int FirstVisibleLine => source == null || !box.IsHandleCreated ? 0 : source.AbsolutePositionToTextPoint(box.GetCharIndexFromPosition(new Point(1, 1))).Y;

    public void DisplaySearchDialog() { SearchDialog?.Execute(this, false); }
    public void DisplayReplaceDialog() { SearchDialog?.Execute(this, true); }
    public void DisplayGotoLineDialog() { new Dialogs.GotoLineDialog().Execute(this); }
    public bool FindNextSelected() { return Find(true); }
    public bool FindPreviousSelected() { return Find(false); }

    /// <summary>Selects the next (or previous) occurrence of the selected text, ignoring case, wrapping around.</summary>
    internal bool Find(bool forward, string text = null)
    {
      text = text ?? Selection.SelectedText;
      if (string.IsNullOrEmpty(text)) return false;
      var all = Text;
      int at = forward ? all.IndexOf(text, Math.Min(all.Length, Selection.SelectionStart + Math.Max(1, Selection.SelectionLength)), StringComparison.OrdinalIgnoreCase)
                       : Selection.SelectionStart == 0 ? -1 : all.LastIndexOf(text, Selection.SelectionStart - 1, StringComparison.OrdinalIgnoreCase);
      if (at < 0) at = forward ? all.IndexOf(text, StringComparison.OrdinalIgnoreCase) : all.LastIndexOf(text, StringComparison.OrdinalIgnoreCase);
      if (at < 0) return false;
      Selection.SelectionStart = at;
      Selection.SelectionLength = text.Length;
      return true;
    }

    public void MakeVisible(Point p) { MakeVisible(p, false); }
    /// <summary>
    /// Both p and centerLine are ignored here: the text box only scrolls to its own caret. The
    /// library's editor scrolls to the given point and, when centerLine is true, centres that line.
    /// </summary>
    public void MakeVisible(Point p, bool centerLine) { ShowSelection(); box.ScrollToCaret(); }

    public Point TextToScreen(Point p)
    {
      // Character width is estimated as 0.8 of the font size, so x is only approximate. The
      // library's editor maps positions from its own measured rendering.
      return new Point(box.Left + p.X * Math.Max(1, (int)(box.Font.Size * 0.8)), box.Top + (p.Y - FirstVisibleLine) * LineHeight);
    }

    public Point ScreenToText(Point p)
    {
      var text = new Point((p.X - box.Left) / Math.Max(1, (int)(box.Font.Size * 0.8)), FirstVisibleLine + (p.Y - box.Top) / LineHeight);
      return source == null ? text : source.AbsolutePositionToTextPoint(source.TextPointToAbsolutePosition(text));
    }

    internal void MoveCaret(int index)
    {
      if (source != null && !syncing) { syncing = true; source.Position = source.AbsolutePositionToTextPoint(index); syncing = false; }
      ShowSelection();
    }

    internal void ShowSelection()
    {
      if (syncing && source != null) return;
      syncing = true;
      box.Select(Math.Min(Selection.SelectionStart, box.TextLength), Math.Max(0, Math.Min(Selection.SelectionLength, box.TextLength - Selection.SelectionStart)));
      syncing = false;
      RaiseState(NotifyState.PositionChanged);
    }

    void TakeCaret()
    {
      if (source == null || syncing) return;
      Selection.Set(box.SelectionStart, box.SelectionLength);
      syncing = true;
      source.Position = source.AbsolutePositionToTextPoint(box.SelectionStart);
      syncing = false;
      RaiseState(NotifyState.PositionChanged);
    }

    void SourceTextChanged(object sender, EventArgs e)
    {
      if (!syncing) { syncing = true; box.Text = Text; syncing = false; }
      RaiseState(NotifyState.Edit | NotifyState.PositionChanged);
      StylesChanged(sender, e);
    }

    void SourcePositionChanged(object sender, EventArgs e)
    {
      if (syncing) return;
      Selection.Set(source == null ? 0 : source.TextPointToAbsolutePosition(source.Position), 0);
      ShowSelection();
    }

    void SourceModifiedChanged(object sender, EventArgs e) { ModifiedChanged?.Invoke(this, EventArgs.Empty); }
    /// <summary>The gutter shows each marked line's style; its text names them ("gutter: 6 Breakpoint, …", lines from 1).</summary>
    void StylesChanged(object sender, EventArgs e)
    {
      var marks = source == null ? new string[0] : Enumerable.Range(0, source.Lines.Count).Where(i => source.LineStyles.GetLineStyle(i) >= 0 && source.LineStyles.GetLineStyle(i) < LineStyles.Count)
        .Select(i => (i + 1) + " " + LineStyles[source.LineStyles.GetLineStyle(i)].Name).ToArray();
      gutter.Text = marks.Length == 0 ? "" : "gutter: " + string.Join(", ", marks);
      gutter.Invalidate();
      Invalidate();
    }
    void RaiseState(NotifyState state) { SourceStateChanged?.Invoke(this, new NotifyEventArgs { State = state }); }

    protected override void OnBackColorChanged(EventArgs e) { box.BackColor = BackColor; base.OnBackColorChanged(e); }

    protected override void OnLayout(LayoutEventArgs e)
    {
      int g = Gutter.Visible ? Gutter.Width : 0;
      box.SetBounds(g, 0, Math.Max(0, Width - g), Height);
      gutter.SetBounds(0, 0, g, Height);
      gutter.Visible = Gutter.Visible;
      base.OnLayout(e);
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      if (e.X <= Gutter.Width) GutterClick?.Invoke(this, EventArgs.Empty);
      base.OnMouseClick(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // Here the event is raised once per paint, only for the After stage and the Control state.
      // The library raises it at several stages for each part it draws, so handlers for other
      // stages never run in this stub.
      CustomDraw?.Invoke(this, new CustomDrawEventArgs { DrawStage = DrawStage.After, DrawState = DrawState.Control, Painter = new Common.GraphicsPainter(e.Graphics) });
    }

    /// <summary>
    /// Only each marked line's style back colour and image are drawn here. Line numbers and
    /// bookmarks are never painted whatever Gutter.Options holds, whereas the library's gutter
    /// draws line numbers when PaintLineNumbers is set.
    /// </summary>
    void PaintGutter(Graphics graphics)
    {
      if (source != null)
        for (int i = 0, first = FirstVisibleLine; i <= LinesInHeight && first + i < source.Lines.Count; i++)
        {
          int style = source.LineStyles.GetLineStyle(first + i);
          if (style < 0 || style >= LineStyles.Count) continue;
          using (var brush = new SolidBrush(LineStyles[style].BackColor)) graphics.FillRectangle(brush, 0, box.Top + i * LineHeight, Gutter.Width, LineHeight);
          var images = Gutter.Images;
          if (images != null && LineStyles[style].ImageIndex >= 0 && LineStyles[style].ImageIndex < images.Images.Count)
            graphics.DrawImage(images.Images[LineStyles[style].ImageIndex], 2, box.Top + i * LineHeight);
        }
    }
  }
}

namespace Alternet.Editor.CodeCompletion
{
  [Flags] public enum CodeCompletionFlags { None = 0 }
}

// Stand-in for the node-editor host's script editor (plain): a window that holds the source as blocks, shows template
// blocks read-only and user blocks in text boxes, and raises SourceCodeChanged when OK is pressed. Its static
// DefaultAssemblyLocations gives the real assemblies a script compiles against.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.Kernel;
namespace Grasshopper.GUI.Script
{
  public class GH_ScriptEditor : Form
  {
    public delegate void SourceCodeChangedEventHandler(GH_ScriptEditor sender);
    public event SourceCodeChangedEventHandler SourceCodeChanged;
    readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
    readonly TableLayoutPanel m_source = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true };
    readonly List<GH_CustomReference> m_references = new List<GH_CustomReference>();
    readonly Dictionary<GH_CodeBlock, TextBox> m_boxes = new Dictionary<GH_CodeBlock, TextBox>();
    GH_CodeBlocks m_blocks = new GH_CodeBlocks();

    public GH_ScriptEditor(GH_ScriptLanguage language) : this(language, null) { }
    public GH_ScriptEditor(GH_ScriptLanguage language, IGH_DocumentObject owner)
    {
      Language = language;
      Text = (language == GH_ScriptLanguage.VisualBasic ? "VB" : "C#") + " Script Editor" + (owner == null ? "" : ": " + owner.NickName);
      Size = new Size(640, 480);
      var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
      ok.Click += (s, e) => { CacheCurrentScript(); SourceCodeChanged?.Invoke(this); Close(); };
      Controls.Add(m_source); Controls.Add(m_buttons); Controls.Add(ok);
    }
    public GH_ScriptLanguage Language { get; }
    public IList<GH_CustomReference> References => m_references;

    public void AddButton(GH_ScriptEditorButton button)
    {
      var e = new GH_TooltipDisplayEventArgs();
      button.PopulateTooltip(this, e);
      var b = new Button { Text = e.Title, AutoSize = true };
      b.Click += (s, a) => button.RespondToMouseDown(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
      HandleDestroyed += (s, a) => button.FormHandleDestroyed(this);
      m_buttons.Controls.Add(b);
    }
    public void RegisterAssemblies(List<GH_CustomReference> references) { if (references != null) m_references.AddRange(references); }

    public void SetSourceCode(GH_CodeBlocks blocks)
    {
      m_blocks = blocks;
      m_source.Controls.Clear(); m_boxes.Clear();
      foreach (var block in blocks)
      {
        var box = new TextBox { Multiline = true, ReadOnly = block.Template, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f),
          Text = string.Join(Environment.NewLine, block.Lines), Height = 16 * Math.Max(1, block.Lines.Count) + 8 };
        m_boxes[block] = box;
        m_source.Controls.Add(box);
      }
    }
    /// <summary>The source as last cached from the text boxes.</summary>
    public GH_CodeBlocks GetSourceCode() => m_blocks;
    public void CacheCurrentScript()
    {
      foreach (var kv in m_boxes.Where(kv => !kv.Key.Template))
      {
        kv.Key.Lines.Clear();
        kv.Key.Lines.AddRange(GH_CodeBlocks.StringSplit("\n", kv.Value.Text.Replace("\r\n", "\n")));
      }
    }
    public Point CurrentPosition => Location;
    public void SetCurrentPosition(Point position) { StartPosition = FormStartPosition.Manual; Location = position; }
    public void FocusOnSource() { m_boxes.Values.FirstOrDefault(b => !b.ReadOnly)?.Focus(); }

    /// <summary>The framework and host assemblies every script is compiled against.</summary>
    public static List<string> DefaultAssemblyLocations()
    {
      var types = new[] { typeof(object), typeof(Uri), typeof(Enumerable), typeof(Color), typeof(Form), typeof(System.Xml.XmlDocument),
        typeof(System.Xml.Linq.XElement), typeof(System.Data.DataSet), typeof(System.Numerics.Complex), typeof(Microsoft.VisualBasic.Strings),
        typeof(Rhino.RhinoApp), typeof(GH_Component) };
      return types.Select(t => t.Assembly.Location).Distinct().ToList();
    }
  }
}

// Stand-in for the CAD host's view model of the text editor: a working copy of a text entity's text, font, height and
// mask, made into a new text entity on request.
using Color = System.Drawing.Color;
using Rhino.DocObjects;
using Rhino.Geometry;
namespace Rhino.UI.ViewModels
{
  public class TextViewModel : ViewModel
  {
    readonly TextEntity m_text;
    readonly RhinoDoc m_doc;
    public TextViewModel(TextEntity text, RhinoDoc doc)
    {
      m_text = (TextEntity)text.Duplicate();
      m_doc = doc;
    }
    public string Text { get { return m_text.PlainText; } set { m_text.PlainText = value ?? ""; RaisePropertyChanged(nameof(Text)); } }
    public double TextHeight { get { return m_text.TextHeight; } set { m_text.TextHeight = value; RaisePropertyChanged(nameof(TextHeight)); } }
    public bool? Bold { get { return m_text.Bold; } set { m_text.Bold = value == true; } }
    public bool? Italic { get { return m_text.Italic; } set { m_text.Italic = value == true; } }
    public Font Font => new Font(m_text.Facename, m_text.Bold, m_text.Italic);
    /// <summary>A font of the document's font table; setting it takes its face, bold and italic.</summary>
    public int FontIndex
    {
      set
      {
        var f = m_doc.Fonts[value];
        m_text.Facename = f.FaceName;
        m_text.Bold = f.Bold;
        m_text.Italic = f.Italic;
      }
    }
    public bool MaskEnabled { get { return m_text.MaskEnabled; } set { m_text.MaskEnabled = value; } }
    public bool MaskUsesViewportColor { get { return m_text.MaskUsesViewportColor; } set { m_text.MaskUsesViewportColor = value; } }
    public Color MaskColor { get { return m_text.MaskColor; } set { m_text.MaskColor = value; } }
    public double MaskOffset { get { return m_text.MaskOffset; } set { m_text.MaskOffset = value; } }
    public TextEntity CreateFromCurrentState() { return (TextEntity)m_text.Duplicate(); }
  }
}

// Stand-in for the CAD host's view model of the rich text editor: the text and its formatting as edited, written to
// the edited text objects on commit (an edit is previewed nowhere else, so discarding it leaves them as they were).
using Color = System.Drawing.Color;
using Rhino.DocObjects;
using Rhino.Geometry;
namespace Rhino.UI.ViewModels
{
  public class RTextViewModel : ViewModel
  {
    readonly RhinoDoc m_doc;
    readonly TextObject[] m_objects;
    public RTextViewModel(RhinoDoc doc) { m_doc = doc; m_objects = new TextObject[0]; }
    public RTextViewModel(RhinoDoc doc, TextObject[] annotations, Cep mode) : this(doc)
    {
      m_objects = annotations ?? new TextObject[0];
      var first = m_objects.Length > 0 ? m_objects[0].TextGeometry : null;
      if (first != null) { m_text = first.PlainText; TextHeight = first.TextHeight; DrawMask = first.MaskEnabled; MaskOffset = first.MaskOffset; MaskColor = first.MaskColor; }
    }
    string m_text = "";
    public string TextString { get { return m_text; } set { SetProperty(value ?? "", ref m_text); } }
    public double TextHeight { get; set; } = 1.0;
    public TextVerticalAlignment VerticalAlignment { get; set; }
    public TextHorizontalAlignment HorizontalAlignment { get; set; }
    public bool DrawMask { get; set; }
    public double MaskOffset { get; set; }
    public Color MaskColor { get; set; } = Color.White;
    public DimensionStyle.MaskType MaskType { get; set; }
    public double TextControlWrapWidth { get; set; } = 200;

    /// <summary>Writes the text to the edited objects.</summary>
    public void CommitTextString()
    {
      foreach (var o in m_objects)
      {
        var t = (TextEntity)o.TextGeometry.Duplicate();
        t.PlainText = TextString;
        m_doc.Objects.Replace(new ObjRef(o), t);
      }
    }
    public void CancelPreviewAndDiscardUncommittedChanges() { }

    public RichText CreateRichText(Plane plane)
    {
      return new RichText { Plane = plane, TextString = TextString, Height = TextHeight, VerticalAlignment = VerticalAlignment, HorizontalAlignment = HorizontalAlignment, DrawMask = DrawMask, MaskOffset = MaskOffset, MaskColor = MaskColor, MaskFillType = MaskType };
    }
  }
}

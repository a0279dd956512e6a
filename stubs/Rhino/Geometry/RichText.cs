// Stand-in for the CAD host's rich text geometry: the annotation data under the names the rich text editor uses.
using System;
using Rhino.DocObjects;
namespace Rhino.Geometry
{
  [Serializable]
  public class RichText : AnnotationBase
  {
    public double Height { get { return TextHeight; } set { TextHeight = value; } }
    public string TextString { get { return PlainText; } set { PlainText = value; } }
    public TextVerticalAlignment VerticalAlignment { get; set; }
    public TextHorizontalAlignment HorizontalAlignment { get; set; }
    public bool DrawMask { get { return MaskEnabled; } set { MaskEnabled = value; } }
    public DimensionStyle.MaskType MaskFillType { get; set; }
    public override GeometryBase Duplicate() { var r = CopyTo(new RichText()); r.VerticalAlignment = VerticalAlignment; r.HorizontalAlignment = HorizontalAlignment; r.MaskFillType = MaskFillType; return r; }
    public override string ToString() { return PlainText; }
  }
}

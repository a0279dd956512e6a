// Stand-in for the CAD host's arrowhead picker: a drop-down of the arrowhead kinds.
namespace Rhino.UI.Controls
{
  public class AnnotationArrowheadControl : Eto.Forms.EnumDropDown<Rhino.DocObjects.DimensionStyle.ArrowType>
  {
  }
}

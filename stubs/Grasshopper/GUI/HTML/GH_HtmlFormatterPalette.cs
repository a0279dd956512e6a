// Stand-in for the node-editor host's GH_HtmlFormatterPalette: remark colours.
namespace Grasshopper.GUI.HTML
{
  public enum GH_HtmlFormatterPalette { Black, Gray, Red, Green, Blue, Yellow }
}

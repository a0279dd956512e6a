// Stand-in for the CAD host's rich text panel: a wrap-width ruler over a text area bound to the RTextViewModel text.
using Eto.Forms;
using Rhino.UI.ViewModels;
namespace Rhino.UI.Controls
{
  public class RTextPanel : Panel
  {
    public RTextPanel() : this(true, false, false) { }
    public RTextPanel(bool showRuler, bool showFormatting, bool showFields)
    {
      Ruler = new Slider { MinValue = 0, MaxValue = 100, Visible = showRuler };
      var text = new TextArea();
      text.TextBinding.BindDataContext((RTextViewModel m) => m.TextString);
      RulerAndTextAreaScrollable = new Scrollable { Content = new StackLayout { HorizontalContentAlignment = HorizontalAlignment.Stretch, Items = { Ruler, text } } };
      Content = RulerAndTextAreaScrollable;
    }
    public Slider Ruler { get; }
    public Scrollable RulerAndTextAreaScrollable { get; }
    public void SetDataContext(object viewModel) { DataContext = viewModel; }
  }
}

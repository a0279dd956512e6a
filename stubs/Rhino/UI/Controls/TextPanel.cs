// Stand-in for the CAD host's text editing panel: a text area bound to the dialog's TextViewModel text.
using Eto.Forms;
using Rhino.UI.ViewModels;
namespace Rhino.UI.Controls
{
  public class TextPanel : Panel
  {
    public TextPanel(bool create)
    {
      var text = new TextArea();
      text.TextBinding.BindDataContext((TextViewModel m) => m.Text);
      Content = text;
    }
  }
}

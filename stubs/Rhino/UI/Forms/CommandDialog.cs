// Stand-in for the CAD host's Eto dialog base for command dialogs: the content above OK, Cancel and Help buttons; OK
// closes with Success (pushing bindings to their sources when asked to), Cancel with Cancel.
using System;
using Eto.Forms;
namespace Rhino.UI.Forms
{
  public partial class CommandDialog : Dialog<Rhino.Commands.Result>
  {
    Control m_content;
    public CommandDialog()
    {
      Result = Rhino.Commands.Result.Cancel;
      DefaultButton = new Button { Text = "OK" };
      AbortButton = new Button { Text = "Cancel" };
      HelpButton = new Button { Text = "Help" };
      DefaultButton.Click += (sender, e) => { if (UpdateSourceOnApply) UpdateBindings(BindingUpdateMode.Source); Close(Rhino.Commands.Result.Success); };
      AbortButton.Click += (sender, e) => Close(Rhino.Commands.Result.Cancel);
      HelpButton.Click += (sender, e) => HelpButtonClick?.Invoke(this, EventArgs.Empty);
    }
    public Button HelpButton { get; }
    public event EventHandler HelpButtonClick;
    public bool UpdateSourceOnApply { get; set; }
    /// <summary>The dialog's own content; the buttons are laid out under it when the dialog loads.</summary>
    public new Control Content
    {
      get { return m_content; }
      set { m_content = value; base.Content = value; }
    }
    protected override void OnPreLoad(EventArgs e)
    {
      if (base.Content == m_content)
        base.Content = new TableLayout { Rows = { new TableRow(m_content) { ScaleHeight = true }, new TableRow(new TableLayout(new TableRow(null, DefaultButton, AbortButton, HelpButton))) } };
      base.OnPreLoad(e);
    }
  }
}

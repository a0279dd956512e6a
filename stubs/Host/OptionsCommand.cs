// Stand-in for the CAD host's Options command: the options pages the plug-ins give, picked by title. Scripted
// (-Options) the page runs its own command-line menu; interactive, its control is shown in a dialog whose OK applies it
// (a WinForms page in a WinForms dialog, with Defaults when the page has it).
using System.Linq;
using Eto.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.PlugIns;
using Rhino.UI;

namespace Host
{
  class OptionsCommand : Rhino.Commands.Command
  {
    public override string EnglishName => "Options";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var pages = PlugIn.Loaded.SelectMany(p => p.OptionsPagesForHost()).ToList();
      var go = new GetOption();
      go.SetCommandPrompt("Options page");
      foreach (var page in pages) go.AddOption(page.EnglishPageTitle);
      if (go.Get() != GetResult.Option) return Result.Cancel;
      var chosen = pages[go.OptionIndex() - 1];
      if (mode == RunMode.Scripted) return chosen.RunScript(doc, mode);
      if (chosen.PageControl is System.Windows.Forms.Control winForms) return ShowWinFormsPage(chosen, winForms);
      var ok = new Button { Text = "OK" };
      var dialog = new Dialog { Title = "Options - " + chosen.LocalPageTitle, Content = new TableLayout(new TableRow(chosen.PageControl as Control), new TableRow(ok)) };
      bool applied = false;
      ok.Click += (s, e) => { applied = chosen.OnApply(); dialog.Close(); };
      dialog.ShowModal();
      return applied ? Result.Success : Result.Cancel;
    }

    /// <summary>A WinForms page in a dialog of its own: OK applies it, Defaults (when the page has it) resets it.</summary>
    static Result ShowWinFormsPage(OptionsDialogPage page, System.Windows.Forms.Control control)
    {
      using (var dialog = new System.Windows.Forms.Form { Text = "Options - " + page.LocalPageTitle, ClientSize = new System.Drawing.Size(control.Width, control.Height + 36), StartPosition = System.Windows.Forms.FormStartPosition.CenterParent, ShowInTaskbar = false })
      {
        var buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft, Height = 36 };
        var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel };
        var ok = new System.Windows.Forms.Button { Text = "OK" };
        ok.Click += (s, e) => { if (page.OnApply()) dialog.DialogResult = System.Windows.Forms.DialogResult.OK; };
        buttons.Controls.Add(cancel);
        buttons.Controls.Add(ok);
        if (page.ShowDefaultsButton)
        {
          var defaults = new System.Windows.Forms.Button { Text = "Defaults" };
          defaults.Click += (s, e) => page.OnDefaults();
          buttons.Controls.Add(defaults);
        }
        control.Dock = System.Windows.Forms.DockStyle.Fill;
        dialog.Controls.Add(control);
        dialog.Controls.Add(buttons);
        dialog.CancelButton = cancel;
        bool applied = dialog.ShowDialog(RhinoApp.MainWindow()) == System.Windows.Forms.DialogResult.OK;
        dialog.Controls.Remove(control);
        if (!applied) page.OnCancel();
        return applied ? Result.Success : Result.Cancel;
      }
    }
  }
}

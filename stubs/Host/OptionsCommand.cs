// Stand-in for the CAD host's Options command: the options pages the plug-ins give, picked by title. Scripted
// (-Options) the page runs its own command-line menu; interactive, its control is shown in a dialog whose OK applies it.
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
      var ok = new Button { Text = "OK" };
      var dialog = new Dialog { Title = "Options - " + chosen.LocalPageTitle, Content = new TableLayout(new TableRow(chosen.PageControl as Control), new TableRow(ok)) };
      bool applied = false;
      ok.Click += (s, e) => { applied = chosen.OnApply(); dialog.Close(); };
      dialog.ShowModal();
      return applied ? Result.Success : Result.Cancel;
    }
  }
}

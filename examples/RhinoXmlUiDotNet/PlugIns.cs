// Plays a host window in which the user picks one of the installed plug-ins from the toolbar plug-in's plug-in list
// box (the host's installed plug-ins, here those this run loaded, by name after a "Select plug-in" entry); prints what
// the box lists and, at OK, the plug-in picked. ExamplePlugIn makes the example itself one of the installed plug-ins.
using System;
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.PlugIns;
using Rhino.UI.Controls;

namespace RhinoXmlUiDotNetExample
{
  public class ExamplePlugIn : PlugIn
  {
  }

  public class PlugInListCommand : Command
  {
    public override string EnglishName => "PlugInList";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      using (var form = new Form { Text = "Plug-ins", ClientSize = new System.Drawing.Size(260, 160), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
      {
        var list = new PlugInListBox { Dock = DockStyle.Fill, IncludeSelectPlugInItem = true };
        var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        form.Controls.Add(list);
        form.Controls.Add(ok);
        form.Shown += (s, e) =>
        {
          list.SelectedPlugInID = Guid.Empty;
          foreach (PlugInListControlItem item in list.Items)
            RhinoApp.WriteLine("[plug-in] {0} {1}", item.PlugInID, item);
        };
        if (DialogResult.OK != form.ShowDialog(RhinoApp.MainWindow()))
          return Result.Cancel;
        RhinoApp.WriteLine("Plug-in picked: {0} {1}", list.SelectedPlugInID, list.SelectedItem);
        return Result.Success;
      }
    }
  }
}

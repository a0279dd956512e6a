using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Rhino.PlugIns;
using Rhino.UI;

namespace Commands.UI
{
  /// <summary>
  /// The Plug-ins options page's control: the installed plug-ins with their type and whether they are
  /// loaded. Nothing on it is edited, so applying always succeeds.
  /// </summary>
  public class PluginManagerPanel : Panel
  {
    public PluginManagerPanel()
    {
      var grid = new GridView
      {
        Columns =
        {
          new GridColumn { HeaderText = Localization.LocalizeString("Name", 12), DataCell = new TextBoxCell { Binding = Binding.Property((PlugInInfo i) => i.Name) } },
          new GridColumn { HeaderText = Localization.LocalizeString("Type", 13), DataCell = new TextBoxCell { Binding = Binding.Property((PlugInInfo i) => i.PlugInType.ToString()) } },
          new GridColumn { HeaderText = Localization.LocalizeString("Loaded", 14), DataCell = new CheckBoxCell { Binding = Binding.Property((PlugInInfo i) => (bool?)i.IsLoaded) } }
        },
        DataStore = PlugIn.GetInstalledPlugIns().Keys.Select(PlugIn.GetPlugInInfo).ToList()
      };
      Content = new TableLayout { Padding = new Padding(8), Rows = { new TableRow(grid) { ScaleHeight = true } } };
    }

    public bool OnApply()
    {
      return true;
    }
  }
}

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;
using ToolBar = Rhino.UI.ToolBar;

namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// Picks the toolbars to import from another workspace file, or the groups to export to a new one: a checked list
  /// (all checked at first); OK hands back the checked entries.
  /// </summary>
  sealed class SelectToolbarsToImportOrExport : Form
  {
    readonly CheckedListBox m_List = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

    SelectToolbarsToImportOrExport(string title, string prompt, IEnumerable<object> items)
    {
      Text = title;
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = MaximizeBox = false;
      ClientSize = new Size(360, 320);
      foreach (object item in items)
        m_List.Items.Add(item, true);
      var label = new Label { Text = prompt, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
      var cancel = new Button { Text = Localization.LocalizeString("Cancel", 480), DialogResult = DialogResult.Cancel };
      var ok = new Button { Text = Localization.LocalizeString("OK", 481), DialogResult = DialogResult.OK };
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(ok);
      Controls.Add(m_List);
      Controls.Add(label);
      Controls.Add(buttons);
      AcceptButton = ok;
      CancelButton = cancel;
    }

    List<T> Checked<T>()
    {
      var list = new List<T>();
      foreach (object item in m_List.CheckedItems)
        list.Add((T)item);
      return list;
    }

    /// <summary>Lets the user pick toolbars of the file to import into the file with the alias given.</summary>
    public static DialogResult GetImportToolBarList(RuiFile file, string sFromName, string sToAlias, out List<ToolBar> toolBars, IWin32Window owner)
    {
      var items = new List<object>();
      foreach (ToolBar toolBar in file.ToolBars.GetSortedList())
        items.Add(toolBar);
      using (var form = new SelectToolbarsToImportOrExport(Localization.LocalizeString("Import Toolbars", 482),
               string.Format(Localization.LocalizeString("Toolbars to import from \"{0}\" into \"{1}\":", 483), sFromName, sToAlias), items))
      {
        DialogResult rc = form.ShowDialog(owner);
        toolBars = DialogResult.OK == rc ? form.Checked<ToolBar>() : new List<ToolBar>();
        return rc;
      }
    }

    /// <summary>Lets the user pick groups of the file with the alias given to export into a new file.</summary>
    public static DialogResult GetGroupExportList(RuiFile file, string sFromAlias, string sToName, out List<ToolBarGroup> groups)
    {
      var items = new List<object>();
      foreach (ToolBarGroup group in file.ToolBarGroups.GetSortedList())
        items.Add(group);
      using (var form = new SelectToolbarsToImportOrExport(Localization.LocalizeString("Export Toolbar Groups", 484),
               string.Format(Localization.LocalizeString("Toolbar groups to export from \"{0}\" to \"{1}\":", 485), sFromAlias, sToName), items))
      {
        DialogResult rc = form.ShowDialog();
        groups = DialogResult.OK == rc ? form.Checked<ToolBarGroup>() : new List<ToolBarGroup>();
        return rc;
      }
    }
  }
}

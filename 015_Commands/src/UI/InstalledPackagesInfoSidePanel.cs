/*
 * Shows one PackageInfo, set as DataContext, as labels for its name, authors and installed version
 * above a wrapped, read-only description that fills the rest of the panel; every binding is
 * one-way, so nothing here writes back to the package.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;

namespace Commands.UI
{
  /// <summary>The installed package selected: its name, author, installed version and description.</summary>
  internal class InstalledPackagesInfoSidePanel : Panel
  {
    // DataContext = PackageInfo
    public InstalledPackagesInfoSidePanel()
    {
      var namelabel = new Label();
      namelabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Name, DualBindingMode.OneWay);

      var authorlabel = new Label();
      authorlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Authors, DualBindingMode.OneWay);

      var versionlabel = new Label();
      // InstalledVersion is an empty string for a package not installed here, so this label is
      // then blank.
      versionlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.InstalledVersion, DualBindingMode.OneWay);

      var descriptionlabel = new TextArea { Wrap = true, ReadOnly = true };
      descriptionlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Description, DualBindingMode.OneWay);

      Content = new TableLayout
      {
        Padding = new Padding(4),
        Spacing = new Size(6, 6),
        Rows =
        {
          new TableRow(new Label { Text = Localization.LocalizeString("Name:", 1493) }, namelabel),
          new TableRow(new Label { Text = Localization.LocalizeString("Author:", 1498) }, authorlabel),
          new TableRow(new Label { Text = Localization.LocalizeString("Installed: ", 1495) }, versionlabel),
          new TableRow(new TableCell(descriptionlabel, true)) { ScaleHeight = true }
        }
      };
    }
  }
}

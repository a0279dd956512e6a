/*
 * Lays out the Insert dialog as three labelled rows whose controls bind to the data context, so
 * they stay empty until an InsertCommandViewModel is set as DataContext; edits then flow back into
 * its SourceArchive, InsertAs and BlockName.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.Display;
using Rhino.UI;
using Commands.ViewModels;

namespace Commands.UI
{
  /// <summary>
  /// The Insert dialog's content, bound to an InsertCommandViewModel: the file to insert, how to insert
  /// it and the block's name.
  /// </summary>
  public class InsertPanel : Panel
  {
    public InsertPanel(string previewDisplayMode, DefinedViewportProjection previewProjection, int distanceDisplayPrecision)
    {
      var file = new TextBox { PlaceholderText = Localization.LocalizeString("File name", 5) };
      file.TextBinding.BindDataContext((InsertCommandViewModel m) => m.SourceArchive);

      var insert_as = new RadioButtonList { Orientation = Orientation.Vertical };
      insert_as.Items.Add(Localization.LocalizeString("Block instance", 6));
      insert_as.Items.Add(Localization.LocalizeString("Individual objects", 7));
      insert_as.Items.Add(Localization.LocalizeString("Group", 8));
      // The selected index is stored as InsertAs, so the order of the three items fixes what each
      // choice means; picking Group writes 2.
      insert_as.SelectedIndexBinding.BindDataContext((InsertCommandViewModel m) => m.InsertAs);

      var name = new TextBox();
      name.TextBinding.BindDataContext((InsertCommandViewModel m) => m.BlockName);

      Content = new TableLayout
      {
        Padding = new Padding(8),
        Spacing = new Size(5, 5),
        Rows =
        {
          new TableRow(new Label { Text = Localization.LocalizeString("File", 9) }, file),
          new TableRow(new Label { Text = Localization.LocalizeString("Insert as", 10) }, insert_as),
          new TableRow(new Label { Text = Localization.LocalizeString("Name", 11) }, name),
          null
        }
      };
    }
  }
}

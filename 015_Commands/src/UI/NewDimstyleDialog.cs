using System.ComponentModel;
using Eto.Forms;
using Rhino.DocObjects;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Forms;
using Rhino.UI.ViewModels;

namespace Commands.UI
{
  /// <summary>
  /// Dialog for naming a new dimension style; confirming is refused while the name is empty or already
  /// taken.
  /// </summary>
  public class NewDimstyleDialog : CommandDialog
  {
    DropDown m_drop;
    bool NameInUse(string name)
    {
      var model = DataContext as DimstyleEditViewModel;
      foreach (var n in model.NameList)
      {
        // Case is ignored, so a name differing from an existing one only in letter case counts as
        // in use.
        if (name.Equals(n, System.StringComparison.OrdinalIgnoreCase))
          return true;
      }
      return false;
    }
    public NewDimstyleDialog(DimstyleEditViewModel model)
    {
      DataContext = model;

      int curmodel = model.CurrentStyleIndex;

      Title = Localization.LocalizeString("New Dimension Style", 108);

      var label = new Label() { Text = Localization.LocalizeString("Name: ", 109) };
      var text = new TextBox() { PlaceholderText = Localization.LocalizeString("New style name", 110) };
      text.TextBinding.BindDataContext<DimstyleEditViewModel>(m => m.NewName);
      

      var label2 = new Label() { Text = Localization.LocalizeString("Copy from: ", 111) };
      var drop = new DropDown() { DataStore = model.NameList };
      m_drop = drop;

      drop.SelectedIndex = model.CurrentStyleIndex;

      Content = new TableLayout
      {
        Spacing = new Eto.Drawing.Size(5, 5),
        Rows =
        {
          new TableRow { Cells = { label, text } },
          new Divider(),
          new TableRow { Cells = { label2, drop } }
        }
      };
      Closing += OnClosing;
    }

    void OnClosing(object sender, CancelEventArgs args)
    {
      // A close already cancelled by another handler, or one without OK, appends no style.
      if (args.Cancel || Result != Rhino.Commands.Result.Success)
        return;
      var dialog = sender as NewDimstyleDialog;
      var model = (dialog.DataContext as DimstyleEditViewModel);
      // An empty name keeps the dialog open; a null name would throw here. A refused OK sets the
      // result back to Cancel, so closing the window afterwards appends nothing.
      if (model.NewName.Equals(string.Empty))
      {
        args.Cancel = true;
        Result = Rhino.Commands.Result.Cancel;
        return;
      }
      if (NameInUse(model.NewName))
      {
        args.Cancel = true;
        Result = Rhino.Commands.Result.Cancel;
        return;
      }
      var _ = model.Document.DimStyles.CurrentDimensionStyle;

      // The new style starts from the style picked in the drop-down, renamed; the drop-down lists the
      // names in the table's order.
      DimensionStyle current_style = model.Document.DimStyles[dialog.m_drop.SelectedIndex];
      current_style.Name = model.NewName;
      model.AppendStyle(current_style);
    }
  }
}

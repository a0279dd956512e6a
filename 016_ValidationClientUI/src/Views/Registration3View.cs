/*
 * Builds the last registration page: one check box per external product in the step's database
 * context, checked when the registration already lists that id, in a scrollable table.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using ValidationClient.UI.ViewModels;

namespace ValidationClient.UI.Views
{
  /// <summary>
  /// Last registration page: the other design programs the user works with.
  /// </summary>
  class Registration3View : Panel
  {
    public Registration3View(Registration3 step)
    {
      var products = new StackLayout { Spacing = 2 };
      foreach (var product in step.DbContext.ExternalProducts)
      {
        var id = product.Id;
        var box = new CheckBox { Text = product.Name, Checked = step.Registration.ProductIds.Contains(id) };
        // Each toggle updates the registration at once; a null Checked state counts as unchecked.
        box.CheckedChanged += (sender, e) => step.Registration.SetProduct(id, box.Checked == true);
        products.Items.Add(box);
      }
      Content = new Scrollable
      {
        Border = BorderType.None,
        Content = new TableLayout
        {
          Padding = new Padding(5),
          Spacing = new Size(5, 5),
          Rows = { new Label { Text = Localization.LocalizeString("Other programs you use:", 447), Style = "heading" }, products, null }
        }
      };
    }
  }
}

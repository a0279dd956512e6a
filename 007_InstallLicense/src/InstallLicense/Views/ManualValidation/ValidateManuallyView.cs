/*
 * Builds the manual-validation instructions as two numbered steps. The first gives the URL to open
 * on a computer with Internet access, and the second gives the license key to use there.
 */
using Eto.Drawing;
using Eto.Forms;
using InstallLicense.ViewModels.ManualValidation;
using Rhino.UI;

namespace InstallLicense.Views.ManualValidation
{
  public class ValidateManuallyView : Panel
  {
    public ValidateManuallyView(ValidateManually step)
    {
      // A bold monospaced font at the system size, used only for the license key.
      var font = new Font("Consolas", SystemFonts.Default().Size, FontStyle.Bold);
      var layout = new StackLayout
      {
        Orientation = Orientation.Vertical,
        HorizontalContentAlignment = HorizontalAlignment.Left,
        Spacing = 5
      };
      layout.Items.Add(Localization.LocalizeString("To get a validation code, follow these steps:", 18));
      // Fixed 10 by 10 panels act as vertical gaps between the heading and each numbered step.
      layout.Items.Add(new Panel { Size = new Size(10, 10) });
      layout.Items.Add(new StackLayoutItem(Localization.LocalizeString("1. On a computer with Internet access, open:", 427), HorizontalAlignment.Left));
      // Plain text, not a link, since this machine may have no Internet access.
      layout.Items.Add(new StackLayout
      {
        Padding = new Padding(20, 0, 0, 0),
        Items = { new Label { Text = step.Data.Product.ManualValidationUrl, TextColor = Colors.Blue } }
      });
      layout.Items.Add(new Panel { Size = new Size(10, 10) });
      layout.Items.Add(new StackLayoutItem(Localization.LocalizeString("2. Use this information to get a validation code:", 428), HorizontalAlignment.Left));
      // Indented 20 pixels like the URL under step 1, with the label and the key side by side in
      // one row.
      layout.Items.Add(new TableLayout
      {
        Padding = new Padding(20, 0, 0, 0),
        Spacing = new Size(5, 5),
        Rows = { new TableRow(Localization.LocalizeString("License Key:", 444), new Label { Text = step.Data.CdKey, Font = font }) }
      });
      Content = layout;
    }
  }
}

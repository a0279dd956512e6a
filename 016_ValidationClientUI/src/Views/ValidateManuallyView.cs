/*
 * Shows the steps for manual validation: a web page to open on a computer with Internet access,
 * followed by the license key, device name and shortened device id to enter there. The view only
 * reads from the step's UiModel and host information and writes nothing back.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.Runtime;
using Rhino.UI;
using ValidationClient.UI.ViewModels;

namespace ValidationClient.UI.Views
{
  public class ValidateManuallyView : Panel
  {
    internal ValidateManuallyView(ValidateManually step)
    {
      // Uses the system default size, so the bold fixed-pitch values match the size of the
      // surrounding text.
      var font_size = SystemFonts.Default().Size;
      var font = new Font("Consolas", font_size, FontStyle.Bold);
      var l_license_key = new Label { Text = step.UiModel.License.Data.ProductLicense, TextAlignment = TextAlignment.Left, Font = font };
      // Only the first eight characters of the device id's string form are shown.
      var l_device_id = new Label { Text = HostUtils.DeviceId.ToString().Substring(0, 8), TextAlignment = TextAlignment.Left, Font = font };
      var l_device_name = new Label { Text = HostUtils.DeviceName, TextAlignment = TextAlignment.Left, Font = font };
      var layout = new StackLayout
      {
        Orientation = Orientation.Vertical,
        HorizontalContentAlignment = HorizontalAlignment.Left,
        Spacing = 5
      };

      layout.Items.Add(Localization.LocalizeString("To get a validation code, follow these steps:", 18));
      layout.Items.Add(new Panel { Size = new Size(10, 10) });    // Empty panel for spacing

      layout.Items.Add(
        new StackLayoutItem(
      Localization.LocalizeString(
            "1. On a computer with Internet access, open:", 427), HorizontalAlignment.Left));
    
      // The address is indented 20 pixels and coloured blue, but it is a plain Label, not a
      // clickable link.
      layout.Items.Add(new StackLayout() {
        Orientation = Orientation.Vertical,
        HorizontalContentAlignment = HorizontalAlignment.Left,
        Padding = new Padding(20, 0, 0, 0),
        Items = { new Label { Text = "https://www.vendor.example/validate", TextColor = Colors.Blue } }
      });

      layout.Items.Add(new Panel { Size = new Size(10, 10) });    // Empty panel for spacing
      layout.Items.Add(
        new StackLayoutItem(
          Localization.LocalizeString(
            "2. Use this information to get a validation code:", 428), HorizontalAlignment.Left));
      // Row labels and values line up in two columns, indented to match the address above.
      layout.Items.Add(new TableLayout
      {
        Padding = new Padding(20, 0, 0, 0),
        Spacing = new Size(5, 5),
        Rows =
        {
          new TableRow ( "License Key:", l_license_key ),
          new TableRow ( "Device Name:", l_device_name ),
          new TableRow ( "Device ID:", l_device_id ),
        }
      });
      Content = layout;
    }
  }
}

/*
 * Builds a modal dialog with a fixed 480 by 120 client area, an indeterminate progress bar, a
 * message label that callers can change through MessageLabel, and a cancel button whose only
 * action is to close the dialog.
 */
using Eto.Drawing;
using Eto.Forms;

namespace ValidationClient.UI
{
  public class ProgressModal : Dialog
  {
    public ProgressModal(string message, bool centerOnScreen = true)
    {
      ClientSize = new Size(480, 120);

      if (centerOnScreen)
      {
        var bounds = Screen.Bounds;
        // Centering example: on a screen whose middle is at 960 by 540, the 480 by 120 client area
        // puts the top-left corner at 720 by 480.
        Location = new Point((int)bounds.MiddleX - ClientSize.Width / 2, (int)bounds.MiddleY - ClientSize.Height / 2);
      }

      var cancel_button = new Button();
      cancel_button.Click += (sender, e) => Close();
      cancel_button.Text = Rhino.UI.Localization.LocalizeString("Cancel", 107);
      this.MessageLabel = new Label { Text = message };

      // With AbortButton set, pressing Escape triggers the cancel button and so closes the dialog
      // the same way a click does.
      AbortButton = cancel_button;

      Content = new StackLayout
      {
        Orientation = Orientation.Vertical,
        Padding = 10,
        Spacing = 10,
        HorizontalContentAlignment = HorizontalAlignment.Stretch,
        Items =
        {
          new StackLayoutItem(null, false),
          new ProgressBar {
            Indeterminate = true
          },
          MessageLabel,
          null,
          new StackLayout
          {
            Orientation = Orientation.Vertical,
            HorizontalContentAlignment = HorizontalAlignment.Right,
            Items =
            {
              cancel_button
            }
          }
        }
      };
    }

    public Label MessageLabel { get; set; }
  }
}

/*
 * Builds a modal dialog with a message label and OK and Cancel buttons, exposed as properties. The
 * constructor attaches no Click handlers, so a caller sets Message text and wires the buttons
 * before showing it. Escape triggers the cancel button through AbortButton.
 */
using Eto.Drawing;
using Eto.Forms;

namespace ValidationClient.UI
{
  public class TextModal : Dialog
  {
    public TextModal(bool centerOnScreen = true)
    {
      ClientSize = new Size(480, 120);

      if (centerOnScreen)
      {
        var bounds = Screen.Bounds;
        Location = new Point((int)bounds.MiddleX - ClientSize.Width / 2, (int)bounds.MiddleY - ClientSize.Height / 2);
      }

      CancelButton = new Button();
      CancelButton.Text = Rhino.UI.Localization.LocalizeString("Cancel", 108);
      ConfirmButton = new Button();
      ConfirmButton.Text = Rhino.UI.Localization.LocalizeString("OK", 4);
      AbortButton = CancelButton;

      Message = new Label();

      Button leftButton;
      Button rightButton;

      // The buttons sit in a vertical stack, so "left" and "right" here mean first and second: on
      // Mac, Cancel comes before OK; on other platforms OK comes first.
      if (Eto.Forms.Application.Instance.Platform.IsMac)
      {
        leftButton = this.CancelButton;
        rightButton = this.ConfirmButton;
      }
      else
      {
        leftButton = this.ConfirmButton;
        rightButton = this.CancelButton;
      }

      Content = new StackLayout
      {
        Orientation = Orientation.Vertical,
        Padding = 10,
        Spacing = 10,
        HorizontalContentAlignment = HorizontalAlignment.Stretch,
        Items =
        {
          new StackLayoutItem(null, false),
          Message,
          null,
          new StackLayout
          {
            Orientation = Orientation.Vertical,
            HorizontalContentAlignment = HorizontalAlignment.Right,
            Items =
            {
              leftButton,
              rightButton
            }
          }
        }
      };
    }

    /// <summary>
    /// Setters are private, so the label and buttons are fixed at construction; callers change
    /// their properties rather than replacing them.
    /// </summary>
    public Label Message { get; private set; }
    public Button CancelButton { get; private set; }
    public Button ConfirmButton { get; private set; }
  }
}

using Eto.Forms;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// Eto dialog asking for a number between minimum and maximum; ShowModal gives true on OK.
  /// </summary>
  class NumberBoxDialog : Dialog<bool>
  {
    readonly NumericStepper m_number;

    public NumberBoxDialog(string title, string message, double minimum, double maximum)
    {
      Title = title;
      m_number = new NumericStepper { MinValue = minimum, MaxValue = maximum, DecimalPlaces = 2, Width = 150 };
      Content = Layout(this, message, m_number);
    }

    public double Value
    {
      get { return m_number.Value; }
      set { m_number.Value = value; }
    }

    /// <summary>
    /// Message, the input control, then OK and Cancel, which close the dialog with true or false.
    /// </summary>
    internal static Control Layout(Dialog<bool> dialog, string message, Control input)
    {
      dialog.DefaultButton = new Button { Text = "OK", Command = new Command((s, e) => dialog.Close(true)) };
      dialog.AbortButton = new Button { Text = "Cancel", Command = new Command((s, e) => dialog.Close(false)) };
      return new StackLayout
      {
        Padding = 10, Spacing = 6,
        Items = { new Label { Text = message }, input, new StackLayout { Orientation = Orientation.Horizontal, Spacing = 6, Items = { dialog.DefaultButton, dialog.AbortButton } } }
      };
    }
  }
}

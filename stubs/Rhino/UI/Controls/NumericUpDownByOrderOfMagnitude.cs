// Stand-in for the CAD host's increment box, a number stepper whose arrows go up and down by factors of ten.
namespace Rhino.UI.Controls
{
  public class NumericUpDownByOrderOfMagnitude : Eto.Forms.NumericStepper
  {
    public NumericUpDownByOrderOfMagnitude() { MinValue = 0; DecimalPlaces = 6; }
    public void SetBaseValue(double value) { Value = value; Increment = value; }
  }
}

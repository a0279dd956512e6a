// Stand-in for the CAD host's integer command-line option value.
namespace Rhino.Input.Custom
{
  public partial class OptionInteger
  {
    public OptionInteger(int initialValue) { CurrentValue = initialValue; }
    public OptionInteger(int initialValue, int lowerLimit, int upperLimit) : this(initialValue) { Lower = lowerLimit; Upper = upperLimit; }
    public int CurrentValue { get; set; }
    internal int Lower = int.MinValue, Upper = int.MaxValue;
  }
}

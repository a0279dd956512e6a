// Stand-in for the CAD host's number command-line option value.
namespace Rhino.Input.Custom
{
  public class OptionDouble : System.IDisposable
  {
    public void Dispose() { }
    public OptionDouble(double initialValue, bool setLowerLimit, double limit) : this(initialValue) { if (setLowerLimit) Lower = limit; else Upper = limit; }
    public OptionDouble(double initialValue) { CurrentValue = initialValue; }
    public OptionDouble(double initialValue, double lowerLimit, double upperLimit) : this(initialValue) { Lower = lowerLimit; Upper = upperLimit; }
    public double CurrentValue { get; set; }
    internal double Lower = double.MinValue, Upper = double.MaxValue;
  }
}

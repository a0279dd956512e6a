// Stand-in for the CAD host's integer option value, one-sided limit.
namespace Rhino.Input.Custom
{
  public partial class OptionInteger
  {
    public OptionInteger(int initialValue, bool setLowerLimit, int limit) : this(initialValue)
    {
      if (setLowerLimit) Lower = limit; else Upper = limit;
    }
  }
}

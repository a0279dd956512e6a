namespace MIROZO.Rhino
{
  /// <summary>A number option of a get-input object, holding its current value.</summary>
  public class DoubleOptionBase { public double CurrentValue; protected DoubleOptionBase(double initial_value) { CurrentValue = initial_value; } }
  /// <summary>An integer option of a get-input object, holding its current value.</summary>
  public class IntegerOptionBase { public int CurrentValue; protected IntegerOptionBase(int initial_value) { CurrentValue = initial_value; } }
  /// <summary>A yes/no option of a get-input object, holding its current value.</summary>
  public class BooleanOptionBase { public bool CurrentValue; protected BooleanOptionBase(bool initial_value) { CurrentValue = initial_value; } }
}

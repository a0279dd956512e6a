// Stand-in for the CAD host's one-call prompts: the answer comes from the host's input queue like any Get* prompt.
using Rhino.Commands;
using Rhino.Input.Custom;
namespace Rhino.Input
{
  public static partial class RhinoGet
  {
    /// <summary>Asks for a whole number in [lowerLimit, upperLimit]; a number outside is refused and asked again. Enter keeps the value.</summary>
    public static Result GetInteger(string prompt, bool acceptNothing, ref int outputNumber, int lowerLimit, int upperLimit)
    {
      var get = new GetNumber();
      get.SetCommandPrompt(prompt);
      get.SetDefaultString(outputNumber.ToString());
      get.AcceptNothing(acceptNothing);
      while (true)
      {
        var result = get.Get();
        if (result == GetResult.Nothing) return Result.Success;
        if (result != GetResult.Number) return get.CommandResult();
        double n = get.Number();
        if (n == System.Math.Floor(n) && n >= lowerLimit && n <= upperLimit)
        {
          outputNumber = (int)n;
          return Result.Success;
        }
        RhinoApp.WriteLine(n < lowerLimit ? "Number must be greater than or equal to " + lowerLimit : n > upperLimit ? "Number must be smaller than or equal to " + upperLimit : "Number must be a whole number");
      }
    }
  }
}

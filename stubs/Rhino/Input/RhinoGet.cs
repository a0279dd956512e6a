// Stand-in for the CAD host's one-call prompts, built on the Get* classes (answers from the host's input queue).
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Input.Custom;
namespace Rhino.Input
{
  public static partial class RhinoGet
  {
    /// <summary>
    /// The doc argument is ignored, so any running get counts, whatever its document.
    /// </summary>
    public static bool InGet(RhinoDoc doc) { return GetBaseClass.Reading > 0; }

    public static Result GetInteger(string prompt, bool acceptNothing, ref int outputNumber)
    {
      var gn = new GetNumber();
      gn.SetCommandPrompt(prompt);
      gn.AcceptNothing(acceptNothing);
      var r = gn.Get();
      // The cast truncates a fractional answer (2.7 gives 2), whereas RhinoCommon's integer prompt
      // refuses it.
      if (r == GetResult.Number) outputNumber = (int)gn.Number();
      return r == GetResult.Number ? Result.Success : r == GetResult.Nothing ? Result.Nothing : Result.Cancel;
    }

    public static Result GetString(string prompt, bool acceptNothing, ref string outputString)
    {
      var gs = new GetString();
      gs.SetCommandPrompt(prompt);
      gs.AcceptNothing(acceptNothing);
      var r = gs.Get();
      if (r == GetResult.String) outputString = gs.StringResult();
      else if (r == GetResult.Nothing) outputString = "";
      return r == GetResult.String || r == GetResult.Nothing ? Result.Success : Result.Cancel;
    }

    public static Result GetOneObject(string prompt, bool acceptNothing, ObjectType filter, out ObjRef rhObject)
    {
      rhObject = null;
      var go = new GetObject();
      go.SetCommandPrompt(prompt ?? "Select object");
      go.AcceptNothing(acceptNothing);
      go.GeometryFilter = filter;
      var r = go.Get();
      if (r == GetResult.Object) rhObject = go.Object(0);
      return go.CommandResult();
    }

    /// <summary>A file name typed at the prompt; null when none is given.</summary>
    public static string GetFileName(GetFileNameMode mode, string defaultName, string title, object parent)
    {
      // The mode and parent are ignored; RhinoCommon shows a file dialog instead of reading a
      // line.
      string name = defaultName;
      return GetString(title, false, ref name) == Result.Success && !string.IsNullOrEmpty(name) ? name : null;
    }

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

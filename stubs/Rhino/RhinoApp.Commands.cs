// Stand-in for the CAD host's scripting: a script is a command name followed by the answers to its prompts (words;
// "_Enter" is Enter). The answers go to the head of the input queue and the host start runs the command. Every script
// handed in is written to the command line; there is no script engine, so one that starts with "!" (cancel, then what
// follows) runs nothing.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Rhino.Commands;
namespace Rhino
{
  public static partial class RhinoApp
  {
    /// <summary>Answers a script handed in, read before standard input.</summary>
    internal static readonly Queue<string> Pending = new Queue<string>();
    /// <summary>The host start's command runner: a command line as typed, and its result.</summary>
    internal static System.Func<string, Result> RunCommandLine;

    public static bool RunScript(string script, bool echo)
    {
      WriteLine("RunScript: " + script);
      var words = Regex.Matches(script ?? "", "\"[^\"]*\"|\\S+").Cast<Match>().Select(m => m.Value.Trim('"')).ToList();
      // "!" cancels the command that is running; between commands there is none.
      if (words.Count == 0 || words[0] == "!" || RunCommandLine == null) return words.Count > 0 && words[0] == "!";
      // The script's answers are its command's alone: what the command leaves unread is dropped.
      var outer = Pending.ToList();
      Pending.Clear();
      foreach (var w in words.Skip(1)) Pending.Enqueue(string.Equals(w, "_Enter", System.StringComparison.OrdinalIgnoreCase) ? "" : w);
      var result = RunCommandLine(words[0]);
      Pending.Clear();
      foreach (var a in outer) Pending.Enqueue(a);
      return result != Result.UnknownCommand;
    }

    public static Result ExecuteCommand(RhinoDoc document, string commandName)
    {
      return RunCommandLine == null ? Result.UnknownCommand : RunCommandLine(commandName);
    }
  }
}

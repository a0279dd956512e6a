// Stand-in for the CAD host's registration of the commands a plug-in creates itself (CreateCommands/RegisterCommand).
using Rhino;
using Rhino.PlugIns;

namespace Host
{
  static partial class Program
  {
    static void RegisterCreated(PlugIn plugIn)
    {
      foreach (var command in plugIn.CreateCommandsForHost())
      {
        if (Commands.ContainsKey(command.EnglishName)) continue;
        Commands.Add(command.EnglishName, command);
        RhinoApp.WriteLine("Command: " + command.EnglishName);
      }
    }
  }
}

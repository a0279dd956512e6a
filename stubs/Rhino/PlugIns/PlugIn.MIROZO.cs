// Stand-in for the CAD host's plug-in command creation and plug-in object members.
using System.Collections.Generic;
using Rhino.Commands;
namespace Rhino.PlugIns
{
  public abstract partial class PlugIn
  {
    internal readonly List<Command> RegisteredCommands = new List<Command>();
    public virtual object GetPlugInObject() { return null; }
    /// <summary>The host calls this after a successful load; the plug-ins' own command classes are found by the host's scan.</summary>
    protected virtual void CreateCommands() { }
    protected bool RegisterCommand(Command command) { command.PlugIn = this; RegisteredCommands.Add(command); return true; }
    internal List<Command> CreateCommandsForHost() { CreateCommands(); return RegisteredCommands; }
  }
}

/*
 * InternalCommand adapts an MRhinoCommand to a RhinoCommon Command: its id and English name are
 * read from the wrapped command, and RunCommand builds a context from the document's runtime
 * serial number and run mode, runs the wrapped command and maps its result to
 * Rhino.Commands.Result. InternalScriptCommand differs only by carrying the ScriptRunner command
 * style.
 */
using System;

using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;

using MIROZO.OpenNURBS;
using MIROZO.Rhino;

internal class InternalCommand : Rhino.Commands.Command
{
  private MRhinoCommand m_rhdn_command;

  public InternalCommand(MRhinoCommand rhdnCommand)
  {
    m_rhdn_command = rhdnCommand;
  }

  public override Guid Id
  {
    get
    {
      // Read from the wrapped command on every access rather than cached.
      Guid id = m_rhdn_command.CommandUUID();
      return id;
    }
  }

  public override string EnglishName
  {
    get
    {
      string name = m_rhdn_command.EnglishCommandName();
      return name;
    }
  }

  protected override Rhino.Commands.Result RunCommand(RhinoDoc doc, Rhino.Commands.RunMode mode)
  {
    // translate from .NET SDK RunMode to MRhinoSDK RunMode
    Rhino.Commands.Result result;
    MRhinoCommandContext context = new MRhinoCommandContext(doc.RuntimeSerialNumber, mode);
    IRhinoCommand.result rc = m_rhdn_command.RunCommand(context);

    // Any value not listed is reported as Success.
    switch (rc)
    {
      case IRhinoCommand.result.success:
        result = Rhino.Commands.Result.Success;
        break;
      case IRhinoCommand.result.cancel:
        result = Rhino.Commands.Result.Cancel;
        break;
      case IRhinoCommand.result.nothing:
        result = Rhino.Commands.Result.Nothing;
        break;
      case IRhinoCommand.result.failure:
        result = Rhino.Commands.Result.Failure;
        break;
      case IRhinoCommand.result.unknown_command:
        result = Rhino.Commands.Result.UnknownCommand;
        break;
      case IRhinoCommand.result.exit_rhino:
        result = Result.ExitRhino;
        break;
      default:
        result = Rhino.Commands.Result.Success;
        break;
    }
    GC.KeepAlive(this);
    return result;
  }
}

/// <summary>
/// The style attribute is the only thing this subclass adds; construction is passed straight to
/// InternalCommand.
/// </summary>
[Rhino.Commands.CommandStyleAttribute(Rhino.Commands.Style.ScriptRunner)]
internal class InternalScriptCommand : InternalCommand
{
  public InternalScriptCommand(MRhinoScriptCommand cmd) : base(cmd)
  {
  }
}

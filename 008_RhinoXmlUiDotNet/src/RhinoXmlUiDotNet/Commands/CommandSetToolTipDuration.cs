/*
 * Rhino command, runnable from scripts, that asks for the tooltip display time in milliseconds and
 * saves the answer to RuiSettings.ToolTipDuration.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.UI;
using Rhino.UI.Controls;

namespace RhinoXmlUiDotNet.Commands
{
  [System.Runtime.InteropServices.Guid("abcfd5e1-f7ab-42b5-b046-205b947604bf")]
  [CommandStyle(Style.ScriptRunner)]
  public class CommandSetToolTipDuration : Command
  {
    static CommandSetToolTipDuration _instance;
    public CommandSetToolTipDuration()
    {
      _instance = this;
    }
    ///<summary>The only instance of this command.</summary>
    public static CommandSetToolTipDuration Instance
    {
      get { return _instance; }
    }
    public override string EnglishName
    {
      get { return "TestSetToolTipDuration"; }
    }
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      int duration = RuiSettings.ToolTipDuration;
      // The current setting is the default that is offered, and the lower limit of 500 rejects any
      // shorter time. `duration` changes only when the user enters a value.
      var rc = RhinoGet.GetInteger(Localization.LocalizeString("Tooltip display duration in milliseconds", 116), true, ref duration, 500, int.MaxValue);
      switch (rc)
      {
        // A cancel is returned as Success, so backing out of the prompt does not count as a failed
        // command. Any other result is returned unchanged.
        case Rhino.Commands.Result.Cancel:
          return Rhino.Commands.Result.Success;
        case Rhino.Commands.Result.Success:
          RuiSettings.ToolTipDuration = duration;
          break;
      }
      return rc;
    }
  }
}

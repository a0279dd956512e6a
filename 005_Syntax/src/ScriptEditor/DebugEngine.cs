using System.Collections.Generic;

namespace ScriptEditor
{
  /// <summary>
  /// State of a debug run: whether the engine reacts to the break-point routines, whether automatic
  /// points break, and the variable records the routines report.
  /// </summary>
  public class DebugEngine
  {
    public bool EngineEnabled { get; set; }
    public bool BreakOnAutoPoints { get; set; }
    public List<string> Cache { get; } = new List<string>();

    public void ClearDebugCache()
    {
      Cache.Clear();
    }
  }
}

using Rhino.Commands;
using Rhino.PlugIns;

namespace Import_OBJ
{
  /// <summary>
  /// The OBJ import plug-in. The host creates it once, which makes it the Instance its options command calls.
  /// The OBJ reader and its options are not part of this project, so the options routine has nothing to show.
  /// </summary>
  public class ImportObjPlugIn : PlugIn
  {
    public ImportObjPlugIn() { Instance = this; }

    public static ImportObjPlugIn Instance { get; private set; }

    /// <summary>Options routine; scripted runs show no dialog. No options exist here, so nothing is done.</summary>
    public Result RunUi(bool scripted, bool showDialog)
    {
      return Result.Nothing;
    }
  }
}

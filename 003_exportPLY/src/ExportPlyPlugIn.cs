using Rhino.Commands;
using Rhino.PlugIns;

namespace export_PLY
{
  /// <summary>
  /// The PLY export plug-in. The host creates it once, which makes it the Instance its options command calls.
  /// The PLY writer and its options are not part of this project, so the options routine has nothing to show.
  /// </summary>
  public class ExportPlyPlugIn : PlugIn
  {
    public ExportPlyPlugIn() { Instance = this; }

    public static ExportPlyPlugIn Instance { get; private set; }

    /// <summary>Options routine. No options exist here, so nothing is done.</summary>
    public Result UI(bool scripted, bool showDialog)
    {
      return Result.Nothing;
    }
  }
}

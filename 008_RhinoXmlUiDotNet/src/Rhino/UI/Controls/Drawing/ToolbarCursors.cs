using System.Windows.Forms;

namespace Rhino.UI.Controls.Drawing
{
  /// <summary>
  /// Cursors shown while a toolbar button is dragged: moving (Shift), copying (Ctrl), linking (Shift+Ctrl) and deleting
  /// (dropped outside any toolbar); the system's cursors stand for them.
  /// </summary>
  static class ToolbarCursors
  {
    public static Cursor Move { get { return Cursors.SizeAll; } }
    public static Cursor Shift { get { return Cursors.SizeAll; } }
    public static Cursor Copy { get { return Cursors.UpArrow; } }
    public static Cursor Ctrl { get { return Cursors.UpArrow; } }
    public static Cursor Link { get { return Cursors.Hand; } }
    public static Cursor ShiftCtrl { get { return Cursors.Hand; } }
    public static Cursor Delete { get { return Cursors.No; } }
  }
}

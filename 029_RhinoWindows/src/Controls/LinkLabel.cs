namespace RhinoWindows.Controls
{
  /// <summary>
  /// WinForms link label used on the host's option pages.
  /// </summary>
  public class LinkLabel : System.Windows.Forms.LinkLabel
  {
  }
}

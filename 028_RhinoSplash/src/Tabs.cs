namespace RhinoSplash
{
  /// <summary>
  /// The splash screen's pages. null_tab means no page is shown.
  /// </summary>
  internal enum Tabs
  {
    null_tab,
    New,
    Recent,
    License
  }
}

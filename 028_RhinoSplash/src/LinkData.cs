namespace RhinoSplash
{
  /// <summary>
  /// One news item: the text shown and the address it opens.
  /// </summary>
  internal class LinkData
  {
    public string Label { get; set; }
    public string Url { get; set; }
  }
}

namespace Rhino.UI
{
  /// <summary>Where one bitmap sits in a collection's strip: its cell index.</summary>
  internal sealed class BitmapItem
  {
    public BitmapItem(int index)
    {
      Index = index;
    }

    public int Index { get; internal set; }
  }
}

using System;

namespace MeshUtilities
{
  /// <summary>
  /// A run of consecutive list positions, grown one position at a time; empty until extended.
  /// </summary>
  class Range
  {
    int _min;
    int _max = -1;

    public bool Empty => _max < _min;
    public int Start => _min;
    public int Length => Empty ? 0 : _max - _min + 1;

    public void Extend(int index)
    {
      if (Empty)
      {
        _min = _max = index;
      }
      else
      {
        _min = Math.Min(_min, index);
        _max = Math.Max(_max, index);
      }
    }
  }
}

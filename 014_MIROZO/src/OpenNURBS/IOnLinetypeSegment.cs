using System;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete]
  public interface IOnLinetypeSegment
  {
    /// <summary>
    /// total length of pattern
    /// </summary>
    double m_length { get; }

    /// <summary>
    /// Each segment is either a drawn line or a space, as listed in eSegType below.
    /// </summary>
    eSegType m_seg_type { get; }

    void Dump(ref OnTextLog arg1);

    public enum eSegType
    {
      stLine,
      stSpace
    };
  }
}

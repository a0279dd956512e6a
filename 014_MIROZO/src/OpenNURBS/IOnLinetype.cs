using System;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete("See Rhino.DocObjects.LineType for equivalent functionality")]
  public interface IOnLinetype : IOnObject
  {
    /// <summary>
    /// Index, id and name are read-only properties. Index and name also have method forms below.
    /// </summary>
    int m_linetype_index { get; }

    Guid m_linetype_id { get; }

    string m_linetype_name { get; }

    /// <summary>
    /// Gets the user text description of the linetype.
    /// </summary>
    string LinetypeName();

    /// <summary>
    /// LinetypeIndex is the method form of m_linetype_index.
    /// </summary>
    int LinetypeIndex();

    /// <summary>
    /// Gets the total pattern length. 
    /// </summary>
    double PatternLength();

    /// <summary>
    /// Gets the number of lines and spaces that make up the pattern.
    /// </summary>
    int SegmentCount();

    /// <summary>
    /// Gets the specified segment.
    /// </summary>
    /// <returns>Returns null if index is not in the range containing the number of segments.</returns>
    OnLinetypeSegment Segment(int index);

    /// <summary>
    /// Gets all linetype segments. 
    /// </summary>
    IArrayOnLinetypeSegment Segments();
  }
}

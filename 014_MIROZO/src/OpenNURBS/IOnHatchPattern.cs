/*
 * Declares read-only access to a hatch pattern's fill type, name, description, index and Guid id.
 * Its hatch lines can be read one at a time by index or all together through m_lines.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public interface IOnHatchPattern : IOnObject
  {
    /// <summary>
    /// ftLast is 3, the value after ftGradient.
    /// </summary>
    enum eFillType : int { ftSolid = 0, ftLines = 1, ftGradient = 2, ftLast = 3 };

    IOnHatchPattern.eFillType FillType();

    void GetName( ref string @string );

    string Name();

    void GetDescription( ref string @string );
    
    string Description();

    int Index();

    int m_hatchpattern_index { get; }

    string m_hatchpattern_name { get; }

    Guid m_hatchpattern_id { get; }

    int HatchLineCount();

    IOnHatchLine HatchLine(int index);

    IOnHatchPattern.eFillType m_type { get; }

    string m_description { get; }

    IArrayOnHatchLine m_lines { get; }
  }
}

/*
 * Declares read-only access to one hatch line: its angle, 2D base point, 2D offset and dash
 * lengths, with validation, dumping to a text log and writing to an archive.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public interface IOnHatchLine
    {
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);

    void Dump(ref OnTextLog arg1);
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    double Angle();

    On2dPoint Base();

    On2dVector Offset();

    int DashCount();

    double Dash(int index);

    /// <summary>
    /// GetLineData returns all four values at once through ref arguments, so each caller variable
    /// must be assigned before the call.
    /// </summary>
    void GetLineData(ref double angle, ref On2dPoint @base, ref On2dVector offset, ref Arraydouble dashes);

    double GetPatternLength();

    double m_angle { get; }

    IOn2dPoint m_base { get; }

    IOn2dVector m_offset { get; }

    IArraydouble m_dashes { get; }
  }
}

/*
 * Declares read-only access to a hatch loop's curve and loop type, plus validation, a text dump
 * and archive writing.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public interface IOnHatchLoop
    {
    /// <summary>
    /// Type returns a member of this nested enum rather than a plain int.
    /// </summary>
    enum eLoopType : int { ltOuter = 0, ltInner = 1 };

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);

    void Dump(ref OnTextLog arg1);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    IOnCurve Curve();

    IOnHatchLoop.eLoopType Type();
  }
}

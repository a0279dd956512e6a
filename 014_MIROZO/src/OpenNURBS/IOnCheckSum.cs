using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete with no message, so callers are warned without being told of a replacement.
  /// </summary>
  [Obsolete]
  public interface IOnCheckSum
  {
    /// <returns>
    ///  file size (read only)
    /// </returns>
    uint m_size { get; }

    /// <returns>
    ///   file leard write time  (read only)
    /// </returns>
    long m_time { get; }

    /// <returns>
    ///   crc calulated from file contents)  (read only)
    /// </returns>
    [System.Runtime.CompilerServices.IndexerName("m_crc")]
    uint this[int index1] { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSet();
    [return: MarshalAs(UnmanagedType.U1)]
    bool CheckFile(String filename);

    /// <summary>
    /// bSkipTimeCheck is also marshalled as one byte, the same as the return value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CheckFile(String filename,
                   [MarshalAs(UnmanagedType.U1)] bool bSkipTimeCheck);

    [return: MarshalAs(UnmanagedType.U1)]
    bool CheckFile(OnFileHandle fp);

    [return: MarshalAs(UnmanagedType.U1)]
    bool CheckFile(OnFileHandle fp,
                   [MarshalAs(UnmanagedType.U1)] bool bSkipTimeCheck);

    /// <summary>
    /// The archive is passed by ref with In and Out, so the callee may replace the caller's
    /// reference.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write([In, Out]ref OnBinaryArchive arg1);
  }
}

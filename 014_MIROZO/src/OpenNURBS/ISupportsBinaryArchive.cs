/*
 * Declares an obsolete contract for objects that write themselves to and read themselves from an
 * OnBinaryArchive, each member reporting success as a bool.
 */
using System;
using System.Runtime.InteropServices;

////////////////////////////////////////////////////////////////
// BINARY ARCHIVE
//        
////////////////////////////////////////////////////////////////
namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface ISupportsBinaryArchive
  {
    bool ShouldWrite
    {
      // U1 marshals the bool as a single byte rather than the default four-byte Win32 BOOL.
      [return: MarshalAs(UnmanagedType.U1)]
      get;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(OnBinaryArchive archive);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Read(OnBinaryArchive archive);
  }
}

using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  /// <summary>
  /// Implementations return a one-byte boolean, so native callers read the answer as a single byte
  /// rather than four.
  /// </summary>
  [Obsolete("See Rhino.Display.DisplayConduit for equivalent functionality")]
  public interface ISupportChannels
  {
    /// <summary>
    /// Defines conduits that support a specific display channel.
    /// </summary>
    /// <param name="ch">cf. Rhino::Display. Channel definition (ex: chRetainedObjectsChannel)</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Supports(uint ch);
  }
}

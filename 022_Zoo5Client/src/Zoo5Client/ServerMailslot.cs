using System;
using System.Text;

namespace Zoo5Client
{
  /// <summary>
  /// A mailslot of this computer (\\.\mailslot\name) that the licence manager reads its messages from.
  /// </summary>
  public class ServerMailslot
  {
    IntPtr _handle = NativeMethods.INVALID_HANDLE_VALUE;

    public string Name { get; private set; }

    /// <summary>
    /// False when the mailslot cannot be created (another process holds it).
    /// </summary>
    public bool Open(string name)
    {
      if (IsOpen())
        return true;
      Name = name;
      _handle = NativeMethods.CreateMailslot(@"\\.\mailslot\" + name, 0, 0, IntPtr.Zero);
      return IsOpen();
    }

    public bool IsOpen()
    {
      return _handle != NativeMethods.INVALID_HANDLE_VALUE;
    }

    public int MessageCount()
    {
      uint maxSize, nextSize, count, timeout;
      if (!IsOpen() || !NativeMethods.GetMailslotInfo(_handle, out maxSize, out nextSize, out count, out timeout))
        return 0;
      return (int)count;
    }

    /// <summary>
    /// The size of the next message in bytes; 0 when there is none.
    /// </summary>
    public int MessageSize()
    {
      uint maxSize, nextSize, count, timeout;
      if (!IsOpen() || !NativeMethods.GetMailslotInfo(_handle, out maxSize, out nextSize, out count, out timeout) || NativeMethods.MAILSLOT_NO_MESSAGE == nextSize)
        return 0;
      return (int)nextSize;
    }

    public bool Read(int size, out string message)
    {
      message = null;
      var buffer = new byte[size];
      uint read;
      if (!IsOpen() || !NativeMethods.ReadFile(_handle, buffer, (uint)size, out read, IntPtr.Zero))
        return false;
      message = Encoding.Default.GetString(buffer, 0, (int)read).TrimEnd('\0');
      return true;
    }
  }
}

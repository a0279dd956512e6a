using System;
using System.Text;

namespace Zoo5Client
{
  /// <summary>
  /// A mailslot on a computer, or on every computer of the domain ("*"), that one writes messages to.
  /// </summary>
  public class ClientMailslot : IDisposable
  {
    IntPtr _handle = NativeMethods.INVALID_HANDLE_VALUE;

    public bool Open(string computerName, string name)
    {
      Close();
      _handle = NativeMethods.CreateFile(@"\\" + computerName + @"\mailslot\" + name, NativeMethods.GENERIC_WRITE, NativeMethods.FILE_SHARE_READ,
        IntPtr.Zero, NativeMethods.OPEN_EXISTING, NativeMethods.FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
      return _handle != NativeMethods.INVALID_HANDLE_VALUE;
    }

    public bool Write(string message)
    {
      var bytes = Encoding.Default.GetBytes(message);
      uint written;
      return _handle != NativeMethods.INVALID_HANDLE_VALUE && NativeMethods.WriteFile(_handle, bytes, (uint)bytes.Length, out written, IntPtr.Zero) && written == bytes.Length;
    }

    public void Dispose()
    {
      Close();
      GC.SuppressFinalize(this);
    }

    ~ClientMailslot()
    {
      Close();
    }

    void Close()
    {
      if (_handle != NativeMethods.INVALID_HANDLE_VALUE)
        NativeMethods.CloseHandle(_handle);
      _handle = NativeMethods.INVALID_HANDLE_VALUE;
    }
  }
}

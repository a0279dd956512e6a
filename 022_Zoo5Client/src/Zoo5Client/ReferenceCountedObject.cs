using System.Runtime.InteropServices;

namespace Zoo5Client
{
  /// <summary>
  /// Base of the server's COM objects: each one keeps the local server running while it lives.
  /// </summary>
  [ComVisible(false)]
  public class ReferenceCountedObject
  {
    public ReferenceCountedObject()
    {
      ComServer.Instance.Lock();
    }

    ~ReferenceCountedObject()
    {
      ComServer.Instance.Unlock();
    }
  }
}

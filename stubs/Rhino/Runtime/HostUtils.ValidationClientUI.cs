// Stand-in for the CAD host's HostUtils: this computer's name and an id that stays the same for it.
using System;
using System.Security.Cryptography;
using System.Text;
namespace Rhino.Runtime
{
  public static partial class HostUtils
  {
    public static string DeviceName { get { return Environment.MachineName; } }

    public static Guid DeviceId
    {
      get { using (var md5 = MD5.Create()) return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))); }
    }
  }
}

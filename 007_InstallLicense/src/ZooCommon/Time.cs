using System;
using System.Net;
using System.Net.Sockets;

namespace ZooCommon
{
  /// <summary>
  /// Network time, so that licence dates do not rest on the machine clock, which a user can set back.
  /// </summary>
  public static class Time
  {
    /// <summary>The time server: the setting (environment variable) TELTERA_NTP_SERVER, else the public pool.</summary>
    public static string NtpServer
    {
      get { return Environment.GetEnvironmentVariable("TELTERA_NTP_SERVER") ?? "pool.ntp.org"; }
    }

    /// <summary>
    /// The time server's UTC time (one SNTP request, 3 s at most). When no server answers the time cannot
    /// be known, and the answer is DateTime.MaxValue: every time-limited licence check then refuses (no
    /// grace period, no evaluation, validation due now), and the machine clock moves no licence date.
    /// </summary>
    public static DateTime NtpDateTimeNow()
    {
      try
      {
        var request = new byte[48];
        request[0] = 0x1B; // version 3, client mode
        using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
        {
          socket.ReceiveTimeout = 3000;
          socket.Connect(new IPEndPoint(Dns.GetHostAddresses(NtpServer)[0], 123));
          socket.Send(request);
          var reply = new byte[48];
          if (socket.Receive(reply) < 48)
            return DateTime.MaxValue;
          // Transmit timestamp: seconds and fraction since 1900, big-endian, at byte 40.
          ulong seconds = (ulong)reply[40] << 24 | (ulong)reply[41] << 16 | (ulong)reply[42] << 8 | reply[43];
          ulong fraction = (ulong)reply[44] << 24 | (ulong)reply[45] << 16 | (ulong)reply[46] << 8 | reply[47];
          return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(seconds * 1000 + fraction * 1000 / 0x100000000UL);
        }
      }
      catch (SocketException)
      {
        return DateTime.MaxValue;
      }
      catch (ArgumentException)
      {
        return DateTime.MaxValue;
      }
    }
  }
}

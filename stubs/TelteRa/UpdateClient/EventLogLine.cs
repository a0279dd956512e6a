// Stands in for the update client's record of one service event log line.
using System;

namespace TelteRaUpdateClient
{
  public class EventLogLine
  {
    public DateTime UtcDate { get; set; }
    public Guid HostId { get; set; }
    public Guid UserId { get; set; }
    public string UserEmail { get; set; }
    public LogLevel LogLevel { get; set; }
    public Version ServiceVersion { get; set; }
    public string Message { get; set; }
  }
}

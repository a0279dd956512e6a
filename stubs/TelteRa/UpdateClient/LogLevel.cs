// Stands in for the update client's log levels of service event log lines.
namespace TelteRaUpdateClient
{
  public enum LogLevel
  {
    Unknown,
    Debug,
    Success,
    Warning,
    Error,
    Exception
  }
}

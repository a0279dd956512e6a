// Stands in for the update client's list of event log lines.
using System.Collections.Generic;

namespace TelteRaUpdateClient
{
  public class EventLogCollection : List<EventLogLine>
  {
  }
}

// Stands in for the update client's caller identity (the signed-in user of the calling program).
using System;

namespace TelteRaUpdateClient
{
  public class CallerId
  {
    public string UserEmail { get; set; }
    public Guid UserId { get; set; }
  }
}

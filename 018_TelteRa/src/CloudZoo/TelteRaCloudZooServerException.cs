using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelteRa.CloudZoo
{
  /// <summary>The lease server refused a request; the message is the server's.</summary>
  public class TelteRaCloudZooServerException : Exception
  {
    TelteRaCloudZooServerException(string message) : base(message) { }

    /// <summary>Reads an error answer ({"Message": …}); other text is the message as it is.</summary>
    public static TelteRaCloudZooServerException FromRawResponse(string response)
    {
      try
      {
        return new TelteRaCloudZooServerException((string)JObject.Parse(response)["Message"] ?? response);
      }
      catch (JsonException)
      {
        return new TelteRaCloudZooServerException(response);
      }
    }
  }
}

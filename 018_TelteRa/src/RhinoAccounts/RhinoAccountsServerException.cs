using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelteRa.RhinoAccounts
{
  /// <summary>The account server refused a request; the message is the server's error.</summary>
  public class RhinoAccountsServerException : RhinoAccountsException
  {
    public string Error { get; private set; }

    RhinoAccountsServerException(string error, string message) : base(message) { Error = error; }

    /// <summary>Reads an OAuth2 error answer ({"error": …, "error_description": …}); other text is the message as it is.</summary>
    public static RhinoAccountsServerException FromRawResponse(string response)
    {
      try
      {
        var json = JObject.Parse(response);
        var error = (string)json["error"];
        return new RhinoAccountsServerException(error, (string)json["error_description"] ?? error ?? response);
      }
      catch (JsonException)
      {
        return new RhinoAccountsServerException(null, response);
      }
    }
  }
}

using System;
using Newtonsoft.Json;

namespace TelteRa
{
  /// <summary>What is kept of an exception in shared state: its type and message.</summary>
  public class ExceptionInfo
  {
    [JsonProperty] public string Type { get; private set; }
    [JsonProperty] public string Message { get; private set; }

    [JsonConstructor]
    ExceptionInfo() { }

    public ExceptionInfo(Exception exception)
    {
      Type = exception.GetType().FullName;
      Message = exception.Message;
    }

    public override string ToString() { return Type + ": " + Message; }
  }
}

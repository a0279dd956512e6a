// Stands in for the crash-reporting client (Mindscape.Raygun4Net, not served): it sends nothing; each report is
// written to the console as "[raygun] <application version> <user>: <exception type>: <message>".
using System;

namespace Mindscape.Raygun4Net
{
  public class RaygunClient
  {
    readonly string m_api_key;

    public RaygunClient(string apiKey)
    {
      m_api_key = apiKey;
    }

    public string ApplicationVersion { get; set; }

    public string User { get; set; }

    public void Send(Exception exception)
    {
      Console.WriteLine("[raygun] {0} {1}: {2}: {3}", ApplicationVersion, User, exception.GetType().FullName, exception.Message);
    }
  }
}

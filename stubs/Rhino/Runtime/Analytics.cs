// Stand-in for the CAD host's usage tracker: it sends nothing.
namespace Rhino.Runtime
{
  public class Analytics
  {
    public Analytics(string trackingId, string applicationName, string platform, string build, string version)
    {
    }

    public void Send(string category, string action, string label, uint value)
    {
    }
  }
}

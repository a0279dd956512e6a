// Stand-in for the CAD host's modelling aid settings, kept in memory.
namespace Rhino.ApplicationSettings
{
  public static class ModelAidSettings
  {
    public static bool Osnap { get; set; }
    public static OsnapModes OsnapModes { get; set; }
  }
}

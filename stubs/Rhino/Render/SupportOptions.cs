// Stand-in for the CAD host's render options: the sun panel's time-label formats (0-3), kept for the session.
namespace Rhino.Render
{
  public static class SupportOptions
  {
    static int g_label_format_loc, g_label_format_utc;
    public static int LabelFormatLoc() { return g_label_format_loc; }
    public static void SetLabelFormatLoc(int format) { g_label_format_loc = format; RhinoApp.OnRdkGlobalSettingsChanged(); }
    public static int LabelFormatUtc() { return g_label_format_utc; }
    public static void SetLabelFormatUtc(int format) { g_label_format_utc = format; RhinoApp.OnRdkGlobalSettingsChanged(); }
  }
}

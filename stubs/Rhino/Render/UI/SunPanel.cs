// Stand-in for the CAD host's Sun panel: the sun sections (options, skylight, position, date and time, location) over
// the document's sun.
using System;
namespace Rhino.Render.UI
{
  [System.Runtime.InteropServices.Guid("2F9B4E61-7C3A-4D58-A1E2-5B6C7D8E9F01")]
  public class SunPanel : RdkPanel
  {
    public static Guid Id => typeof(SunPanel).GUID;
    public SunPanel(uint documentSerialNumber) : base(documentSerialNumber, new Guid("F58A538D-8A64-40F3-B29B-8B42A2B3633F"),
      new Guid("45C51524-99C5-433F-9DC9-25D471A3D8C6"), new Guid("79CCF58B-FC81-4030-B944-FB08D72532E7"), new Guid("32BB6935-0762-4022-AE7B-0AA75B8C4B80"),
      new Guid("169DFECC-54E8-434C-B151-D78D7013E0A2"), new Guid("0339F4CF-EBFA-4DC6-B8DF-37ACB6DD7404")) { }
  }
}

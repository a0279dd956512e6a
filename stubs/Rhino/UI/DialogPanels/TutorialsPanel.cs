// Stand-in for the CAD host's Tutorials panel: its id, registered by the host stand-in at start.
using System;
namespace Rhino.UI.DialogPanels
{
  [System.Runtime.InteropServices.Guid("7F3B2C54-8E1A-4B5D-9C0F-2A6D4E8B1C93")]
  public class TutorialsPanel : Eto.Forms.Panel
  {
    public static Guid Id => typeof(TutorialsPanel).GUID;
  }
}

using System;
using Eto.Forms;
using Rhino.UI;

namespace Commands.UI.MeshRepair
{
  /// <summary>
  /// The Mesh Repair panel that MeshRepairCommand registers, opens and closes; the panel id is the
  /// class's Guid attribute.
  /// </summary>
  [System.Runtime.InteropServices.Guid("A1D0E0B3-2C43-4B8F-9E55-3E6D2B1F7C40")]
  public class MeshRepairPanel : Panel
  {
    public static Guid PanelId => typeof(MeshRepairPanel).GUID;

    public MeshRepairPanel()
    {
      Content = new Label { Text = Localization.LocalizeString("Mesh Repair", 709) };
    }
  }
}

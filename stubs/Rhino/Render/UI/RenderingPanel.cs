// Stand-in for the CAD host's Rendering panel: the render-settings sections (resolution and quality, background,
// lighting, wireframe, dithering) over the document's render settings, sun and active view.
using System;
namespace Rhino.Render.UI
{
  [System.Runtime.InteropServices.Guid("2F9B4E61-7C3A-4D58-A1E2-5B6C7D8E9F02")]
  public class RenderingPanel : RdkPanel
  {
    public static Guid Id => typeof(RenderingPanel).GUID;
    public RenderingPanel(uint documentSerialNumber) : base(documentSerialNumber, new Guid("C8C2F18E-4C7B-423B-9786-8BE8B59CD0F5"),
      new Guid("C3CF2B4A-5F0F-499E-8E95-364F8767B8DA"), new Guid("A0362ACB-C595-4501-A762-82E74A994ABA"), new Guid("B72F1B11-B24B-419D-BAB5-F8678CA0B99A"),
      new Guid("11E23F27-6D72-43E0-900C-1DDAF5F072DF"), new Guid("5CC91669-FD25-4898-8245-89EF0DE98FCE")) { }
  }
}

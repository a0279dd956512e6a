// Stand-in for the CAD host's texture editor, for its dot texture: the dot-texture sections (dot style, appearance,
// sampler) over the textures selected in the editor.
using System;
namespace Rhino.Render.UI
{
  [System.Runtime.InteropServices.Guid("2F9B4E61-7C3A-4D58-A1E2-5B6C7D8E9F03")]
  public class TexturePanel : RdkPanel
  {
    public static Guid Id => typeof(TexturePanel).GUID;
    public TexturePanel(uint documentSerialNumber) : base(documentSerialNumber, new Guid("F5098538-24C6-4524-9567-4CCE28E5CB06"),
      new Guid("918478f2-e959-406a-b301-ce9832cbfe58"), new Guid("7E37BBDC-851F-4C0D-88F4-A091EDEF5409"), new Guid("f11fb93f-c1b6-4f9e-96ca-b4619dd28193")) { }
  }
}

// Stand-in for the CAD host's render content style flags.
using System;
namespace Rhino.Render
{
  [Flags]
  public enum RenderContentStyles
  {
    None = 0,
    TextureSummary = 0x1,
    LocalTextureMapping = 0x2,
  }
}

/*
 * Picks which faces a tessellation targets, by their number of sides.
 */
using Rhino.PrivateMeshCommands;

namespace Rhino.PrivateMeshCommands.MeshTypes
{
  enum TessellationApplyTo
  {
    /// <summary>
    /// Without HelpInfo, HelpValues describes this as "All faces tessellation apply to".
    /// </summary>
    AllFaces = 0,
    [HelpInfo("All except triangles")]
    QuadsAndMore = 1,
    [HelpInfo("All except triangles and quads")]
    PentaAndMore = 2,
    [HelpInfo("Triangles only")]
    Tris = 9,
    [HelpInfo("Quads only")]
    Quads = 16,
  }
}

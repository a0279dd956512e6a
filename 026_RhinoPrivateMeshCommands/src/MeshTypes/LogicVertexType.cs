using Rhino.PrivateMeshCommands;
using Rhino.PrivateMeshCommands.Operations.Utils;

namespace Rhino.PrivateMeshCommands.MeshTypes
{
  /// <summary>
  /// The values behave as overlapping bit patterns, not as a plain list. Composite members rely on
  /// OR-ing the base values.
  /// </summary>
  enum LogicVertexType : byte
  {
    /// <summary>
    /// Special value only used if no element is found.
    /// </summary>
    [HelpInfo("Special value only used if no element is found.")]
    Undefined = 0,
    /// <summary>
    /// No face and no edge is attached to this point.
    /// </summary>
    [HelpInfo("No face and no edge is attached to this point.")]
    Lonely = 14,
    /// <summary>
    /// This vertex is neighbored by a fan of faces, forming a disk.
    /// </summary>
    [HelpInfo("This vertex is neighbored by a fan of faces, forming a disk.")]
    Inner = 1,
    /// <summary>
    /// This vertex belongs to a surface.
    /// </summary>
    [HelpInfo("This vertex belongs to the surface.")]
    Smooth = 128,
    /// <summary>
    /// This vertex tends to a spline if possible.
    /// </summary>
    [HelpInfo("This vertex tends to a spline if possible.")]
    Crease = 32,
    /// <summary>
    /// This vertex belongs to a crease ridge, but is not the crease ridge definer.
    /// </summary>
    [HelpInfo("This vertex belongs to a crease ridge, but is not the crease ridge definer.")]
    SilentForCrease = 64,
    /// <summary>
    /// This vertex is naked, so it has two naked edges entering.
    /// </summary>
    [HelpInfo("This vertex is naked, so it has two naked edges entering.")]
    Naked = 3,
    /// <summary>
    /// This vertex is an exception, as a disk cannot be applied onto it without piercing it.
    /// </summary>
    [HelpInfo("This vertex is an exception, as a disk cannot be applied onto it without piercing it.")]
    WedgeV = 7,
    /// <summary>
    /// Naked and tending to a spline.
    /// </summary>
    [HelpInfo("Naked and tending to a spline.")]
    NakedCrease = Crease | Naked,
    /// <summary>
    /// Although on the border of the surface, this vertex is fixed.
    /// </summary>
    [HelpInfo("Although on the border of the surface, this vertex is fixed.")]
    NakedFixed = Fixed | Naked,
    /// <summary>
    /// This vertex belongs to several surfaces so it is fixed.
    /// </summary>
    [HelpInfo("This vertex belongs to several surfaces so it is fixed.")]
    ManifoldEFixed = ManifoldE | Fixed,
    /// <summary>
    /// This vertex is an exception, as several faces join in this vertex, but they come from different surfaces.
    /// </summary>
    [HelpInfo("This vertex is an exception, as several faces join in this vertex, but the come from different surfaces.")]
    ManifoldE = 15,
    /// <summary>
    /// This vertex will not move.
    /// </summary>
    [HelpInfo("This vertex does not move.")]
    Fixed = 16,
    /// <summary>
    /// The lonely is invisible to the surface, because it floats alone.
    /// </summary>
    [HelpInfo("This vertex will not move because it floats alone. This is usually invisible.")]
    LonelyFixed = Lonely | Fixed,
    /// <summary>
    /// This vertex is part of a collapsed surface so it is fixed.
    /// </summary>
    [HelpInfo("This vertex is part of a collapsed surface so it is fixed.")]
    WedgeVFixed = WedgeV | Fixed,
    /// <summary>
    /// Although inner, this vertex is fixed. Unwelded (3+) control points determine this.
    /// </summary>
    [HelpInfo("Although inner, this vertex is fixed. Unwelded (3+) control points determine this.")]
    InnerFixed = Inner | Fixed,
    /// <summary>
    /// A crease with two spline edges runs across this vertex. 2 control points do this.
    /// </summary>
    [HelpInfo("A crease with two spline edges runs across this vertex. 2 control points do this.")]
    InnerTwoCrease = Inner | Crease,
    /// <summary>
    /// This is a vertex that belongs to a surface. This is the standard type of vertex.
    /// </summary>
    [HelpInfo("This is a vertex that belongs to a surface. This is the standard type of vertex.")]
    InnerSmooth = Inner | Smooth
  }
}

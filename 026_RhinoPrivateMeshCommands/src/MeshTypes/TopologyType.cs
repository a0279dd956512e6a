using System;

namespace Rhino.PrivateMeshCommands.MeshTypes
{
  /// <summary>
  /// Because of the Flags attribute, combinations are meaningful. Invalid is 0, so testing it with
  /// HasFlag is always true.
  /// </summary>
  [Flags]
  enum TopologyType
  {
    /// <summary>
    /// Not valid and closed, not a valid topological piece of mesh.
    /// </summary>
    Invalid = 0,
    /// <summary>
    /// A valid and closed mesh. Implicits: <see cref="Manyfold"/> is not set.
    /// </summary>
    Valid = 1,
    /// <summary>
    /// An open mesh.
    /// </summary>
    Open = 2,
    /// <summary>
    /// Implicits: <see cref="Valid"/> is not set. A multiple-connected ("manyfold") mesh.
    /// </summary>
    Manyfold = 4,
    /// <summary>
    /// A valid mesh with open borders.
    /// </summary>
    ValidOpen = Valid | Open,
    /// <summary>
    /// A valid mesh without open borders.
    /// </summary>
    ValidClosed = Valid,
  }
}

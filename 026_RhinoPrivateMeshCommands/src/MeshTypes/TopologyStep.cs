/*
 * Stages numbered 0 to 7. They have no HelpInfo, so HelpValues generates their help text from the
 * names.
 */
namespace Rhino.PrivateMeshCommands.MeshTypes
{
  enum TopologyStep
  {
    None = 0,
    WeldVertices = 1,
    BufferFaces = 2,
    Edges = 3,
    EdgeEndsWeldedQuestion = 4,
    Faces = 5,
    Full = 6,
    FullAndSortedEdges = 7,
  }
}

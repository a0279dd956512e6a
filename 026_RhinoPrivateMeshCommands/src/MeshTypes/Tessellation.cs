/*
 * Lists the ways targeted faces can be split into triangles or quads. When HelpValues builds help
 * for this enum, each HelpInfo text becomes the description.
 */
using Rhino.PrivateMeshCommands;

namespace Rhino.PrivateMeshCommands.MeshTypes
{
  enum Tessellation
  {
    [HelpInfo("No insertions at the targeted faces")]
    Skip = 0,
    [HelpInfo("Use the best combination available today")]
    Best = 1,
    /// <summary>
    /// Since no NewTitle is given, HelpValues sets it to "Triangle Fan" by running UnCamelCase with
    /// capitalized set.
    /// </summary>
    [HelpInfo("A fan of triangles, with an addition center point")]
    TriangleFan = 2,
    [HelpInfo("A series of triangles, all pointing towards vertex zero")]
    TriangleHand = 3,
    [HelpInfo("Triangles start from vertex 0 and follow in rectangular way")]
    TriangleKnit = 4,
    [HelpInfo("Triangles start from vertex 0 and alternate")]
    TriangleZigzag = 5,
    [HelpInfo("Lays quads except in last segment if it is odd")]
    QuadStitch = 6,
    [HelpInfo("Adds a central point and positions quads every two edges")]
    QuadFan = 7,
  }
}

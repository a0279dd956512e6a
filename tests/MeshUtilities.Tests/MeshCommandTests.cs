// The mesh commands of 011 run through the host start (stubs/Host: plug-in loading, command dispatch, document file)
// on small documents made here; the resulting meshes are read from the host's document.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Xunit;

/// <summary>
/// Each test runs the host in-process through Run with the mesh plug-in and a document, then reads
/// the result from the active document through Meshes and Has.
/// </summary>
public class MeshCommandTests
{
  // 2x2 quad grid in z = 0 (faces 0..3; edges 1 and 7 form the inner line x = 1), and two unit quads one apart.
  const string Grid = "mesh\nv 0 0 0\nv 1 0 0\nv 2 0 0\nv 0 1 0\nv 1 1 0\nv 2 1 0\nv 0 2 0\nv 1 2 0\nv 2 2 0\nf 0 1 4 3\nf 1 2 5 4\nf 3 4 7 6\nf 4 5 8 7\n";
  /// <summary>
  /// Two separate mesh objects of one unit quad each; each one's vertex indices start again at 0.
  /// </summary>
  const string TwoQuads = "mesh\nv 0 0 0\nv 1 0 0\nv 1 1 0\nv 0 1 0\nf 0 1 2 3\nmesh\nv 2 0 0\nv 3 0 0\nv 3 1 0\nv 2 1 0\nf 0 1 2 3\n";

  /// <summary>
  /// The document goes to a temporary file that is deleted after the run; console in and out are
  /// swapped and restored in finally.
  /// </summary>
  static string Run(string doc, string input)
  {
    var path = Path.GetTempFileName();
    File.WriteAllText(path, doc);
    var output = new StringWriter();
    TextReader oldIn = Console.In;
    TextWriter oldOut = Console.Out;
    Console.SetIn(new StringReader(input));
    Console.SetOut(output);
    try
    {
      var main = Type.GetType("Host.Program, Host", true).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
      // The plug-in path comes first, then --doc and the document.
      main.Invoke(null, new object[] { new[] { typeof(MeshUtilities.MeshUtilitiesPlugIn).Assembly.Location, "--doc", path } });
    }
    finally
    {
      Console.SetIn(oldIn);
      Console.SetOut(oldOut);
      File.Delete(path);
    }
    return output.ToString();
  }

  /// <summary>
  /// Mesh objects in the order the document holds them, so [0] is the first mesh of the file.
  /// </summary>
  static Mesh[] Meshes() => RhinoDoc.ActiveDoc.Objects.OfType<MeshObject>().Select(o => o.MeshGeometry).ToArray();
  /// <summary>
  /// A vertex counts as present within 1e-6 of the point.
  /// </summary>
  static bool Has(Mesh m, double x, double y, double z) => m.Vertices.Any(v => ((Point3d)v).DistanceTo(new Point3d(x, y, z)) < 1e-6);

  [Fact]
  public void DuplicateFacesCopiesPickedFaces()
  {
    // Picks are object:item, with f for a face, e for an edge and t for a vertex.
    Assert.Contains("DuplicateFaces result: Success", Run(Grid, "DuplicateFaces\n0:f0 0:f3\n"));
    var copy = Meshes()[1];
    // Faces 0 and 3 share only vertex 4, so the copy holds 4+4-1 = 7 vertices and 2 faces.
    Assert.Equal(new[] { 7, 2 }, new[] { copy.Vertices.Count, copy.Faces.Count });
    Assert.True(Has(copy, 2, 2, 0) && !Has(copy, 2, 0, 0));
  }

  [Fact]
  public void SubdivideFaceSplitsFaceAndNeighbours()
  {
    Run(Grid, "SubdivideFace\n0:f0\n");
    var m = Meshes()[0];
    // Grid starts with 9 vertices and 4 faces, so the split adds 5 vertices and 7 faces.
    Assert.Equal(new[] { 14, 11 }, new[] { m.Vertices.Count, m.Faces.Count });
    Assert.True(Has(m, 0.5, 0.5, 0) && Has(m, 1, 0.5, 0));
  }

  [Fact]
  public void RetopoSelectMakesNewVerticesSnapToReference()
  {
    // The second mesh, a large quad at z = 1, is chosen as reference by its index 1.
    Run(Grid + "mesh\nv -5 -5 1\nv 5 -5 1\nv 5 5 1\nv -5 5 1\nf 0 1 2 3\n", "RetopoSelect\n1\nSubdivideFace\n0:f0\n");
    var m = Meshes()[0];
    // The new centre of face 0 lands at z = 1, while the old vertex (1,1) stays at z = 0.
    Assert.True(Has(m, 0.5, 0.5, 1) && Has(m, 1, 1, 0));
  }

  [Fact]
  public void StitchMovesVertexOntoSecond()
  {
    Run(Grid, "Stitch\n0:t2\n0:t5\n");
    var m = Meshes()[0];
    // Vertex 2 is merged into vertex 5: 8 vertices remain and the face that held both becomes a
    // triangle.
    Assert.Equal(new[] { 8, 4, 1 }, new[] { m.Vertices.Count, m.Faces.Count, m.Faces.Count(f => f.IsTriangle) });
    Assert.False(Has(m, 2, 0, 0));
  }

  [Fact]
  public void StitchJoinsEdgesOfTwoObjects()
  {
    Run(TwoQuads, "Stitch\n0:e1\n1:e3\n");
    var m = Meshes().Single();
    // 8 vertices less the two merged pairs give 6, in one mesh.
    Assert.Equal(new[] { 6, 2 }, new[] { m.Vertices.Count, m.Faces.Count });
  }

  [Fact]
  public void StitchClosesNotchOfChainsSharingAVertex()
  {
    // Two triangles meet at vertex 0; their naked edges 2-0 and 0-3 are stitched together.
    Assert.Contains("Stitch result: Success", Run("mesh\nv 0 0 0\nv 2 0 0\nv 2 1 0\nv 1 2 0\nv 0 2 0\nf 0 1 2\nf 0 3 4\n", "Stitch\n0:e2\n0:e3\n"));
    // The notch closes by merging, so 5 vertices become 4.
    Assert.Equal(4, Meshes()[0].Vertices.Count);
  }

  [Fact]
  public void BridgeOnEnterAddsStripBetweenChains()
  {
    // Segments=2 and then an empty line, which adds the strip as a third mesh.
    Run(TwoQuads, "Bridge\n0:e1 1:e3\nSegments=2\n\n");
    var bridge = Meshes()[2];
    Assert.Equal(new[] { 6, 2 }, new[] { bridge.Vertices.Count, bridge.Faces.Count });
    // Two segments put the middle row at x = 1.5.
    Assert.True(Has(bridge, 1.5, 0, 0) && Has(bridge, 1.5, 1, 0));
  }

  [Fact]
  public void BridgeRefusesInnerEdges()
  {
    // e1 is an inner edge and is refused; '!' then ends the command with Cancel.
    var output = Run(Grid, "Bridge\n0:e1\n!\n");
    Assert.Contains("Invalid answer: 0:e1", output);
    Assert.Contains("Bridge result: Cancel", output);
  }

  [Fact]
  public void InsertEdgeSplitsRingAtPickedPoint()
  {
    // A ring from edge 0 split at x = 0.25 crosses faces 0 and 2 up to y = 2: 3 new vertices and 2
    // new faces.
    Run(Grid, "InsertEdge\nType=Ring\nMode=Full\n0:e0\n0.25,0,0\n");
    var m = Meshes()[0];
    Assert.Equal(new[] { 12, 6 }, new[] { m.Vertices.Count, m.Faces.Count });
    Assert.True(Has(m, 0.25, 0, 0) && Has(m, 0.25, 2, 0));
  }

  [Fact]
  public void InsertEdgeLoopRangeKeepsEverySelectedEdge()
  {
    // Open tube of 8 quads; bottom edges of faces 0, 2, 4 and 6 picked. The range must hold all four picks, so the
    // new loop runs along 7 of the 8 edges and splits every face into quads.
    var doc = "mesh\n" + string.Concat(Enumerable.Range(0, 16).Select(i => FormattableString.Invariant($"v {Math.Cos(i * Math.PI / 4):0.######} {Math.Sin(i * Math.PI / 4):0.######} {i / 8}\n")))
      + string.Concat(Enumerable.Range(0, 8).Select(i => $"f {i} {(i + 1) % 8} {8 + (i + 1) % 8} {8 + i}\n"));
    Run(doc, "InsertEdge\nType=Loop\nMode=Range\n0:e0 0:e7 0:e13 0:e19\n1,0,0.25\n");
    var m = Meshes()[0];
    // 8 quads become 16 quads.
    Assert.Equal(new[] { 16, 0 }, new[] { m.Faces.Count, m.Faces.Count(f => f.IsTriangle) });
  }

  [Fact]
  public void SlideMovesChainToPickedPoint()
  {
    // Sliding the line x = 1 to x = 1.5 moves (1,0), (1,1) and (1,2).
    Run(Grid, "Slide\n0:e1 0:e7\n1.5,0.5,0\n");
    var m = Meshes()[0];
    Assert.True(Has(m, 1.5, 0, 0) && Has(m, 1.5, 2, 0) && !Has(m, 1, 1, 0));
  }

  [Fact]
  public void ExtrudeMovesFaceWithSideWallsAndAsksAgainForZero()
  {
    // The answer 0 is refused and asked again; 0,0,2 then follows.
    var output = Run(Grid, "Extrude\n0:f0\n0,0,0\n0\n0,0,2\n");
    Assert.Contains("Invalid answer: 0", output);
    var m = Meshes()[0];
    // Face 0's four corners rise to z = 2 and four new ones stay at z = 0, so 9+4 = 13 vertices; 4
    // faces plus 4 side walls make 8.
    Assert.Equal(new[] { 13, 8 }, new[] { m.Vertices.Count, m.Faces.Count });
    Assert.True(Has(m, 0, 0, 2) && Has(m, 1, 1, 2) && Has(m, 0, 0, 0) && !Has(m, 2, 2, 2));
  }

  [Fact]
  public void ThickenMakesClosedShellOffsetAlongNormals()
  {
    // Both sides keep 9 vertices and 4 faces, and the 8 border edges add 8 side quads: 18
    // vertices, 16 faces.
    Run(Grid, "Thicken\n0\n0,0,0\n0,0,1\n");
    var m = Meshes()[0];
    Assert.Equal(new[] { 18, 16 }, new[] { m.Vertices.Count, m.Faces.Count });
    Assert.True(Has(m, 2, 2, -1) && Has(m, 1, 1, 0));
    // Every edge having exactly two faces means the shell is closed.
    Assert.All(Enumerable.Range(0, m.TopologyEdges.Count), e => Assert.Equal(2, m.TopologyEdges.GetConnectedFaces(e).Length));
  }

  [Fact]
  public void OpenClearsRetopoObjects()
  {
    var other = Path.GetTempFileName();
    File.WriteAllText(other, Grid);
    // RetopoSelect marks mesh 1 as reference, then Open loads another document.
    Run(Grid + "mesh\nv -5 -5 1\nv 5 -5 1\nv 5 5 1\nv -5 5 1\nf 0 1 2 3\n", "RetopoSelect\n1\nOpen\n" + other + "\n");
    File.Delete(other);
    // RetopoSettings is reached by reflection through its static Instance.
    var settings = typeof(MeshUtilities.MeshUtilitiesPlugIn).Assembly.GetType("MeshUtilities.RetopoSettings").GetProperty("Instance").GetValue(null);
    Assert.Empty((System.Collections.IList)settings.GetType().GetProperty("RetopoObjectIds").GetValue(settings));
  }
}

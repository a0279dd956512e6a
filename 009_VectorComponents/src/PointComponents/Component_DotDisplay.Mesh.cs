using System;
using System.Linq;

using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public partial class Component_DotDisplay
  {
    /// <summary>
    /// Builds one coloured disc (a fan of triangles in the world XY plane) per dot. A build whose id is no longer
    /// the current solution's is dropped; a threaded build asks for a redraw when done.
    /// </summary>
    private void CreateMesh(int segments, Guid processId, bool threaded)
    {
      var dots = m_dots;
      if (dots == null) return;

      var mesh = new Mesh();
      foreach (var dot in dots.ToArray())
      {
        int centre = mesh.Vertices.Count;
        mesh.Vertices.Add(dot.Point);
        mesh.VertexColors.Add(dot.Colour);
        for (int i = 0; i < segments; i++)
        {
          double angle = 2.0 * Math.PI * i / segments;
          mesh.Vertices.Add(dot.Point + new Vector3d(dot.Size * Math.Cos(angle), dot.Size * Math.Sin(angle), 0.0));
          mesh.VertexColors.Add(dot.Colour);
          mesh.Faces.AddFace(centre, centre + 1 + i, centre + 1 + (i + 1) % segments);
        }
      }
      mesh.Normals.ComputeNormals();

      if (processId != m_processId) return;
      m_displayMesh = mesh;
      if (threaded) ExpirePreview(true);
    }
  }
}

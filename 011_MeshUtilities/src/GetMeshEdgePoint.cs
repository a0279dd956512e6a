/*
 * Point getter that finds the nearest point on mesh edges as the mouse moves and draws it as the
 * dynamic preview. Callers set the public fields before getting. Mesh plus EdgeIndices limits the
 * search to those edges, Mesh alone searches all of its topology edges, and Document alone
 * searches every mesh object in the document. Results land in ClosestPoint and ClosestEdgeIndex,
 * and in document mode also in ClosestMeshObject.
 */
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input.Custom;
using System.Collections.Generic;

namespace MeshUtilities
{
    class GetMeshEdgePoint: GetPoint
  {
    public GetMeshEdgePoint()
    {
      Mesh = null;
      EdgeIndices = null;
      ClosestPoint = Point3d.Unset;
      ClosestEdgeIndex = -1;

      Document = null;
      ClosestMeshObject = null;
    }

    public Mesh Mesh;
    public List<int> EdgeIndices;
    public Point3d ClosestPoint;
    public int ClosestEdgeIndex;
    public Rhino.RhinoDoc Document;
    public MeshObject ClosestMeshObject;

    /// <summary>
    /// Indices outside the mesh's topology edge range are skipped. With no valid index the result
    /// is Unset and the index is -1.
    /// </summary>
    static Point3d CalculateClosestPoint(Mesh mesh, List<int> edgeIndices, Point3d point, ref int closestEdgeIndex)
    {
      Point3d rc = Point3d.Unset;
      double closestDistance = System.Double.MaxValue;
      closestEdgeIndex = -1;

      foreach (int ei in edgeIndices)
      {
        if (0 <= ei && ei < mesh.TopologyEdges.Count)
        { 
          // Passing true limits the projection to the edge segment, so the point never lies beyond
          // either end vertex.
          Point3d testPoint = mesh.TopologyEdges.EdgeLine(ei).ClosestPoint(point, true);
          double distance = testPoint.DistanceTo(point);

          // The strict comparison keeps the first edge found when two are at equal distance.
          if (distance < closestDistance)
          {
            closestDistance = distance;
            rc = testPoint;
            closestEdgeIndex = ei;
          }
        }
      }
      return rc;
    }

    static Point3d CalculateClosestPoint(Mesh mesh, Point3d point, ref int closestEdgeIndex)
    {
      Point3d rc = Point3d.Unset;
      double closestDistance = System.Double.MaxValue;
      closestEdgeIndex = -1;

      for (int ei = 0; ei < mesh.TopologyEdges.Count; ei++)
      {
        Point3d testPoint = mesh.TopologyEdges.EdgeLine(ei).ClosestPoint(point, true);
        double distance = testPoint.DistanceTo(point);

        if (distance < closestDistance)
        {
          closestDistance = distance;
          rc = testPoint;
          closestEdgeIndex = ei;
        }
      }

     return rc;
    }

    static Point3d CalculateClosestPoint(Rhino.RhinoDoc doc, Point3d point, ref MeshObject closestMeshObject, ref int closestEdgeIndex)
    {
      Point3d rc = Point3d.Unset;
      double closestDistance = System.Double.MaxValue;
      closestEdgeIndex = -1;
      closestMeshObject = null;

      foreach (MeshObject pMeshObject in doc.Objects.GetObjectsByType<MeshObject>())
      {
        Mesh pMesh = pMeshObject.MeshGeometry;
        if (pMesh != null)
        {
          int ei = -1;
          // Each mesh's nearest edge point competes with those of the other meshes.
          Point3d testPoint = CalculateClosestPoint(pMesh, point, ref ei);

          double distance = testPoint.DistanceTo(point);
          if (distance < closestDistance)
          {
            closestDistance = distance;
            rc = testPoint;
            closestEdgeIndex = ei;
            closestMeshObject = pMeshObject;
          }
        }
      }
      return rc;
    }

    public Point3d CalculateClosestPoint(Point3d point, ref int closestEdgeIndex)
    {
      // The branch is chosen by which fields are set; if neither Mesh nor Document is set, the
      // method throws.
      if (null != Mesh && null != EdgeIndices)
      {
        return CalculateClosestPoint(Mesh, EdgeIndices, point, ref closestEdgeIndex);
      }
      else if (null != Mesh && null == EdgeIndices)
      {
        return CalculateClosestPoint(Mesh, point, ref closestEdgeIndex);
      }
      else if (null != Document && null == Mesh)
      {
        // Passes the field itself by ref, so ClosestMeshObject is updated directly.
        return CalculateClosestPoint(Document, point, ref ClosestMeshObject, ref closestEdgeIndex);
      }

      throw new System.Exception("GetMeshEdgePoint not in a valid state");
    }

    protected override void OnMouseMove(GetPointMouseEventArgs e)
    {
      ClosestPoint = CalculateClosestPoint(e.Point, ref ClosestEdgeIndex);
      base.OnMouseMove(e);
    }

    protected override void OnDynamicDraw(GetPointDrawEventArgs e)
    {
      // ClosestPoint stays Unset when no edge was found, so nothing is drawn.
      if (ClosestPoint.IsValid)
        e.Display.DrawPoint(ClosestPoint, Rhino.ApplicationSettings.AppearanceSettings.DefaultObjectColor);
    }
  }
}

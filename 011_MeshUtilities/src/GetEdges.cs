/*
 * Picks mesh topology edges and can limit picks to edges with at most two faces, to naked edges
 * with exactly one face, and to a single object. Faces pass the geometry filter, but
 * CustomGeometryFilter rejects every component that is not an edge.
 */
using System;
using Rhino.Input.Custom;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.DocObjects;

namespace MeshUtilities
{
  class  GetEdges: GetObject
  {
    Guid _uuidObject;

    public GetEdges(string prompt, bool bOnlyManifold, bool bOnlyNaked, bool bRestrictToOneObject = false)
    {
      SetCommandPrompt(prompt);
      GeometryFilter = Rhino.DocObjects.ObjectType.MeshEdge | Rhino.DocObjects.ObjectType.MeshFace;
      SubObjectSelect = true;
      OnlyManifold = bOnlyManifold;
      OnlyNaked = bOnlyNaked;
      RestrictToOneObject = bRestrictToOneObject;
      _uuidObject = Guid.Empty;
    }

    public override bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
    {
      if (componentIndex.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
        return false;

      if (OnlyManifold || OnlyNaked)
      {
        if (rhObject is Rhino.DocObjects.MeshObject)
        {
          Mesh pMesh = (rhObject as Rhino.DocObjects.MeshObject).MeshGeometry;
          if (pMesh != null)
          {
            if (componentIndex.ComponentIndexType == ComponentIndexType.MeshTopologyEdge &&
              0 <= componentIndex.Index && componentIndex.Index < pMesh.TopologyEdges.Count)
            {
              // More than two connected faces marks an edge as non-manifold; a naked edge has
              // exactly one face.
              if (OnlyManifold && pMesh.TopologyEdges.GetConnectedFaces(componentIndex.Index).Length > 2)
                return false;
              if (OnlyNaked && pMesh.TopologyEdges.GetConnectedFaces(componentIndex.Index).Length != 1)
                return false;
            }
          }
        }
      }
      // The first object to pass the filter fixes _uuidObject. Once it is set and
      // RestrictToOneObject is on, edges of any other object are rejected.
      if (RestrictToOneObject && _uuidObject != System.Guid.Empty && rhObject.Id != _uuidObject)
        return false;
      bool rc = base.CustomGeometryFilter(rhObject, geometry, componentIndex);
      // The id is recorded whether or not the restriction is on, so the comparison always uses the
      // first accepted object.
      if (rc && _uuidObject == System.Guid.Empty)
        _uuidObject = rhObject.Id;
      return rc;
    }

    public bool OnlyManifold { get; set; }
    public bool OnlyNaked { get; set; }
    public bool RestrictToOneObject { get; set; }
  }
}

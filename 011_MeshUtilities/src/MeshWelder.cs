using System;
using System.Collections.Generic;
using System.Linq;

using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.FileIO;
using Rhino.Geometry;

namespace MeshUtilities
{
  /// <summary>
  /// Welds vertices along edges of the selected faces, modifying the given mesh in place. Vertices
  /// used by any unselected face are protected, so those faces keep their vertex indices.
  /// </summary>
  class MeshWelder
  {
    Mesh _mesh = null;
    int[] _facesToWeld = null;
    double _angleTolRad = 0;
    bool[] _faceModifiable = null;
    bool[] _vertexProtected = null;
    bool[] _edgeWeldable = null;
    int[] _faceNgonMap = null;

    /// <summary>
    /// Allow edges to be welded regardless of the ngons their faces belong to
    /// </summary>
    public bool AllowNgonEdgeWeld
    {
      get;
      set;
    }

    /// <summary>
    /// facesToWeld is copied here; angleTolRad is in radians.
    /// </summary>
    public MeshWelder(Mesh mesh, IEnumerable<int> facesToWeld, double angleTolRad)
    {
      _mesh = mesh;
      _facesToWeld = facesToWeld.ToArray();
      _angleTolRad = angleTolRad;
      _faceNgonMap = null;
      AllowNgonEdgeWeld = false;
    }

    private void Process()
    {
      _faceModifiable = new bool[_mesh.Faces.Count];

      foreach (int fi in _facesToWeld)
      {
        // Thrown before the mesh is touched.
        if (fi < 0 || fi >= _mesh.Faces.Count)
        {
          throw new ArgumentException("Invalid face index input for mesh welder");
        }

        _faceModifiable[fi] = true;
      }

      _vertexProtected = new bool[_mesh.Vertices.Count];
      for (int fi = 0; fi < _mesh.Faces.Count; ++fi)
      {
      // determine which vertices can be welded (those that are without the selected faces)
        if (!_faceModifiable[fi])
        {
          // Always four corners: a triangle repeats its third index, which only marks that vertex
          // twice.
          for (int i = 0; i < 4; ++i)
          {
            _vertexProtected[_mesh.Faces[fi][i]] = true;
          }
        }
      }
      
      // determine whether edges are (or are not) weldable
      _edgeWeldable = new bool[_mesh.TopologyEdges.Count];
      for (int ei = 0; ei < _mesh.TopologyEdges.Count; ++ei)
      {
        if (DetermineEdgeWeldability(ei))
        {
          _edgeWeldable[ei] = true;
        }
      }

      // edge weld order
      bool[] edgesVisited = new bool[_mesh.TopologyEdges.Count];
      List<int> edgeWeldOrder = new List<int>();

      // Edges are welded in the order of the selected faces, each edge once.
      foreach (int fi in _facesToWeld)
      {
        foreach (int ei in _mesh.TopologyEdges.GetEdgesForFace(fi))
        {
          if (_edgeWeldable[ei] && !edgesVisited[ei])
          {
            edgeWeldOrder.Add(ei);
            edgesVisited[ei] = true;
          }
        }
      }
      
      // merge vertices
      GroupTool vertexWeldGroups = new GroupTool();
      foreach (int ei in edgeWeldOrder)
      {
        int[] connFaces = _mesh.TopologyEdges.GetConnectedFaces(ei);

        if (connFaces.Length == 2)
        {
          foreach (int vi in _mesh.TopologyEdges.GetTopologyVertices(ei))
          {
            int viInFace0 = Utilities.VertexIndex(_mesh, connFaces[0], vi);
            int viInFace1 = Utilities.VertexIndex(_mesh, connFaces[1], vi);

            // The vertex is found in both faces. Different indices mean a split seam that can be
            // merged.
            if (viInFace0 >= 0 && viInFace1 >= 0)
            {
             if (viInFace0 != viInFace1)
             {
                List<int> group0 = vertexWeldGroups.FindGroup(viInFace0);
                List<int> group1 = vertexWeldGroups.FindGroup(viInFace1);

                // A merge is refused only when both groups already hold a protected vertex, so two
                // protected vertices never join.
                bool allowMerge0 = !ContainsProtectedVertexIndices(group0) && !_vertexProtected[viInFace0];
                bool allowMerge1 = !ContainsProtectedVertexIndices(group1) && !_vertexProtected[viInFace1];

                if (allowMerge0 || allowMerge1)
                {
                  vertexWeldGroups.AddConnection(viInFace0, viInFace1);
                }
              }
            }
            else
            {
              throw new Exception("Faulty mesh topology encountered when creating vertex weld groups");
            }
          }
        } else {
          // should only have two connected faces for all edges being welded
          throw new Exception("All edges in weld order list should be manifold interior edges.");
        }
      } // vertexWeldGroups complete

      // Identity map; only weld group members are redirected.
      int[] vertexWeldTransfer = new int[_mesh.Vertices.Count()];

      for (int v = 0; v < _mesh.Vertices.Count(); ++v)
      {
        vertexWeldTransfer[v] = v;
      }

      // replace each vertex weld group with a single vertex index
      for (int i = 0; i < vertexWeldGroups.Count; ++i)
      {
        List<int> idxList = vertexWeldGroups[i];

        if (idxList.Count() < 2)
        {
          throw new Exception("Invalid vertex weld group encountered");
        }

        // handle the case where more than one vertex is protected and 
        // that we always assign the vertex index to the protected vertex if one is available
        
        int assign = idxList[0];

        foreach (int vIdx in idxList)
        {
          if (_vertexProtected[vIdx])
          {
            if (_vertexProtected[assign] && vIdx != assign)
            {
              throw new Exception("More than one protected vertex found in a vertex weld group");
            }

            assign = vIdx;
          }
        }

        // Duplicate face indices are harmless here: every vertex maps to a member of its own
        // group, and that member maps to itself.
        foreach (int oldIdx in idxList)
        {
          vertexWeldTransfer[oldIdx] = assign;
        }
      }

      // Only selected faces are remapped. Unselected faces use protected vertices, which map to
      // themselves.
      foreach (int fi in _facesToWeld)
      {
        MeshFace mf = _mesh.Faces[fi];
        for (int i = 0; i < 4; ++i)
        {
          mf[i] = vertexWeldTransfer[mf[i]];
        }
        _mesh.Faces.SetFace(fi, mf);
      }
      
      // An ngon is rewritten only if one of its boundary vertices moved.
      for (int i = 0; i < _mesh.Ngons.Count; ++i)
      {
        MeshNgon ngon = _mesh.Ngons[i];
        bool needsChange = false;

        List<int> transitionVertices = new List<int>();
        for (int j = 0; j < ngon.BoundaryVertexCount; ++j)
        {
          int oldIdx = ngon[j];
          int newIdx = vertexWeldTransfer[oldIdx];
          transitionVertices.Add(newIdx);

          if (oldIdx != newIdx)
          {
            needsChange = true;
          }
        }

        if (needsChange)
        {
          List<int> packedFaceIndices = new List<int>();
          foreach (uint idx in ngon.FaceIndexList())
          {
            packedFaceIndices.Add((int)idx);
          }

          ngon.Set(transitionVertices, packedFaceIndices);
          _mesh.Ngons.SetNgon(i, ngon);
        }
      }

      // Vertices redirected to another vertex.
      List<int> topologyVerticesNeedingNormalUpdates = new List<int>();
      for (int i = 0; i < _mesh.Vertices.Count; ++i)
      {
        if (i != vertexWeldTransfer[i])
        {
          topologyVerticesNeedingNormalUpdates.Add(i);
        }
      }
      
      Utilities.RebuildVertexNormals(_mesh, topologyVerticesNeedingNormalUpdates);
      // Culling renumbers vertices, so it must come after every index-based step.
      _mesh.Vertices.CullUnused();
    }

    private bool ContainsProtectedVertexIndices(List<int> vis)
    {
      if (vis != null)
      {
        foreach (int vi in vis)
        {
          if (_vertexProtected[vi])
          {
            return true;
          }
        }
      }

      return false;
    }
        
    /// <summary>
    /// Built lazily, once per welder. Example: a face listed by ngons 3 and 5 ends up as -2.
    /// </summary>
    private void GenerateFaceNgonMap()
    {
      // -1 for not on an ngon, indices are the face numbers
      // -2 for being on more than one ngon
      if (_faceNgonMap == null)
      {
        _faceNgonMap = new int[_mesh.Faces.Count];
        Utilities.Fill(_faceNgonMap, -1);
        for (int i = 0; i < _mesh.Ngons.Count; i++)
        {
          foreach (uint fi in _mesh.Ngons[i].FaceIndexList())
          {
            if (_faceNgonMap[(int)fi] == -1)
              _faceNgonMap[(int)fi] = i;
            else
              _faceNgonMap[(int)fi] = -2;
          }
        }
      }
    }

    /// <summary>
    /// Checks to see if an edge is welable.
    /// An edge is welable when connecting two faces on the same ngon
    /// or two faces which are not part of an ngon at all.
    /// The welded edge cannot cross an ngon border
    /// </summary>
    /// <param name="ei"></param>
    /// <returns></returns>
    private bool DetermineEdgeWeldability(int ei)
    {
      // main checking
      // criteria
      int[] connFaces = _mesh.TopologyEdges.GetConnectedFaces(ei);

      // Boundary and non-manifold edges are never welded.
      if (connFaces.Length != 2)
      {
        return false;
      }

      if (!AllowNgonEdgeWeld)
      {
        GenerateFaceNgonMap();
        // DO NOT WELD ALONG AN EDGE SHARED BY TWO NGONS
        if (_faceNgonMap[connFaces[0]] == -2 || _faceNgonMap[connFaces[0]] == -2)
        {
          return false; // connecting to two or more ngons
        }
        // Both faces must be in the same ngon, or both in none (-1 equals -1).
        if (_faceNgonMap[connFaces[0]] != _faceNgonMap[connFaces[1]])
        {
          return false;
        }
      }

      // determine if at least one of the faces is not modifiable
      if (!_faceModifiable[connFaces[0]] && !_faceModifiable[connFaces[1]])
      {
        return false;
      }

      IndexPair vif = _mesh.TopologyEdges.GetTopologyVertices(ei);

      // Check to make sure that welding the edge will not result in the flipping
      // of a face normal because of a face with implicit normal orientation.
      bool[] flipped = new bool[2];

      for (int fdx = 0; fdx < 2; ++fdx)
      {
        // Weld only when the two faces run the edge in opposite directions. Equal results would
        // mean faces facing opposite ways.
        flipped[fdx] = !Utilities.IsFaceOrientedAlongEdgeFromTopVertex(_mesh, connFaces[fdx], vif[0], ei);
      }

      if (flipped[0] == flipped[1])
      {
        return false;
      }

      for (int vi = 0; vi < 2; ++vi)
      {
        // determine vertex index of the vertex at the end of the edge
        int vIdx0 = Utilities.VertexIndex(_mesh, connFaces[0], vif[vi]);
        int vIdx1 = Utilities.VertexIndex(_mesh, connFaces[1], vif[vi]);

        // Already a shared vertex; nothing to merge at this end.
        if (vIdx0 == vIdx1) // skip this edge vertex if it is the same vertex
        {
          continue;
        }

        // determine if a vertex is protected
        if (_vertexProtected[vIdx0] && _vertexProtected[vIdx1])
        {
          return false;
        }
      }

      // determine whether the angle between the surface normals is below an angle threshold
      // determine face normals

      Vector3f fn0 = Utilities.FaceNormal(_mesh, connFaces[0], true);
      Vector3f fn1 = Utilities.FaceNormal(_mesh, connFaces[1], true);

      // Compared with the cosine of the tolerance; 0.1 rad gives a limit of about 0.995.
      if (fn0 * fn1 < Math.Cos(_angleTolRad))
      {
        return false;
      }


      return true; //returns the el vero if the edge is weldable
    }

    public void Execute()
    {
      Process();
    }

  }
}

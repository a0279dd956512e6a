/*
 * Builds an ordered chain of ngon edge items through a Rhino mesh, starting from one topology
 * edge. The constructor checks the seed edge, then walks forward with Next until one of these
 * happens: the walk ends, it returns to the seed, it reaches a non-naked edge while onlyNaked is
 * set, or it leaves the allowed edge set. If the loop did not close, it walks backward with Prev
 * under the same limits. It then flips items so that neighbouring items agree on which ring side
 * holds their shared ring edge. The other members gather results over Items, and SubLoop rebuilds
 * a loop from a subset of edges.
 */
using System;
using System.Collections.Generic;

using Rhino;
using Rhino.Geometry;

namespace MeshUtilities
{
  class NgonEdgeLoop : IEdgeFormation
  {
    private Mesh _mesh;
    private bool _onlyNaked;
    private double _cornerAngleTolDeg;

    /// <summary>
    /// The seed edge must be in range, must be in edgeIndices when that list is given, and must be
    /// naked when onlyNaked is set; otherwise an ArgumentException is thrown.
    /// </summary>
    public NgonEdgeLoop(Mesh mesh, int edgeIndex, List<int> edgeIndices, bool onlyNaked, double cornerAngleTolDeg)
    {
      if (edgeIndex < 0 || edgeIndex >= mesh.TopologyEdges.Count)
      {
        throw new ArgumentException("Invalid edge index passed to NgonEdgeLoop ctor");
      }

      if (edgeIndices != null && !edgeIndices.Contains(edgeIndex))
      {
        throw new ArgumentException("Incompatible edge index passed to NgonEdgeLoop ctor");
      }

      if (onlyNaked && !Utilities.IsNakedEdge(mesh, edgeIndex))
      {
        throw new ArgumentException("Insufficient edge index passed to NgonEdgeLoop ctor");
      }

      _mesh = mesh;
      _onlyNaked = onlyNaked;
      _cornerAngleTolDeg = cornerAngleTolDeg;

      NgonMeshHelper hlpr = new NgonMeshHelper(_mesh);

      Items = new List<NgonEdgeLoopItem>();

      // The seed is oriented from the first topology vertex of its edge, so Next continues from
      // one end and Prev from the other.
      NgonMeshEdge mfo = NgonMeshEdge.Create(hlpr, edgeIndex, _mesh.TopologyEdges.GetTopologyVertices(edgeIndex)[0], cornerAngleTolDeg);
      Items.Add(new NgonEdgeLoopItem(mfo));

      bool closed = false;

      NgonMeshEdge nxt = mfo;
      do
      {
        NgonMeshEdge nfo = nxt.Next(cornerAngleTolDeg);
        if (nfo == null)
        {
          break;
        }
        else if (nfo.StartTopVertexIndex == mfo.StartTopVertexIndex && nfo.StartEdgeIndex == mfo.StartEdgeIndex)
        {
          closed = true;
          break;
        }
        else if (_onlyNaked && !Utilities.AreNakedEdges(_mesh, nfo.EdgeIndices))
        {
          break;
        }
        else if (edgeIndices != null && !nfo.EdgeIndices.TrueForAll(delegate (int x)
        {
          return edgeIndices.Contains(x);
        }))
        {
          break;
        }

        Items.Add(new NgonEdgeLoopItem(nfo));

        nxt = nfo;
      }
      while (true);

      // The backward walk runs only for open chains; a closed loop already holds every reachable
      // item.
      if (!closed)
      {
        NgonMeshEdge prv = mfo;
        do
        {
          NgonMeshEdge pfo = prv.Prev(cornerAngleTolDeg);
          if (pfo == null)
          {
            break;
          }
          else if (pfo.StartTopVertexIndex == mfo.StartTopVertexIndex && pfo.StartEdgeIndex == mfo.StartEdgeIndex)
          {
            // Reaching the seed while walking backward means the forward walk missed a closure, so
            // this is treated as an error.
            throw new Exception("Internal error traversing closed edge loop");
          }
          else if (_onlyNaked && !Utilities.AreNakedEdges(_mesh, pfo.EdgeIndices))
          {
            break;
          }
          else if (edgeIndices != null && !pfo.EdgeIndices.TrueForAll(delegate (int x)
          {
            return edgeIndices.Contains(x);
          }))
          {
            break;
          }

          // Inserting at the front keeps Items in order from the backward end to the forward end.
          Items.Insert(0, new NgonEdgeLoopItem(pfo));

          prv = pfo;
        }
        while (true);
      }

      // Ring side indices 0 and 1 are negative when a side is absent. For example, if the previous
      // item ends with ring edge 7 on side 0 and this item starts with 9 on side 0, this item is
      // flipped; it is also flipped when 7 appears on its side 1 instead.
      for (int i = 1; i < Items.Count; i++)
      {
        if (Items[i - 1].EndRingEdgeIndex(0) >= 0)
        {
          if (Items[i].StartRingEdgeIndex(0) >= 0)
          {
            if (Items[i - 1].EndRingEdgeIndex(0) != Items[i].StartRingEdgeIndex(0))
            {
              Items[i].Flip();
            }
          }
          else if (Items[i].StartRingEdgeIndex(1) >= 0 && Items[i - 1].EndRingEdgeIndex(0) == Items[i].StartRingEdgeIndex(1))
          {
            Items[i].Flip();
          }
        }
        else if (Items[i - 1].EndRingEdgeIndex(1) >= 0)
        {
          if (Items[i].StartRingEdgeIndex(0) >= 0)
          {
            if (Items[i - 1].EndRingEdgeIndex(1) == Items[i].StartRingEdgeIndex(0))
            {
              Items[i].Flip();
            }
          }
          else if (Items[i].StartRingEdgeIndex(1) >= 0 && Items[i - 1].EndRingEdgeIndex(1) != Items[i].StartRingEdgeIndex(1))
          {
            Items[i].Flip();
          }
        }
      }
    }

    public Mesh Mesh
    {
      get
      {
        return _mesh;
      }
    }

    /// <summary>
    /// This compares end vertices rather than reusing the walk's closed flag. It relies on Items
    /// never being empty, since the constructor always adds the seed.
    /// </summary>
    public bool Closed
    {
      get
      {
        if (Items[0].StartTopVertexIndex == Items[Items.Count - 1].EndTopVertexIndex)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
    }

    public List<int> EdgeIndices
    {
      get
      {
        List<int> ei = new List<int>();
        foreach (NgonEdgeLoopItem nelmi in Items)
        {
          var leis = nelmi.EdgeIndices;
          ei.AddRange(leis);
        }

        return ei;
      }
    }

    /// <summary>
    /// Fixed at two to match the ring side indices 0 and 1 used by the items.
    /// </summary>
    public int EdgeRingCount
    {
      get
      {
        return 2;
      }
    }

    /// <summary>
    /// Collects the non-negative ring edge indices at both ends and both sides of every item, each
    /// index only once.
    /// </summary>
    public List<int> RingEdgeIndices
    {
      get
      {
        List<int> regi = new List<int>();
        foreach (NgonEdgeLoopItem nelmi in Items)
        {
          int k = nelmi.StartRingEdgeIndex(0);
          if (k >= 0)
          {
            Utilities.AddIfNotIncluded(regi, k);
          }
          k = nelmi.StartRingEdgeIndex(1);
          if (k >= 0)
          {
            Utilities.AddIfNotIncluded(regi, k);
          }
          k = nelmi.EndRingEdgeIndex(0);
          if (k >= 0)
          {
            Utilities.AddIfNotIncluded(regi, k);
          }
          k = nelmi.EndRingEdgeIndex(1);
          if (k >= 0)
          {
            Utilities.AddIfNotIncluded(regi, k);
          }
        }

        return regi;
      }
    }

    public List<NgonEdgeLoopItem> Items
    {
      get;
      internal set;
    }

    public List<Line> EdgeRingChainLines(int edgeRingIndex, bool proportionalOffset, double offsetAmount, int refTopVertexIndex)
    {
      List<Line> chainLines = new List<Line>();
      foreach (NgonEdgeLoopItem nelmi in Items)
      {
        var chli = nelmi.EdgeRingChainLines(edgeRingIndex, proportionalOffset, offsetAmount);
        chainLines.AddRange(chli);
      }

      return chainLines;
    }

    /// <summary>
    /// Stops at the first item that matches, so connectedVertexIndex holds whatever that item set.
    /// </summary>
    public bool IsEdgeRingEdgeIndex(int edgeRingIndex, int edgeIndex, ref int connectedVertexIndex)
    {
      foreach (NgonEdgeLoopItem nelmi in Items)
      {
        if (nelmi.IsEdgeRingEdgeIndex(edgeRingIndex, edgeIndex, ref connectedVertexIndex))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Builds a new loop seeded at edgeIndices[0] and limited to the given edges, using this loop's
    /// naked and angle settings.
    /// </summary>
    internal NgonEdgeLoop SubLoop(List<int> edgeIndices)
    {
      if (Items.Count == 0)
      {
        throw new InvalidOperationException("NgonEdgeLoop.SubLoop called on empty edge loop");
      }

      if (edgeIndices.Count == 0)
      {
        throw new ArgumentException("NgonEdgeLoop.SubLoop called with invalid arguments");
      }

      return new NgonEdgeLoop(Mesh, edgeIndices[0], edgeIndices, _onlyNaked, _cornerAngleTolDeg);
    }

    internal bool IsConnectedFace(int faceIndex)
    {
      foreach (NgonEdgeLoopItem nelmi in Items)
      {
        if (nelmi.IsConnectedFace(faceIndex))
        {
          return true;
        }
      }

      return false;
    }
  }
}

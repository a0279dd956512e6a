/*
 * Collects mesh topology edges into chains that grow by shared vertices. A chain starts from one
 * edge, and Connect adds an edge when it shares any vertex with an entry already present. Append
 * pulls every connectable entry out of another chain. Each entry records the edge it attached to.
 * Order swaps in the list produced by Ordered when that list is not null.
 */
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Collections;
using Rhino.Commands;

namespace MeshUtilities
{
  class EdgeChainEntry
  {
    public int EdgeIndex { get; set; }
    public int StartVertexIndex { get; set; }
    public int EndVertexIndex { get; set; }
    /// <summary>
    /// Built fresh on every read and always holds two items, start then end.
    /// </summary>
    public int[] VertexIndices
    {
      get
      {
        var indices = new List<int>();
        indices.Add(StartVertexIndex);
        indices.Add(EndVertexIndex);
        return indices.ToArray();
      }
    }
    /// <summary>
    /// Edge index of the entry this one attached to, or -1 for the chain's first entry.
    /// </summary>
    public int ConnectedEdgeIndex { get; set; }
  }

  class EdgeChain
  {
    internal List<EdgeChainEntry> entries = new List<EdgeChainEntry>();

    Mesh _mesh;
    public EdgeChain(Mesh mesh, int edgeIndex, int startVertexIndex, int endVertexIndex)
    {
      _mesh = mesh;
      entries.Add(new EdgeChainEntry
      {
        EdgeIndex = edgeIndex,
        StartVertexIndex = startVertexIndex,
        EndVertexIndex = endVertexIndex,
        ConnectedEdgeIndex = -1
      });
    }

    /// <summary>
    /// Shares the source chain's entries list rather than copying it, so an entry added through
    /// either chain shows in both until one of them calls Order, which replaces its own list.
    /// </summary>
    public EdgeChain(EdgeChain edgeChain)
    {
      _mesh = edgeChain._mesh;
      entries = edgeChain.entries;
    }

    /// <summary>
    /// Sums the lengths of the lines that Utilities.OrientedEdgeLine gives for each entry; an empty
    /// list gives 0.
    /// </summary>
    public double GeometricLength
    {
      get
      {
        double length = 0;
        foreach (var entry in entries)
        {
          var entryLine = Utilities.OrientedEdgeLine(_mesh, entry.EdgeIndex, entry.StartVertexIndex);
          length += entryLine.Length;
        }
        return length;
      }
    }

    /// <summary>
    /// An edge already present counts as connected and is not added twice, so Append still drops it
    /// from the other chain.
    /// </summary>
    public bool Connect(int edgeIndex, int startVertexIndex, int endVertexIndex)
    {
      if (HasEdge(edgeIndex))
        return true;

      var entry = ConnectsTo(startVertexIndex, endVertexIndex);
      if (null != entry)
      {
        entries.Add(new EdgeChainEntry
          {
            EdgeIndex = edgeIndex,
            StartVertexIndex = startVertexIndex,
            EndVertexIndex = endVertexIndex,
            ConnectedEdgeIndex = entry.EdgeIndex
          });
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns the first entry, in list order, sharing either vertex with the given edge in either
    /// direction; null when none does.
    /// </summary>
    public EdgeChainEntry ConnectsTo(int startVertexIndex, int endVertexIndex)
    {
      foreach (var entry in entries)
      {
        if ((entry.StartVertexIndex == startVertexIndex) ||
          (entry.EndVertexIndex == startVertexIndex) ||
          (entry.StartVertexIndex == endVertexIndex) ||
          (entry.EndVertexIndex == endVertexIndex))
          return entry;
      }
      return null;
    }

    public bool HasEdge(int edgeIndex)
    {
      foreach(var entry in entries)
      {
        if (edgeIndex == entry.EdgeIndex)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Entries that connect are removed from chain, so chain is emptied of them. Passes repeat
    /// because an entry may connect only after another entry has been added. chain must hold at
    /// least one entry, since its first entry is read.
    /// </summary>
    public void Append(EdgeChain chain)
    {
      var edges = new Dictionary<int,bool>();
      foreach (var entry in entries)
      {
        edges[entry.EdgeIndex] = true;
      }

      var initialEntry = chain.entries[0];
      while (chain.entries.Count > 0)
      {
        int countBefore = chain.entries.Count;
        for (int i = 0; i < chain.entries.Count; i++)
        {
          var entry = chain.entries[i];
          if (Connect(entry.EdgeIndex, entry.StartVertexIndex, entry.EndVertexIndex))
          {
            edges[entry.EdgeIndex] = true;
            chain.entries.RemoveAt(i);
          }
        }
        // A pass that attaches nothing ends the loop, even when leftover entries remain in chain.
        if (chain.entries.Count == countBefore)
          break;
      }
    }

    /// <summary>
    /// When Ordered returns null, entries stays unchanged and false is returned.
    /// </summary>
    internal bool Order(bool bAllowJunctions)
    {
      var ordered = entries.Ordered(bAllowJunctions);
      if (null == ordered)
        return false;

      entries = ordered;
      return true;
    }

    public int EdgeCount { get { return entries.Count; } }
  }
}

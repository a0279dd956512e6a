/*
 * Groups mesh topology edges into connected chains. Each added edge either starts a new chain,
 * extends one chain it touches, or joins two touching chains into one. Chains are matched through
 * their own HasEdge and ConnectsTo tests. Once built, the chains can be ordered together or
 * searched for the longest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino;
using Rhino.Geometry;
using Rhino.Collections;
using Rhino.Input.Custom;
using Rhino.DocObjects;

namespace MeshUtilities {
  internal class EdgeChainCollection {
    public Mesh Mesh { get; private set; }

    private List<EdgeChain> chains = new List<EdgeChain>();
    public EdgeChainCollection(Mesh mesh) {
      Mesh = mesh;
    }

    public int Count {
      get {
        return chains.Count;
      }
    }

    public EdgeChain this[int index] {
      get {
        return chains[index];
      }
    }


    /// <summary>
    /// Adding an edge index that a chain already holds does nothing. With no touching chain, a new
    /// chain starts; with one, the edge is connected to it. With two, the second is removed from
    /// the list, the edge is connected to the first, and then the second is appended, so the
    /// bridging edge goes in before the merge. Three or more touching chains throw.
    /// </summary>
    public void AddEdge(int edgeIndex, int startVertexIndex, int endVertexIndex) {
      if (chains.Count == 0) {
        chains.Add(new EdgeChain(Mesh, edgeIndex, startVertexIndex, endVertexIndex));
        return;
      }
      if (FindEdge(edgeIndex) == null) {
        EdgeChain[] foundChains = ConnectsTo(startVertexIndex, endVertexIndex);
        if (foundChains.Length == 0) {
          chains.Add(new EdgeChain(Mesh, edgeIndex, startVertexIndex, endVertexIndex));
          return;
        }
        if (foundChains.Length == 1) {
          foundChains[0].Connect(edgeIndex, startVertexIndex, endVertexIndex);
          return;
        }
        if (foundChains.Length == 2) {
          chains.Remove(foundChains[1]);
          foundChains[0].Connect(edgeIndex, startVertexIndex, endVertexIndex);
          foundChains[0].Append(foundChains[1]);
          return;
        }
        throw new NotImplementedException("This should not be possible");
      }
    }

    internal EdgeChain FindEdge(int edgeIndex) {
      foreach (EdgeChain chain in chains) {
        if (chain.HasEdge(edgeIndex)) {
          return chain;
        }
      }
      return null;
    }

    internal EdgeChain[] ConnectsTo(int startVertexIndex, int endVertexIndex) {
      List<EdgeChain> results = new List<EdgeChain>();
      foreach (EdgeChain chain in chains) {
        if (chain.ConnectsTo(startVertexIndex, endVertexIndex) != null) {
          results.Add(chain);
        }
      }
      return results.ToArray();
    }

    /// <summary>
    /// Returns null when there are no chains. On equal lengths the earlier chain wins, and the null
    /// test still picks a first chain whose length is zero.
    /// </summary>
    internal EdgeChain LongestChain() {
      EdgeChain longest = null;
      double longestLength = 0.0;
      foreach (EdgeChain chain in chains) {
        double l = chain.GeometricLength;
        if (longest == null || l > longestLength) {
          longest = chain;
          longestLength = l;
        }
      }
      return longest;
    }

    /// <summary>
    /// Every chain is ordered even after one fails; the result is false if any of them failed.
    /// </summary>
    internal bool OrderAll(bool bAllowJunctions) {
      bool allGood = true;
      for (int i = 0; i < chains.Count; i++) {
        if (!chains[i].Order(bAllowJunctions)) {
          allGood = false;
        }
      }
      return allGood;
    }
  }
}

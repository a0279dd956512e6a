/*
 * Puts loose mesh-edge entries into walking order and converts chains to and from Rhino mesh
 * sub-object edge selections. Ordered indexes entries by vertex, classifies vertices as tips or
 * junctions, and then walks either an open path between two tips or a closed loop.
 * ToSortedEdgeChains runs each selected mesh's topology edges through EdgeChainCollection and
 * keeps only the chains that order without junctions. ToMeshSubObjectSelection goes the other way,
 * making one edge component per entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;

namespace MeshUtilities {
  internal static class EdgeChainEntryListExtensions {
    /// <summary>
    /// Returns new entries whose start and end vertices follow the path, each pointing through
    /// ConnectedEdgeIndex to the next edge; the last entry's ConnectedEdgeIndex is not set here.
    /// Returns null when junctions exist and are not allowed. When junctions are allowed, any
    /// layout other than one open path or one loop throws NotImplementedException.
    /// </summary>
    internal static List<EdgeChainEntry> Ordered(this List<EdgeChainEntry> edgeChainEntries, bool bAllowJunctions) {
      List<EdgeChainEntry> result = new List<EdgeChainEntry>();
      Dictionary<int, List<int>> edgeIndexToEdgeChainEntryIndices = new Dictionary<int, List<int>>();
      Dictionary<int, List<int>> vertexIndexToEdgeChainEntryIndices = new Dictionary<int, List<int>>();
      // Each entry is listed under both of its vertices, so a vertex's list length is its number
      // of incident entries. A repeated edge index throws.
      for (int i = 0; i < edgeChainEntries.Count; i++) {
        for (int j = 0; j < 2; j++) {
          int viIndex = edgeChainEntries[i].VertexIndices[j];
          if (!vertexIndexToEdgeChainEntryIndices.TryGetValue(viIndex, out var entryIndices)) {
            entryIndices = new List<int>();
            vertexIndexToEdgeChainEntryIndices[viIndex] = entryIndices;
          }
          entryIndices.Add(i);
        }
        int eIndex = edgeChainEntries[i].EdgeIndex;
        if (!edgeIndexToEdgeChainEntryIndices.TryGetValue(eIndex, out var entryIndices1)) {
          entryIndices1 = new List<int>();
          edgeIndexToEdgeChainEntryIndices[eIndex] = entryIndices1;
        } else {
          throw new Exception("Expecting no duplicate entries");
        }
        entryIndices1.Add(i);
      }
      List<int> tipVertexIndices = new List<int>();
      List<int> junctionVertexIndices = new List<int>();
      foreach (var candidateKP in vertexIndexToEdgeChainEntryIndices) {
        int vertexIndex = candidateKP.Key;
        List<int> entryIndices = candidateKP.Value;
        // A count of one marks an open end; more than two marks a junction.
        if (entryIndices.Count == 1) {
          tipVertexIndices.Add(vertexIndex);
        }
        if (entryIndices.Count > 2) {
          junctionVertexIndices.Add(vertexIndex);
        }
      }
      if (!bAllowJunctions && junctionVertexIndices.Count > 0) {
        return null;
      }
      // Example: entries e5 (1-2) and e7 (3-2) give counts 1:1, 2:2, 3:1, so the tips are 1 and 3.
      // If 1 is the first tip found, the walk yields e5 as 1→2 with ConnectedEdgeIndex 7, then e7
      // as 2→3, and stops at 3.
      if (tipVertexIndices.Count == 2 && junctionVertexIndices.Count == 0) {
        int startVertexIndex = tipVertexIndices[0];
        int endVertexIndex = tipVertexIndices[1];
        int entryIndex = vertexIndexToEdgeChainEntryIndices[startVertexIndex][0];
        int oVertexIndex = startVertexIndex;
        while (true) {
          EdgeChainEntry entry = edgeChainEntries[entryIndex];
          // The far end is whichever endpoint is not the vertex just reached, so each new entry is
          // flipped as needed to run along the walk.
          int oVertexIndex1 = entry.StartVertexIndex != oVertexIndex ? entry.StartVertexIndex : entry.EndVertexIndex;
          EdgeChainEntry newEntry = new EdgeChainEntry {
            EdgeIndex = entry.EdgeIndex,
            StartVertexIndex = oVertexIndex,
            EndVertexIndex = oVertexIndex1
          };
          result.Add(newEntry);
          if (oVertexIndex1 == endVertexIndex) {
            break;
          }
          // Interior vertices of a clean path have exactly two entries, and the next entry is the
          // one that is not the current one.
          if (vertexIndexToEdgeChainEntryIndices[oVertexIndex1].Count != 2) {
            throw new Exception("Internal error 1 in Ordered extension");
          }
          int nextEntryIndex;
          if (vertexIndexToEdgeChainEntryIndices[oVertexIndex1][0] == entryIndex) {
            nextEntryIndex = vertexIndexToEdgeChainEntryIndices[oVertexIndex1][1];
          } else if (vertexIndexToEdgeChainEntryIndices[oVertexIndex1][1] == entryIndex) {
            nextEntryIndex = vertexIndexToEdgeChainEntryIndices[oVertexIndex1][0];
          } else {
            throw new Exception("Internal error 2 in Ordered extension");
          }
          newEntry.ConnectedEdgeIndex = edgeChainEntries[nextEntryIndex].EdgeIndex;
          entryIndex = nextEntryIndex;
          oVertexIndex = oVertexIndex1;
        }
      } else if (tipVertexIndices.Count == 0 && junctionVertexIndices.Count == 0) {
        // A loop has no natural end, so the walk starts and stops at the first entry's first
        // vertex.
        int startVertexIndex = edgeChainEntries[0].VertexIndices[0];
        int endVertexIndex = edgeChainEntries[0].VertexIndices[0];
        int entryIndex = vertexIndexToEdgeChainEntryIndices[startVertexIndex][0];
        int oVertexIndex = startVertexIndex;
        while (true) {
          EdgeChainEntry entry = edgeChainEntries[entryIndex];
          int oVertexIndex1 = entry.StartVertexIndex != oVertexIndex ? entry.StartVertexIndex : entry.EndVertexIndex;
          EdgeChainEntry newEntry = new EdgeChainEntry {
            EdgeIndex = entry.EdgeIndex,
            StartVertexIndex = oVertexIndex,
            EndVertexIndex = oVertexIndex1,
          };
          result.Add(newEntry);
          if (oVertexIndex1 == endVertexIndex) {
            break;
          }
          if (vertexIndexToEdgeChainEntryIndices[oVertexIndex1].Count != 2) {
            throw new Exception("Internal error 1 in Ordered extension");
          }
          int nextEntryIndex;
          if (vertexIndexToEdgeChainEntryIndices[oVertexIndex1][0] == entryIndex) {
            nextEntryIndex = vertexIndexToEdgeChainEntryIndices[oVertexIndex1][1];
          } else if (vertexIndexToEdgeChainEntryIndices[oVertexIndex1][1] == entryIndex) {
            nextEntryIndex = vertexIndexToEdgeChainEntryIndices[oVertexIndex1][0];
          } else {
            throw new Exception("Internal error 2 in Ordered extension");
          }
          newEntry.ConnectedEdgeIndex = edgeChainEntries[nextEntryIndex].EdgeIndex;
          entryIndex = nextEntryIndex;
          oVertexIndex = oVertexIndex1;
        }
      } else {
        throw new NotImplementedException($"Ordered implementation missing for {tipVertexIndices.Count} ends and {junctionVertexIndices.Count} junctions");
      }
      // Disconnected pieces, such as two separate loops, pass the tip and junction checks but
      // leave entries unvisited; this count catches that.
      if (result.Count != edgeChainEntries.Count) {
        throw new Exception("Internal error 3 in Ordered extension");
      }
      return result;
    }

    /// <summary>
    /// Builds one ObjRef per chain entry on the given object, each selecting that entry's topology
    /// edge.
    /// </summary>
    internal static void ToMeshSubObjectSelection(this EdgeChain edgeChain, Guid objectId, out MeshSubObjectSelection meshSubObjectSelection) {
      List<ObjRef> objRefList = new List<ObjRef>();
      foreach (EdgeChainEntry edgeChainEntry in edgeChain.entries) {
        ObjRef objRef = new ObjRef(objectId);
        objRef.SetSelectionComponent(new ComponentIndex(ComponentIndexType.MeshTopologyEdge, edgeChainEntry.EdgeIndex));
        objRefList.Add(objRef);
      }
      meshSubObjectSelection = new MeshSubObjectSelection(objRefList, ComponentIndexType.MeshTopologyEdge);
    }

    /// <summary>
    /// For every selected mesh object, the edges are grouped into chains from their topology vertex
    /// pairs, and each chain is ordered with junctions disallowed. Chains that fail to order are
    /// dropped and clear cleanChainsOnly. ids stays parallel to edgeChains, holding the source
    /// object of each chain. Objects that are not found or are not meshes are skipped.
    /// </summary>
    internal static void ToSortedEdgeChains(this MeshSubObjectSelection meshSubObjectSelection, RhinoDoc doc, out List<EdgeChain> edgeChains, out List<Guid> ids, out bool cleanChainsOnly) {
      cleanChainsOnly = true;
      edgeChains = new List<EdgeChain>();
      ids = new List<Guid>();
      foreach (var kvp in meshSubObjectSelection.ObjectComponenIndices) {
        if (doc.Objects.Find(kvp.Key) is MeshObject meshObj) {
          if (meshObj.MeshGeometry is Mesh mesh) {
            EdgeChainCollection edgeChainCollection = new EdgeChainCollection(mesh);
            foreach (var meshComponent in kvp.Value) {
              int eIndex = meshComponent.Index;
              IndexPair ip = mesh.TopologyEdges.GetTopologyVertices(eIndex);
              edgeChainCollection.AddEdge(eIndex, ip.I, ip.J);

            }
            for (int i = 0; i < edgeChainCollection.Count; i++) {
              if (!edgeChainCollection[i].Order(false)) {
                cleanChainsOnly = false;
              } else {
                edgeChains.Add(edgeChainCollection[i]);
                ids.Add(kvp.Key);
              }
            }
          }
        }
      }
    }
  }
}

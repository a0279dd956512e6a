/*
 * Groups a mesh's selected edges into edge rings and exposes them as rings, face components and
 * preview lines. Each getter reads through Process, whose result is cached until UnProcess is
 * called. The constructor calls UnProcess, so the first read computes the rings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace MeshUtilities
{
  class MeshEdgeRingSelection : MeshEdgeFormationSelection
  {
    private List<EdgeRing> _edgeRings;
    private bool _processed;

    public MeshEdgeRingSelection(MeshObject meshObject, bool fullRing) : 
      base(meshObject, fullRing)
    {
      UnProcess();
    }

    public List<EdgeRing> EdgeRings { get { Process(); return _edgeRings; } }

    public override IEnumerable<IEdgeFormation> EdgeFormations { get { return EdgeRings; } }

    public List<ComponentIndex> FaceComponentIndices
    {
      get
      {
        var faceComponentIndices = new List<ComponentIndex>();
        foreach (var edgeRing in EdgeRings)
        {
          foreach (int faceIndex in edgeRing.FaceIndices)
            faceComponentIndices.Add(new ComponentIndex(ComponentIndexType.MeshFace, faceIndex));
        }
        return faceComponentIndices;
      }
    }

    public override IEnumerable<Line> Lines
    {
      get
      {
        var lines = new List<Line>();
        foreach (var edgeRing in EdgeRings)
        {
          // One segment per ring item, from its left vertex point to its right vertex point.
          foreach (var item in edgeRing.Items)
            lines.Add(new Line(item.LeftVertexPoint, item.RightVertexPoint));
        }
        return lines;
      }
    }

    protected override void Process()
    {
      if (_processed)
        return;

      _edgeRings = new List<EdgeRing>();
      var formationIndices = new List<List<int>>();      

      // Each selected edge either joins the first existing ring that contains it, where it is
      // recorded once in that ring's index list, or seeds a new ring. With edges 4, 9, 4 and the
      // ring from 4 containing 9, one ring results with indices [4, 9].
      foreach (int selectedEdge in SelectedEdges)
      {
        bool processEdge = false;
        for (int i = 0; i < _edgeRings.Count; i++)
        {
          var edgeRing = _edgeRings[i];
          var indices = formationIndices[i];
          if (edgeRing.EdgeIndices.Contains(selectedEdge))
          {
            processEdge = true;
            if (indices.Contains(selectedEdge))
              break;
            indices.Add(selectedEdge);
            break;
          }
        }
        if (!processEdge)
        {
          _edgeRings.Add(new EdgeRing(Mesh, selectedEdge, null));
          formationIndices.Add(new List<int>(new []{selectedEdge}));
        }
      }

      // When FullFormation is false, each ring for which Complete accepts its selected indices is
      // replaced by the SubRing of those indices.
      if (!FullFormation)
      {
        for (int i = 0; i < _edgeRings.Count; i++)
        {
          var edgeRing = _edgeRings[i];
          var indices = formationIndices[i];
          if (edgeRing.Complete(indices))
            _edgeRings[i] = edgeRing.SubRing(indices);
        }
      }
      _processed = true;
    }

    protected override void UnProcess()
    {
      _processed = false;
      _edgeRings = null;
    }
  }
}

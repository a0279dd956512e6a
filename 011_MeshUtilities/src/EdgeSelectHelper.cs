/*
 * Runs an interactive point pick, constrained to a mesh, that highlights the topology edge nearest
 * the cursor. The mouse-move handler records the nearest edge index, and the dynamic draw reads
 * it.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.Collections;
using Rhino.Input.Custom;
using Rhino.DocObjects;


namespace MeshUtilities {
  class EdgeSelectHelper {
    Mesh _mesh;

    public EdgeSelectHelper(Mesh mesh) {
      _mesh = mesh;
    }

    public void Run() {
      using (var gp = new GetEdge(_mesh)) {
        gp.Get();
      }

    }
    internal class GetEdge : GetPoint {
      #region members
      Mesh _mesh;
      int _closestEdgeIndex;
      #endregion

      public GetEdge(Mesh mesh) {
        _mesh = mesh;
        _closestEdgeIndex = -1;
        Constrain(_mesh, false);
      }

      /// <summary>
      /// Checks every topology edge segment against the cursor point, so the cost grows with the
      /// edge count. On equal distances the lower index wins, and a mesh with no edges leaves -1,
      /// so nothing is drawn.
      /// </summary>
      protected override void OnMouseMove(GetPointMouseEventArgs e) {
        int closestIndex = -1;
        double closestDist = double.MaxValue;
        for (int i = 0; i < _mesh.TopologyEdges.Count; i++) {
          Line line = _mesh.TopologyEdges.EdgeLine(i);
          var pt = line.ClosestPoint(e.Point, true);
          var d = pt.DistanceTo(e.Point);
          if (d < closestDist) {
            closestIndex = i;
            closestDist = d;
          }
        }
        _closestEdgeIndex = closestIndex;
        base.OnMouseMove(e);
      }

      protected override void OnDynamicDraw(GetPointDrawEventArgs e) {
        if (_closestEdgeIndex != -1) {
          Line drawLine = _mesh.TopologyEdges.EdgeLine(_closestEdgeIndex);

          e.Display.DrawLine(drawLine, System.Drawing.Color.AliceBlue, 2);
        }
      }
    }
  }
}

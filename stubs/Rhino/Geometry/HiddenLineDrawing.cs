// Stand-in for the CAD host's hidden-line drawing (Make2D): kernel work, so Compute finds nothing and no curves result.
using System;
using System.Collections.Generic;
namespace Rhino.Geometry
{
  public class HiddenLineDrawing : IDisposable
  {
    readonly List<HiddenLineDrawingObject> m_objects = new List<HiddenLineDrawingObject>();
    public HiddenLineDrawing(double tolerance) { Tolerance = tolerance; }
    public double Tolerance { get; }
    public bool SetViewport(ViewportInfo viewport) { return viewport != null; }
    public bool AddObject(GeometryBase geometry, Transform xform, object tag, uint extra) { m_objects.Add(new HiddenLineDrawingObject(geometry, tag, extra)); return geometry != null; }
    public bool Compute(bool multipleThreads) { return false; }
    public int ComputeCount => 0;
    public void Flatten() { }
    public IEnumerable<HiddenLineDrawingSegment> Curves => new HiddenLineDrawingSegment[0];
    public void Dispose() { }
  }
}

// Stand-in for the CAD host's view table: the four standard views (Top, Front, Right, Perspective; Perspective active),
// made when the table is first used; nothing is drawn here.
using System.Collections;
using System.Collections.Generic;
using Rhino.Display;
using Rhino.Geometry;
namespace Rhino.DocObjects.Tables
{
  public partial class ViewTable : IEnumerable<RhinoView>
  {
    List<RhinoView> m_views;
    List<RhinoView> Views
    {
      get
      {
        if (m_views != null) return m_views;
        m_views = new List<RhinoView>();
        Add("Top", DefinedViewportProjection.Top, new Point3d(0, 0, 100), Plane.WorldXY);
        Add("Front", DefinedViewportProjection.Front, new Point3d(0, -100, 0), new Plane(Point3d.Origin, Vector3d.XAxis, Vector3d.ZAxis));
        Add("Right", DefinedViewportProjection.Right, new Point3d(100, 0, 0), new Plane(Point3d.Origin, Vector3d.YAxis, Vector3d.ZAxis));
        Add("Perspective", DefinedViewportProjection.Perspective, new Point3d(60, -80, 50), Plane.WorldXY);
        return m_views;
      }
    }
    void Add(string name, DefinedViewportProjection projection, Point3d camera, Plane cplane)
    {
      var view = new RhinoView();
      view.ActiveViewport.SetProjection(projection, name, false);
      view.ActiveViewport.SetCameraTarget(Point3d.Origin, false);
      view.ActiveViewport.SetCameraLocation(camera, false);
      view.ActiveViewport.SetConstructionPlane(cplane);
      m_views.Add(view);
    }
    public RhinoView ActiveView { get { return Views[Views.Count - 1]; } set { if (value != null && Views.Remove(value)) Views.Add(value); } }
    /// <summary>
    /// Does nothing here, where the host redraws every view of the document.
    /// </summary>
    public void Redraw() { }
    public IEnumerator<RhinoView> GetEnumerator() { return Views.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }
}

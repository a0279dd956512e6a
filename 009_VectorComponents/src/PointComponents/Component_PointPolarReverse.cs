/*
 * Converts a point into polar coordinates relative to a plane: the planar angle phi of its
 * projection from the plane's X axis, a vertical angle theta, and its distance from the plane
 * origin. A menu toggle stored in m_planeUp chooses whether theta is measured up from the plane or
 * down from its Z axis. The toggle sets the component message and is recorded for undo. It is
 * saved only when it differs from the default, and changing it triggers a new solution.
 */
using System;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_PointPolarReverse : GH_Component
  {
    //'true' when the public facing theta angle is measured from XY plane - otherwise it is measured from Z
    private bool m_planeUp;

    public Component_PointPolarReverse() : base("To Polar", "Polar", "Convert a 3D point to plane polar coordinates.", "Vector", "Point") 
    {
      // Plane-up measuring is the default, and the message is set at once so a new component shows
      // its mode.
      m_planeUp = true;
      UpdateMessage();
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "P", "3D point to transcribe", GH_ParamAccess.item);
      pManager.AddPlaneParameter("System", "S", "Plane defining polar coordinate space", GH_ParamAccess.item, Plane.WorldXY);
    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddNumberParameter("Phi", "P", "Planar angle in radians (counter-clockwise starting at the plane X-axis)", GH_ParamAccess.item);
      pManager.AddNumberParameter("Theta", "T", "Vertical angle in radians", GH_ParamAccess.item);
      pManager.AddNumberParameter("Radius", "R", "Distance from system origin to point", GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane plane = Plane.Unset;
      Point3d point = Point3d.Unset;

      //Access data
      if (!DA.GetData(0, ref point)) { return; }
      if (!DA.GetData(1, ref plane)) { return; }

      //Validate data
      if (!point.IsValid) { return; }
      if (!plane.IsValid) { return; }

      //Calculate polar components relative to given plane
      Vector3d vect;
      double dist;

      vect = point - plane.Origin;
      dist = vect.Length;

      // A point at the plane origin has no direction, so all three outputs are zero rather than
      // angles taken from a vector that cannot be unitized.
      if (dist < 1.0e-32)
      {
        //Point at plane origin - no angles
        DA.SetData(0, 0.0);
        DA.SetData(1, 0.0);
        DA.SetData(2, 0.0);
        return;
      }
      else vect.Unitize();

      //calculate phi - angle from x-axis to closestpoint2plane(point)
      Point3d p = plane.ClosestPoint(point);
      Vector3d pvec = p - plane.Origin;

      // A point straight above or below the origin projects onto it, so phi falls back to 0 while
      // theta is still computed.
      if (pvec.IsTiny(1.0e-32))
        DA.SetData(0, 0.0); //when p lies at origin there is no angle
      else
        DA.SetData(0, Vector3d.VectorAngle(plane.XAxis, pvec, plane));

      // For world XY and the point (1,0,1), vect makes π/4 with Z, so plane-up theta is π/2 − π/4
      // = π/4 and pole-down theta is also π/4; the point (0,0,-1) gives -π/2 and π respectively.
      if (m_planeUp)
      {
        //calculate theta - angle from possible closestpoint2plane(point) to point
        DA.SetData(1, (Math.PI / 2.0) - Vector3d.VectorAngle(plane.ZAxis, vect));
      }
      else
      {
        //calculate theta - angle from z-axis of plane to point
        DA.SetData(1, Vector3d.VectorAngle(plane.ZAxis, vect));
      }
      
      //Distance from plane origin to point is returned
      DA.SetData(2, dist);
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.secondary | GH_Exposure.obscure;
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.PolarPointReverse_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{61647BA2-31EB-4921-9632-DF81E3286F7D}"); }
    }

    #region menu
    protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
    {
      // The item is checked while pole-down mode is active.
      System.Windows.Forms.ToolStripMenuItem yup = Menu_AppendItem(menu, "Pole Down Angles", Menu_PoleDownClicked, true, !m_planeUp);
      yup.ToolTipText = "When checked, theta angles are measured from the" + Environment.NewLine + "system z-axis rather than the system XY plane";
    }

    private void Menu_PoleDownClicked(object sender, EventArgs e)
    {
      if (m_planeUp)
      {
        // The undo record is taken before the field changes so undo restores the previous mode.
        RecordUndoEvent("Pole Down");
        this.m_planeUp = false;
      }
      else
      {

        RecordUndoEvent("Plane Up");
        this.m_planeUp = true;
      }

      UpdateMessage();
      // Expiring with true recomputes the solution so the outputs follow the new theta convention.
      this.ExpireSolution(true);

    }

    private void UpdateMessage()
    {
      if (m_planeUp)
        Message = "Plane Up";
      else
        Message = "Pole Down";
    }

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      // Only the non-default pole-down state is written, so plane-up files carry no key.
      if (!m_planeUp) writer.SetBoolean("AnglePoleDown", true);

      return base.Write(writer);
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      // Resetting first makes a file without the key read as plane-up, even when read into an
      // existing instance.
      m_planeUp = true; //default value...
      if (reader.ItemExists("AnglePoleDown")) m_planeUp = !reader.GetBoolean("AnglePoleDown");

      UpdateMessage();
      return base.Read(reader);
    }
    #endregion
  }
}

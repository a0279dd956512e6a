/*
 * Creates a point from coordinates along a base plane's axes: U along its X axis, V along its Y
 * axis and W along its normal, starting at the plane origin. SolveInstance reads the plane and the
 * three numbers, returns without output if any of them is invalid, and evaluates the plane at U, V
 * and W.
 */
using System;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_PointOriented : GH_Component
  {
    public Component_PointOriented() : base("Point Oriented", "Pt", "Create a point from plane {u,v,w} coordinates.", "Vector", "Point") { }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Base plane", "P", "Plane defining coordinate space", GH_ParamAccess.item, Plane.WorldXY);
      pManager.AddNumberParameter("U component", "U", "U parameter on plane", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("V component", "V", "V parameter on plane", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("W component", "W", "W parameter on plane (elevation)", GH_ParamAccess.item, 0.0);
    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "Pt", "Oriented point coordinate", GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane plane = Plane.Unset;
      // NaN starting values fail the IsValidDouble checks below, which also reject NaN or infinite
      // inputs.
      double u = double.NaN;
      double v = double.NaN;
      double w = double.NaN;

      //Access data
      if (!DA.GetData(0, ref plane)) { return; }
      if (!DA.GetData(1, ref u)) { return; }
      if (!DA.GetData(2, ref v)) { return; }
      if (!DA.GetData(3, ref w)) { return; }

      //Validate data
      if (!plane.IsValid) { return; }
      if (!RhinoMath.IsValidDouble(u)) { return; }
      if (!RhinoMath.IsValidDouble(v)) { return; }
      // For a plane with origin (1,1,0) and world axes, U = 2, V = 0, W = 3 yields the point
      // (3,1,3); with the default world XY plane, U, V and W are simply the world coordinates.
      if (!RhinoMath.IsValidDouble(w)) { return; }

      //Set output
      DA.SetData(0, plane.PointAt(u, v, w));
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.secondary;
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.PlanePoint_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{AA333235-5922-424c-9002-1E0B866A854B}"); }
    }
  }
}

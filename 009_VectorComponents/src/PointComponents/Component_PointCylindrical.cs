/*
 * Creates a point from cylindrical coordinates in a base plane: an angle around the plane's Z
 * axis, a radius from that axis and an elevation along it. SolveInstance reads and checks each
 * value and converts the angle to radians when the angle input is set to degrees. It then turns
 * angle and radius into plane X and Y, and evaluates the plane at X, Y and the elevation.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_PointCylindrical : GH_Component
  {
    public Component_PointCylindrical() : base("Point Cylindrical", "Pt", "Create a point from cylindrical {angle,radius,elevation} coordinates.", "Vector", "Point") { }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Base plane", "P", "Plane defining cylindrical coordinate space", GH_ParamAccess.item, Plane.WorldXY);
      pManager.AddAngleParameter("Angle", "A", "Angle in radians for P(x,y) rotation", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("Radius", "R", "Radius of cylinder", GH_ParamAccess.item, 1.0);
      pManager.AddNumberParameter("Elevation", "E", "Elevation of point", GH_ParamAccess.item, 0.0);
    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "Pt", "Cylindrical point coordinate", GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane plane = Plane.Unset;
      double angle = double.NaN;
      double rad = double.NaN;
      double ele = double.NaN;

      //Access data
      if (!DA.GetData(0, ref plane)) { return; }
      if (!DA.GetData(1, ref angle)) { return; }
      if (!DA.GetData(2, ref rad)) { return; }
      if (!DA.GetData(3, ref ele)) { return; }

      //Validate data
      if (!plane.IsValid) { return; }
      if (!RhinoMath.IsValidDouble(angle)) { return; }
      Param_Number angleParam = Params.Input[1] as Param_Number;
      // The as-cast leaves angleParam null if input 1 is not a number parameter, and the angle is
      // then used as radians.
      if (angleParam != null && angleParam.UseDegrees) { angle = RhinoMath.ToRadians(angle); }
      if (!RhinoMath.IsValidDouble(rad)) { return; }
      // Any NaN or infinite value, including one of the NaN starting values left unread, ends the
      // solve with no output.
      if (!RhinoMath.IsValidDouble(ele)) { return; }

      // Radius 2 at angle π/2 gives x ≈ 0 and y = 2; a negative radius places the point on the
      // opposite side of the axis.
      double x = rad * Math.Cos(angle);
      double y = rad * Math.Sin(angle);

      //Set output
      DA.SetData(0, plane.PointAt(x, y, ele));
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary | GH_Exposure.obscure; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.CylindricalPoint_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{23603075-BE64-4d86-9294-C3C125A12104}"); }
    }
  }
}

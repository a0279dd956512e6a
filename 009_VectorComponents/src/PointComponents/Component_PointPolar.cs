/*
 * Creates a point from polar coordinates: a planar angle phi around the Z axis, a vertical angle
 * theta up from the XY plane, and an offset distance from the origin. SolveInstance validates the
 * inputs and converts each angle to radians when its input is set to degrees. It builds the point
 * in world axes, then applies a change of basis between the base plane and world XY to the result.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_PointPolar : GH_Component
  {
    public Component_PointPolar() : base("Point Polar", "Pt", "Create a point from polar {phi,theta,offset} coordinates.", "Vector", "Point") { }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Base plane", "P", "Plane defining polar coordinate space", GH_ParamAccess.item, Plane.WorldXY);
      pManager.AddAngleParameter("XY angle", "xy", "Angle in radians for P(x,y) rotation", GH_ParamAccess.item, 0.0);
      pManager.AddAngleParameter("Z angle", "z", "Angle in radians for P(z) rotation", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("Offset", "d", "Offset distance for point", GH_ParamAccess.item, 1.0);
    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "Pt", "Polar point coordinate", GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane plane = Plane.Unset;
      double phiAngle = double.NaN;
      double theta = double.NaN;
      double offset = double.NaN;

      //Access data
      if (!DA.GetData(0, ref plane)) { return; }
      if (!DA.GetData(1, ref phiAngle)) { return; }
      if (!DA.GetData(2, ref theta)) { return; }
      if (!DA.GetData(3, ref offset)) { return; }

      //Validate data
      if (!plane.IsValid) { return; }
      if (!RhinoMath.IsValidDouble(theta)) { return; }
      if (!RhinoMath.IsValidDouble(phiAngle)) { return; }
      if (!RhinoMath.IsValidDouble(offset)) { return; }
      // Each angle is converted on its own, so phi may be given in degrees while theta stays in
      // radians.
      if (((Param_Number)Params.Input[1]).UseDegrees) { phiAngle = RhinoMath.ToRadians(phiAngle); }
      if (((Param_Number)Params.Input[2]).UseDegrees) { theta = RhinoMath.ToRadians(theta); }

      //Construct point
      Point3d pt = new Point3d(
        offset * Math.Cos(phiAngle) * Math.Cos(theta),
        offset * Math.Sin(phiAngle) * Math.Cos(theta),
        offset * Math.Sin(theta)
      );

      // Before this step, offset 2 with phi 0 and theta π/2 gives (0,0,2), while theta 0 keeps the
      // point in the XY plane at distance 2 in the phi direction.
      Transform xform = Transform.ChangeBasis(plane, Plane.WorldXY);
      pt.Transform(xform);

      //Set output
      DA.SetData(0, pt);
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary | GH_Exposure.obscure; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.PolarPoint_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{A435F5C8-28A2-43e8-A52A-0B6E73C2E300}"); }
    }
  }
}

/*
 * Expresses a point in the coordinate system of a plane, which defaults to world XY. SolveInstance
 * projects the point onto the plane to get X and Y along the plane's axes, and takes the signed
 * distance to the plane as Z. With world XY, the outputs equal the world coordinates.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_PlaneCoordinates: GH_Component
  {
    public Component_PlaneCoordinates() : base("Plane Coordinates", "PlCoord", "Get the coordinates of a point in a plane axis system.", "Vector", "Plane") { }
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "P", "Input point", GH_ParamAccess.item);
      pManager.AddPlaneParameter("System", "S", "Local coordinate system", GH_ParamAccess.item, Plane.WorldXY);
    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddNumberParameter("X coordinate", "X", "Point {x} coordinate", GH_ParamAccess.item);
      pManager.AddNumberParameter("Y coordinate", "Y", "Point {y} coordinate", GH_ParamAccess.item);
      pManager.AddNumberParameter("Z coordinate", "Z", "Point {z} coordinate", GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane P = Plane.WorldXY;
      Point3d A = Point3d.Unset;
      double X, Y, Z;

      //Access data
      if (!DA.GetData(0, ref A)) { return; }
      if (!DA.GetData(1, ref P)) { return; }
      if (!A.IsValid) { return; }
      if (!P.IsValid) { return; }

      //Calculate point coordinates
      P.ClosestParameter(A, out X, out Y);
      // For a plane with origin (0,0,5) and world axes, the point (2,3,1) gives X 2, Y 3 and Z -4,
      // because the point lies below the plane.
      Z = P.DistanceTo(A);

      //Set output data
      DA.SetData(0, X);
      DA.SetData(1, Y);
      DA.SetData(2, Z);
    }

    public override GH_Exposure Exposure
    {
      get
      {
        // Combines the tertiary group with the obscure flag.
        return GH_Exposure.tertiary | GH_Exposure.obscure;
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.PlaneCoordinates_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{5F127FA4-CA61-418E-BB2D-E3739D900F1F}"); }
    }
  }
}

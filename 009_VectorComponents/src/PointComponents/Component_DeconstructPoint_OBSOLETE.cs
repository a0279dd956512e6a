/*
 * Retired component that expresses a point in the coordinates of a plane. X and Y come from
 * projecting the point onto the plane along its axes, and Z is the signed distance to the plane.
 * Hidden exposure keeps it off the toolbar, while Upgrader_DeconstructPoint targets its GUID to
 * replace it in loaded documents.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
    public class Component_DeconstructPoint_OBSOLETE: GH_Component
    {
      public Component_DeconstructPoint_OBSOLETE() : base("Deconstruct Point", "DePoint", "Deconstruct a point into its component parts.", "Vector", "Point") {}
      protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
      {
        pManager.AddPointParameter("Point", "P", "Input point", GH_ParamAccess.item);
        pManager.AddPlaneParameter("System", "S", "Local coordinate system", GH_ParamAccess.item, Plane.WorldXY);
        // Turns off the preview of the plane input, which defaults to world XY.
        pManager.HideParameter(1);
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
        if(!DA.GetData(0, ref A)) { return; }
        if(!DA.GetData(1, ref P)) { return; }
        if(!A.IsValid) { return; }
        if(!P.IsValid) { return; }

        //Calculate point coordinates
        P.ClosestParameter(A, out X, out Y);
        // Z is signed, so a point on the side opposite the plane's Z axis gets a negative value.
        Z = P.DistanceTo(A);

        //Set output data
        DA.SetData(0, X);
        DA.SetData(1, Y);
        DA.SetData(2, Z);
      }

      public override GH_Exposure Exposure
      {
        get { return GH_Exposure.hidden; }
      }

      protected override System.Drawing.Bitmap Icon
      {
        get { return My.Resources.Resources.PointComponents_24x24; }
      }

      public override Guid ComponentGuid
      {
        // Upgrader_DeconstructPoint uses this same GUID as UpgradeFrom, so the two must stay
        // equal.
        get { return new Guid("{670FCDBA-DA07-4eb4-B1C1-BFA0729D767D}"); }
      }
    }
}

/*
 * Outputs the Euclidean distance between two points, and returns without output when either point
 * is missing or invalid.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_Distance : GH_Component
  {
    public Component_Distance() : base("Distance", "Dist", "Compute Euclidean distance between two point coordinates.", "Vector", "Point") { }
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPointParameter("Point A", "A", "First point", GH_ParamAccess.item);
      pManager.AddPointParameter("Point B", "B", "Second point", GH_ParamAccess.item);
    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddNumberParameter("Distance", "D", "Distance between A and B", GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Point3d p1 = Point3d.Unset;
      Point3d p2 = Point3d.Unset;

      //Access data
      if (!DA.GetData(0, ref p1)) { return; }
      if (!DA.GetData(1, ref p2)) { return; }

      //Validate data
      if (!p1.IsValid) { return; }
      // For A = (0,0,0) and B = (3,4,0) the output is 5, and swapping A and B gives the same
      // value.
      if (!p2.IsValid) { return; }

      //Set output
      DA.SetData(0, p1.DistanceTo(p2));
    }

    public override GH_Exposure Exposure
    {
      // Secondary exposure places it in the second group of the Point panel.
      get { return GH_Exposure.secondary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.Distance_24x24; }
    }

    public override Guid ComponentGuid
    {
      // Grasshopper finds the component in saved files by this GUID, so changing it stops existing
      // definitions from loading it.
      get { return new Guid("{93B8E93D-F932-402c-B435-84BE04D87666}"); }
    }
  }
}

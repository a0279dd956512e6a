/*
 * Finds, among a list of points, the one nearest a single search point, and reports that point,
 * its index in the list and the distance. SolveInstance reads both inputs and scans the list once,
 * skipping null or invalid entries. It keeps the first point with the strictly smallest distance,
 * so ties go to the lower index.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using System.Collections.Generic;

namespace VectorComponents.PointComponents
{
  public class Component_ClosestPoint : GH_Component
  {
    public Component_ClosestPoint() : base("Closest Point", "CP", "Find closest point in a point collection.", "Vector", "Point") { }
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "P", "Point to search from", GH_ParamAccess.item);
      pManager.AddPointParameter("Cloud", "C", "Cloud of points to search", GH_ParamAccess.list);
    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Closest Point", "P", "Point in [C] closest to [P]", GH_ParamAccess.item);
      pManager.AddIntegerParameter("CP Index", "i", "Index of closest point", GH_ParamAccess.item);
      pManager.AddNumberParameter("Distance", "D", "Distance between [P] and [C](i)", GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Point3d pt = Point3d.Unset;
      List<GH_Point> pl = new List<GH_Point>();

      //Access data
      if (!DA.GetData(0, ref pt)) { return; }
      if (!DA.GetDataList(1, pl)) { return; }

      //Validate data
      if (!pt.IsValid) { return; }
      if (pl.Count == 0) { return; }

      // minIdx stays -1 unless some entry is valid; for P at the origin and C = {(3,0,0), null,
      // (1,0,0)} the scan ends with minIdx 2 and minDist 1.
      int minIdx = -1;
      double minDist = Double.MaxValue, d;
      for (int i = 0; i <= pl.Count - 1; i++)
      {
        if (pl[i] == null) continue;
        if (!pl[i].IsValid) continue;
        d = pt.DistanceTo(pl[i].Value);
        // Strict less-than keeps the earlier of two equally near points.
        if (d < minDist)
        {
          minIdx = i;
          minDist = d;
        }
      }

      //Set output
      if (minIdx < 0)
      {
        // When every entry was null or invalid, all three outputs receive null instead of a point,
        // index and distance.
        DA.SetData(0, null);
        DA.SetData(1, null);
        DA.SetData(2, null);
      }
      else
      {
        DA.SetData(0, pl[minIdx]);
        DA.SetData(1, minIdx);
        DA.SetData(2, minDist);
      }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.PointSetCP_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{571CA323-6E55-425a-BF9E-EE103C7BA4B9}"); }
    }
  }
}

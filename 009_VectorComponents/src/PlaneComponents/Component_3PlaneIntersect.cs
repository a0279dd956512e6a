/*
 * Grasshopper component that reads three planes and outputs the single point they share plus the
 * three lines where each pair meets. SolveInstance reads the planes by input index and stops with
 * every output empty if any plane is missing or invalid. It then runs Rhino's PlanePlane for the
 * pairs AB, AC and BC, and PlanePlanePlane for all three. Each output is set only when its own
 * intersection succeeds, so one failed pair leaves just that output empty while the others still
 * fill.
 */
#region Usings
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
#endregion

namespace VectorComponents.PlaneComponents
{ 
  /// <summary>
  /// A triple plane intersection event. Take a look at our other 
  /// <see cref="Component_PlanePlaneIntersect">plane intersection</see> 
  /// for more information.
  /// <para>
  /// The input planes are <b>not</b> assumed to be internally perpendicular.
  /// </para>
  /// </summary>
  public class Component_3PlaneIntersect : GH_Component
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the Component_3PlaneIntersect class.
    /// </summary>
    public Component_3PlaneIntersect() : base("Plane | Plane | Plane", "3PX",
      "Solve the intersection events of three planes.", "Intersect",
      "Mathematical") { }

    #endregion

    #region Registration

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Input order fixes the indices 0, 1 and 2 that SolveInstance reads, so reordering these
      // lines changes which plane is A, B or C.
      pManager.AddPlaneParameter("Plane A", "A", "First plane", GH_ParamAccess.item);
      pManager.AddPlaneParameter("Plane B", "B", "Second plane", GH_ParamAccess.item);
      pManager.AddPlaneParameter("Plane C", "C", "Third plane", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Output order fixes the SetData indices: 0 is the point, 1 is AB, 2 is AC and 3 is BC.
      pManager.AddPointParameter("Point", "Pt", "Intersection point", GH_ParamAccess.item);
      pManager.AddLineParameter("Line AB", "AB", "Intersection line between A and B", GH_ParamAccess.item);
      pManager.AddLineParameter("Line AC", "AC", "Intersection line between A and C", GH_ParamAccess.item);
      pManager.AddLineParameter("Line BC", "BC", "Intersection line between B and C", GH_ParamAccess.item);
    }

    #endregion

    #region Solution

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane pA = Plane.Unset;
      Plane pB = Plane.Unset;
      Plane pC = Plane.Unset;
      if (!DA.GetData<Plane>(0, ref pA)) return;
      if (!DA.GetData<Plane>(1, ref pB)) return;
      if (!DA.GetData<Plane>(2, ref pC)) return;
      // Each plane is checked for validity after it is read, so an Unset or malformed plane ends
      // the solve with no output at all.
      if (!pA.IsValid) return;
      if (!pB.IsValid) return;
      if (!pC.IsValid) return;

      Point3d ptX;
      Line A_B;
      // PlanePlane returns false for parallel planes, and the matching line output is then left
      // unset.
      if (Rhino.Geometry.Intersect.Intersection.PlanePlane(pA, pB, out A_B))
        DA.SetData(1, A_B);
      Line A_C;
      if (Rhino.Geometry.Intersect.Intersection.PlanePlane(pA, pC, out A_C))
        DA.SetData(2, A_C);
      Line B_C;
      if (Rhino.Geometry.Intersect.Intersection.PlanePlane(pB, pC, out B_C))
        DA.SetData(3, B_C);
      // No common point exists when two of the planes are parallel or all three share a line, and
      // in that case output 0 stays empty.
      if (Rhino.Geometry.Intersect.Intersection.PlanePlanePlane(pA, pB, pC, out ptX))
        DA.SetData(0, ptX);
    }

    #endregion

    // Menu and icon
    public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }
    protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.TriplePlaneIntersection_24x24; } }

    // ID
    public override Guid ComponentGuid { get { return new Guid("{F1EA5A4B-1A4F-4cf4-AD94-1ECFB9302B6E}"); } }
  }
}

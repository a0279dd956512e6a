/*
 * Grasshopper component that outputs the line where two planes meet. It reads both planes by index
 * and returns silently if either is missing or invalid. The line is set only when Rhino's
 * PlanePlane succeeds, so parallel or coincident planes leave the output empty without any runtime
 * message.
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
  /// A two-plane intersection event. The input planes are <b>not</b> assumed 
  /// to be internally perpendicular.
  /// </summary>
  public class Component_PlanePlaneIntersect : GH_Component
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the Component_PlanePlaneIntersect class.
    /// </summary>
    public Component_PlanePlaneIntersect() : base("Plane | Plane", "PPX",
      "Solve the intersection event of two planes.", "Intersect",
      "Mathematical") { }

    #endregion

    #region Registration

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane A", "A", "First plane", GH_ParamAccess.item);
      pManager.AddPlaneParameter("Plane B", "B", "Second plane", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddLineParameter("Line", "L", "Intersection line", GH_ParamAccess.item);
    }

    #endregion

    #region Solution

    /// <summary>
    /// Inputs 0 and 1 follow the registration order A, B, and output 0 is the single line.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess iData)
    {
      Plane pA = Plane.Unset;
      Plane pB = Plane.Unset;
      if (!iData.GetData<Plane>(0, ref pA)) return;
      if (!iData.GetData<Plane>(1, ref pB)) return;
      if (!pA.IsValid) return;
      if (!pB.IsValid) return;

      Line line;
      // On failure nothing is set, so the output stays empty for this iteration.
      if (Rhino.Geometry.Intersect.Intersection.PlanePlane(pA, pB, out line))
        iData.SetData(0, line);
    }

    #endregion

    // Menu and icon
    public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }
    protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlanePlaneIntersection_24x24; } }

    // ID
    public override Guid ComponentGuid { get { return new Guid("{290CF9C4-0711-4704-851E-4C99E3343AC5}"); } }
  }
}

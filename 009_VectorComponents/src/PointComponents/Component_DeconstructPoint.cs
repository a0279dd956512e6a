#region Usings
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino.Geometry;
#endregion

namespace VectorComponents.PointComponents
{
  /// <summary>
  /// Deconstruct a point into its {xyz} coordinate components. Input points
  /// are assumed to refer to the world coordinate system; for a local
  /// coordinate system, refer to the 
  /// <see cref="Grasshopper.Kernel.Components.Component_PointDeconstructOriented">
  /// oriented point deconstruction component</see> 
  /// (requires Grasshopper v0.9.0079 or higher).
  /// </summary>
  /// <remarks>For v0.4, two original components (oriented and simple deconstruct
  /// point) were merged into a single deconstruct point component.
  /// </remarks>
  public class Component_DeconstructPoint : GH_Component
  {
    #region Constructor
    public Component_DeconstructPoint() : base("Deconstruct", "pDecon",
      "Deconstruct a point into its component parts.", "Vector", "Point") { }
    #endregion

    #region Input and Output

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Item access, so each point in a list is solved separately and X, Y and Z stay matched with
      // the input.
      pManager.AddPointParameter("Point", "P", "Input point", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddNumberParameter("X component", "X", "Point {x} component", GH_ParamAccess.item);
      pManager.AddNumberParameter("Y component", "Y", "Point {y} component", GH_ParamAccess.item);
      pManager.AddNumberParameter("Z component", "Z", "Point {z} component", GH_ParamAccess.item);
    }
    #endregion

    #region Solution

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Point3d pt = Point3d.Unset;
      // With no point, nothing is written to any of the three outputs.
      if (!DA.GetData<Point3d>(0, ref pt)) return;

      // An unset point is skipped so its placeholder coordinates never leave as ordinary numbers.
      if (!pt.IsValid) return;

      // Raw world coordinates: point (1, 2, 3) gives X = 1, Y = 2 and Z = 3.
      DA.SetData(0, pt.X);
      DA.SetData(1, pt.Y);
      DA.SetData(2, pt.Z);
    }
    #endregion

    // Menu and icon
    public override GH_Exposure Exposure { get { return GH_Exposure.primary; } }
    protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PointComponents_24x24; } }

    // ID
    public override Guid ComponentGuid { get { return new Guid("{9ABAE6B7-FA1D-448c-9209-4A8155345841}"); } }

    // Search terms
    public override IEnumerable<string> Keywords { get { return new[] { "XYZ", "Decompose", "Coordinates" }; } }
  }
}

#region Usings
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
#endregion

namespace VectorComponents.PointComponents
{
  /// <summary>
  /// Create an {xyz} coordinate from its {xyz} components. Components without
  /// any input are evaluated to zero. Input coordinates are treated as 
  /// world coordinates; if you must use local coordinates, please use a native
  /// oriented component such as
  /// <see cref="Grasshopper.Kernel.Components.Component_PointByPlane">point by plane</see>
  /// or
  /// <see cref="Grasshopper.Kernel.Components.Component_PointByFrame">point by frame</see>.
  /// </summary>
  /// <since>0.0.0.6</since>
  public class Component_ConstructPoint : GH_Component
  {
    #region Constructor

    /// <summary>
    /// It has the same name and nickname as the hidden obsolete component it replaces.
    /// </summary>
    public Component_ConstructPoint()
      : base("Construct Point", "Pt", "Construct a point from {xyz} coordinates.", "Vector", "Point") { }

    #endregion

    #region Input and Output

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // A default of 0 makes unconnected inputs evaluate to zero. With only X = 3 connected, the
      // point is (3, 0, 0).
      pManager.AddNumberParameter("X coordinate", "X", "{x} coordinate", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("Y coordinate", "Y", "{y} coordinate", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("Z coordinate", "Z", "{z} coordinate", GH_ParamAccess.item, 0.0);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "Pt", "Point coordinate", GH_ParamAccess.item);
    }

    #endregion

    #region Solution

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // NaN preset, so anything not overwritten by a valid number is rejected below.
      double x = double.NaN;
      double y = double.NaN;
      double z = double.NaN;
      if (!DA.GetData(0, ref x)) return;
      if (!DA.GetData(1, ref y)) return;
      if (!DA.GetData(2, ref z)) return;

      // IsValidDouble rejects NaN and the Rhino unset value, so such items produce no point
      // instead of an invalid one.
      if (!RhinoMath.IsValidDouble(x)) return;
      if (!RhinoMath.IsValidDouble(y)) return;
      if (!RhinoMath.IsValidDouble(z)) return;

      // Coordinates are taken as world coordinates; no plane is involved.
      DA.SetData(0, new Point3d(x, y, z));
    }
    #endregion

    // Menu and icon
    public override GH_Exposure Exposure { get { return GH_Exposure.primary; } }
    protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PointFromXYZ_24x24; } }

    // ID
    public override Guid ComponentGuid { get { return new Guid("{3581F42A-9592-4549-BD6B-1C0FC39D067B}"); } }

    // Search keywords
    public override IEnumerable<string> Keywords { get { return new []{"XYZ"}; } }
  }
}

#region Usings
using System;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
#endregion

namespace VectorComponents.PointComponents
{
  /// <summary>
  /// OBSOLETE. Takes a set of coordinate values and translates them into a new
  /// location using the specified coordinate system. By default this system is
  /// the World XY plane. Use Plane components to construct alternative
  /// coordinate systems.
  /// </summary>
  /// <remarks>Marked as obsolete for v0.4; replaced by
  /// <see cref="Component_ConstructPoint">new point constructor</see>.</remarks>
  public class Component_ConstructPoint_OBSOLETE : GH_Component
  {
    #region Constructor

    /// <summary>
    /// It keeps the same name, nickname and category as the new component. It is hidden from the
    /// toolbar but still loads from old documents by its ID.
    /// </summary>
    public Component_ConstructPoint_OBSOLETE() : base("Construct Point", "Pt",
      "Construct a point from individual coordinates.", "Vector", "Point")
    { }

    #endregion

    #region Input and Output

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // The input order is relied on by Upgrader_ConstructPoint: 0 to 2 are X, Y and Z, and 3 is
      // the system plane.
      pManager.AddNumberParameter("X coordinate", "X", "{x} coordinate", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("Y coordinate", "Y", "{y} coordinate", GH_ParamAccess.item, 0.0);
      pManager.AddNumberParameter("Z coordinate", "Z", "{z} coordinate", GH_ParamAccess.item, 0.0);
      pManager.AddPlaneParameter("System", "S", "Coordinate system for point", GH_ParamAccess.item, Plane.WorldXY);
      // This hides the preview of the System input, so the default plane is not drawn in the
      // viewport.
      pManager.HideParameter(3);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "Pt", "Point coordinate", GH_ParamAccess.item);
    }

    #endregion

    #region Solution

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane sys;
      double x = double.NaN;
      double y = double.NaN;
      double z = double.NaN;
      // This default is overwritten by GetData; it only gives sys a definite value.
      sys = Plane.WorldXY;
      if (!DA.GetData(0, ref x)) return;
      if (!DA.GetData(1, ref y)) return;
      if (!DA.GetData(2, ref z)) return;
      if (!DA.GetData(3, ref sys)) return;

      if (!RhinoMath.IsValidDouble(x)) return;
      if (!RhinoMath.IsValidDouble(y)) return;
      if (!RhinoMath.IsValidDouble(z)) return;
      // An invalid plane gives no point, since PointAt would have no frame to evaluate.
      if (!sys.IsValid) return;

      // PointAt returns origin + x·X + y·Y + z·Z. On world XY this is just (x, y, z); on a
      // world-aligned plane at (10, 0, 0), x = 1 gives (11, 0, 0).
      DA.SetData(0, sys.PointAt(x, y, z));
    }
    #endregion

    // Menu and icon
    public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } } // OBSOLETE
    /// <summary>
    /// The icon is shared with the replacement component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PointFromXYZ_24x24; } }

    // ID
    public override Guid ComponentGuid { get { return new Guid("{8A5AAE11-8775-4ee5-B4FC-DB3A1BD89C2F}"); } } // ORIGINAL ID
  }
}

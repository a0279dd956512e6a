#region Usings
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

#endregion

namespace VectorComponents.PlaneComponents
{
  /// <summary>
  /// Rotate a plane so that it aligns with a new z-axis direction. This is 
  /// achieved by performing a minimal rotation about the plane's x-axis.
  /// </summary>
  /// <remarks>
  /// As of version 0.0.0.6, this component is marked as obscure since all it
  /// really does is to rotate the current plane's z-axis to align with a new
  /// direction. To achieve the same result, use a vector rotation component, 
  /// e.g. Sum component.
  /// </remarks>
  public class Component_AdjustPlane : GH_Component
  {
    #region Constructor

    public Component_AdjustPlane() : base("Adjust Plane", "PAdjust",
      "Adjust a plane to match a new normal direction", "Vector", "Plane") { }

    #endregion

    #region Menu and Icon

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return My.Resources.Resources.AdjustPlane_24x24;
      }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary | GH_Exposure.obscure; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{9CE34996-D8C6-40d3-B442-1A7C8C093614}"); }
    }

    #endregion

    #region Input and Output

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane", "P", "Plane to adjust", GH_ParamAccess.item);
      // The default world Z lets the component solve with only P connected.
      pManager.AddVectorParameter("Normal", "N", "New plane z-axis direction", GH_ParamAccess.item, Vector3d.ZAxis);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane", "P", "Adjusted plane", GH_ParamAccess.item);
    }

    #endregion

    #region Solution

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // These defaults are overwritten by GetData; they matter only as typed starting values.
      Plane pl = Plane.WorldXY;
      Vector3d n = Vector3d.ZAxis;
      if (!DA.GetData(0, ref pl)) return;
      if (!DA.GetData(1, ref n)) return;

      // A zero normal has no direction to rotate toward. The plane is passed through unchanged
      // with a warning so downstream data keeps flowing.
      if (n.IsZero)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Normal vector cannot be zero-length");
        DA.SetData(0, pl);
        return;
      }

      // This rotation turns the current z-axis onto n about the plane's origin. The origin stays
      // put and the x and y axes turn with it, so n = ZAxis leaves the plane unchanged.
      Transform trans = Transform.Rotation(pl.ZAxis, n, pl.Origin);
      pl.Transform(trans);
      DA.SetData(0, pl);
    }

    #endregion
  }
}

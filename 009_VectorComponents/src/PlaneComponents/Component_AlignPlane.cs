/*
 * Grasshopper component that turns a plane about its own z-axis until its x-axis points along the
 * guide vector projected into the plane. It outputs the turned plane and the turn angle in
 * radians. The guide's in-plane coordinates come from ClosestParameter, and their angle sets the
 * rotation. The origin and normal are kept.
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
  /// Perform a minimal rotation to align a (target) plane's x- and y-axis
  /// with a guide vector. For a more forceful alignment, refer to the 
  /// <see cref="Component_RotatePlane">rotate plane</see> component.
  /// </summary>
  public class Component_AlignPlane : GH_Component
  {
    #region Constructor

    public Component_AlignPlane()
      : base("Align Plane", "Align", "Perform minimal rotation to align a plane with a guide vector", "Vector", "Plane")
    {
    }

    #endregion

    #region Menu and Icon

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary | GH_Exposure.obscure; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{E76040EC-3B91-41e1-8E00-C74C23B89391}"); }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return My.Resources.Resources.StraightenPlane_24x24;
      }
    }

    #endregion

    #region Input and Output

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane", "P", "Plane to straighten", GH_ParamAccess.item);
      pManager.AddVectorParameter("Direction", "D", "Straightening guide direction", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane", "P", "Straightened plane", GH_ParamAccess.item);
      pManager.AddNumberParameter("Angle", "A", "Rotation angle", GH_ParamAccess.item);
    }

    #endregion

    #region Solution

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Plane pl = Plane.Unset;
      if (!DA.GetData(0, ref pl)) return;

      Vector3d vc = Vector3d.Unset;
      if (!DA.GetData(1, ref vc)) return;

      if (!pl.IsValid) return;
      if (!vc.IsValid) return;

      // A zero guide has no direction, so the plane passes through unchanged with angle 0 and an
      // error message.
      if (vc.Length == 0.0)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cannot straighten a plane with a zero-length guide vector.");
        DA.SetData(0, pl);
        DA.SetData(1, 0.0);
        return;
      }

      // a and b are the guide's coordinates along the plane's x- and y-axes. Atan2(a, b) measures
      // from the y-axis, so pi/2 - ang is the usual angle from x. For example, a guide along y
      // gives a=0, b=1, ang=0 and a quarter turn. A guide parallel to the normal gives a=b=0 and
      // also a quarter turn.
      double a, b; // closest parameters {a, b} that define angle between plane's x-axis and guide vector
      pl.ClosestParameter(pl.Origin + vc, out a, out b);
      double ang = Math.Atan2(a, b);
      pl.Rotate((-ang + Math.PI / 2.0), pl.ZAxis, pl.Origin);
      DA.SetData(0, pl);
      // The reported angle equals the applied rotation and lies in [-pi/2, 3pi/2). For example, a
      // guide along -x gives a=-1, b=0 and an angle of pi.
      DA.SetData(1, (Math.PI / 2.0 - ang));
    }

    #endregion
  }
}

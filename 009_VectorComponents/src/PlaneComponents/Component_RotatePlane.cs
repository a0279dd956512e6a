/*
 * Grasshopper component that turns a plane about its own z-axis through its origin by the given
 * angle. The origin and normal stay fixed while the x- and y-axes turn within the plane. The angle
 * input can be switched to degrees, and SolveInstance reads that flag once, at iteration 0, then
 * converts each angle to radians before rotating.
 */
#region Usings
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Rhino;
#endregion

namespace VectorComponents.PlaneComponents
{
  /// <summary>
  /// Rotate a plane component around its z-axis. Note that unlike the standard 
  /// Grasshopper rotate plane component, this component does not reorient the 
  /// plane's x- and y-axes but simply rotates the plane around its z-axis in 
  /// the two other dimensions.
  /// </summary>
  public class Component_RotatePlane : GH_Component
  {
    #region Constructor

    public Component_RotatePlane()
      : base("Rotate Plane", "PRot", "Perform plane rotation around plane z-axis", "Vector", "Plane")
    {
    }
    #endregion

    #region Menu and Icon

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{F6F14B09-6497-4564-8403-09E4EB5A6B82}"); }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return My.Resources.Resources.RotatePlane_24x24;
      }
    }

    #endregion

    #region Input and Output

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane", "P", "Plane to rotate", GH_ParamAccess.item);
      pManager.AddAngleParameter("Angle", "A", "Rotation (counter clockwise) around plane z-axis in radians", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane", "P", "Rotated plane", GH_ParamAccess.item);
    }

    #endregion

    #region Solution

    /// <summary>
    /// This value is cached at the first iteration and reused for every later iteration of the same
    /// solution.
    /// </summary>
    private bool m_degrees;
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      if (DA.Iteration == 0)
      {
        // The cast relies on input 1 being the angle parameter registered above as a Param_Number.
        m_degrees = ((Param_Number)Params.Input[1]).UseDegrees;
      }
      
      Plane pl = Plane.Unset;
      double ang = double.NaN;
      if (!DA.GetData(0, ref pl)) return;
      if (!DA.GetData(1, ref ang)) return;

      if (!pl.IsValid) return;
      // The NaN start value, or a non-finite input, ends the solve here with no output.
      if (!RhinoMath.IsValidDouble(ang)) return;

      // For example, an input of 90 in degree mode becomes pi/2 before rotating.
      if (this.m_degrees) ang = RhinoMath.ToRadians(ang);

      // A positive angle turns the plane counterclockwise when viewed from the tip of its z-axis.
      pl.Rotate(ang, pl.ZAxis, pl.Origin);
      DA.SetData(0, pl);
    }
    #endregion
  }
}

/*
 * Outputs the Euclidean length of one vector; a missing or invalid vector gives no output.
 */
using System;

using Grasshopper.Kernel;

using Rhino.Geometry;

using VectorComponents.My.Resources;

namespace VectorComponents.VectorComponents
{
  public class Component_VectorLength : GH_Component
  {
    public Component_VectorLength() : base("Vector Length", "VLen", "Compute the length (amplitude) of a vector.", "Vector", "Vector")
    {
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddVectorParameter("Vector", "V", "Vector to measure", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddNumberParameter("Length", "L", "Vector length", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      var V = Vector3d.Unset;
      if (!DA.GetData<Vector3d>(0, ref V)) return;
      if (!V.IsValid) return;

      // Computed as sqrt(x²+y²+z²); for example, (2,3,6) gives sqrt(4+9+36) = 7.
      DA.SetData(0, V.Length);
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.VectorLength_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("675E31BF-1775-48d7-BB8D-76B77786DD53"); }
    }
  }
}

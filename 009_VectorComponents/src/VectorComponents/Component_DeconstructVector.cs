/*
 * Splits one vector into its X, Y and Z numbers on three outputs. Starting from Vector3d.Unset and
 * checking IsValid means that a missing or invalid vector leaves all three outputs empty.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Grasshopper.Kernel;

using Rhino.Geometry;

using VectorComponents.My.Resources;

namespace VectorComponents.VectorComponents
{
  public class Component_DeconstructVector : GH_Component
  {
    public Component_DeconstructVector() : base("Deconstruct Vector", "DeVec", "Deconstruct a vector into its component parts.", "Vector", "Vector")
    {
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddVectorParameter("Vector", "V", "Input vector", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddNumberParameter("X component", "X", "Vector {x} component", GH_ParamAccess.item);
      pManager.AddNumberParameter("Y component", "Y", "Vector {y} component", GH_ParamAccess.item);
      pManager.AddNumberParameter("Z component", "Z", "Vector {z} component", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      var V = Vector3d.Unset;
      if (!DA.GetData<Vector3d>(0, ref V)) return;
      if (!V.IsValid) return;

      // Outputs are set in X, Y, Z order; for example, (1,-2,0.5) gives X=1, Y=-2, Z=0.5.
      DA.SetData(0, V.X);
      DA.SetData(1, V.Y);
      DA.SetData(2, V.Z);
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.primary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.VectorComponents_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("A50FCD4A-CF42-4c3f-8616-022761E6CC93"); }
    }

    public override IEnumerable<string> Keywords
    {
      get
      {
        // Extra search terms used when looking for the component by name.
        return new string[] { "XYZ", "Decompose", "Components" };
      }
    }
  }
}

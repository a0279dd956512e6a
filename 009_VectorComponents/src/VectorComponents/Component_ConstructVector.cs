/*
 * Builds a vector from three numbers and also outputs its length. Each input defaults to 0, so
 * unconnected inputs give zero components. A missing or invalid value ends the solve with no
 * outputs.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Grasshopper.Kernel;

using Rhino.Geometry;

using VectorComponents.My.Resources;


namespace VectorComponents.VectorComponents
{
  public class Component_ConstructVector : GH_Component
  {
    public Component_ConstructVector() : base("Vector XYZ", "Vec", "Create a vector from {xyz} components.", "Vector", "Vector")
    {
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddNumberParameter("X component", "X", "Vector {x} component", GH_ParamAccess.item, 0d);
      pManager.AddNumberParameter("Y component", "Y", "Vector {y} component", GH_ParamAccess.item, 0d);
      pManager.AddNumberParameter("Z component", "Z", "Vector {z} component", GH_ParamAccess.item, 0d);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddVectorParameter("Vector", "V", "Vector construct", GH_ParamAccess.item);
      pManager.AddNumberParameter("Length", "L", "Vector length", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // NaN is only a start value that GetData overwrites.
      var X = double.NaN;
      var Y = double.NaN;
      var Z = double.NaN;
      if (!DA.GetData<double>(0, ref X)) return;
      if (!DA.GetData<double>(1, ref Y)) return;
      if (!DA.GetData<double>(2, ref Z)) return;

      // IsValidDouble rejects NaN, infinities and Rhino's unset value, so such inputs produce no
      // output at all.
      if (!Rhino.RhinoMath.IsValidDouble(X)) return;
      if (!Rhino.RhinoMath.IsValidDouble(Y)) return;
      if (!Rhino.RhinoMath.IsValidDouble(Z)) return;

      var vector = new Vector3d(X, Y, Z);

      DA.SetData(0, vector);
      // The length is the Euclidean norm; for example, (3,4,0) gives 5.
      DA.SetData(1, vector.Length);
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.primary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.VectorFromXYZ_24x24; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("56B92EAB-D121-43f7-94D3-6CD8F0DDEAD8"); }
    }

    public override IEnumerable<string> Keywords
    {
      get
      {
        // Extra search term so the component is found by typing XYZ.
        return new string[] { "XYZ" };
      }
    }
  }
}

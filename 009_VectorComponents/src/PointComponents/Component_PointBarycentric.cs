/*
 * Builds a point as a weighted blend of three anchor points, using barycentric weights U, V and W.
 * SolveInstance rejects a zero sum of weights with an error message, otherwise divides the weights
 * by their sum so they add up to one, and returns U*A + V*B + W*C. With the default weights of 1,
 * the result is the centroid of the triangle.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_PointBarycentric: GH_Component
  {
    public Component_PointBarycentric() : base("Barycentric", "BCentric", "Create a point from barycentric {u,v,w} coordinates", "Vector", "Point") { }

    protected override System.Drawing.Bitmap Icon
    {
      get { return My.Resources.Resources.BarycentricPoint_24x24; }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary | GH_Exposure.obscure; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{9ADFFD61-F5D1-4e9e-9572-E8D9145730DC}"); }
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPointParameter("Point A", "A", "First anchor point", GH_ParamAccess.item);
      pManager.AddPointParameter("Point B", "B", "Second anchor point", GH_ParamAccess.item);
      pManager.AddPointParameter("Point C", "C", "Third anchor point", GH_ParamAccess.item);
      // The three defaults of 1.0 normalise to one third each.
      pManager.AddNumberParameter("Coordinate U", "U", "First barycentric coordinate", GH_ParamAccess.item, 1.0);
      pManager.AddNumberParameter("Coordinate V", "V", "Second barycentric coordinate", GH_ParamAccess.item, 1.0);
      pManager.AddNumberParameter("Coordinate W", "W", "Third barycentric coordinate", GH_ParamAccess.item, 1.0);
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Point", "P", "Barycentric point coordinate", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Point3d A = Point3d.Origin;
      Point3d B = Point3d.Origin;
      Point3d C = Point3d.Origin;
      double u = 0.0, v = 0.0, w = 0.0, sum;

      //Access data
      if (!DA.GetData(0, ref A)) { return; }
      if (!DA.GetData(1, ref B)) { return; }
      if (!DA.GetData(2, ref C)) { return; }
      if (!DA.GetData(3, ref u)) { return; }
      if (!DA.GetData(4, ref v)) { return; }
      if (!DA.GetData(5, ref w)) { return; }

      sum = u + v + w;

      // An exact zero sum, such as U = 1, V = 1, W = -2, cannot be normalised and ends the solve
      // with an error and no output.
      if (sum == 0) //division by zero...
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "The sum of the barycentric coordinates must not be zero");
        return;
      }

      // Weights that already sum to one are used unchanged; otherwise U = 2, V = 1, W = 1 (sum 4)
      // become 0.5, 0.25 and 0.25.
      if (sum != 1)
      {
        u /= sum;
        v /= sum;
        w /= sum;
      }

      Point3d P = u * A + v * B + w * C;

      //Set output
      DA.SetData(0, P);
    }
  }
}

/*
 * Grasshopper component that re-derives the x- and y-axes of each plane in a list so that each
 * plane keeps its own origin and normal but twists as little as possible from the plane before it.
 * SolveInstance unwraps the input into a List<Plane>, using Plane.Unset for null items. It takes
 * the optional master plane, or else the first valid plane. AlignPlanes then edits the list in
 * place, and each aligned plane becomes the reference for the next. Invalid entries are skipped
 * and returned as null, so the output has the same length and order as the input.
 */
#region Usings
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System.Collections.Generic;
#endregion

namespace VectorComponents.PlaneComponents
{ 
  /// <summary>
  /// Align planes so that their z-axes match and rotations between consecutive
  /// planes are minimized.
  /// </summary>
  public class Component_AlignPlanes : GH_Component
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the Component_AlignPlanes class.
    /// </summary>
    public Component_AlignPlanes() : base("Align Planes", "Align",
      "Align planes by minimizing their serial rotation.", "Vector",
      "Plane") { }

    #endregion

    #region Registration

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Planes", "P", "Planes to align", GH_ParamAccess.list);
      pManager.AddPlaneParameter("Master", "M", "Optional master plane (if omitted the first plane in P is the master plane).", GH_ParamAccess.item);
      // With no master connected, GetData leaves master as Plane.Unset, and that triggers the
      // first-valid-plane fallback below.
      pManager.get_Param(1).Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddPlaneParameter("Planes", "P", "Aligned planes", GH_ParamAccess.list);
    }


    #endregion

    #region Solution

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      List<GH_Plane> gPlanes = new List<GH_Plane>();
      if (!DA.GetDataList(0, gPlanes)) return;

      Plane master = Plane.Unset;
      DA.GetData(1, ref master);
      
      List<Plane> planes = new List<Plane>(gPlanes.Count);
      foreach (GH_Plane gp in gPlanes)
      {
        if (gp == null)
          planes.Add(Plane.Unset);
        else
          planes.Add(gp.Value);
      }

      // When the first valid plane is the master, aligning it to itself reproduces its own x-axis,
      // so it comes out unchanged.
      if (!master.IsValid)
      {
        foreach (Plane p in planes)
        {
          if (p.IsValid)
          {
            master = p;
            break;
          }
        }
      }

      AlignPlanes(planes, master);
      List<GH_Plane> ghPlanes = new List<GH_Plane>();
      foreach (Plane p in planes)
      {
        if (p.IsValid)
          ghPlanes.Add(new GH_Plane(p));
        else
          ghPlanes.Add(null);
      }
      DA.SetDataList(0, ghPlanes);
    }

    #endregion

    #region Align Planes

    /// <summary>
    /// Works in place on the list and returns false, leaving the list untouched, for a null or
    /// empty list or an invalid master. Because of the chaining, the third plane is aligned to the
    /// already-aligned second plane, not to the original master.
    /// </summary>
    public static bool AlignPlanes(List<Plane> planes, Plane master)
    {
      if (planes == null)
        return false;
      if (planes.Count == 0)
        return false;
      if (!master.IsValid)
        return false;

      for (int i = 0; i < planes.Count; i++)
      {
        if (!planes[i].IsValid)
          continue;

        planes[i] = AlignPlane(master, planes[i]);
        // Only valid planes replace the reference, so an invalid entry does not break the chain.
        master = planes[i];
      }

      return true;
    }

    /// <summary>
    /// Perform planar minimium rotation to align B with A.
    /// </summary>
    private static Plane AlignPlane(Plane A, Plane B)
    {
      Point3d origin = B.Origin;
      Vector3d xaxis = B.XAxis;
      Vector3d yaxis = B.YAxis;
      Vector3d zaxis = B.ZAxis;

      // Check if z-axes of A and B are parallel (cannot rotate one into another).
      switch (A.ZAxis.IsParallelTo(B.ZAxis, 0.01 * Math.PI))
      {
        // The rotation that carries A's normal onto B's normal also carries A's x-axis to a unit
        // vector perpendicular to B's normal, which gives the smallest twist.
        case 0:
          // z-axes not parallel
          Transform t = Transform.Rotation(A.ZAxis, B.ZAxis, B.Origin);
          xaxis = A.XAxis;
          xaxis.Transform(t);
          break;
        case 1:
          // parallel and same direction
          Point3d clX0 = B.ClosestPoint(origin + A.XAxis);
          xaxis = clX0 - origin;
          xaxis.Unitize();
          break;
        case -1:
          // parallel and opposite direction
          Point3d clX1 = B.ClosestPoint(origin + A.XAxis);
          // The projected direction is reversed when the normals are opposite.
          xaxis = origin - clX1;
          xaxis.Unitize();
          break;
      }
      // The y-axis is derived as z cross x, so B's normal and origin are kept and the frame stays
      // right-handed.
      Plane p = new Plane(origin, xaxis, Vector3d.CrossProduct(zaxis, xaxis));
      return p;
    }

    #endregion

    // Menu and icon
    public override GH_Exposure Exposure { get { return GH_Exposure.tertiary | GH_Exposure.obscure; } }
    protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.AlignPlanes_24x24; } }

    // ID
    public override Guid ComponentGuid { get { return new Guid("{2318AEE8-01FE-4ea8-9524-6966023FC622}"); } }
  }
}

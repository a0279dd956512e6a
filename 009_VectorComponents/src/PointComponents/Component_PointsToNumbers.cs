/*
 * Flattens a list of points into a list of numbers, writing the coordinates that a coordinate mask
 * selects for each point, in the mask's letter order. SolveInstance reads the points and the mask
 * supplied through CoordinateMaskParam. It then loops over the points and appends one, two or
 * three values per point to a single list. Running the Numbers to Points component with the same
 * mask rebuilds points from that list, with unselected coordinates set to 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;

namespace VectorComponents.PointComponents
{
    public class Component_PointsToNumbers : GH_Component
    {
        public Component_PointsToNumbers()
            : base("Points to Numbers", "Pt2Num", "Convert a list of points to a list of numbers", "Vector", "Point")
        {
        }

        protected override Bitmap Icon
        {
            get
            {
                return My.Resources.Resources.PointsToNumbers_24x24;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.primary | GH_Exposure.obscure;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Saved documents find this component by this GUID, so it must not change.
                return new Guid("{D24169CC-9922-4923-92BC-B9222EFC413F}");
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            CoordinateMaskParam param = new CoordinateMaskParam();
            param.SetPersistentData(CoordinateMask.XYZ);
            // A single default point (1,2,3) with the default XYZ mask gives 1, 2, 3 when nothing
            // is connected, matching the defaults of Numbers to Points.
            pManager.AddPointParameter("Points", "P", "Points to parse", GH_ParamAccess.list, new Rhino.Geometry.Point3d(1.0, 2.0, 3.0));
            pManager.AddParameter(param, "Mask", "M", "Mask for coordinate extraction", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The output is one flat list rather than a branch per point, so the grouping into
            // points is lost and has to be recovered from the mask size.
            pManager.AddNumberParameter("Numbers", "N", "Ordered list of coordinates", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<Rhino.Geometry.Point3d> pts = new List<Rhino.Geometry.Point3d>();
            // Starts as XYZ but is replaced by the Mask input, or the method returns before using
            // it.
            CoordinateMask mask = CoordinateMask.XYZ;

            // Any failure to collect an input ends the solve without setting the output.
            if (!DA.GetDataList(0, pts))
            {
                return;
            }

            if (!DA.GetData(1, ref mask))
            {
                return;
            }

            // All points feed one flat list, so the output length is the point count times the
            // number of letters in the mask; two points with mask XZ give four numbers.
            List<double> vals = new List<double>();
            for (int i = 0, loopTo = pts.Count - 1; i <= loopTo; i++)
            {
                // The mask is tested again for every point, though it does not change within a
                // solve. Example: points (1,2,3) and (4,5,6) with mask ZX give 3, 1, 6, 4.
                switch (mask)
                {
                    case CoordinateMask.X:
                        {
                            vals.Add(pts[i].X);
                            break;
                        }
                    case CoordinateMask.XY:
                        {
                            vals.Add(pts[i].X);
                            vals.Add(pts[i].Y);
                            break;
                        }
                    case CoordinateMask.XZ:
                        {
                            vals.Add(pts[i].X);
                            vals.Add(pts[i].Z);
                            break;
                        }
                    case CoordinateMask.XYZ:
                        {
                            vals.Add(pts[i].X);
                            vals.Add(pts[i].Y);
                            vals.Add(pts[i].Z);
                            break;
                        }
                    case CoordinateMask.XZY:
                        {
                            vals.Add(pts[i].X);
                            vals.Add(pts[i].Z);
                            vals.Add(pts[i].Y);
                            break;
                        }
                    case CoordinateMask.Y:
                        {
                            vals.Add(pts[i].Y);
                            break;
                        }
                    case CoordinateMask.YX:
                        {
                            vals.Add(pts[i].Y);
                            vals.Add(pts[i].X);
                            break;
                        }
                    case CoordinateMask.YZ:
                        {
                            vals.Add(pts[i].Y);
                            vals.Add(pts[i].Z);
                            break;
                        }
                    case CoordinateMask.YXZ:
                        {
                            vals.Add(pts[i].Y);
                            vals.Add(pts[i].X);
                            vals.Add(pts[i].Z);
                            break;
                        }
                    case CoordinateMask.YZX:
                        {
                            vals.Add(pts[i].Y);
                            vals.Add(pts[i].Z);
                            vals.Add(pts[i].X);
                            break;
                        }
                    case CoordinateMask.Z:
                        {
                            vals.Add(pts[i].Z);
                            break;
                        }
                    case CoordinateMask.ZX:
                        {
                            vals.Add(pts[i].Z);
                            vals.Add(pts[i].X);
                            break;
                        }
                    case CoordinateMask.ZY:
                        {
                            vals.Add(pts[i].Z);
                            vals.Add(pts[i].Y);
                            break;
                        }
                    case CoordinateMask.ZXY:
                        {
                            vals.Add(pts[i].Z);
                            vals.Add(pts[i].X);
                            vals.Add(pts[i].Y);
                            break;
                        }
                    case CoordinateMask.ZYX:
                        {
                            vals.Add(pts[i].Z);
                            vals.Add(pts[i].Y);
                            vals.Add(pts[i].X);
                            break;
                        }
                }
            }
            // Numbers keep the point order, and within each point they follow the mask's letter
            // order.
            DA.SetDataList(0, vals);
        }
    }
}

/*
 * Turns a flat list of numbers into points, consuming one, two or three numbers per point in the
 * order a coordinate mask names them. SolveInstance reads the number list and the mask. A first
 * switch then only checks that the list length fits the size of the mask. A second switch inside a
 * loop writes the numbers into a reused Point3d and appends a copy on each pass. The mask input is
 * a CoordinateMaskParam, and with the same mask the result reverses what the Points to Numbers
 * component produces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace VectorComponents.PointComponents
{
    public class Component_NumbersToPoints : GH_Component
    {
        public Component_NumbersToPoints()
            : base("Numbers to Points", "Num2Pt", "Convert a list of numbers to a list of points", "Vector", "Point")
        {
        }

        protected override Bitmap Icon
        {
            get
            {
                return My.Resources.Resources.NumbersToPoints_24x24;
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
                // Saved Grasshopper documents find this component by this GUID, so it has to stay
                // the same or existing files will no longer load it.
                return new Guid("{0AE07DA9-951B-4b9b-98CA-D312C252374D}");
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The default numbers 1, 2, 3 with the default XYZ mask make an unconnected component
            // output the single point (1,2,3).
            Param_Number array_in = new Param_Number();
            array_in.SetPersistentData(1.0, 2.0, 3.0);
            // The mask input uses the custom parameter so users can pick a mask from its context
            // menu; XYZ is stored as its persistent default.
            CoordinateMaskParam param = new CoordinateMaskParam();
            param.SetPersistentData(CoordinateMask.XYZ);
            // Numbers are read as a whole list per solve because one point can span several
            // consecutive entries; the mask is a single item applied to the whole list.
            pManager.AddParameter(array_in, "Numbers", "N", "Numbers to merge into points", GH_ParamAccess.list);
            pManager.AddParameter(param, "Mask", "M", "Mask for coordinate composition", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Ordered list of points", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<double> vals = new List<double>();
            // This initial value is overwritten by GetData, or the method returns before it is
            // used.
            CoordinateMask mask = CoordinateMask.XYZ;

            // If either input cannot be collected, the solve ends with no output set.
            if (!DA.GetDataList(0, vals))
            {
                return;
            }

            if (!DA.GetData(1, ref mask))
            {
                return;
            }

            // Checks the list length before building anything. The building loop reads two or
            // three entries per pass without bounds checks, so a length that is not a multiple of
            // the mask's size would index past the end of the list. Single-axis masks accept any
            // length. For example, five numbers with mask XY fail here with an error instead of
            // producing two points and then throwing on the third pass.
            switch (mask)
            {
                case CoordinateMask.X:
                case CoordinateMask.Y:
                case CoordinateMask.Z:
                    {
                        break;
                    }
                case CoordinateMask.XY:
                case CoordinateMask.XZ:
                case CoordinateMask.YX:
                case CoordinateMask.YZ:
                case CoordinateMask.ZX:
                case CoordinateMask.ZY:
                    {
                        if (vals.Count % 2 != 0)
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "The amount of numbers must be a multiple of two.");
                            return;
                        }
                        break;
                    }
                case CoordinateMask.XYZ:
                case CoordinateMask.XZY:
                case CoordinateMask.YXZ:
                case CoordinateMask.YZX:
                case CoordinateMask.ZXY:
                case CoordinateMask.ZYX:
                    {
                        if (vals.Count % 3 != 0)
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "The amount of numbers must be a multiple of three.");
                            return;
                        }
                        break;
                    }
                // Unset, and any integer value outside the listed masks, stops the solve with an
                // error and no output.
                default:
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid coordinate mask.");
                        return;
                    }
            }
            // pt lives outside the loop and is overwritten field by field. Coordinates the mask
            // does not name are never assigned, so they keep the default 0 for every point.
            // Because Point3d is a struct, each Add stores a copy, and later passes do not change
            // points already in the list.
            List<Rhino.Geometry.Point3d> pts = new List<Rhino.Geometry.Point3d>();
            int index = 0;
            Rhino.Geometry.Point3d pt = default;

            // When vals is empty this loop never runs and an empty point list is output.
            while (index < vals.Count)
            {
                // Each case reads values in the mask's letter order and advances index by the
                // mask's size. Example: numbers 1, 2, 3, 4 with mask YX give Y=1, X=2 for (2,1,0),
                // then Y=3, X=4 for (4,3,0).
                switch (mask)
                {
                    case CoordinateMask.X:
                        {
                            pt.X = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.XY:
                        {
                            pt.X = vals[index];
                            index += 1;
                            pt.Y = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.XZ:
                        {
                            pt.X = vals[index];
                            index += 1;
                            pt.Z = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.XYZ:
                        {
                            pt.X = vals[index];
                            index += 1;
                            pt.Y = vals[index];
                            index += 1;
                            pt.Z = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.XZY:
                        {
                            pt.X = vals[index];
                            index += 1;
                            pt.Z = vals[index];
                            index += 1;
                            pt.Y = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.Y:
                        {
                            pt.Y = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.YX:
                        {
                            pt.Y = vals[index];
                            index += 1;
                            pt.X = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.YZ:
                        {
                            pt.Y = vals[index];
                            index += 1;
                            pt.Z = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.YXZ:
                        {
                            pt.Y = vals[index];
                            index += 1;
                            pt.X = vals[index];
                            index += 1;
                            pt.Z = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.YZX:
                        {
                            pt.Y = vals[index];
                            index += 1;
                            pt.Z = vals[index];
                            index += 1;
                            pt.X = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.Z:
                        {
                            pt.Z = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.ZX:
                        {
                            pt.Z = vals[index];
                            index += 1;
                            pt.X = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.ZY:
                        {
                            pt.Z = vals[index];
                            index += 1;
                            pt.Y = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.ZXY:
                        {
                            pt.Z = vals[index];
                            index += 1;
                            pt.X = vals[index];
                            index += 1;
                            pt.Y = vals[index];
                            index += 1;
                            break;
                        }
                    case CoordinateMask.ZYX:
                        {
                            pt.Z = vals[index];
                            index += 1;
                            pt.Y = vals[index];
                            index += 1;
                            pt.X = vals[index];
                            index += 1;
                            break;
                        }
                    default:
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid coordinate mask.");
                            return;
                        }
                }
                pts.Add(pt);
            }
            // Writes the points to the single output in the order they were built, which follows
            // the order of the numbers.
            DA.SetDataList(0, pts);
        }
    }
}

/*
 * Computes the angle between two vectors and its reflex complement. SolveInstance reads the
 * vectors and answers exactly equal and exactly opposite pairs itself. Otherwise it calls Angle_3D
 * when no valid plane is given, or Angle_2D when one is. Both helpers unitize local copies, clamp
 * the dot product and take its arccosine. Angle_2D first projects onto the plane and then uses the
 * plane normal to choose a side, so its result can exceed π. A NaN result comes back with an error
 * string, which is shown as a runtime error.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.VectorComponents
{
    public class Component_VectorAngle : GH_Component
    {
        public Component_VectorAngle()
            : base("Angle", "Angle", "Compute the angle between two vectors.", "Vector", "Vector")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddVectorParameter("Vector A", "A", "First vector", GH_ParamAccess.item);
            pManager.AddVectorParameter("Vector B", "B", "Second vector", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane", "P", "Optional plane for 2D angle", GH_ParamAccess.item);
            pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Angle", "A", "Angle (in radians) between vectors", GH_ParamAccess.item);
            pManager.AddNumberParameter("Reflex", "R", "Reflex angle (in radians) between vectors", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Vector3d A = Vector3d.Unset;
            Vector3d B = Vector3d.Unset;
            double angleAB;
            Plane Pln = Plane.Unset;
            if (!DA.GetData(0, ref A)) return;
            if (!DA.GetData(1, ref B)) return;
            if (!A.IsValid) return;
            if (!B.IsValid) return;
            // This is exact component-wise equality, so parallel vectors of different lengths fall
            // through to the general computation.
            if (A == B)
            {
                DA.SetData(0, 0);
                DA.SetData(1, 2 * Math.PI);
                return;
            }
            if (A == -B)
            {
                DA.SetData(0, Math.PI);
                DA.SetData(1, Math.PI);
                return;
            }
            DA.GetData(2, ref Pln);
            string strError = null;
            angleAB = double.NaN;
            // The return value of GetData above is not checked; with nothing connected, Pln stays
            // Plane.Unset, fails IsValid and selects the 3D path.
            if (!Pln.IsValid)
            {
                angleAB = Angle_3D(A, B, out strError);
            }
            else
            {
                angleAB = Angle_2D(A, B, Pln, out strError);
            }
            // Both helpers signal failure with NaN and set strError, so the message shown names
            // the vector that was zero-length, after projection in the 2D case.
            if (!Rhino.RhinoMath.IsValidDouble(angleAB))
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, strError);
                return;
            }
            DA.SetData(0, angleAB);
            // Reflex is 2π minus the angle; in 2D the angle may already exceed π, e.g. an angle of
            // 3π/2 gives a reflex of π/2.
            DA.SetData(1, 2 * Math.PI - angleAB);
        }


        /// <summary>
        /// Vector3d is a struct, so Unitize changes only these local copies, never the caller's
        /// vectors.
        /// </summary>
        public static double Angle_3D(Vector3d A, Vector3d B, out string str_error)
        {
            str_error = null;
            if (!A.Unitize())
            {
                str_error = "First vector is zero-length";
                return double.NaN;
            }
            if (!B.Unitize())
            {
                str_error = "Second vector is zero-length";
                return double.NaN;
            }
            double product = A * B;
            // Rounding can push the dot product of unit vectors just past ±1, where Math.Acos
            // returns NaN; clamping keeps the result in [0, π].
            product = Math.Min(product, 1.0);
            product = Math.Max(product, -1.0);
            double angle = Math.Acos(product);
            return angle;
        }


        public static double Angle_2D(Vector3d A, Vector3d B, Plane P, out string str_error)
        {
            str_error = null;
            double angle_;
            // Projection works on points: origin plus vector is pulled to its closest point on the
            // plane, and subtracting the origin leaves the in-plane part of the vector.
            Point3d pointA = P.Origin + A;
            Point3d pointB = P.Origin + B;
            pointA = P.ClosestPoint(pointA);
            pointB = P.ClosestPoint(pointB);
            Vector3d vecA = pointA - P.Origin;
            Vector3d vecB = pointB - P.Origin;
            if (!vecA.Unitize())
            {
                str_error = "First vector is zero-length after projection onto the Plane";
                return double.NaN;
            }
            if (!vecB.Unitize())
            {
                str_error = "Second vector is zero-length after projection onto the Plane";
                return double.NaN;
            }
            double dot = vecA * vecB;
            dot = Math.Min(dot, 1.0);
            dot = Math.Max(dot, -1.0);
            angle_ = Math.Acos(dot);
            // At 0 or π the cross product is zero and has no direction, so these cases return
            // before the side test.
            if (Math.Abs(angle_) < 1e-32) return 0.0;
            if (Math.Abs(angle_ - Math.PI) < 1e-32) return Math.PI;
            Vector3d cross = Vector3d.CrossProduct(vecA, vecB);
            Vector3d zaxis = P.ZAxis;
            // A result of 1 means the cross product points along the plane normal and keeps the
            // short angle; any other result gives 2π minus it. On World XY, A=(1,0,0) and
            // B=(0,1,0) give cross (0,0,1) and π/2; swapping them gives (0,0,-1) and 3π/2.
            double sense = zaxis.IsParallelTo(cross);
            if (sense == 1)
            {
                return angle_;
            }
            else
            {
                return (2 * Math.PI - angle_);
            }
        }


        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.tertiary | GH_Exposure.obscure;
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.VectorAngle_24x24;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                Guid @out = new Guid("{B464FCCB-50E7-41bd-9789-8438DB9BEA9F}");
                return @out;
            }
        }
    }
}

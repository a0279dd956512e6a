/*
 * Scatters a chosen number of points over a curve, brep or mesh and spreads them out by simulated
 * repulsion. SolveInstance converts the guide to exactly one of the three geometry types and
 * passes them to CreateCloud. CreateCloud seeds points at random inside the guide's bounding box
 * and snaps them onto the guide with ConstrainPoints. It then repeats trial passes in which each
 * point keeps half of its last move, DispersePoints pushes every pair apart and ConstrainPoints
 * pulls the points back onto the guide. The loop stops once the largest move of any point falls
 * below 0.01 or the shrinking step scale gets too small.
 */
using System;
using System.Linq;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
    /// <summary>
    /// Hidden exposure keeps this component out of the toolbar tabs.
    /// </summary>
    public class Component_PopulateGeometry_OBSOLETE : GH_Component
    {
        public Component_PopulateGeometry_OBSOLETE()
          : base("Freeform Cloud", "FFCloud",
            "Distribution of points on any object",
            "Vector", "Grid")
        {
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return null;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{F08233F1-9772-4514-8965-BDE4948503DF}"); }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Guide", "G", "Geometric guide (Curves, Breps or Meshes only)", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Number", "N", "Number of particles to distribute", GH_ParamAccess.item, 20);
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Cloud", "C", "Particle cloud", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo goo = null;
            if (!DA.GetData(0, ref goo)) return;
            int N = 0;
            if (!DA.GetData(1, ref N)) return;
            // At least two points are required, since a single point has no pair to repel.
            if (N <= 1)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cloud needs to have at least 2 particles");
                return;
            }

            // Convert the geometric object to something we can understand
            Curve crv = null;
            Brep brp = null;
            Mesh msh = null;
            // Exactly one of crv, brp and msh ends up non-null. Because every primary conversion
            // is tried first, a primary conversion to any type wins over a secondary one.
            if (GH_Convert.ToCurve_Primary(goo, ref crv)) { /* pass */}
            else if (GH_Convert.ToBrep_Primary(goo, ref brp)) { /* pass */}
            else if (GH_Convert.ToMesh_Primary(goo, ref msh)) { /* pass */}
            else if (GH_Convert.ToCurve_Secondary(goo, ref crv)) { /* pass */}
            else if (GH_Convert.ToBrep_Secondary(goo, ref brp)) { /* pass */}
            else if (GH_Convert.ToMesh_Secondary(goo, ref msh)) { /* pass */}
            else
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Could not convert guide to a curve, brep or mesh");
                return;
            }

            // Create cloud
            Point3d[] cloud = CreateCloud(N, crv, brp, msh);
            if (cloud == null) return;

            // Assign output
            DA.SetDataList(0, cloud);
        }

        private Point3d[] CreateCloud(int N, Curve crv, Brep brp, Mesh msh)
        {
            // Pick initial positions
            BoundingBox bb = new BoundingBox();
            if (null != crv) bb = crv.GetBoundingBox(false);
            else if (null != brp) bb = brp.GetBoundingBox(false);
            else if (null != msh) bb = msh.GetBoundingBox(false);

            // N - 1 + 1 is simply N slots. Motion starts as zero vectors, so the first trial
            // carries no momentum.
            Point3d[] cloud = new Point3d[N - 1 + 1];
            Vector3d[] motion = new Vector3d[N - 1 + 1];

            // The fixed seed means the same guide and count always give the same cloud.
            Random RNG = new Random(3456);
            for (int i = 0; i <= N - 1; i++)
            {
                // NextDouble returns values in [0, 1), so each start point lies inside the
                // bounding box before it is snapped onto the guide.
                cloud[i] = bb.PointAt(RNG.NextDouble(), RNG.NextDouble(), RNG.NextDouble());
            }
            ConstrainPoints(cloud, crv, brp, msh);

            // Disperse particles; they know about their neighbours and adjust their positions accordingly
            double scale = 1;

            // The scale starts at 1 and shrinks by 2% each pass. Since 0.98^456 is just under
            // 0.0001, the scale test ends the loop after at most 456 passes, well before the 1000
            // cap.
            for (int count = 1; count <= 1000; count++)
            {
                if (scale < 0.0001) break;

                // Attempt
                Point3d[] attempt = (Point3d[])cloud.Clone();
                for (int i = 0; i <= attempt.Length - 1; i++)
                {
                    // Adds the momentum carried over from the previous pass.
                    attempt[i] += motion[i];
                }
                DispersePoints(attempt, scale);
                ConstrainPoints(attempt, crv, brp, msh);

                // Test attempt
                double deviation = MaxDeviation(cloud, attempt);
                // Keeps half of this pass's displacement as momentum for the next pass.
                motion = Motion(cloud, attempt, 0.5);

                cloud = attempt;
                // The new positions are kept even on the pass that ends the loop.
                if (deviation < 0.01) break;

                scale *= 0.98;
            }

            return cloud;
        }

        /// <summary>
        /// Applies one pass of pairwise repulsion to the array in place, visiting each unordered
        /// pair once.
        /// </summary>
        private void DispersePoints(Point3d[] cloud, double dampen)
        {
            // STEP 1: REFLEXIVE INTERACTION
            // Repulsion works according to an inverse curve, with infinite maximum (at 0) and zero minimum (at infinity)
            // This means that the force quickly becomes negligible with increasing distance, and overwhelmingly strong with decreasing distance
            Vector3d[] motion = new Vector3d[cloud.Length - 1 + 1];

            // The fixed seed makes the nudges for coincident points repeatable.
            Random RNG = new Random(54692);
            for (int i = 0; i <= cloud.Length - 2; i++)
            {
                for (int j = i + 1; j <= cloud.Length - 1; j++)
                {
                    Vector3d attraction = cloud[j] - cloud[i];
                    // Dividing the vector by distance cubed leaves a push of length 1/distance².
                    // For example, points 2 apart push each other by 0.25 before damping.
                    double distance = attraction.Length;

                    // Correct for divide by zero errors
                    if (distance < 1E-64)
                    {
                        // Coincident points are not divided by zero. Instead only point i gets a
                        // random integer nudge, with each component between -10 and 9.
                        motion[i] += new Vector3d(RNG.Next(-10, 10), RNG.Next(-10, 10), RNG.Next(-10, 10));
                        continue;
                    }

                    // Everything works relative to a vector that represents the 
                    // direction between a pair of points.
                    attraction /= distance * distance * distance;

                    // Push i away from j
                    motion[i] -= attraction;

                    // Push j away from i
                    motion[j] += attraction;
                }
            }

            // STEP 2: SCALE REPULSION
            //Dampen the repulsion and apply it
            for (int i = 0; i <= cloud.Length - 1; i++)
            {
                // dampen is CreateCloud's shrinking scale, so later passes move the points less.
                motion[i] *= dampen;
                cloud[i] += motion[i];
            }
        }
        /// <summary>
        /// Projects every point onto the guide in place. Only the first non-null guide is used,
        /// checked in the order curve, brep, mesh.
        /// </summary>
        private void ConstrainPoints(Point3d[] cloud, Curve crv, Brep brp, Mesh msh)
        {
            // Constrain the points to their traces on the surface
            if (null != crv)
            {
                for (int i = 0; i <= cloud.Length - 1; i++)
                {
                    // ClosestPoint gives the curve parameter, which PointAt turns back into a
                    // position on the curve.
                    crv.ClosestPoint(cloud[i], out double t);
                    cloud[i] = crv.PointAt(t);
                }
            }
            else if (null != brp)
            {
                for (int i = 0; i <= cloud.Length - 1; i++)
                {
                    cloud[i] = brp.ClosestPoint(cloud[i]);
                }
            }
            else if (null != msh)
            {
                for (int i = 0; i <= cloud.Length - 1; i++)
                {
                    cloud[i] = msh.ClosestPoint(cloud[i]);
                }
            }
        }
        private double Deviation(Point3d[] A, Point3d[] B)
        {
            double deviation = 0;

            for (int i = 0; i <= A.Length - 1; i++)
            {
                deviation += Math.Abs(B[i].X - A[i].X);
                deviation += Math.Abs(B[i].Y - A[i].Y);
                deviation += Math.Abs(B[i].Z - A[i].Z);
            }

            return deviation;
        }
        /// <summary>
        /// Computes the sum of absolute coordinate differences for each point and returns the
        /// largest. For example, a move of (0.003, -0.004, 0.002) scores 0.009, which is below the
        /// 0.01 stop limit.
        /// </summary>
        private double MaxDeviation(Point3d[] A, Point3d[] B)
        {
            double maxdeviation = 0;

            double deviation;
            for (int i = 0; i <= A.Length - 1; i++)
            {
                deviation = 0;
                deviation += Math.Abs(B[i].X - A[i].X);
                deviation += Math.Abs(B[i].Y - A[i].Y);
                deviation += Math.Abs(B[i].Z - A[i].Z);

                maxdeviation = Math.Max(maxdeviation, deviation);
            }

            return maxdeviation;
        }
        /// <summary>
        /// Returns each point's displacement from A to B scaled by dampen. With 0.5, a point that
        /// moved 0.2 carries 0.1 into the next pass.
        /// </summary>
        private Vector3d[] Motion(Point3d[] A, Point3d[] B, double dampen)
        {
            Vector3d[] motion = new Vector3d[A.Length - 1 + 1];

            for (int i = 0; i < A.Length; i++)
            {
                motion[i] = (B[i] - A[i]) * dampen;
            }

            return motion;
        }
    }
}

/*
 * Spreads n points roughly evenly over a sphere and outputs them together with their outward unit
 * normals. CreateCloud starts from random points, projects them onto a unit sphere, and then
 * relaxes them. Each relaxation step adds the previous step's momentum, applies pairwise
 * inverse-distance repulsion, and re-projects the points onto the sphere. This repeats until no
 * point moves more than a small threshold or an iteration cap is hit. SolveInstance then scales
 * the unit cloud by the radius and shifts it to the center. Both random generators use fixed
 * seeds, so a given n always yields the same layout.
 */
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Rhino;
using Grasshopper.Kernel.Types;
using System.Linq;
using System.Collections.Generic;
using System;

namespace VectorComponents.PointComponents
{
    [Obsolete()]
    public partial class Component_PopulateSphere_OBSOLETE : Grasshopper.Kernel.GH_Component
    {
        public Component_PopulateSphere_OBSOLETE()
            : base("Spherical Cloud", "SphCloud", "Distribution of points on a sphere", "Vector", "Grid")
        {
        }

        public override Grasshopper.Kernel.GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.hidden;
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.SphericalDistribution_24x24;
            }
        }


        public override System.Guid ComponentGuid
        {
            get
            {
                return new Guid("{FD68754E-6C60-44b2-9927-0A58146E0250}");
            }
        }

        protected override void RegisterInputParams(Grasshopper.Kernel.GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Center", "C", "Center of sphere", GH_ParamAccess.item, new Point3d());
            pManager.AddNumberParameter("Radius", "R", "Radius of sphere", GH_ParamAccess.item, 10.0);
            pManager.AddIntegerParameter("Count", "N", "Number of particles to distribute", GH_ParamAccess.item, 20);
        }

        protected override void RegisterOutputParams(Grasshopper.Kernel.GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Cloud", "C", "Particle cloud", GH_ParamAccess.list);
            pManager.AddVectorParameter("Normals", "N", "Particle normals", GH_ParamAccess.list);
        }

        protected override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            Point3d P = Point3d.Unset;
            P[] C;
            List<GH_Vector> N;
            List<GH_Point> V;
            double R; int n;

            R = 0.0;
            n = 0;

            if (!DA.GetData(0, ref P)) return;
            if (!DA.GetData(1, ref R)) return;
            if (!DA.GetData(2, ref n)) return;

            if (!P.IsValid)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid center point");
                return;
            }

            if (R <= 0)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Sphere radius must be larger than zero");
                return;
            }

            // At least two points are required; with a single point there would be no pair to
            // repel.
            if (n <= 1)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cloud needs to have at least 2 particles");
                return;
            }

            C = CreateCloud(n);

            if (C == null) return;

            V = new List<GH_Point>(n);
            N = new List<GH_Vector>(n);

            int i;
            for (i = 0; i <= C.Length - 1; i++)
            {
                // Each unit-sphere point is scaled by R and offset by the center. Its normal is
                // the unitized vector from the center, which is the sphere's outward direction at
                // that point.
                Point3d PT = new Point3d(P.X + R * C[i].x, P.Y + R * C[i].y, P.Z + R * C[i].z);
                Vector3d NR = PT - P;
                NR.Unitize();
                V.Add(new GH_Point(PT));
                N.Add(new GH_Vector(NR));
            }

            DA.SetDataList(0, V);
            DA.SetDataList(1, N);
        }

        private P[] CreateCloud(int N)
        {
            // The starting points are drawn inside the cube [−1,1)³ and then projected onto the
            // unit sphere by ConstrainPoints.
            P[] cloud = new P[N];
            int i;
            double sum;
            Random rand;
            P[] P;

            P[] push;


            push = new P[N];

            // The fixed seed makes the starting layout, and so the final cloud, repeatable for a
            // given n.
            rand = new Random(3456);
            for (i = 0; i <= N - 1; i++)
            {
                cloud[i].x = 2.0 * rand.NextDouble() - 1.0;
                cloud[i].y = 2.0 * rand.NextDouble() - 1.0;
                cloud[i].z = 2.0 * rand.NextDouble() - 1.0;
            }

            ConstrainPoints(cloud);

            i = 0;
            while (true)
            {
                i = i + 1;
                // This cap limits the solve to 10000 relaxation steps when the convergence test
                // never passes.
                if (i > 10000) break;

                // Because P is a struct, Clone copies the point values. Moving the clone leaves
                // the previous positions in cloud intact for comparison.
                P = (P[])cloud.Clone();

                int j;
                for (j = 0; j <= P.Length - 1; j++)
                {
                    // Momentum is applied here: the previous step's displacement, halved by
                    // Motion, is added before repulsion. On the first pass push holds default zero
                    // vectors.
                    P[j].Add(push[j]);
                }

                DispersePoints(P);
                ConstrainPoints(P);

                // MaxDeviation is measured after projection, so it reflects the actual movement
                // over the sphere in this step.
                double M = MaxDeviation(cloud, P);

                push = Motion(cloud, P, 0.5);

                cloud = P;

                // The loop stops once the largest per-point move, measured as the sum of absolute
                // x, y and z changes, drops below 0.005.
                if (M < 0.005) break;
            }

            return cloud;
        }

        /// <summary>
        /// Minimal mutable 3D vector used for the cloud math. Add, Mul and Div change the value in
        /// place, so they act on array elements directly when called through an index.
        /// </summary>
        public struct P
        {
            public double x;
            public double y;
            public double z;

            public P(double nx, double ny, double nz)
            {
                x = nx;
                y = ny;
                z = nz;
            }
            public P(P other)
            {
                x = other.x;
                y = other.y;
                z = other.z;
            }
            /// <summary>
            /// Builds the difference vector B − A, pointing from A to B.
            /// </summary>
            public P(P A, P B)
            {
                x = B.x - A.x;
                y = B.y - A.y;
                z = B.z - A.z;
            }

            public double Distance(P other)
            {
                double x = this.x - other.x;
                double y = this.y - other.y;
                double z = this.z - other.z;

                return Math.Sqrt(x * x + y * y + z * z);
            }

            public double DistanceSquared(P other)
            {
                double x = this.x - other.x;
                double y = this.y - other.y;
                double z = this.z - other.z;

                return x * x + y * y + z * z;
            }

            public double Length()
            {
                return Math.Sqrt(x * x + y * y + z * z);
            }

            public double LengthSquared()
            {
                return x * x + y * y + z * z;
            }

            public void Add(P other)
            {
                x += other.x;
                y += other.y;
                z += other.z;
            }
            public void Add(double ax, double ay, double az)
            {
                x += ax;
                y += ay;
                z += az;
            }

            public void Mul(double factor)
            {
                x *= factor;
                y *= factor;
                z *= factor;
            }

            /// <summary>
            /// Division is done by multiplying with the reciprocal.
            /// </summary>
            public void Div(double factor)
            {
                Mul(1.0 / factor);
            }
        }


        /// <summary>
        /// Applies one repulsion step over all pairs, which costs O(n²) per call. Forces are
        /// accumulated in a separate push array, so every pair is judged from the same starting
        /// positions.
        /// </summary>
        private void DispersePoints(P[] cloud)
        {
            P[] push = new P[cloud.Length];
            // Reseeded on every call, so the jitter for coincident points follows the same
            // sequence each time.
            Random r = new Random(54692);

            int i;
            for (i = 0; i <= cloud.Length - 2; i++)
            {
                int j;
                for (j = i + 1; j <= cloud.Length - 1; j++)
                {
                    P d = new P(cloud[i], cloud[j]);
                    double D2 = d.LengthSquared();

                    if (D2 < 1e-32)
                    {
                        // When two points coincide, the direction between them is undefined. Point
                        // i is instead kicked by random integers in [−20, 20) on each axis, and
                        // Random.Next excludes the upper bound.
                        push[i].Add(r.Next(-20, 20), r.Next(-20, 20), r.Next(-20, 20));
                    }
                    else
                    {
                        // Dividing d by its squared length gives a vector along d with magnitude
                        // 1/|d|. For example, a separation of 0.5 yields a push of length 2. Point
                        // j is pushed away from i and point i by the opposite amount.
                        d.Div(D2);
                        push[j].Add(d);
                        d.Mul(-1.0);
                        push[i].Add(d);
                    }
                }
            }
            for (i = 0; i <= cloud.Length - 1; i++)
            {
                // All accumulated pushes are damped to 80% before being applied.
                push[i].Mul(0.8);
                cloud[i].Add(push[i]);
            }
        }

        private void ConstrainPoints(P[] cloud)
        {
            int i;
            for (i = 0; i <= cloud.Length - 1; i++)
            {
                double N = cloud[i].Length();

                // A point at the origin has no direction, so it is placed at (1,0,0) rather than
                // dividing by zero.
                if (N == 0.0)
                {
                    cloud[i].x = 1.0;
                    cloud[i].y = 0.0;
                    cloud[i].z = 0.0;
                }
                else
                {
                    cloud[i].Div(N);
                }
            }
        }


        /// <summary>
        /// Each point's movement from A to B, scaled by factor.
        /// </summary>
        private P[] Motion(P[] A, P[] B, double factor)
        {
            P[] motion = new P[A.Length];
            for (int i = 0; i <= A.Length - 1; i++)
            {
                motion[i] = new P(A[i], B[i]);
                // The result becomes the next step's momentum, added to the positions before the
                // following repulsion step.
                motion[i].Mul(factor);
            }
            return motion;
        }

        /// <summary>
        /// Returns the total movement, summing absolute x, y and z changes across all points.
        /// </summary>
        private double Deviation(P[] A, P[] B)
        {
            double dev = 0;
            int i;
            for (i = 0; i <= A.Length - 1; i++)
            {
                dev += System.Math.Abs(B[i].x - A[i].x);
                dev += System.Math.Abs(B[i].y - A[i].y);
                dev += System.Math.Abs(B[i].z - A[i].z);
            }

            return dev;
        }

        /// <summary>
        /// Returns the largest single-point movement, using the sum of absolute coordinate changes
        /// per point. For example, a move of (0.003, 0.001, 0.002) scores 0.006, which is still
        /// above the 0.005 stop threshold.
        /// </summary>
        private double MaxDeviation(P[] A, P[] B)
        {
            double max = 0;
            int i;
            for (i = 0; i <= A.Length - 1; i++)
            {
                double dev = 0;
                dev += Math.Abs(B[i].x - A[i].x);
                dev += Math.Abs(B[i].y - A[i].y);
                dev += Math.Abs(B[i].z - A[i].z);
                max = Math.Max(max, dev);
            }
            return max;
        }
    }
}

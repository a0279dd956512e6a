/*
 * Scatters a chosen number of points over a Grasshopper geometry input, which may be a mesh, a
 * surface, a brep, a box or a curve. SolveInstance reads the inputs, validates the count, and
 * picks a solver from the runtime type of the input goo. It then hands the count and any existing
 * points to the solver's Populate method. Each nested solver subclass supplies only two things: a
 * bounding box and a NextPoint sampler for its kind of geometry. The random stream is seeded from
 * the Seed input and set up in the base constructor.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Linq;
using System.Collections.Generic;
using Rhino.Collections;


namespace VectorComponents.PointComponents
{
    public class Component_PopulateGeometry : GH_Component
    {
        public Component_PopulateGeometry()
            : base("Populate Geometry", "PopGeo", "Populate generic geometry with points", "Vector", "Grid")
        {
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.SphericalDistribution_24x24;
            }
        }

        public override Grasshopper.Kernel.GH_Exposure Exposure
        {
            get
            {
                return Grasshopper.Kernel.GH_Exposure.secondary | Grasshopper.Kernel.GH_Exposure.obscure;
            }
        }


        public override System.Guid ComponentGuid
        {
            get
            {
                return new Guid("{C8CB6A5C-2FFD-4095-BA2A-5C35015E09E4}");
            }
        }

        protected override void RegisterInputParams(Grasshopper.Kernel.GH_Component.GH_InputParamManager pManager)
        {

            Plane pln = Plane.WorldXY;
            Box b = new Box(pln, new Interval(0, 10), new Interval(0, 10), new Interval(0, 2));

            pManager.AddGeometryParameter("Geometry", "G", "Geometry to populate (curves, surfaces, breps and meshes only)", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Count", "N", "Number of points to add", GH_ParamAccess.item, 100);
            pManager.AddIntegerParameter("Seed", "S", "Random seed for insertion", GH_ParamAccess.item, 1);
            pManager.AddPointParameter("Points", "P", "Optional pre-existing population", GH_ParamAccess.list);

            // The existing-population input is optional, so GetDataList below may leave iCount
            // empty; the Populate call still receives that empty list.
            pManager[3].Optional = true;
        }

        protected override void RegisterOutputParams(Grasshopper.Kernel.GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Population", "P", "Population of inserted points", GH_ParamAccess.list);
        }

        protected override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess DA)
        {

            int N = 0;
            List<Point3d> iCount = new List<Point3d>();

            IGH_GeometricGoo gg = null;
            if (!DA.GetData<IGH_GeometricGoo>(0, ref gg)) return;

            if (!DA.GetData<int>(1, ref N)) return;

            int S = 0;
            if (!DA.GetData<int>(2, ref S)) return;

            DA.GetDataList<Point3d>(3, iCount);


            // A count of zero ends the solve quietly, with no error and no output; negative counts
            // are reported as errors.
            if (N == 0) return;
            if (N < 0)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Count must be a positive value");
                return;
            }

            PopulationSolver solver = null;

            // Dispatch compares the CLR type GUID of the goo against Grasshopper's built-in goo
            // type ids. Any other type, including curves and unrecognised geometry, falls through
            // to the curve branch, where a failed conversion reports the error.
            Guid typeId = gg.GetType().GUID;

            if (typeId == Grasshopper.Kernel.GH_TypeLib.id_gh_mesh)
            {
                Mesh Gmesh = null;

                if (!Grasshopper.Kernel.GH_Convert.ToMesh(gg, ref Gmesh, GH_Conversion.Both))
                {
                    this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Mesh could not be extracted");
                    return;
                }

                // GH_Conversion.Both permits both primary and secondary conversions when
                // extracting the geometry.
                solver = new MeshSolver(Gmesh, S);
            }
            else if (typeId == Grasshopper.Kernel.GH_TypeLib.id_gh_surface || typeId == Grasshopper.Kernel.GH_TypeLib.id_gh_brep || typeId == Grasshopper.Kernel.GH_TypeLib.id_gh_box)
            {
                Brep Gbrep = null;

                if (!Grasshopper.Kernel.GH_Convert.ToBrep(gg, ref Gbrep, GH_Conversion.Both))
                {
                    this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Brep could not be extracted");
                    return;
                }

                solver = new BrepSolver(Gbrep, S);
            }
            else
            {
                Curve Gcurve = null;

                if (!Grasshopper.Kernel.GH_Convert.ToCurve(gg, ref Gcurve, GH_Conversion.Both))
                {
                    this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve could not be extracted");
                    return;
                }

                solver = new CurveSolver(Gcurve, S);
            }

            if (solver == null)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Geometry is not of a type I can handle");
                return;
            }

            // The count and the optional pre-existing points both go to the base-class Populate,
            // which builds the output point list from the solver's samples.
            Point3dList P = solver.Populate(N, iCount);

            DA.SetDataList(0, P);
        }

        /// <summary>
        /// Samples a curve by drawing a parameter between the curve's domain bounds, which are
        /// cached once at construction, and evaluating the curve there.
        /// </summary>
        private class CurveSolver : PopulationSolver
        {
            private Curve m_curve;
            private Interval m_domain;

            public CurveSolver(Curve curve, int seed)
                : base(seed)
            {
                m_curve = curve;
                m_domain = curve.Domain;
            }

            protected override BoundingBox BoundingBox()
            {
                return m_curve.GetBoundingBox(true);
            }

            protected override Point3d NextPoint()
            {
                return m_curve.PointAt(RandomNumber(m_domain.T0, m_domain.T1));
            }
        }

        /// <summary>
        /// Caches each face's U and V domains and its IsSurface flag at construction, so NextPoint
        /// can index them by face number without requerying the brep.
        /// </summary>
        private class BrepSolver : PopulationSolver
        {
            private Brep m_brep;
            private List<BrepFace> m_faces;
            private List<Interval> m_intU;
            private List<Interval> m_intV;
            private List<bool> m_srf;

            public BrepSolver(Brep brep, int seed)
                : base(seed)
            {
                m_faces = new List<BrepFace>();
                m_intU = new List<Interval>();
                m_intV = new List<Interval>();
                m_srf = new List<bool>();

                m_brep = brep;

                int i;
                for (i = 0; i <= m_brep.Faces.Count - 1; i++)
                {
                    BrepFace f = m_brep.Faces[i];

                    m_faces.Add(f);

                    // Faces where IsSurface is true are treated as untrimmed: any (u,v) inside
                    // their domain is accepted without the trim test.
                    m_srf.Add(f.IsSurface);
                    m_intU.Add(f.Domain(0));
                    m_intV.Add(f.Domain(1));
                }
            }

            protected override BoundingBox BoundingBox()
            {
                return m_brep.GetBoundingBox(true);
            }

            protected override Point3d NextPoint()
            {

                // The face is chosen by index alone, so each face is equally likely to be picked
                // regardless of its area.
                int id = RandomInteger(m_brep.Faces.Count);
                int iter = 0;


                while (true)
                {
                    double u = RandomNumber(m_intU[id].T0, m_intU[id].T1);
                    double v = RandomNumber(m_intV[id].T0, m_intV[id].T1);

                    // For trimmed faces, a sample that falls outside the trim boundary is rejected
                    // and redrawn. Points reported as on the boundary or interior are both
                    // accepted.
                    if (m_srf[id] || m_faces[id].IsPointOnFace(u, v) != PointFaceRelation.Exterior)
                    {
                        return m_faces[id].PointAt(u, v);
                    }
                    iter += 1;
                    // After 201 rejected samples on the same face, the loop gives up on that face.
                    // Control then falls through to a fresh NextPoint call, which picks a new face
                    // at random.
                    if (iter > 200) break;
                }

                //too many iterations
                return NextPoint();
            }
        }

        private class MeshSolver : PopulationSolver
        {
            private Mesh m_mesh;
            /// <summary>
            /// The mesh vertices are copied into a Point3dList as double-precision points, so
            /// NextPoint can do arithmetic on Point3d values directly.
            /// </summary>
            private Point3dList m_vert;

            public MeshSolver(Mesh mesh, int seed)
                : base(seed)
            {
                m_vert = new Point3dList();
                m_mesh = mesh;

                int i;
                for (i = 0; i <= mesh.Vertices.Count - 1; i++)
                {
                    m_vert.Add(mesh.Vertices[i]);
                }
            }

            protected override BoundingBox BoundingBox()
            {
                return m_mesh.GetBoundingBox(true);
            }

            protected override Point3d NextPoint()
            {
                Point3d p, r, q;
                int id = RandomInteger(m_mesh.Faces.Count);
                MeshFace f = m_mesh.Faces[id];
                // A quad is split along its A–C diagonal into triangles ABC and ACD, and one of
                // the two is chosen with equal odds. Triangles always use ABC.
                if (f.IsQuad)
                {
                    if (RandomNumber() < 0.5)
                    {
                        p = m_vert[f.A];
                        r = m_vert[f.B];
                        q = m_vert[f.C];
                    }
                    else
                    {
                        p = m_vert[f.A];
                        r = m_vert[f.C];
                        q = m_vert[f.D];
                    }
                }
                else
                {
                    p = m_vert[f.A];
                    r = m_vert[f.B];
                    q = m_vert[f.C];
                }

                double rand1 = RandomNumber();
                double rand2 = RandomNumber();

                Point3d result;
                // Two nested linear blends keep the point inside triangle p, r, q when both random
                // values lie in [0,1]. The weights are rand2·rand1 on p, rand2·(1−rand1) on r and
                // (1−rand2) on q, which always sum to 1. For example, rand1 = 0.5 and rand2 = 0.5
                // gives 0.25p + 0.25r + 0.5q.
                result = rand1 * p + (1 - rand1) * r;
                result = rand2 * result + (1 - rand2) * q;

                return result;
            }
        }
    }
}

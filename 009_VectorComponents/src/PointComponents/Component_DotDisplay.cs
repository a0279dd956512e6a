/*
 * Previews points as coloured, sized dots and has no outputs. BeforeSolveInstance disposes the
 * previous mesh, clears the dot list and clipping box, and issues a new process id. SolveInstance
 * then runs per input item, appending a Dot and growing the clipping box, and AfterSolveInstance
 * passes the collected dots to CreateMesh. In Greedy mode a single call with 30 runs during the
 * solution; in Lazy mode a call with 3 runs first and a call with 30 follows on a low-priority
 * background thread. Shading viewports draw the mesh, other viewports draw circles, and baking and
 * rendering also use the mesh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Grasshopper.Kernel;

using Rhino.Geometry;
using GH_IO.Serialization;

using VectorComponents.My.Resources;
using Rhino.DocObjects;
using System.Threading;

namespace VectorComponents.PointComponents
{
    public partial class Component_DotDisplay : GH_Component
    {
        /// <summary>
        /// One entry per solved item, gathered by SolveInstance between BeforeSolveInstance and
        /// AfterSolveInstance.
        /// </summary>
        private class Dot
        {
            public Point3d Point;
            public System.Drawing.Color Colour;
            public double Size;
        }

        private List<Dot> m_dots;
        private BoundingBox m_clippingbox;
        /// <summary>
        /// Replaced at the start of every solution and passed to each CreateMesh call.
        /// </summary>
        private Guid m_processId;
        private Mesh m_displayMesh;
        /// <summary>
        /// Backs Greedy; false means the Lazy mode.
        /// </summary>
        private bool _Greedy;

        public Component_DotDisplay() : base("Dot Display", "Dots", "Draw a collection of coloured dots", "Display", "Preview")
        {
            Greedy = false;
            UpdateMessage();
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.DotDisplay_24x24; }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.secondary; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("6B1BD8B2-47A4-4AA6-A471-3FD91C62A486"); }
        }

        #region IO
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "P", "Dot location", GH_ParamAccess.item);
            pManager.AddColourParameter("Colour", "C", "Dot colour", GH_ParamAccess.item, System.Drawing.Color.Black);
            pManager.AddNumberParameter("Size", "S", "Dot size", GH_ParamAccess.item, 1.0);
            // Hides the Point input's own preview so that only the dots are drawn.
            pManager.HideParameter(0);
            AssignMolecule1();
        }

        private void AssignMolecule1()
        {
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // No output
        }
        #endregion

        #region Numerics
        protected override void BeforeSolveInstance()
        {
            m_processId = Guid.NewGuid();

            // The previous mesh is disposed before a new solution so it is not drawn, baked or
            // rendered alongside the new dots.
            if (m_displayMesh != null)
            {
                m_displayMesh.Dispose();
                m_displayMesh = null;
            }

            // The list and box start fresh each solution; SolveInstance appends to them for every
            // item.
            m_dots = new List<Dot>();
            m_clippingbox = BoundingBox.Empty;
        }

        protected override void AfterSolveInstance()
        {
            if (Greedy)
            {
                CreateMesh(30, m_processId, false);
            }
            else
            {
                CreateMesh(3, m_processId, false);

                // The id is copied into a local, so the thread receives this solution's id even if
                // a later solution replaces m_processId before the thread runs.
                Guid id = m_processId;
                var thr = new System.Threading.Thread(() => CreateMesh(30, id, true));
                // A background thread does not keep the application alive, and the lowest priority
                // keeps it behind other work.
                thr.IsBackground = true;
                thr.Priority = System.Threading.ThreadPriority.Lowest;
                thr.Start();
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d P = default(Point3d);
            if (!DA.GetData<Point3d>(0, ref P)) return;

            System.Drawing.Color C = default(System.Drawing.Color);
            if (!DA.GetData<System.Drawing.Color>(1, ref C)) return;

            double S = default(double);
            if (!DA.GetData<double>(2, ref S)) return;
            // A negative size stops this item with an error; a size of zero is accepted.
            if (S < 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Size must be larger than zero.");
                return;
            }

            Dot dot = new Dot();
            dot.Point = P;
            dot.Colour = C;
            dot.Size = S;
            m_dots.Add(dot);

            // The box is a cube reaching S in every direction. For example, P=(0,0,0) and S=2 give
            // (-2,-2,-2) to (2,2,2). It is merged into the box that started Empty.
            var bbox = new BoundingBox(P - new Vector3d(S, S, S), P + new Vector3d(S, S, S));
            m_clippingbox.Union(bbox);
        }
        #endregion

        #region Serialization
        public bool Greedy
        {
            get { return _Greedy; }
            set { _Greedy = value; }
        }

        private void UpdateMessage()
        {
            if (Greedy)
            {
                this.Message = "Greedy";
            }
            else
            {
                this.Message = "Lazy";
            }
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // The item is ticked while Lazy is active, and clicking it toggles between Lazy and
            // Greedy.
            ToolStripMenuItem item = Menu_AppendItem(menu, "Lazy", Menu_ImmediateClicked, true, !Greedy);
            item.ToolTipText = "Compute the high quality preview during the solution.";
        }

        void Menu_ImmediateClicked(Object sender, EventArgs e)
        {
            // The undo entry is named after the mode being switched to.
            if (this.Greedy == true)
            {
                this.RecordUndoEvent("Lazy");
            }
            else
            {
                this.RecordUndoEvent("Greedy");
            }
            this.Greedy = !this.Greedy;
            this.UpdateMessage();
            // Only the canvas is redrawn to show the new message; the solution is not expired.
            Grasshopper.Instances.InvalidateCanvas();
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("ImmediatePreview", this.Greedy);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            // The message is refreshed after reading so the label matches the loaded mode.
            this.Greedy = reader.GetBoolean("ImmediatePreview");
            this.UpdateMessage();
            return base.Read(reader);
        }
        #endregion

        #region Previewing
        /// <summary>
        /// Returns a bounding box for visible geometry.
        /// </summary>
        public override BoundingBox ClippingBox
        {
            // The union of all dot boxes from the last solution, or Empty when no dot was added.
            get { return m_clippingbox; }
        }

        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            base.DrawViewportWires(args);
            // On shading enabled viewports our mesh will be drawn in the DrawViewportMeshes method.
            if (!args.Display.SupportsShading && m_dots != null)
            {
                // Circles lie in the view's near frustum plane so they face the camera, with
                // dot.Size as the radius.
                var plane = Plane.WorldXY;
                args.Viewport.GetFrustumNearPlane(out plane);

                foreach (var dot in m_dots)
                {
                    var circle = new Circle(plane, dot.Point, dot.Size);
                    args.Display.DrawCircle(circle, dot.Colour, args.DefaultCurveThickness);
                }
            }
        }

        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            base.DrawViewportMeshes(args);
            if (args.Display.SupportsShading && m_displayMesh != null)
            {
                // DrawMeshFalseColors draws using the mesh's vertex colours.
                args.Display.DrawMeshFalseColors(m_displayMesh);
            }
        }

        public override void BakeGeometry(Rhino.RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids)
        {
            // Nothing is baked until a mesh exists.
            if (m_displayMesh == null) return;

            Guid id = doc.Objects.AddMesh(m_displayMesh, att);
            obj_ids.Add(id);
        }

        public override void AppendRenderGeometry(GH_RenderArgs args)
        {
            base.AppendRenderGeometry(args);
            if (m_displayMesh == null) return;

            // The mesh is added with no material.
            args.Geomety.Add(m_displayMesh, null);
        }
        #endregion
    }
}

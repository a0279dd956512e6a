/*
 * Solves a right triangle inside a Grasshopper component and draws a labelled diagram of it on the
 * canvas. RightTriangleTrig reads up to two angles and three edge lengths. It converts degree
 * inputs to radians using flags captured in BeforeSolveInstance, then hands everything to Trig
 * with the third angle fixed at a right angle. Validation messages from Trig stop the solve;
 * otherwise SolveAll runs and each value Trig reports as known goes to its output.
 * RightTriangleTrigAttributes, installed by CreateAttributes, gives the component a fixed 125 by
 * 100 pixel body in which Render paints the triangle with edge names P, Q, R and angle names A, B.
 */
using System;
using Grasshopper.Kernel;
using System.Drawing;
using Grasshopper.Kernel.Attributes;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Parameters;
using Grasshopper.GUI;
using Rhino;

namespace XformComponents
{
    /// <summary>
    /// Replaces the default component look with a white panel holding the diagram, with the
    /// parameter grips laid out around that panel.
    /// </summary>
    public class RightTriangleTrigAttributes : GH_ComponentAttributes
    {
        public RightTriangleTrigAttributes(RightTriangleTrig owner) : base(owner)
        { }

        /// <summary>
        /// Rounds the pivot to whole pixels and places a fixed 125 by 100 inner box at it. The base
        /// helpers then lay the input and output grips along its sides and compute the full bounds
        /// from it. Render draws inside m_innerBounds as set here.
        /// </summary>
        protected override void Layout()
        {
            Pivot = GH_Convert.ToPoint(Pivot);
            m_innerBounds = new RectangleF(Pivot.X, Pivot.Y, 125, 100);
            LayoutInputParams(Owner, m_innerBounds);
            LayoutOutputParams(Owner, m_innerBounds);
            Bounds = LayoutBounds(Owner, m_innerBounds);
        }

        /// <summary>
        /// The diagram is drawn only on the Objects channel; every other channel falls through to the
        /// default rendering and returns early.
        /// </summary>
        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel != GH_CanvasChannel.Objects) { base.Render(canvas, graphics, channel); return; }
            RenderComponentCapsule(canvas, graphics, true, false, false, true, true, true);

            var inner = GH_Convert.ToRectangle(m_innerBounds);
            // The panel is painted white at every zoom, so the fade below blends toward the same
            // colour.
            graphics.FillRectangle(Brushes.White, inner);

            // When ZoomFadeLow is 0 the diagram is skipped entirely, and only the white panel and
            // outline remain.
            if (GH_Canvas.ZoomFadeLow > 0)
            {
                // Insets the box by 10 pixels on each side, leaving a 105 by 80 area. p is its
                // bottom-left corner, q bottom-right and r top-right, so the right angle sits at
                // q.
                var bounds = inner; bounds.Inflate(-10, -10);

                var p = new Point(bounds.Left, bounds.Bottom);
                var q = new Point(bounds.Right, bounds.Bottom);
                var r = new Point(bounds.Right, bounds.Top);

                // Edge label anchors sit at the edge midpoints: np on the bottom edge pq, nq on
                // the vertical edge qr, nr on the hypotenuse pr.
                var np = new Point((p.X + q.X) / 2, (p.Y + q.Y) / 2);
                var nq = new Point((q.X + r.X) / 2, (q.Y + r.Y) / 2);
                var nr = new Point((p.X + r.X) / 2, (p.Y + r.Y) / 2);

                // Moves the bottom and side labels along their edges; the hypotenuse label stays
                // at its midpoint.
                np.Offset(15, 0);
                nq.Offset(0, 10);

                var id = 14;

                // The 14-pixel dots are built from the shifted anchors, then moved back by half
                // their size so each is centred on its anchor. For example, an anchor at (60, 90)
                // gives a rectangle starting at (53, 83).
                var dp = new Rectangle(np, new Size(id, id));
                var dq = new Rectangle(nq, new Size(id, id));
                var dr = new Rectangle(nr, new Size(id, id));

                dp.Offset(-id / 2, -id / 2);
                dq.Offset(-id / 2, -id / 2);
                dr.Offset(-id / 2, -id / 2);

                // Angle label positions just inside corners p and r.
                var ap = new Point(p.X + 28, p.Y - 8);
                var br = new Point(r.X - 10, r.Y + 23);

                // Two-pixel squares centred on p and r, inflated to 42 and 38 pixels across. The
                // angle arcs below are therefore circles of radius about 21 and 19 around those
                // corners.
                var dap = new Rectangle(p.X - 1, p.Y - 1, 2, 2);
                var dbr = new Rectangle(r.X - 1, r.Y - 1, 2, 2);

                dap.Inflate(20, 20);
                dbr.Inflate(18, 18);

                var pen = new Pen(Color.Black, 3);
                pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                // Repeating p closes the outline, and the rounded join keeps the thick corners
                // from spiking.
                graphics.DrawPolygon(pen, new[] { p, q, r, p });
                pen.Dispose();

                // GDI+ measures arc angles clockwise from the positive x axis on a y-down screen.
                // So the arc at p sweeps from 323 to 360 degrees, between hypotenuse and base. The
                // arc at r sweeps from 90 to 143 degrees, between the vertical edge and the
                // hypotenuse.
                graphics.DrawArc(Pens.Black, dap, 323, 37);
                graphics.DrawArc(Pens.Black, dbr, 90, 53);

                // Two short lines forming an 8-pixel square marker inside the corner at q.
                graphics.DrawLine(Pens.Black, q.X - 8, q.Y, q.X - 8, q.Y - 8);
                graphics.DrawLine(Pens.Black, q.X - 8, q.Y - 8, q.X, q.Y - 8);

                graphics.FillEllipse(Brushes.Black, dp);
                graphics.FillEllipse(Brushes.Black, dq);
                graphics.FillEllipse(Brushes.Black, dr);

                // Only at a zoom of exactly 1 are the text anchors moved down one pixel. The dots
                // were already built from the earlier positions and do not move.
                if (canvas.Viewport.Zoom == 1.0f)
                {
                    np.Offset(0, +1);
                    nq.Offset(0, +1);
                    nr.Offset(0, +1);

                    ap.Offset(0, +1);
                    br.Offset(0, +1);
                }

                // Edge names are white on the black dots; angle names are black on the white
                // panel.
                GH_GraphicsUtil.RenderCenteredText(graphics, "P", GH_FontServer.Standard, Color.White, np);
                GH_GraphicsUtil.RenderCenteredText(graphics, "Q", GH_FontServer.Standard, Color.White, nq);
                GH_GraphicsUtil.RenderCenteredText(graphics, "R", GH_FontServer.Standard, Color.White, nr);
                GH_GraphicsUtil.RenderCenteredText(graphics, "A", GH_FontServer.Standard, Color.Black, ap);
                GH_GraphicsUtil.RenderCenteredText(graphics, "B", GH_FontServer.Standard, Color.Black, br);

                // The inner shadow belongs to the faded group, so it disappears with the diagram
                // when zoomed out.
                GH_GraphicsUtil.ShadowRectangle(graphics, inner, 10, 50);
            }

            // Below full fade-in, a white wash with alpha 255 - ZoomFadeLow covers the diagram.
            // For example, ZoomFadeLow 100 gives alpha 155, hiding most of it, while 255 skips the
            // wash.
            if (GH_Canvas.ZoomFadeLow < 255)
            {
                var brush = new SolidBrush(Color.FromArgb(255 - GH_Canvas.ZoomFadeLow, Color.White));
                graphics.FillRectangle(brush, inner);
                brush.Dispose();
            }

            // The outline is drawn last so neither the diagram nor the wash covers it.
            graphics.DrawRectangle(Pens.Black, inner);
        }
    }

    /// <summary>
    /// Solves a right-triangle.
    /// </summary>
    public class RightTriangleTrig : GH_Component
    {
        /// <summary>
        /// Degree flags of the two angle inputs, captured in BeforeSolveInstance and read by
        /// SolveInstance.
        /// </summary>
        private bool _alphaDegrees;
        private bool _betaDegrees;

        /// <summary>
        /// Initializes a new instance of the RightTriangleTrig class.
        /// </summary>
        public RightTriangleTrig()
          : base("Right Trigonometry", "RTrig",
              "Right triangle trigonometry",
              "Math", "Trig")
        {
        }

        public override void CreateAttributes()
        {
            // Swaps in the custom attributes so the canvas uses the diagram layout and rendering.
            m_attributes = new RightTriangleTrigAttributes(this);
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.RightTriangleTrigonometry_24x24;
            }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.quarternary | GH_Exposure.obscure; }
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{E75D4624-8EE2-4067-AC8D-C56BDC901D83}"); }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddAngleParameter("Alpha", "A", "Optional alpha angle", GH_ParamAccess.item);
            pManager.AddAngleParameter("Beta", "B", "Optional beta angle", GH_ParamAccess.item);
            pManager.AddNumberParameter("P length", "P", "Optional length of P edge", GH_ParamAccess.item);
            pManager.AddNumberParameter("Q length", "Q", "Optional length of Q edge", GH_ParamAccess.item);
            pManager.AddNumberParameter("R length", "R", "Optional length of R edge", GH_ParamAccess.item);

            // Every input is optional, so the component runs with any subset supplied; whether
            // that subset is enough is left to Trig's validation.
            for (int i = 0; i < 5; i++)
                pManager[i].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Alpha", "A", "Computed alpha angle", GH_ParamAccess.item);
            pManager.AddNumberParameter("Beta", "B", "Computed beta angle", GH_ParamAccess.item);
            pManager.AddNumberParameter("P length", "P", "Computed length of P edge", GH_ParamAccess.item);
            pManager.AddNumberParameter("Q length", "Q", "Computed length of Q edge", GH_ParamAccess.item);
            pManager.AddNumberParameter("R length", "R", "Computed length of R edge", GH_ParamAccess.item);
        }

        protected override void BeforeSolveInstance()
        {
            // The casts expect the angle inputs to be Param_Number instances. Their UseDegrees
            // flags tell SolveInstance whether incoming values are in degrees.
            _alphaDegrees = ((Param_Number)Params.Input[0]).UseDegrees;
            _betaDegrees = ((Param_Number)Params.Input[1]).UseDegrees;
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Each value starts as NaN, so an input that supplies no data reaches Trig as NaN.
            var oalpha = double.NaN;
            var obeta = double.NaN;
            var opl = double.NaN; var oql = double.NaN; var orl = double.NaN;

            // Conversion happens only when data was read and the input is in degree mode; for
            // example, 30 becomes about 0.5236 radians.
            if (DA.GetData(0, ref oalpha) && _alphaDegrees)
                oalpha = RhinoMath.ToRadians(oalpha);

            if (DA.GetData(1, ref obeta) && _betaDegrees)
                obeta = RhinoMath.ToRadians(obeta);

            // Lengths pass through unconverted. The return values are ignored because a missing
            // length simply stays NaN.
            DA.GetData(2, ref opl);
            DA.GetData(3, ref oql);
            DA.GetData(4, ref orl);


            // The third angle is fixed at pi/2, making this a right-triangle solve. Argument order
            // is alpha, beta, right angle, then the P, Q and R lengths.
            var bundle = new Trig(oalpha, obeta, Math.PI / 2, opl, oql, orl);

            // Each validation message becomes a component error and the method returns before any
            // output is set.
            var errors = bundle.Validate();
            if (errors.Length > 0)
            {
                foreach (var err in errors)
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err);

                return;
            }

            bundle.SolveAll();

            // Outputs are set only for values Trig flags as known; the rest stay empty.
            if (bundle.IsA) DA.SetData(0, bundle.A);
            if (bundle.IsB) DA.SetData(1, bundle.B);
            if (bundle.IsP) DA.SetData(2, bundle.P);
            if (bundle.IsQ) DA.SetData(3, bundle.Q);
            if (bundle.IsR) DA.SetData(4, bundle.R);
        }
    }
}

/*
 * Solves a general triangle in a Grasshopper component and draws a labelled diagram of it on the
 * canvas. TriangleTrig reads up to three angles and three edge lengths, converts degree inputs to
 * radians using flags read in BeforeSolveInstance, and passes all six values to Trig. Validation
 * messages from Trig stop the solve as component errors; otherwise SolveAll runs and only the
 * values Trig marks as known are written out. TriangleTrigAttributes, installed by
 * CreateAttributes, draws an uneven triangle whose edges P, Q, R sit opposite the corners carrying
 * angles A, B, C.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Parameters;
using Rhino;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace XformComponents
{
    /// <summary>
    /// Custom appearance: a white 125 by 100 panel holding the triangle diagram, with the parameter
    /// grips laid out along its sides.
    /// </summary>
    public class TriangleTrigAttributes : GH_ComponentAttributes
    {
        public TriangleTrigAttributes(TriangleTrig owner) : base(owner)
        { }

        /// <summary>
        /// Rounds the pivot to whole pixels, places the fixed inner box there and lets the base
        /// helpers arrange grips and total bounds around it. Render draws inside m_innerBounds as
        /// set here.
        /// </summary>
        protected override void Layout()
        {
            Pivot = GH_Convert.ToPoint(Pivot);
            m_innerBounds = new RectangleF(Pivot.X, Pivot.Y, 125, 100);
            LayoutInputParams(Owner, m_innerBounds);
            LayoutOutputParams(Owner, m_innerBounds);
            Bounds = LayoutBounds(Owner, m_innerBounds);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // Only the Objects channel gets the custom diagram; other channels use the default
            // drawing.
            if (channel != GH_CanvasChannel.Objects) { base.Render(canvas, graphics, channel); return; }
            RenderComponentCapsule(canvas, graphics, true, false, false, true, true, true);

            var inner = GH_Convert.ToRectangle(m_innerBounds);
            // The white fill is drawn at every zoom; when fully zoomed out it is all that shows
            // apart from the outline.
            graphics.FillRectangle(Brushes.White, inner);

            if (GH_Canvas.ZoomFadeLow > 0)
            {
                // After a 10-pixel inset the area is 105 by 80. p sits 50 pixels left of the
                // top-right corner, q 30 pixels above the bottom-left corner and r at the
                // bottom-right, giving an uneven triangle.
                var bounds = inner; bounds.Inflate(-10, -10);

                var p = new Point(bounds.Right-50, bounds.Top);
                var q = new Point(bounds.Left, bounds.Bottom-30);
                var r = new Point(bounds.Right, bounds.Bottom);
                
                // Each edge label sits at the midpoint of the edge opposite its corner: np between
                // q and r, nq between p and r, nr between p and q.
                var np = new Point((q.X + r.X) / 2, (q.Y + r.Y) / 2);
                var nq = new Point((p.X + r.X) / 2, (p.Y + r.Y) / 2);
                var nr = new Point((p.X + q.X) / 2, (p.Y + q.Y) / 2);

                var id = 14;

                // The 14-pixel dots are moved back by 7 in each direction so each is centred on
                // its label anchor.
                var dp = new Rectangle(np, new Size(id, id));
                var dq = new Rectangle(nq, new Size(id, id));
                var dr = new Rectangle(nr, new Size(id, id));

                dp.Offset(-id / 2, -id / 2);
                dq.Offset(-id / 2, -id / 2);
                dr.Offset(-id / 2, -id / 2);
                
                // Angle labels sit just inside corners p, q and r.
                var ap = new Point(p.X-1, p.Y + 20);
                var bq = new Point(q.X + 20, q.Y-5);
                var cr = new Point(r.X - 20, r.Y-14);

                // Two-pixel squares centred on each corner, grown to 26, 30 and 34 pixels across.
                // The arcs drawn in them are circles of radius about 13, 15 and 17 around the
                // corners.
                var dap = new Rectangle(p.X - 1, p.Y - 1, 2, 2);
                var dbq = new Rectangle(q.X - 1, q.Y - 1, 2, 2);
                var dcr = new Rectangle(r.X - 1, r.Y - 1, 2, 2);

                dap.Inflate(12, 12);
                dbq.Inflate(14, 14);
                dcr.Inflate(16, 16);

                var pen = new Pen(Color.Black, 3);
                pen.LineJoin = LineJoin.Round;
                // Repeating p closes the triangle, and the round join softens the 3-pixel corners.
                graphics.DrawPolygon(pen, new[] { p, q, r, p });
                pen.Dispose();

                // GDI+ measures arc angles clockwise from the positive x axis on a y-down screen.
                // At p the arc runs from 60 to 140 degrees, spanning the downward directions
                // toward r and q.
                graphics.DrawArc(Pens.Black, dap, 60, 80);
                graphics.DrawArc(Pens.Black, dbq, 320, 55);
                graphics.DrawArc(Pens.Black, dcr, 198, 40);

                graphics.FillEllipse(Brushes.Black, dp);
                graphics.FillEllipse(Brushes.Black, dq);
                graphics.FillEllipse(Brushes.Black, dr);

                // Only at a zoom of exactly 1 are the text anchors nudged down a pixel; the dots
                // keep their earlier positions.
                if (canvas.Viewport.Zoom == 1.0f)
                {
                    np.Offset(0, +1);
                    nq.Offset(0, +1);
                    nr.Offset(0, +1);

                    ap.Offset(0, +1);
                    bq.Offset(0, +1);
                    cr.Offset(0, +1);
                }

                // Edge names are white on the dots; angle names are black on the panel.
                GH_GraphicsUtil.RenderCenteredText(graphics, "P", GH_FontServer.Standard, Color.White, np);
                GH_GraphicsUtil.RenderCenteredText(graphics, "Q", GH_FontServer.Standard, Color.White, nq);
                GH_GraphicsUtil.RenderCenteredText(graphics, "R", GH_FontServer.Standard, Color.White, nr);
                GH_GraphicsUtil.RenderCenteredText(graphics, "A", GH_FontServer.Standard, Color.Black, ap);
                GH_GraphicsUtil.RenderCenteredText(graphics, "B", GH_FontServer.Standard, Color.Black, bq);
                GH_GraphicsUtil.RenderCenteredText(graphics, "C", GH_FontServer.Standard, Color.Black, cr);

                // The shadow belongs to the faded group and vanishes with it.
                GH_GraphicsUtil.ShadowRectangle(graphics, inner, 10, 50);

            }

            // A white wash with alpha 255 - ZoomFadeLow fades the diagram out as the zoom drops.
            // At ZoomFadeLow 255 no wash is drawn; at 0 it is opaque.
            if (GH_Canvas.ZoomFadeLow < 255)
            {
                var brush = new SolidBrush(Color.FromArgb(255 - GH_Canvas.ZoomFadeLow, Color.White));
                graphics.FillRectangle(brush, inner);
                brush.Dispose();
            }

            // The outline is drawn last so the wash never covers it.
            graphics.DrawRectangle(Pens.Black, inner);
        }
    }

    /// <summary>
    /// Solves a generic triangle.
    /// </summary>
    public class TriangleTrig : GH_Component
    {
        /// <summary>
        /// Degree flags for the three angle inputs, captured in BeforeSolveInstance and used by
        /// SolveInstance.
        /// </summary>
        private bool _alphaDegrees;
        private bool _betaDegrees;
        private bool _gammaDegrees;

        /// <summary>
        /// Initializes a new instance of the TriangleTrig class.
        /// </summary>
        public TriangleTrig()
          : base("Triangle Trigonometry", "Trig",
              "Generic triangle trigonometry",
              "Math", "Trig")
        {
        }

        public override void CreateAttributes()
        {
            m_attributes = new TriangleTrigAttributes(this);
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.TriangleTrigonometry_24x24;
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
            get { return new Guid("{92AF1A02-9B87-43A0-8C45-0CE1B81555EC}"); }
        }
        
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddAngleParameter("Alpha", "A", "Optional alpha angle", GH_ParamAccess.item);
            pManager.AddAngleParameter("Beta", "B", "Optional beta angle", GH_ParamAccess.item);
            pManager.AddAngleParameter("Gamma", "C", "Optional gamma angle", GH_ParamAccess.item);
            pManager.AddNumberParameter("P length", "P", "Optional length of P edge (opposite alpha)", GH_ParamAccess.item);
            pManager.AddNumberParameter("Q length", "Q", "Optional length of Q edge (opposite beta)", GH_ParamAccess.item);
            pManager.AddNumberParameter("R length", "R", "Optional length of R edge (opposite gamma)", GH_ParamAccess.item);

            // All six inputs are optional; Trig's validation decides whether the supplied set is
            // enough.
            for (int i = 0; i < 6; i++)
                pManager[i].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Alpha", "A", "Optional alpha angle", GH_ParamAccess.item);
            pManager.AddNumberParameter("Beta", "B", "Optional beta angle", GH_ParamAccess.item);
            pManager.AddNumberParameter("Gamma", "C", "Optional gamma angle", GH_ParamAccess.item);
            pManager.AddNumberParameter("P length", "P", "Optional length of P edge (opposite alpha)", GH_ParamAccess.item);
            pManager.AddNumberParameter("Q length", "Q", "Optional length of Q edge (opposite beta)", GH_ParamAccess.item);
            pManager.AddNumberParameter("R length", "R", "Optional length of R edge (opposite gamma)", GH_ParamAccess.item);
        }

        protected override void BeforeSolveInstance()
        {
            // The casts expect the angle inputs to be Param_Number instances whose UseDegrees flag
            // says whether values arrive in degrees.
            _alphaDegrees = ((Param_Number)Params.Input[0]).UseDegrees;
            _betaDegrees = ((Param_Number)Params.Input[1]).UseDegrees;
            _gammaDegrees = ((Param_Number)Params.Input[2]).UseDegrees;
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Values start as NaN, so an input with no data reaches Trig as NaN.
            var oalpha = double.NaN;
            var obeta = double.NaN;
            var ogamma = double.NaN;
            var opl = double.NaN; var oql = double.NaN; var orl = double.NaN;

            // An angle is converted only if it was read and its input is in degree mode; for
            // example, 90 becomes about 1.5708 radians.
            if (DA.GetData(0, ref oalpha) && _alphaDegrees)
                oalpha = RhinoMath.ToRadians(oalpha);

            if (DA.GetData(1, ref obeta) && _betaDegrees)
                obeta = RhinoMath.ToRadians(obeta);

            if (DA.GetData(2, ref ogamma) && _gammaDegrees)
                ogamma = RhinoMath.ToRadians(ogamma);

            // Lengths are not converted, and a missing one simply stays NaN.
            DA.GetData(3, ref opl);
            DA.GetData(4, ref oql);
            DA.GetData(5, ref orl);


            // All three angles are passed as given, unlike RightTriangleTrig, which fixes the
            // third at pi/2. Argument order is alpha, beta, gamma, then the P, Q and R lengths.
            var bundle = new Trig(oalpha, obeta, ogamma, opl, oql, orl);

            // Each message is reported as an error, and the method returns before any output is
            // set.
            var errors = bundle.Validate();
            if (errors.Length > 0)
            {
                foreach (var err in errors)
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err);

                return;
            }

            bundle.SolveAll();

            // Each output is set only when Trig flags that value as known.
            if (bundle.IsA) DA.SetData(0, bundle.A);
            if (bundle.IsB) DA.SetData(1, bundle.B);
            if (bundle.IsC) DA.SetData(2, bundle.C);
            if (bundle.IsP) DA.SetData(3, bundle.P);
            if (bundle.IsQ) DA.SetData(4, bundle.Q);
            if (bundle.IsR) DA.SetData(5, bundle.R);
        }
    }
}

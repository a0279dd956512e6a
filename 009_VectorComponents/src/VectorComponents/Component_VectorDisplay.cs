/*
 * Previews anchored vectors as arrows in the viewport. SolveInstance turns each anchor/vector pair
 * into a line, collecting lines and their bounding box across the iterations of one solution and
 * clearing them on iteration 0. ClippingBox exposes that box, and DrawViewportWires draws the
 * arrows. Arrow head size follows one of three modes picked in the context menu, with screen and
 * relative sizes set by digit scrollers. With the gradient option on, colours are derived lazily
 * at draw time from line lengths. Write and Read save and restore the mode, sizes, gradient flag
 * and gradient.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;

namespace VectorComponents.VectorComponents
{
    public class Component_VectorDisplay : GH_Component
    {
        /// <summary>
        /// Gradient to draw the vectors with
        /// </summary>
        protected GH_Gradient m_gradient;

        /// <summary>
        /// To apply the gradient or not to apply
        /// </summary>
        protected bool m_applyGradient;
        private BoundingBox m_clipping;   //to hold clipping box
        private List<Line> m_vectors;     //to hold vectors
        /// <summary>
        /// Null or wrong-sized means stale: SolveInstance nulls it on iteration 0, and drawing
        /// rebuilds it on demand while the gradient is applied.
        /// </summary>
        private List<Color> m_colours;    //to hold gradient colours (calculated in main thread)
        /// <summary>
        /// Set from the menu scroller, which limits it to 3–1000 whole pixels; used only in mode 1.
        /// </summary>
        private double m_screenSize;      //size of arrow heads in screen pixels
        /// <summary>
        /// Passed to DrawArrow as a fraction of line length, limited to 0.001–1 by the menu
        /// scroller; used only in mode 2.
        /// </summary>
        private double m_relativeSize;    //size of arrow heads as % of line length
        /// <summary>
        /// 0 uses Rhino's default head size, 1 uses m_screenSize, 2 uses m_relativeSize; any other
        /// value draws like 0.
        /// </summary>
        private int m_arrowHeadMode;      //display mode for arrow heads

        public Component_VectorDisplay()
            : base("Vector Display", "VDis", "Preview vectors in the viewport", "Display", "Vector")
        {
            m_gradient = new GH_Gradient();
            m_applyGradient = false;
            m_clipping = BoundingBox.Empty;
            m_vectors = new List<Line>();
            m_colours = new List<Color>();
            m_screenSize = 15.0;
            m_relativeSize = 0.1;
            m_arrowHeadMode = 0;
            // Replaces the plain gradient made above with the three-grip default.
            CreateDefaultGradient();
        }


        /// <summary>
        /// Red at the shortest length, orange midway and lawn green at the longest, once
        /// SetupGradientColours maps lengths onto 0–1.
        /// </summary>
        private void CreateDefaultGradient()
        {
            m_gradient = new GH_Gradient();
            m_gradient.AddGrip(0.0, Color.Red);
            m_gradient.AddGrip(0.5, Color.Orange);
            m_gradient.AddGrip(1.0, Color.LawnGreen);
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Anchor", "A", "Anchor point for preview vector", GH_ParamAccess.item);
            pManager.AddVectorParameter("Vector", "V", "Vector to preview", GH_ParamAccess.item);
            // With an input unconnected, GetData fails in SolveInstance and that iteration adds no
            // line.
            pManager[0].Optional = true;
            pManager[1].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
        }


        /// <summary>
        /// Runs once per data iteration; the fields persist between iterations, so the display
        /// holds every valid pair of the whole solution.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //clear our data store on the first iteration
            if (DA.Iteration == 0)
            {
                // Clearing on iteration 0 drops the previous solution's lines, and nulling
                // m_colours forces colours to be recomputed for the new set.
                m_clipping = BoundingBox.Empty;
                m_colours = null;
                m_vectors = new List<Line>();
            }
            Point3d anchor = Point3d.Unset;
            Vector3d vec = Vector3d.Unset;

            if (!DA.GetData(0, ref anchor)) return;
            if (!DA.GetData(1, ref vec)) return;

            // Invalid inputs are skipped, but a zero vector is still valid and is added as a
            // zero-length line.
            if (!anchor.IsValid) return;
            if (!vec.IsValid) return;

            //create line and add to vector list
            Line ln = new Line(anchor, anchor + vec);

            m_vectors.Add(ln);
            // The box grows with each line, so it covers every arrow collected so far.
            m_clipping.Union(ln.BoundingBox);
        }

        /// <summary>
        /// Check marks and scroller values are read from the current fields each time this menu is
        /// built.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            //arrows
            ToolStripMenuItem item = GH_DocumentObject.Menu_AppendItem(menu, "Arrows");

            // The three items behave as a radio group: each is checked only when m_arrowHeadMode
            // equals its value.
            ToolStripMenuItem menu_default = GH_DocumentObject.Menu_AppendItem(item.DropDown, "Default Size", Menu_DefaultDisplayClicked, global::VectorComponents.My.Resources.Resources.VectorDisplayDefaultSizeMenuIcon_20x20, true, m_arrowHeadMode == 0);
            ToolStripMenuItem menu_screen = GH_DocumentObject.Menu_AppendItem(item.DropDown, "Screen Size", Menu_ScreenDisplayClicked, global::VectorComponents.My.Resources.Resources.VectorDisplayScreenSizeMenuIcon_20x20, true, m_arrowHeadMode == 1);
            ToolStripMenuItem menu_relative = GH_DocumentObject.Menu_AppendItem(item.DropDown, "Relative Size", Menu_RelativeDisplayClicked, global::VectorComponents.My.Resources.Resources.VectorDisplayRelativeSizeMenuIcon_20x20, true, m_arrowHeadMode == 2);

            //hover tips
            menu_default.ToolTipText = "Arrow head display size is inherited from Rhino settings";
            menu_screen.ToolTipText = "Arrow head display size is a constant in screen space";
            menu_relative.ToolTipText = "Arrow head display size is a fraction of the vector length";

            GH_DocumentObject.Menu_AppendSeparator(item.DropDown);

            //screen size menu item
            GH_DigitScroller screen_size = new GH_DigitScroller();
            screen_size.MinimumValue = 3;
            screen_size.MaximumValue = 1000;
            screen_size.Digits = 4;
            screen_size.DecimalPlaces = 0;
            screen_size.AllowRadixDrag = false;
            screen_size.AllowTextInput = true;
            screen_size.DigitAlign = GH_DigitAlign.Prefix;
            screen_size.Prefix = "Screen";
            screen_size.Suffix = "pix";
            // Scrollers hold decimal values, so the double fields are converted on the way in and
            // back in the change handlers.
            screen_size.Value = Convert.ToDecimal(m_screenSize);
            screen_size.Height = 20;
            screen_size.Width = 150;

            //relative size menu item
            GH_DigitScroller rel_size = new GH_DigitScroller();
            rel_size.MinimumValue = 0.001m;
            rel_size.MaximumValue = 1;
            rel_size.Digits = 4;
            rel_size.DecimalPlaces = 3;
            rel_size.AllowRadixDrag = false;
            rel_size.AllowTextInput = true;
            rel_size.DigitAlign = GH_DigitAlign.Prefix;
            rel_size.Prefix = "Relative";
            rel_size.Suffix = "%";
            rel_size.Value = Convert.ToDecimal(m_relativeSize);
            rel_size.Height = 20;
            rel_size.Width = 150;

            //wire up events and add menu items
            screen_size.ValueChanged += Menu_ScreenSizeChanged;
            GH_DocumentObject.Menu_AppendCustomItem(item.DropDown, screen_size, null, true, 150, false);

            rel_size.ValueChanged += Menu_RelativeSizeChanged;
            GH_DocumentObject.Menu_AppendCustomItem(item.DropDown, rel_size, null, true, 150, false);


            //apply gradient
            GH_DocumentObject.Menu_AppendItem(menu, "Apply Gradient", Menu_ApplyGradientClicked, true, m_applyGradient);
            GH_DocumentObject.Menu_AppendItem(menu, "Gradient…", Menu_GradientClicked);
        }

        /// <summary>
        /// Returning early avoids an undo record for an unchanged mode. Recording before the
        /// assignment lets undo restore the old mode. Only a redraw is needed, because drawing
        /// reads the mode directly. The other two handlers follow the same steps.
        /// </summary>
        private void Menu_DefaultDisplayClicked(object sender, EventArgs e)
        {
            if (m_arrowHeadMode == 0) return; //no point setting the same thing
            this.RecordUndoEvent("Arrow Head Mode");
            m_arrowHeadMode = 0;
            RhinoDoc.ActiveDoc.Views.Redraw();
        }
        private void Menu_ScreenDisplayClicked(object sender, EventArgs e)
        {
            if (m_arrowHeadMode == 1) return; //no point setting the same thing
            this.RecordUndoEvent("Arrow Head Mode");
            m_arrowHeadMode = 1;
            RhinoDoc.ActiveDoc.Views.Redraw();
        }
        private void Menu_RelativeDisplayClicked(object sender, EventArgs e)
        {
            if (m_arrowHeadMode == 2) return; //no point setting the same thing
            this.RecordUndoEvent("Arrow Head Mode");
            m_arrowHeadMode = 2;
            RhinoDoc.ActiveDoc.Views.Redraw();
        }

        /// <summary>
        /// A scroller raises ValueChanged repeatedly while dragged; keeping the undo record in its
        /// Tag makes only that control's first change record an undo event.
        /// </summary>
        private void Menu_ScreenSizeChanged(object sender, GH_DigitScrollerEventArgs e)
        {
            Control ctrl = (Control)sender;
            if (ctrl.Tag == null)
            {
                //This code will be executed the first time the user changes the value
                ctrl.Tag = RecordUndoEvent("Arrow Head Size");
            }
            m_screenSize = Convert.ToDouble(e.Value);
            // Redraws only in screen-size mode, since the other modes ignore this value.
            if (m_arrowHeadMode == 1) RhinoDoc.ActiveDoc.Views.Redraw();
        }
        private void Menu_RelativeSizeChanged(object sender, GH_DigitScrollerEventArgs e)
        {
            Control ctrl = (Control)sender;
            if (ctrl.Tag == null)
            {
                //This code will be executed the first time the user changes the value
                ctrl.Tag = RecordUndoEvent("Arrow Head Size");
            }
            m_relativeSize = Convert.ToDouble(e.Value);
            if (m_arrowHeadMode == 2) RhinoDoc.ActiveDoc.Views.Redraw();
        }
        /// <summary>
        /// Expiring reruns SolveInstance, which nulls m_colours: turning the gradient off falls
        /// back to the wire colour, and turning it on rebuilds the colours.
        /// </summary>
        private void Menu_ApplyGradientClicked(object sender, EventArgs e)
        {
            m_applyGradient = !m_applyGradient;
            ExpireSolution(true);
        }

        /// <summary>
        /// Expiring after the editor closes discards colours computed from the old gradient.
        /// </summary>
        private void Menu_GradientClicked(object sender, EventArgs e)
        {
            Gradient.DisplayGradientEditor();
            ExpireSolution(true);
        }

        /// <summary>
        /// Rebuilds the default lazily when m_gradient is null, so callers never get null.
        /// </summary>
        public GH_Gradient Gradient
        {
            get
            {
                if (m_gradient == null) CreateDefaultGradient();
                return m_gradient;
            }
            set
            {
                m_gradient = value;
            }
        }
        public bool ApplyGradient
        {
            get
            {
                return m_applyGradient;
            }
            set
            {
                m_applyGradient = value;
            }
        }


        /// <summary>
        /// Adds the lines' box to the base box so viewport clipping includes the arrows.
        /// </summary>
        public override BoundingBox ClippingBox
        {
            get
            {
                BoundingBox bbox = base.ClippingBox;
                bbox.Union(m_clipping);
                return bbox;
            }
        }

        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            base.DrawViewportWires(args);
            if (this.Locked) return; //Not sure this would execute if the component was locked, but no harm checking

            if (m_vectors == null) return;

            if (m_vectors.Count == 0) return;
            // Selection overrides everything: every arrow uses the selected wire colour and no
            // gradient colours are computed.
            if (this.Attributes.Selected)
            {
                //component is selected, no gradient
                for (int i = 0; i <= m_vectors.Count - 1; i++)
                {
                    switch (m_arrowHeadMode)
                    {
                        case 1:
                            args.Display.DrawArrow(m_vectors[i], args.WireColour_Selected, m_screenSize, 0.0);
                            break;
                        case 2:
                            args.Display.DrawArrow(m_vectors[i], args.WireColour_Selected, 0.0, m_relativeSize);
                            break;
                        default:
                            args.Display.DrawArrow(m_vectors[i], args.WireColour_Selected);
                            break;
                    }
                }
            }
            else
            {
                if (m_applyGradient)
                {
                    //make sure gradient colours have been initialized
                    if (m_colours == null || m_colours.Count != m_vectors.Count) SetupGradientColours();
                }
                // With the gradient off, m_colours stays null after a solution, so the plain wire
                // colour branch is taken.
                if (m_colours != null)
                {
                    for (int i = 0; i <= m_vectors.Count - 1; i++)
                    {
                        switch (m_arrowHeadMode)
                        {
                            case 1:
                                args.Display.DrawArrow(m_vectors[i], m_colours[i], m_screenSize, 0.0);
                                break;
                            case 2:
                                args.Display.DrawArrow(m_vectors[i], m_colours[i], 0.0, m_relativeSize);
                                break;
                            default:
                                args.Display.DrawArrow(m_vectors[i], m_colours[i]);
                                break;
                        }
                    }
                }
                else
                {
                    //no gradient mode
                    Color wireCol = args.WireColour;
                    for (int i = 0; i <= m_vectors.Count - 1; i++)
                    {
                        switch (m_arrowHeadMode)
                        {
                            case 1:
                                args.Display.DrawArrow(m_vectors[i], wireCol, m_screenSize, 0.0);
                                break;
                            case 2:
                                args.Display.DrawArrow(m_vectors[i], wireCol, 0.0, m_relativeSize);
                                break;
                            default:
                                args.Display.DrawArrow(m_vectors[i], wireCol);
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Normalizes each line length over [shortest, longest] and reads the gradient there.
        /// Example: lengths 2, 4 and 6 give parameters 0, 0.5 and 1, which are red, orange and lawn
        /// green with the default gradient. When all lengths are equal the interval is a singleton
        /// with nothing to normalize over, so every line gets the colour at 0.5.
        /// </summary>
        private void SetupGradientColours()
        {
            List<double> @params = new List<double>(m_vectors.Count);
            Interval domain;
            // minLen starts at MaxValue and maxLen at 0, so the first length sets both; lengths
            // are never negative.
            double minLen = double.MaxValue;
            double maxLen = 0, t;
            for (int i = 0; i <= m_vectors.Count - 1; i++)
            {
                t = m_vectors[i].Length;
                minLen = Math.Min(minLen, t);
                maxLen = Math.Max(maxLen, t);
                @params.Add(t);
            }

            m_colours = new List<Color>(m_vectors.Count);
            domain = new Interval(minLen, maxLen);
            if (domain.IsSingleton)
            {
                //unique geometry size
                Color col = Gradient.ColourAt(0.5);
                for (int i = 0; i <= @params.Count - 1; i++)
                {
                    m_colours.Add(col);
                }
            }
            else
            {
                for (int i = 0; i <= @params.Count - 1; i++)
                {
                    m_colours.Add(Gradient.ColourAt(domain.NormalizedParameterAt(@params[i])));
                }
            }
        }


        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.tertiary;
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.VectorDisplay_24x24;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                Guid @out = new Guid("{2A3F7078-2E25-4dd4-96F7-0EFB491BD61C}");
                return @out;
            }
        }


        /// <summary>
        /// Stores the display settings, then the gradient in its own chunk, before the base
        /// component data.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetInt32("ArrowHeadMode", m_arrowHeadMode);
            writer.SetDouble("HeadScreenSize", m_screenSize);
            writer.SetDouble("HeadRelativeSize", m_relativeSize);
            writer.SetBoolean("ApplyGradient", m_applyGradient);
            GH_IO.Serialization.GH_IWriter chunk = writer.CreateChunk("Gradient");
            this.Gradient.Write(chunk);
            return base.Write(writer);
        }

        /// <summary>
        /// Fields are reset to the constructor defaults first, because each TryGet leaves its field
        /// unchanged when the key is absent.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            //set up default values
            this.m_screenSize = 15.0;
            this.m_relativeSize = 0.1;
            this.m_arrowHeadMode = 0;

            this.m_applyGradient = false;
            // Stays null when there is no Gradient chunk; the Gradient property then recreates the
            // default.
            this.m_gradient = null;
            reader.TryGetBoolean("ApplyGradient", ref this.m_applyGradient);
            reader.TryGetInt32("ArrowHeadMode", ref this.m_arrowHeadMode);
            reader.TryGetDouble("HeadScreenSize", ref this.m_screenSize);
            reader.TryGetDouble("HeadRelativeSize", ref this.m_relativeSize);
            if (reader.ChunkExists("Gradient"))
            {
                this.m_gradient = new GH_Gradient();
                this.m_gradient.Read(reader.FindChunk("Gradient"));
            }
            return base.Read(reader);
        }
    }
}

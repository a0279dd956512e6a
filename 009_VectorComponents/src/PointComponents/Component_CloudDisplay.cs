/*
 * Draws point lists in the Rhino viewport as sprite clouds and produces no output data.
 * SolveInstance runs once per data iteration: the first iteration clears the stored clouds, and
 * each iteration that passes its checks appends one bitmap draw list and its sprite size to two
 * parallel lists while growing a shared clipping box. DrawViewportMeshes walks those lists by
 * index and draws every cloud with one shared sprite bitmap, chosen by m_spriteType. The context
 * menu, Write and Read change or persist that style, and each of them refreshes the component
 * message to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI;
using Rhino.Display;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
    public class Component_CloudDisplay : GH_Component
    {
        public Component_CloudDisplay()
          : base("Cloud Display", "Cloud",
              "Draw a collection of points as a fuzzy cloud",
              "Display", "Preview")
        {
            m_spriteType = 0;
            // Sets the label to "Fuzzy" so a new component shows its default sprite style.
            UpdateMessage();
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return My.Resources.Resources.CloudDisplay_24x24;
            }
        }
        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{059B72B0-9BB3-4542-A805-2DCD27493164}"); }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Location for each blob", GH_ParamAccess.list);
            // DeepPink is used when no colours are supplied, and a single colour is later repeated
            // for every point.
            pManager.AddColourParameter("Colours", "C", "Colour for each blob", GH_ParamAccess.list, System.Drawing.Color.DeepPink);
            pManager.AddNumberParameter("Size", "S", "Size for each blob", GH_ParamAccess.item, 1.0);

            // Hides the point input's own preview so that only the sprite cloud is drawn.
            pManager.HideParameter(0);
            // These inputs are optional, but an input without data still makes SolveInstance
            // return before any cloud is added for that iteration.
            pManager[0].Optional = true;
            pManager[1].Optional = true;
            pManager[2].Optional = true;
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // No outputs required.
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // On first solution, we create new blob clouds.
            if (DA.Iteration == 0)
            {
                // Resetting here drops the clouds of the previous solution, while later iterations
                // of the same solution only append.
                m_clouds = new List<DisplayBitmapDrawList>();
                m_sizes = new List<float>();
                m_clippingbox = BoundingBox.Empty;
            }

            // In
            List<Point3d> points = new List<Point3d>();
            List<System.Drawing.Color> colors = new List<System.Drawing.Color>();

            if (!DA.GetDataList(0, points)) return;
            if (!DA.GetDataList(1, colors)) return;

            double size = 0;
            if (!DA.GetData(2, ref size)) return;
            // Zero and negative sizes are rejected, so every stored size is positive.
            if (size <= 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Size must be a positive number");
                return;
            }

            // Sanity
            if (points.Count != colors.Count)
            {
                // A single colour is broadcast: with 4 points and 1 colour, that colour is added 3
                // more times to give 4 entries.
                if (colors.Count == 1)
                {
                    while (colors.Count != points.Count) colors.Add(colors[0]);
                }
                else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "You must supply equal amounts of colours and points");
                    return;
                }
            }

            // Walks backwards so that RemoveAt(i) never shifts an index still to be visited.
            // Colours are removed at the same index to keep both lists aligned.
            for (int i = points.Count - 1; i >= 0; i += -1)
            {
                if (!points[i].IsValid)
                {
                    points.RemoveAt(i);
                    colors.RemoveAt(i);
                }
                else
                {
                    // Only valid points grow the clipping box, and the box accumulates across all
                    // iterations of the solution.
                    m_clippingbox.Union(points[i]);
                }
            }

            // Stop solution if there are no valid points
            if (points.Count == 0) return;

            // Create list
            var list = new DisplayBitmapDrawList();
            list.MaximumCachedSortLists = 200;
            // Colours pair with points by index, which the checks above guarantee.
            list.SetPoints(points, colors);

            // Out
            m_clouds.Add(list);
            // Appended straight after its draw list so that m_sizes[i] always belongs to
            // m_clouds[i]. It is converted to float because the sprite drawing call takes a float
            // size.
            m_sizes.Add(Convert.ToSingle(size));
        }

        public override Rhino.Geometry.BoundingBox ClippingBox
        {
            // Reports the union of every valid point, so the viewport does not clip the sprites.
            get { return m_clippingbox; }
        }
        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            base.DrawViewportMeshes(args);

            // We've defined the sprite outside of the scope of draw methods
            // because we're going to reuse it. This is to avoid the overhead
            // that would come from reinstancing the image every time.

            // It's important that this sprite cache is lazily instanced.
            // You should never unconditionally create a bunch of calls
            // to create lots and lots of display materials. Keep these additions
            // strictly as lazy and optional as you can.
            if (m_clouds != null)
            {
                DisplayBitmap m_texture = null;
                // Any value other than 1 falls through to the fuzzy sprite, including unexpected
                // values read from a file.
                switch (m_spriteType)
                {
                    case 1:
                        if (null == m_blurrySprite)
                        {
                            m_blurrySprite = new DisplayBitmap(My.Resources.Resources.BlurrySprite_64x64);
                        }
                        m_texture = m_blurrySprite;
                        break;
                    default:
                    case 0:
                        if (null == m_fuzzySprite)
                        {
                            m_fuzzySprite = new DisplayBitmap(My.Resources.Resources.FuzzySprite_64x64);
                        }
                        m_texture = m_fuzzySprite;
                        break;
                }

                // Each cloud is drawn at its own size, but all clouds share the same texture.
                for (int i = 0; i <= m_clouds.Count - 1; i++)
                {
                    args.Display.DrawSprites(m_texture, m_clouds[i], m_sizes[i], true);
                }
            }
        }

        // Menu items to pick the sprite style used to draw the clouds.
        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            // The checked state mirrors the current sprite type.
            Menu_AppendItem(menu, "Fuzzy Blobs", Menu_FuzzySpriteClicked, true, m_spriteType == 0);
            Menu_AppendItem(menu, "Blurry Blobs", Menu_BlurrySpriteClicked, true, m_spriteType == 1);
        }
        void Menu_FuzzySpriteClicked(object sender, EventArgs e)
        {
            // Returns early when nothing changes so no empty undo record is made. The undo event
            // is recorded before the field changes so that undo restores the old style.
            if (m_spriteType == 0) return;
            RecordUndoEvent("Fuzzy Sprites");
            m_spriteType = 0;
            UpdateMessage();
            // Redraws instead of re-solving, because the stored clouds do not depend on the sprite
            // style.
            Instances.RedrawAll();
        }
        void Menu_BlurrySpriteClicked(object sender, EventArgs e)
        {
            if (m_spriteType == 1) return;
            RecordUndoEvent("Blurry Sprites");
            m_spriteType = 1;
            UpdateMessage();
            Instances.RedrawAll();
        }
        /// <summary>
        /// Shows the sprite style under the component; values other than 0 and 1 clear the label.
        /// </summary>
        void UpdateMessage()
        {
            switch (m_spriteType)
            {
                case 0:
                    Message = "Fuzzy";
                    break;
                case 1:
                    Message = "Blurry";
                    break;
                default:
                    Message = null;
                    break;
            }
        }

        // These methods serialise the current state of the component
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The value is stored under "SpriteType", the same key that Read looks for.
            writer.SetInt32("SpriteType", m_spriteType);
            return base.Write(writer);
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // Reset to fuzzy before reading, so a file without the key loads with the default
            // style.
            m_spriteType = 0;
            reader.TryGetInt32("SpriteType", ref m_spriteType);
            UpdateMessage();
            return base.Read(reader);
        }

        /// <summary>
        /// 0 selects fuzzy sprites and 1 selects blurry ones; Write and Read persist the value.
        /// </summary>
        private int m_spriteType;
        /// <summary>
        /// Created on the first draw that needs it and reused for every later draw.
        /// </summary>
        private DisplayBitmap m_fuzzySprite;
        private DisplayBitmap m_blurrySprite;

        /// <summary>
        /// Parallel lists, where entry i of m_clouds is drawn at size m_sizes[i]. Both stay null
        /// until the first solution, which is why DrawViewportMeshes checks for null.
        /// </summary>
        private List<DisplayBitmapDrawList> m_clouds;
        private List<float> m_sizes;
        private BoundingBox m_clippingbox;
    }
}

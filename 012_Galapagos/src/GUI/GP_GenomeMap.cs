using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using Galapagos.Solvers;
using Galapagos.GUI.Particles;

namespace Galapagos.GUI
{
    /// <summary>
    /// Defines a genome population viewer.
    /// </summary>
    public class GP_GenomeMap : UserControl
    {

        #region members

        /// <summary>
        /// Contains the collection of genomes in the population.
        /// </summary>
        private List<GP_Genome> m_genomes = new List<GP_Genome>(0);

        /// <summary>
        /// Particle system used to compute the layout of genomes.
        /// </summary>
        private GP_ParticleSystem m_psystem = new GP_ParticleSystem( );

        /// <summary>
        /// Contains the layout of genomes.
        /// </summary>
        private GP_Vector[] m_particles;
        /// <summary>
        /// Message to display on screen.
        /// </summary>
        private string m_message;
        /// <summary>
        /// Radius of a genome dot.
        /// </summary>
        private int m_rad_genome = 3;
        /// <summary>
        /// Number of iterations to run in the particle system.
        /// </summary>
        private int m_iterations = 5000;
        /// <summary>
        /// Weight (multiplier) of the distance matrix.
        /// </summary>
        private double m_distance_weight = 0.005;
        /// <summary>
        /// Contains the mapped points.
        /// </summary>
        private Point[] m_mapped_points;


#endregion


        /// <summary>
        /// Initializes a new instance of the GP_GenomeMap class.
        /// </summary>
        public GP_GenomeMap()
        {
            // The styles below let the Paint handler draw everything into a double buffer, so the
            // map does not flicker while the solver keeps invalidating it.
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Filled with sample genomes only when the GUI is set to show placeholder data.
            if (GP_GUI.UseBogusDataInGUI == true)
            {
                PopulateControl();
            }
        }
        /// <summary>
        /// Gets direct access to the genomes in the population.
        /// </summary>
        /// <returns>A list containing the genomes.</returns>
        public IList<GP_Genome> Genomes()
        {
            // Returns the live list, not a copy, so edits by the caller change what is drawn
            // without invalidating the control.
            return m_genomes;
        }

        /// <summary>
        /// Assigns a new set of genomes to the control.
        /// </summary>
        /// <param name="genomes">Genome collection.</param>
        public void SetGenomes(IEnumerable<GP_Genome> genomes)
        {
            // A null collection is treated as empty, which clears the map.
            if ( genomes == null )
            {
                genomes = new List<GP_Genome>(0);
            }

            this.m_message = null;

            // The old particle system is reset before the genome list is replaced.
            if ( m_psystem != null )
            {
                m_psystem.ResetSystem( );
            }

            m_genomes.Clear( );
            m_genomes.AddRange(genomes);

            // Above 1000 genomes the list is emptied and only the message is shown; the pairwise
            // distance matrix grows with the square of the count, so 1000 genomes already means
            // 499500 pairs.
            if ( m_genomes.Count > 1000 )
            {
                this.m_message = "Too many genomes for a mapping display";
                m_genomes.Clear( );

                this.Invalidate( );
                return;
            }

            // Both caches are dropped so that a paint before the solver reports back does not draw
            // the old layout against the new genome list.
            m_particles   = null;
            m_mapped_points = null;

            CreateGenomeMap( );

            this.Invalidate( );
        }

        #region properties

        /// <summary>
        /// Gets or sets The radius of a genome visualization.
        /// </summary>
        public int GenomeRadius
        {
            get { return m_rad_genome; }
            set
            {
                m_rad_genome = value;
                // Kept at least 1 so every dot stays visible.
                m_rad_genome = Math.Max(m_rad_genome, 1);
                this.Invalidate( );
            }
        }
        /// <summary>
        /// Gets or sets the number of iterations to run in the solver.
        /// </summary>
        public int Iterations
        {
            get { return m_iterations; }
            set
            {
                // Takes effect on the next layout only; the current map is not rebuilt.
                m_iterations = value;
            }
        }
        /// <summary>
        /// Gets or sets the weight (multiplier) of the distance matrix.
        /// </summary>
        public double DistanceWeight
        {
            get { return m_distance_weight; }
            set
            {
                m_distance_weight = value;
                // Rebuilds the whole map with the new weight. SetGenomes clears m_genomes before
                // copying from its argument, so a copy of that list is passed here.
                SetGenomes(new List<GP_Genome>(m_genomes));
            }
        }
        /// <summary>
        /// Gets the region of this control where particles are displayed.
        /// </summary>
        [Browsable(false)]
        private Rectangle GraphRegion
        {
            get
            {
                Rectangle R = this.ClientRectangle;
                R.X      += this.Padding.Left;
                R.Y      += this.Padding.Top;
                // Padding.Horizontal and Padding.Vertical are the sums of both sides, so the
                // region shrinks on each edge by its own padding.
                R.Width  -= this.Padding.Horizontal;
                R.Height -= this.Padding.Vertical;
                return R;
            }
        }




        #endregion

        /// <summary>
        /// Clears the genome map.
        /// </summary>
        public void Clear()
        {
            m_genomes.Clear( );
            m_particles     = null;
            m_mapped_points = null;
            this.Invalidate();
        }

        /// <summary>
        /// Explicitly populates the control with genomes.
        /// </summary>
        private void PopulateControl()
        {
            var lst = new List<GP_Genome>( );
            var rnd = new Random( );

            // Two separate clusters with very different fitness values, so the layout can be
            // checked by eye.
            for ( int i = 0; i < 50; i++ )
            {
                GP_Gene X = new GP_Gene(rnd.Next(00,  50), 0, 1000);
                GP_Gene Y = new GP_Gene(rnd.Next(200,250), 0, 1000);

                var g1 = new GP_Genome(new GP_Gene[] { X, Y });
                g1.Fitness = rnd.NextDouble( );
                g1.FitnessInternal = g1.Fitness;
                lst.Add(g1);
            }
            for ( int i = 0; i < 50; i++ )
            {
                GP_Gene X = new GP_Gene(rnd.Next(200,300), 0, 1000);
                GP_Gene Y = new GP_Gene(rnd.Next(500,600), 0, 1000);

                var g1 = new GP_Genome(new GP_Gene[] { X, Y });
                g1.Fitness = 100.0 + rnd.NextDouble( );
                g1.FitnessInternal = g1.Fitness;
                lst.Add(g1);
            }
            for ( int i = 0; i < lst.Count; i++ )
            {
                // Roughly half get zero offspring, so both the dot and the cross markers appear.
                lst[i].Offspring = rnd.Next(2);
            }
            SetGenomes(lst);
        }
        /// <summary>
        /// Computes and displays the genome map.
        /// </summary>
        private void CreateGenomeMap()
        {
            // With no genomes there is nothing to lay out, and m_particles keeps the value it
            // already had.
            if ( m_genomes == null )
            {
                return;
            }
            if ( m_genomes.Count == 0 )
            {
                return;
            }

            m_particles = null;

            int nb_genomes = this.m_genomes.Count;
            //Create a particle system
            if ( m_psystem == null )
            {
                m_psystem = new GP_ParticleSystem( );
            }

            //Allocate particles
            m_psystem.PopulateSystem(nb_genomes);

            //Initial spread of particles
            for ( int i = 0; i < m_genomes.Count; i++ )
            {
                double x = 0.0;
                double y = 0.0;
                int index = -1;

                // Genes are spread over two axes in a repeating +x, +y, -x, -y cycle. For example,
                // normalised genes 0.2, 0.7, 0.5 start the particle at x = 0.2 - 0.5 = -0.3 and y
                // = 0.7.
                for ( int j = 0; j < m_genomes[i].Count; j++ )
                {
                    index++;
                    if ( index > 3 )
                    {
                        index = 0;
                    }
                    switch ( index )
                    {
                        case 0:
                        x = x + m_genomes[i][j].NormalisedValue;
                        break;

                        case 1:
                        y = y + m_genomes[i][j].NormalisedValue;
                        break;

                        case 2:
                        x = x - m_genomes[i][j].NormalisedValue;
                        break;

                        case 3:
                        y = y - m_genomes[i][j].NormalisedValue;
                        break;
                    }
                }
                m_psystem.SetParticle(i, x, y);
            }

            // A small jitter, so genomes with identical genes do not start at exactly the same
            // point.
            m_psystem.AddParticleNoise(0.005);

            for ( int i = 0; i < nb_genomes - 1; i++ )
            {
                for ( int j = i + 1; j < nb_genomes; j++ )
                {
                    double dist = m_genomes[i].Distance(m_genomes[j]);
                    // A floor of 1e-6 keeps identical genomes from getting a distance of zero.
                    m_psystem.SetDistance(i, j, Math.Max(dist, 1.0E-06));
                }
            }

            m_psystem.NormaliseDistanceMatrix(m_distance_weight);

            // The solver reports back through SolverCallback, which may happen more than once
            // while it iterates.
            m_psystem.SolveDistribution(m_iterations, 25, this, SolverCallback);
        }
        /// <summary>
        /// Called when the solver updates the particles.
        /// </summary>
        private void SolverCallback(GP_Vector[] particles)
        {
            // A new particle set invalidates the cached screen points; they are recomputed on the
            // next paint.
            m_mapped_points = null;
            m_particles     = particles;

            this.Invalidate( );
        }
        /// <summary>
        /// Occurs when the padding of the control changes.
        /// </summary>
        private void GP_GenomeMap_PaddingChanged(object sender, EventArgs e)
        {
            m_mapped_points = null;
            this.Invalidate( );
        }
        /// <summary>
        /// Occurs when the control gets resized.
        /// </summary>
        private void GP_GenomeMap_Resize(object sender, EventArgs e)
        {
            m_mapped_points = null;
            this.Invalidate();
        }
        /// <summary>
        /// Occurs when the control is repainted.
        /// </summary>
        private void GP_GenomeMap_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);

            // A non-empty message replaces the grid and the population completely.
            if ( m_message != null )
            {
                if ( m_message.Length > 0 )
                {
                    PaintMessage(e.Graphics);
                    return;
                }
            }

            PaintGrid(e.Graphics);
            PaintPopulation(e.Graphics);
        }

        /// <summary>
        /// Paints the stored message on the control.
        /// </summary>
        /// <param name="G">Graphics context.</param>
        private void PaintMessage(Graphics G)
        {
            if ( m_message == null )
            {
                return;
            }

            if ( m_message.Length == 0 )
            {
                return;
            }

            Rectangle R = this.ClientRectangle;
            R.Inflate(-10, -10);
            StringFormat F = new StringFormat();

            F.Alignment     = StringAlignment.Near;
            F.LineAlignment = StringAlignment.Center;
            F.Trimming      = StringTrimming.EllipsisCharacter;

            Brush txt = new SolidBrush(SystemColors.ControlText);
            G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            G.DrawString(m_message, this.Font, txt, R, F);
            txt.Dispose( );
            F.Dispose();
        }

        /// <summary>
        /// Paints the control's background grid.
        /// </summary>
        private void PaintGrid(Graphics G)
        {
            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            Rectangle R = this.GraphRegion;

            Pen webPen = new Pen(Color.FromArgb(20, SystemColors.ControlText));
            // Eleven lines per axis divide the region into a 10 x 10 grid, edges included.
            for ( int i = 0; i <= 10; i++ )
            {
                int X = R.X + (int)((i / 10.0) * R.Width);
                int Y = R.Y + (int)((i / 10.0) * R.Height);
                G.DrawLine(webPen, R.X, Y, R.Right, Y);
                G.DrawLine(webPen, X, R.Y, X, R.Bottom);
            }
            webPen.Dispose( );
        }
        /// <summary>
        /// Paints the particle layout.
        /// </summary>
        private void PaintPopulation(Graphics G)
        {
            if ( m_genomes   == null )
            {
                return;
            }
            if ( m_particles == null )
            {
                return;
            }

            // Screen points are mapped lazily and cached until a resize, a padding change or new
            // particles.
            if ( m_mapped_points == null )
            {
                MapParticles( );
            }

            GP_Genome[] genomes  = m_genomes.ToArray( );
            Point[]     particles = m_mapped_points;

            if ( particles == null )
            {
                return;
            }
            // A length mismatch means the particles belong to another genome list, so nothing is
            // drawn.
            if ( particles.Length != genomes.Length )
            {
                return;
            }

            #region draw particles

            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Brush backBrush = new SolidBrush(SystemColors.ControlText);
            Pen backPen;
            // A brighter red is used on dark backgrounds so the crosses stay visible.
            if ( this.BackColor.GetBrightness( ) < 0.5 )
            {
                backPen = new Pen(Color.Red, 2);
            }
            else
            {
                backPen = new Pen(Color.DarkRed, 2);
            }

            // Genomes with offspring are drawn as filled dots, and those without as crosses in the
            // second pass.
            for ( int i = 0; i < particles.Length; i++ )
            {
                if ( genomes[i].Offspring == 0 )
                {
                    continue;
                }
                int x = particles[i].X;
                int y = particles[i].Y;

                G.FillEllipse(
                        backBrush,
                        x - GenomeRadius,
                        y - GenomeRadius,
                        2 * GenomeRadius,
                        2 * GenomeRadius);
            }

            for ( int i = 0; i < particles.Length; i++ )
            {
                if ( genomes[i].Offspring != 0 )
                {
                    continue;
                }
                int x = particles[i].X;
                int y = particles[i].Y;

                G.DrawLine(
                        backPen,
                        x - GenomeRadius,
                        y - GenomeRadius,
                        x + GenomeRadius,
                        y + GenomeRadius);
                G.DrawLine(
                        backPen,
                        x - GenomeRadius,
                        y + GenomeRadius,
                        x + GenomeRadius,
                        y - GenomeRadius);
            }

            backPen.Dispose( );
            backBrush.Dispose( );

            #endregion
        }
        /// <summary>
        /// Maps the particles to layout format (screen viewport).
        /// </summary>
        private void MapParticles()
        {
            m_mapped_points = null;

            if ( m_particles == null )
            {
                return;
            }
            if ( m_particles.Length == 0 )
            {
                return;
            }

            //Find out bounding box
            double min_x = double.MaxValue;
            double max_x = double.MinValue;
            double min_y = double.MaxValue;
            double max_y = double.MinValue;

            for ( int i = 0; i < m_particles.Length; i++ )
            {
                min_x = Math.Min(min_x, m_particles[i].X);
                max_x = Math.Max(max_x, m_particles[i].X);
                min_y = Math.Min(min_y, m_particles[i].Y);
                max_y = Math.Max(max_y, m_particles[i].Y);
            }

            double width  = max_x - min_x;
            double height = max_y - min_y;

            // NaN particle coordinates leave m_mapped_points null, so nothing is drawn.
            if ( Double.IsNaN(width) == true )
            {
                return;
            }
            if ( Double.IsNaN(height) == true )
            {
                return;
            }

            // A floor of 0.1 avoids dividing by zero when every particle shares an x or a y. In
            // that case they all map to one edge of the region.
            if ( width   < 0.100 )
            {
                width = 0.100;
            }
            if ( height  < 0.100 )
            {
                height = 0.100;
            }

            Rectangle R = GraphRegion;
            // Fitting the region to the layout's aspect ratio keeps distances on screen in the
            // same proportion on both axes.
            R = MapRectangleToRatio(R, width / height);

            m_mapped_points = new Point[m_particles.Length];

            for ( int i = 0; i < m_particles.Length; i++ )
            {
                double x = (m_particles[i].X - min_x) / width;
                double y = (m_particles[i].Y - min_y) / height;

                int X = (int)Math.Floor(R.X + x * R.Width);
                int Y = (int)Math.Floor(R.Y + y * R.Height);
                m_mapped_points[i] = new Point(X, Y);
            }
        }
        /// <summary>
        /// Rearranges a rectangle to meet a target ratio, without modifying width or height.
        /// The input rectangle will serve as a frame of reference for the new layout.
        /// </summary>
        /// <param name="rec">Frame of reference.</param>
        /// <param name="ratio">Target ratio.</param>
        private Rectangle MapRectangleToRatio(Rectangle rec, double ratio)
        {
            // A minimum size of 2 keeps the result from collapsing when the control is very small.
            if ( rec.Width < 2 )
            {
                rec.Width = 2;
            }
            if ( rec.Height < 2 )
            {
                rec.Height = 2;
            }

            PointF c = new PointF(0.5f * (rec.Left + rec.Right), 0.5f * (rec.Top + rec.Bottom));
            float r = (float)(ratio) * 100.0f;
            float w = 100.0f;

            //Fit into rectangle
            float rw = rec.Width / r;
            float rh = rec.Height / w;
            // Picks the scale limited by the tighter axis. For example, a 400x200 frame with ratio
            // 1 gives r = 100, rw = 4, rh = 2 and s = 1, so the result is 200x200 around the
            // centre.
            float s = 0.5f * Math.Min(rw, rh);

            float W = r * s;
            float H = w * s;
            //X, Y, W, H
            return Rectangle.FromLTRB(
                    (int)(c.X - W),
                    (int)(c.Y - H),
                    (int)(c.X + W),
                    (int)(c.Y + H)
                    );
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region component designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // GP_GenomeMap
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GP_GenomeMap";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GP_GenomeMap_Paint);
            this.PaddingChanged += new System.EventHandler(this.GP_GenomeMap_PaddingChanged);
            this.Resize += new System.EventHandler(this.GP_GenomeMap_Resize);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        #endregion



    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Galapagos.Solvers;

namespace Galapagos.GUI
{
	public class GP_GenomeList : UserControl
	{
		#region Internal Data - Members

		/// <summary>
		/// Keep track of genomes seen so far.
		/// This list is replaced when new genomes are added.
		/// The list is re-created when the layout changes
		/// (font, size, light/dark mode...)
		/// </summary>
		private List<Rectangle> m_boxes = new List<Rectangle>();

		/// <summary>
		/// Remember which genomes where shown to the user already.
		/// </summary>
		private List<GP_Genome> m_genomes = new List<GP_Genome>();

		/// <summary>
		/// -1 = no selection
		/// else 0..Genomes.Count-1
		/// </summary>
		private int m_sel_index = -1;

		/// <summary>
		/// Max allowed number of entries in this list.
		/// -1 = unlimited.
		/// </summary>
		private int m_maxcount = -1;

		/// <summary>
		/// If sorted is false, it is assumed that the new genomes will not be in proper order.
		/// </summary>
		private bool m_sorted = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor/destructor

		public GP_GenomeList()
		{
			InitializeComponent();

			// enable reaction to mouse events
			this.SetStyle(ControlStyles.Selectable, true);

			// UserPaint together with the empty OnPaintBackground means OnPaint is responsible for
			// every pixel.
			this.SetStyle(ControlStyles.UserPaint, true);

			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			
			// necessary for focus.
			this.SetStyle(ControlStyles.ContainerControl, false);

			if (GP_GUI.UseBogusDataInGUI)
				PopulateControl();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GP_GenomeList";
			this.Size = new System.Drawing.Size(215, 204);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GP_GenomeList_MouseDown);
			this.SizeChanged += new System.EventHandler(this.GP_GenomeList_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GP_GenomeList_KeyDown);
			this.ResumeLayout(false);
		}

		#endregion

		#region Event handlers

		public event GP_GenomeEventArgs.GenomeChangedEventHandler SelectionChanged;

		internal void OnSelectionChanged()
		{
			if (SelectionChanged != null)
			{
				// make sure that boxes are correct before we invoke the event handler!
				CreateGenomeRectangles();

				GP_GenomeEventArgs e = new GP_GenomeEventArgs(this.SelectedIndex, this.SelectedGenome);
				SelectionChanged(this, e);
			}
		}

		#endregion

		#region Properties

		public IList<GP_Genome> Genomes
		{
			get { return m_genomes; }
		}

		/// <summary>
		/// Index of the genome that is currently selected.
		/// Automatically clamps the index to -1..Genomes.Count-1
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				return m_sel_index;
			}
			set
			{
				if (value < 0)
					value = -1;

				// With an empty list this yields -1, meaning no selection.
				if (value >= this.Genomes.Count)
					value = this.Genomes.Count - 1;

				if (value == m_sel_index)
					return;

				m_sel_index = value;


				OnSelectionChanged();
				Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public GP_Genome SelectedGenome
		{
			get
			{
				if (this.SelectedIndex < 0)
					return null;

				if (this.SelectedIndex >= Genomes.Count)
					return null;

				return this.Genomes[this.SelectedIndex];
			}
			set
			{
				// IndexOf returns -1 for a genome that is missing or null, which clears the
				// selection.
				this.SelectedIndex = this.Genomes.IndexOf(value);
			}
		}

		/// <summary>
		/// Maximum number of genomes to be displayed.
		/// Values of zero or less mean unlimited (stored as -1).
		/// </summary>
		public int MaxCount
		{
			get
			{
				return m_maxcount;
			}
			set
			{
				if (value <= 0)
					value = -1;

				if (m_maxcount == value)
					return; // no change

				m_maxcount = value;

				LimitGenomeCount();
			}
		}

		private void LimitGenomeCount()
		{
			if (MaxCount <= 0)
				return;

			if (m_genomes.Count <= MaxCount)
				return;

			// we may have to cut off some genomes - check the sorting!

			if (!m_sorted)
			{
				m_sorted = true;
				// The sort relies on GP_Genome's default comparison. It is reversed so the best
				// genome is at index 0 and the trimming below drops the worst.
				m_genomes.Sort(); // increasing order
				m_genomes.Reverse(); // we want decreasing
			}

			// The selected index is not adjusted here, so it may point past the list until the
			// next change. SelectedGenome guards against that.
			m_genomes.RemoveRange(MaxCount, m_genomes.Count - MaxCount);

			Invalidate();
		}

		#endregion

		#region Methods

		public void Clear()
		{
			m_boxes.Clear();
			m_genomes.Clear();
			this.SelectedIndex = -1;
			// An empty list counts as sorted.
			m_sorted = true; // everything is trivial and in proper condition
			Invalidate();
		}

		public void AddGenome(GP_Genome genome)
		{
			if (genome == null)
				throw new ArgumentNullException("genome");

			m_genomes.Add(genome);
			// Boxes are cleared because the indices no longer match after the list changes. They
			// are rebuilt on the next paint or selection change.
			m_boxes.Clear();
			m_sorted = false;
			LimitGenomeCount();
			Invalidate();
		}

		public void AddGenome(IEnumerable<GP_Genome> genomes)
		{
			if (genomes == null)
				throw new ArgumentNullException("genomes");

			m_genomes.AddRange(genomes);
			m_boxes.Clear();
			m_sorted = false;
			LimitGenomeCount();
			Invalidate();
		}

		#region Graphical stuff

		public Rectangle GenomeBox(int index)
		{
			if (index < 0)
				return Rectangle.Empty;

			if (m_boxes == null)
				return Rectangle.Empty;

			if (index >= m_boxes.Count)
				return Rectangle.Empty;

			return m_boxes[index];
		}

		private void PopulateControl()
		{
			// add 50 random genomes

			List<GP_Genome> list = new List<GP_Genome>();
			Random rnd = new Random();
			for (int i = 0; i < 50; i++)
			{
				GP_Gene a1 = new GP_Gene(rnd.Next(0, 100), 0, 100);
				GP_Gene a2 = new GP_Gene(rnd.Next(0, 100), 0, 100);
				GP_Gene a3 = new GP_Gene(rnd.Next(0, 100), 0, 100);
				GP_Gene a4 = new GP_Gene(rnd.Next(0, 100), 0, 100);
				GP_Gene a5 = new GP_Gene(rnd.Next(0, 100), 0, 100);
				GP_Gene a6 = new GP_Gene(rnd.Next(0, 100), 0, 100);
				GP_Gene a7 = new GP_Gene(rnd.Next(0, 100), 0, 100);

				GP_Genome GG = new GP_Genome(a1, a2, a3, a4, a5, a6, a7);
				GG.Fitness = rnd.NextDouble();
				GG.FitnessInternal = GG.Fitness;

				list.Add(GG);
			}

			Clear();
			this.AddGenome(list);
		}

		#endregion

		#endregion

		#region Overrides

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do not call the base class - we are supplying a background in OnPaint
		}

		/// <summary>
		/// Draws the background and then all visible genome boxes inside.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// This replaces the skipped background paint.
			e.Graphics.Clear(SystemColors.Control);

			// make sure that shown data is sorted
			if (!m_sorted)
			{
				// Sorting happens lazily here, at most once after each batch of additions.
				m_sorted = true;
				m_genomes.Sort(); // increasing order
				m_genomes.Reverse(); // we want decreasing
			}

			// Rebuilding the boxes may set ClientSize, which raises SizeChanged and causes another
			// Invalidate.
			CreateGenomeRectangles();

			if (ClientSize.Height <= 2)
				return;

			Rectangle vis_rect = VisibleArea();

			// paint every n-th box
			Brush br_stripe = new SolidBrush(Color.FromArgb(20, SystemColors.ControlText));
			StringFormat SF = new StringFormat();
			SF.Alignment = StringAlignment.Near;
			SF.LineAlignment = StringAlignment.Center;
			SF.Trimming = StringTrimming.EllipsisCharacter;
			SF.FormatFlags = StringFormatFlags.NoWrap;

			for (int i = 0; i < m_boxes.Count; i++)
			{
				// =============================================
				// Drawing outside of the visible area?
				// =============================================
				if (m_boxes[i].Bottom < vis_rect.Top)
					continue;
				if (m_boxes[i].Top > vis_rect.Bottom)
					continue;

				// =============================================
				// Calculate rectangles
				// =============================================

				// Create two rectangles
				Rectangle text = m_boxes[i];
				Rectangle iris = text; // initialise to something...

				// The fitness text gets at most 70 pixels, or half the row if that is less. The
				// capsule fills the rest.
				text.Width = Math.Min(text.Width / 2, 70); // 70 pixels for the text - unless half is smaller...
				iris.X = text.Right;
				iris.Width = m_boxes[i].Right - iris.X;

				// =============================================
				// paint inverted or striped
				// =============================================

				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

				if (i == this.SelectedIndex)
				{
					Brush sb = new SolidBrush(SystemColors.Highlight);
					e.Graphics.FillRectangle(sb, m_boxes[i]);
					sb.Dispose();
				}
				else if (i % 2 == 0)
					e.Graphics.FillRectangle(br_stripe, m_boxes[i]);

				// =============================================
				// Draw texts
				// =============================================

				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

				string text_str = "undefined";
				if (m_genomes[i].FitnessDefined)
					text_str = string.Format("{0:0.0#####}", m_genomes[i].Fitness);

				// set color
				if (i == this.SelectedIndex)
				{
					Brush tibr = new SolidBrush(SystemColors.HighlightText);
					e.Graphics.DrawString(text_str, this.Font, tibr, text, SF);
					tibr.Dispose();
				}
				else
				{
					Brush tbr = new SolidBrush(SystemColors.ControlText);
					e.Graphics.DrawString(text_str, this.Font, tbr, text, SF);
					tbr.Dispose();
				}

				// =============================================
				// Draw capsule with genome in visible area
				// =============================================

				// paint colorful stuff
				PaintCapsule(e.Graphics, i, iris);
			}

			br_stripe.Dispose();
			SF.Dispose();
		}

		private void PaintCapsule(Graphics G, int i, Rectangle box)
		{
			// shrink the box a little so the capsule fits within its line.
			box.Inflate(-2, -2);

			// The row is 22 pixels, which leaves an 18 pixel high capsule that is shifted up 1 and
			// grown by 1. The extra 10 pixels taken from the width leave space at the right end.
			box.Y -= 1;
			box.Width -= 10;
			box.Height += 1;

			GP_GenomePainter.Paint(this.m_genomes[i], box, G);
		}

		private Rectangle VisibleArea()
		{
			// client rectangle could be entire screen!
			Rectangle res = ClientRectangle;

			Control PAR = this.Parent;
			if (PAR != null)
			{
				// The parent's client area is converted through screen coordinates into this
				// control's coordinates so the two rectangles can be intersected.
				Rectangle R = PAR.ClientRectangle; // rect in client coords
				R = PAR.RectangleToScreen(R);
				R = this.RectangleToClient(R);
				res = Rectangle.Intersect(res, R);
			}
			// One pixel of slack keeps rows that only touch the edge from being skipped.
			res.Inflate(1, 1);
			return res;
		}

		/// <summary>
		/// Will Update the Genome boxes and also set the client height in pixels - this way
		/// a parent control will be able to use DockStyle.Top and see the correct scrollbar height
		/// </summary>
		private void CreateGenomeRectangles()
		{
			m_boxes.Clear();

			int def_x = ClientRectangle.X;
			int y = ClientRectangle.Y;
			int def_w = ClientRectangle.Width;

			// make sure that genome boxes follow layouting rules
			for (int i = 0; i < this.m_genomes.Count; i++)
			{
				// create line rectangle
				Rectangle box = new Rectangle(def_x, y, def_w, 22);
				y = box.Bottom; // proceed with next line pos

				m_boxes.Add(box);
			}

			// The control is at least 2 pixels high when empty. OnPaint stops early at that
			// height.
			int need = 2;
			if (m_boxes.Count > 0)
			{
				need = m_boxes[m_boxes.Count - 1].Bottom - ClientRectangle.Top;
			}

			// The control sizes its own height to fit its rows, so a scrolling parent with
			// DockStyle.Top gets the right scroll range.
			if (ClientSize.Height != need)
				ClientSize = new Size(ClientSize.Width, need);
		}

		#endregion

		#region Event handlers

		private void GP_GenomeList_SizeChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void GP_GenomeList_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (m_boxes.Count == 0)
				{
					// With no rows, any left click clears the selection.
					this.SelectedIndex = -1;
					return;
				}

				// scan the boxes for position
				for (int i = 0; i < m_boxes.Count; i++)
				{
					if (m_boxes[i].Contains(e.Location))
					{
						this.SelectedIndex = i;
						return;
					}
				}

				// clicked at a free position
				this.SelectedIndex = -1;
			}
		}

		private void GP_GenomeList_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Left:
					// At the top row the key is left unhandled, so nothing changes. From -1,
					// moving up stays at -1 because of the setter's clamp.
					if (this.SelectedIndex == 0) return; // deliberately ignore this message - no Beep but keep focus info.
					this.SelectedIndex--;
					e.Handled = true;
					break;
				case Keys.Right:
				case Keys.Down:
					// The setter clamps at the last row, so moving down at the end does nothing.
					// From -1 this selects row 0.
					this.SelectedIndex++;
					e.Handled = true;
					break;
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Arrow keys are claimed as input keys so KeyDown receives them instead of the form
			// using them to move focus.
			if (keyData == Keys.Left) return true;
			if (keyData == Keys.Right) return true;
			if (keyData == Keys.Up) return true;
			if (keyData == Keys.Down) return true;
			return base.IsInputKey(keyData);
		}

		#endregion
	}
}

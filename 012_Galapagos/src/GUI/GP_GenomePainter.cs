using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Galapagos.Solvers;

namespace Galapagos.GUI
{
	/// <summary>
	/// GP_GenomePainter is capable to create a paint of a GA-genome as target bitmap.
	/// </summary>
	internal class GP_GenomePainter
	{
		/// <summary>
		/// Only static members are used, so the private constructor keeps the class from being
		/// instantiated.
		/// </summary>
		private GP_GenomePainter() { }

		/// <summary>
		/// Create a bitmap to display a genome.
		/// </summary>
		/// <param name="genome">Genome to paint.</param>
		/// <param name="target">Target size in pixels.</param>
		/// <returns>Return a bitmap containing a graphical representation of a genome.</returns>
		public static Bitmap Paint(GP_Genome genome, Size target)
		{
			if (genome == null)
				throw new ArgumentNullException("genome");

			// An empty genome gets no bitmap at all, so callers must handle a null result.
			if (genome.Count == 0)
				return null;

			Bitmap res = new Bitmap(target.Width, target.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics gfx = Graphics.FromImage(res);
			Paint(genome, new Rectangle(new Point(0), target), gfx);
			gfx.Dispose();
			return res;
		}

		/// <summary>
		/// Paint to an existing graphics object..
		/// </summary>
		/// <param name="genome">Genome to paint.</param>
		/// <param name="target">Target rectangle in pixels.</param>
		public static void Paint(GP_Genome genome, Rectangle target, Graphics G)
		{
			if (genome == null)
				throw new ArgumentNullException("genome");
			if (G == null)
				throw new ArgumentNullException("G");

			// Below 7 pixels nothing is drawn: the 2 pixel inset on each side would leave too
			// little room for the capsule.
			if (target.Height < 7)
				return;
			if (target.Width < 7)
				return;

			try
			{
				// The 2 pixel inset leaves room for the shadow pens drawn on the outline, which
				// reach up to 4 pixels outward.
				target.Inflate(-2, -2);

				// Clip all painting to the capsule outline
				GraphicsPath path = CapsuleRegion(target, 0);
				// The clip must be set before shading and segments so both stay inside the rounded
				// ends. The finally block resets it even if painting throws.
				G.SetClip(path);

				PaintCapsuleShading(G, target);
				PaintSegments(G, genome, target);
				// Edges go last so the border sits on top of the segments. This call also resets
				// the clip itself.
				PaintCapsuleEdges(G, path);

				path.Dispose();
			}
			finally
			{
				G.ResetClip();
			}
		}

		/// <summary>
		/// Paint a background gradient that attacks the light edge of the capsule.
		/// </summary>
		/// <param name="G"></param>
		/// <param name="target"></param>
		private static void PaintCapsuleShading(Graphics G, Rectangle target)
		{
			LinearGradientBrush lightback = new LinearGradientBrush(target, Color.FromArgb(0xff, 0xff, 0xe6), Color.FromArgb(0xf0, 0xeb, 0xc8), LinearGradientMode.Vertical);
			// TileFlipXY keeps the gradient from showing a seam where the brush would repeat at
			// the rectangle edge.
			lightback.WrapMode = WrapMode.TileFlipXY;
			G.FillRectangle(lightback, target);
			lightback.Dispose();
		}

		/// <summary>
		/// Draw a blurred "shadow" border around the edge of the capsule.
		/// Then paint an unblurred (but nearly transparent) bevel that makes the capsule stand out from the background a little nicer.
		/// Finally, draw a unblurred black edge to give the capsule a really nice very sharp edge.
		/// </summary>
		/// <param name="G"></param>
		/// <param name="outline"></param>
		private static void PaintCapsuleEdges(Graphics G, GraphicsPath outline)
		{
			// Antialiasing is left on in the caller's Graphics after this returns.
			G.SmoothingMode = SmoothingMode.AntiAlias;

			Pen blur9 = new Pen(Color.FromArgb(10, Color.Black), 8);
			Pen blur7 = new Pen(Color.FromArgb(15, Color.Black), 6);
			Pen blur5 = new Pen(Color.FromArgb(20, Color.Black), 5);
			Pen blur3 = new Pen(Color.FromArgb(25, Color.Black), 4);

			// draw blurred shadow edges
			G.DrawPath(blur9, outline);
			// Wider, fainter pens first and narrower, darker ones after. The overlaps build a
			// shadow that darkens toward the outline.
			G.DrawPath(blur7, outline);
			G.DrawPath(blur5, outline);
			G.DrawPath(blur3, outline);

			blur9.Dispose();
			blur7.Dispose();
			blur5.Dispose();
			blur3.Dispose();

			// restore clip
			G.ResetClip();

			// The clip is gone at this point, so these pens also draw outside the capsule, up to 1
			// pixel out for the 3 pixel pen.
			Pen outer = new Pen(Color.FromArgb(30, Color.Black), 3); // soft edge
			Pen inner = new Pen(Color.FromArgb(200, Color.Black), 1);  // hard black edge

			// draw black edges within the bitmap area
			G.DrawPath(outer, outline);
			G.DrawPath(inner, outline);

			outer.Dispose();
			inner.Dispose();
		}

		/// <summary>
		/// Paint the blended segments of the capsule.
		/// </summary>
		/// <param name="G"></param>
		/// <param name="genome"></param>
		/// <param name="target"></param>
		private static void PaintSegments(Graphics G, GP_Genome genome, Rectangle target)
		{
			// Antialiasing is off so segment rectangles have hard edges with no blending seams
			// between neighbours.
			G.SmoothingMode = SmoothingMode.None;

			// Further shrink the target box so that the oval paint does not hide the border around the capsule.
			target.Inflate(-target.Height / 2, 0);

			// calculate border colours between normalised gene values
			Color[] borders = new Color[genome.Count];
			for (int i = 0; i < genome.Count; i++)
				borders[i] = Blend(genome[i].NormalisedValue);

			// calculate gene rectangles from normalised values
			Rectangle[] rects = new Rectangle[genome.Count];
			// Each gene gets an equal slot. For example, 200 pixels and 7 genes gives slots of
			// about 28.57 pixels.
			double wid = (double)target.Width / (double)genome.Count;
			for (int i = 0; i < genome.Count; i++)
			{
				// calculate a maximum of 40% of each slot to be used by each gene
				double sloffset = 0.1 + genome[i].NormalisedValue * 0.3;

				// calculate left and right pixel coords
				double l = target.X + i * wid;
				double r = l + wid;

				// Each side is inset by 10% to 40% of the slot, so higher values give narrower
				// bars. With value 0.5 the inset is 25%, so a 28.57 slot becomes a bar about 14
				// pixels wide.
				double sltw = sloffset * wid;

				int ll = (int)(l + sltw);
				int rr = (int)(r - sltw);

				rects[i] = Rectangle.FromLTRB(ll, target.Y, rr, target.Bottom);
			}

			// fill segments with blend color
			SolidBrush sb = new SolidBrush(Color.Black);
			for (int i = 0; i < rects.Length; i++)
			{
				sb.Color = borders[i];
				G.FillRectangle(sb, rects[i]);
			}
			sb.Dispose();
		}

		/// <summary>
		/// Creates a path that is outlining a capsule within the target rectangle.
		/// Because of the shape of a capsule, the rectangle will be stretched to have the same aspect ratio.
		/// Shrinking is optional and refers to the stretched rectangle.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="shrink"></param>
		/// <returns></returns>
		private static GraphicsPath CapsuleRegion(Rectangle target, int shrink)
		{
			GraphicsPath res = new GraphicsPath();

			// create a rectangle left and right
			Rectangle left = target;
			Rectangle right = target;

			// Each end cap is a square with side equal to the height, so the arcs are semicircles.
			left.Width = target.Height;
			right.Width = target.Height;
			right.X = target.Right - right.Width;

			// shrink the rectangles
			left.Inflate(-shrink, -shrink);
			right.Inflate(-shrink, -shrink);

			// The left arc runs from bottom through left to top and the right arc from top through
			// right to bottom, so closing the figure joins them with straight lines.
			res.AddArc(left, 90, 180);
			res.AddArc(right, 270, 180);
			res.CloseAllFigures();

			return res;
		}

		/// <summary>
		/// Colour at the low end of the blend.
		/// </summary>
		public static Color color0 = Color.FromArgb(220, 255, 160); // low
		/// <summary>
		/// Colour at the high end of the blend.
		/// </summary>
		public static Color color1 = Color.FromArgb(100, 150, 40); // high

		/// <summary>
		/// Create intermediate colors between two extremes..
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		private static Color Blend(double t)
		{
			// A t outside 0..1 extrapolates past the end colours, and the clamps below keep each
			// channel in 0..255.
			int r = (int)(color0.R + t * (color1.R - color0.R));
			int g = (int)(color0.G + t * (color1.G - color0.G));
			int b = (int)(color0.B + t * (color1.B - color0.B));

			if (r < 0)
				r = 0;
			else if (r > 255)
				r = 255;

			if (g < 0)
				g = 0;
			else if (g > 255)
				g = 255;

			if (b < 0)
				b = 0;
			else if (b > 255)
				b = 255;
				
			return Color.FromArgb(r, g, b);
		}
	}

}

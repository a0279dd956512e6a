/*
 * Draws a gray horizontal separator line through the vertical middle of an Eto drawable, and
 * repaints when Enabled actually changes.
 */
using System.Drawing;

using Eto.Drawing;
using Eto.Forms;



namespace Commands.RDK.RenderContent.DotTexture
{
    public class LineCtrl : Eto.Forms.Drawable
    {
        

        public LineCtrl()
        {
            
        }

        public override bool Enabled
        {

            set
            {
                // Equal values are skipped, so only a real change triggers a repaint.
                if (base.Enabled != value)
                {
                    base.Enabled = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawLine(e.Graphics);
        }

        internal void DrawLine(Eto.Drawing.Graphics g)

        {
            // The color is always gray, whether or not the control is enabled.
            var color = Colors.Gray;
            var rect = new Eto.Drawing.RectangleF(this.ClientSize);

            // For a 200 by 20 client area, this draws from (0, 10) to (200, 10).
            g.DrawLine(color, /*Left*/0, /*Center*/rect.Height / 2, /*Right*/rect.Width, /*Center*/rect.Height / 2);


        }

        
    }




}

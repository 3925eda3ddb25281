/*
 * A panel that fills its client area with a linear gradient between StartColor and EndColor along
 * GradientMode, before normal panel painting. Setters call Invalidate so each change repaints, and
 * colours that were never set keep the default Color value.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GradientPanels
{
    class GradientPanel : System.Windows.Forms.Panel
    {

        private System.Drawing.Color startColor;

        private System.Drawing.Color endColor;

        private System.Drawing.Drawing2D.LinearGradientMode gradientMode;

        public GradientPanel()
		{
		}

        public System.Drawing.Color StartColor
        {
            get
            {
                return this.startColor;
            }

			set
			{
				this.startColor = value;
				this.Invalidate();
			}
        }

        public System.Drawing.Color EndColor
        {
            get
            {
                return this.endColor;
            }

			set
			{
				this.endColor = value;
				this.Invalidate();
			}
        }

        public System.Drawing.Drawing2D.LinearGradientMode GradientMode
        {
            get
            {
                return this.gradientMode;
            }

			set
			{
				this.gradientMode = value;
				this.Invalidate();
			}
        }

        /// <summary>
        /// The gradient is filled on e.Graphics before base.OnPaint, so handlers attached to this
        /// panel's Paint event draw over it. A zero Width or Height leaves nothing to fill.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Brush creation is skipped at zero width or height because the LinearGradientBrush
            // constructor throws ArgumentException on an empty rectangle. base.OnPaint runs either
            // way.
            if (Width > 0 && Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width,Height), StartColor, EndColor, GradientMode))
                {
                    // The same rectangle sizes both the brush and the fill, so the gradient runs
                    // exactly from edge to edge.
                    e.Graphics.FillRectangle(brush, new Rectangle(0, 0, Width, Height));
                }
            }
            base.OnPaint(e);
        }
    }
}

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GradientPanels
{
    /// <summary>
    /// Panel whose client area is a linear gradient from StartColor to EndColor, running in the
    /// direction GradientMode gives.
    /// </summary>
    class GradientPanel : System.Windows.Forms.Panel
    {

        private System.Drawing.Color startColor;

        private System.Drawing.Color endColor;

        private System.Drawing.Drawing2D.LinearGradientMode gradientMode;

        public GradientPanel()
		{
			return;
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
			}
        }

        /// <summary>
        /// This paints through CreateGraphics rather than e.Graphics and never calls base.OnPaint,
        /// so handlers attached to this panel's Paint event are not raised. A zero size throws.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width,Height), StartColor, EndColor, GradientMode))
            using (Graphics g = CreateGraphics())
            {
                g.FillRectangle(brush, new Rectangle(0, 0, Width, Height));
            }
        }
    }
}

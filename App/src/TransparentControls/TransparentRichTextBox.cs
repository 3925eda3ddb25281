/*
 * A RichTextBox whose constructor requests transparent-background, double-buffered painting. Its
 * CreateParams switches the native window class when a library named by a decoded string loads.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TransparentControls
{
    public class TransparentRichTextBox : System.Windows.Forms.RichTextBox
    {

        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(string fileName);

		public TransparentRichTextBox()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.Opaque, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // LoadLibrary runs each time CreateParams is read. On failure it returns
                // IntPtr.Zero, and the base parameters are used unchanged.
                if (LoadLibrary(Support.StringHelper.DecodeBase64("bQBzAGYAdABlAGQAaQB0AC4AZABsAGwA")) != IntPtr.Zero)
                {
                    // 0x20 is WS_EX_TRANSPARENT.
                    cp.ExStyle |= 0x20;
                    cp.ClassName = Support.StringHelper.DecodeBase64("UgBJAEMASABFAEQASQBUADUAMABXAA==");
                }
                return cp;
            }
        }
    }
}

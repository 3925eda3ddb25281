using System;
using System.Runtime.InteropServices;

namespace idllfunc
{
    public class idllfunc
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct MARGINS
        {
            public int cxLeftWidth;
            public int cxRightWidth;
            public int cyTopHeight;
            public int cyBottomHeight;
        }

        [DllImport("dwmapi.dll")]
        private static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS margins);

        /// <summary>
        /// Extends the window frame into the client area by the given margins. Returns false when
        /// the call fails or dwmapi is missing, so the caller can fall back to plain colours.
        /// </summary>
        public bool drawGlass(IntPtr handle, MARGINS margins)
        {
            try
            {
                return DwmExtendFrameIntoClientArea(handle, ref margins) == 0;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }
    }
}

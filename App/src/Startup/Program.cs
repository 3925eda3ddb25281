/*
 * Runs on an STA thread as Windows Forms requires. It sets visual styles and GDI+ text rendering
 * before any window exists, then runs MainForm until it closes.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Management.Instrumentation;

namespace Startup
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            Application.Run(new App.MainForm());
        }
    }
}

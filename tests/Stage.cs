using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Puts the stand-ins from stubs/ on PATH with their files in a fresh folder, as the start
    /// command does, and reaches into the window the way a user would.
    /// </summary>
    static class Stage
    {
        public static readonly string Root = FindRoot(Path.GetDirectoryName(typeof(Stage).Assembly.Location));
        public static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bcd-tests-" + Guid.NewGuid().ToString("N"))).FullName;
        public static readonly string StoreFile = Path.Combine(Dir, "bcd-store.txt");
        public static readonly string BootsectLog = Path.Combine(Dir, "bootsect.log");
        public static readonly string EventDir = Path.Combine(Dir, "eventlog");
        public static readonly string HelpLog = Path.Combine(Dir, "help.log");
        public static readonly string SampleStore = File.ReadAllText(Path.Combine(Root, "stubs", "bcd-store.txt"));
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static Stage()
        {
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("BCDEDIT_STORE", StoreFile);
            Environment.SetEnvironmentVariable("BOOTSECT_LOG", BootsectLog);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + EventDir);
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(Root, "stubs", "helpviewer"));
            Environment.SetEnvironmentVariable("HELP_VIEWER_LOG", HelpLog);
        }

        static string FindRoot(string dir)
        {
            return Directory.Exists(Path.Combine(dir, "stubs")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        /// <summary>Writes the sample store and opens the window as Program does.</summary>
        public static MainForm Open()
        {
            File.WriteAllText(StoreFile, SampleStore);
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        /// <summary>Raises a protected event method such as OnMouseEnter on a control.</summary>
        public static void Raise(Control control, string method)
        {
            typeof(Control).GetMethod(method, Any).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action while a timer answers every dialog it opens, in turn with the given
        /// answers and then with Cancel; returns each message box's buttons in the order shown.
        /// </summary>
        public static MessageBoxButtons[] Answer(Action action, params DialogResult[] answers)
        {
            List<MessageBoxButtons> shown = new List<MessageBoxButtons>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(Get<MessageBoxButtons>(dialog, "msgbox_buttons"));
                    OnDialog?.Invoke(dialog);
                    dialog.DialogResult = shown.Count <= answers.Length ? answers[shown.Count - 1] : DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown.ToArray();
        }

        /// <summary>Called with each dialog before Answer closes it.</summary>
        public static Action<Form> OnDialog;

        /// <summary>Waits up to five seconds for a file another process writes.</summary>
        public static string WaitForFile(string path)
        {
            for (int i = 0; i < 100 && !File.Exists(path); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            System.Threading.Thread.Sleep(100);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }
}

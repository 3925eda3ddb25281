/*
 * Edits the store through the main window and checks what reaches the store file. It covers
 * deleting with Cancel and with OK, applying the advanced settings on and then off, and a failed
 * bcdedit run. Apply sets every advanced check box, the CPU and memory limits and the target
 * entry, then presses Apply. It returns the entry that form.Store now holds. The failure test
 * reads every file the event log writes under Stage.EventDir.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Xunit;
using Bcd = BcdProvider.BcdProvider;

namespace Tests
{
    public class StoreEditTests
    {
        [Fact]
        public void DeleteRemovesTheEntryOnOkAndKeepsItOnCancel()
        {
            using (MainForm form = Stage.Open())
            {
                ListBox list = Stage.Get<ListBox>(form, "OsListBox");
                Button delete = Stage.Get<Button>(form, "deleteButton");
                list.SelectedIndex = 1;

                // Cancel on the confirmation leaves all three entries in the list and the
                // identifier in the file.
                Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OKCancel }, Stage.Answer(delete.PerformClick, DialogResult.Cancel));
                Assert.Equal(3, list.Items.Count);
                Assert.Contains("{5189b25c-5558-4bf2-bca4-289b11bd29e2}", File.ReadAllText(Stage.StoreFile));

                // The first OK confirms the delete and the second closes the result message.
                Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OKCancel, MessageBoxButtons.OK }, Stage.Answer(delete.PerformClick, DialogResult.OK, DialogResult.OK));
                Assert.Equal(new object[] { "Windows Vista Ultimate", "Earlier Version of Windows" }, list.Items.Cast<object>());
                Assert.DoesNotContain("{5189b25c-5558-4bf2-bca4-289b11bd29e2}", File.ReadAllText(Stage.StoreFile));
            }
        }

        /// <summary>
        /// Combo index 1 is the second entry, Windows Server 2008, and the returned WIN_OS[1] is
        /// read back after Apply.
        /// </summary>
        static Bcd.WIN_OS_LOADER Apply(MainForm form, bool on)
        {
            foreach (string name in new[] { "vgaBootCheckBox", "quietBootCheckBox", "bootDebugCheckBox", "debugCheckBox", "sosCheckBox", "noIntegrityChecksCheckBox", "depCheckBox", "cpuLimitCheckBox", "limitMemoryCheck", "paeCheckBox" })
            {
                Stage.Get<CheckBox>(form, name).Checked = on;
            }
            // The limits are set on both passes, yet the off pass yields null for numproc and
            // removememory, so these values are written only while their check boxes are ticked.
            Stage.Get<NumericUpDown>(form, "cpuLimitBox").Value = 4;
            Stage.Get<NumericUpDown>(form, "memoryLimitBox").Value = 512;
            Stage.Get<ComboBox>(form, "entryCombo").SelectedIndex = 1;
            Button apply = Stage.Get<Button>(form, "advancedApplyButton");

            Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OK }, Stage.Answer(apply.PerformClick, DialogResult.OK));
            // A successful Apply leaves the button disabled until the next edit.
            Assert.False(apply.Enabled);
            return form.Store.WIN_OS[1];
        }

        [Fact]
        public void AdvancedSettingsWriteEachOptionAndReloadTheStore()
        {
            using (MainForm form = Stage.Open())
            {
                Bcd.WIN_OS_LOADER on = Apply(form, true);
                // The five flags read back as Yes, and the CPU and memory limits read back as the
                // strings 4 and 512.
                Assert.Equal(new[] { "Yes", "Yes", "Yes", "Yes", "Yes", "4", "512" }, new[] { on.vga, on.quietboot, on.bootdebug, on.debug, on.sos, on.numproc, on.removememory });
                // The no-integrity-checks option appears in the store file as a loadoptions line.
                Assert.Contains("loadoptions             DDISABLE_INTEGRITY_CHECKS", File.ReadAllText(Stage.StoreFile));

                // Refresh reloads the window from the store, so the second Apply starts from what
                // the first one wrote.
                Stage.Get<Button>(form, "refreshButton").PerformClick();
                Bcd.WIN_OS_LOADER off = Apply(form, false);
                Assert.Equal(new[] { "No", "No", "No", "No", "No", null, null }, new[] { off.vga, off.quietboot, off.bootdebug, off.debug, off.sos, off.numproc, off.removememory });
                Assert.DoesNotContain("loadoptions", File.ReadAllText(Stage.StoreFile));
                // Only a change is asserted for nx and pae between the two passes, not their exact
                // values, while the description stays the same.
                Assert.NotEqual(on.nx, off.nx);
                Assert.NotEqual(on.pae, off.pae);
                Assert.Equal("Windows Server 2008", off.description);
            }
        }

        [Fact]
        public void FailedCommandWritesAnEventEntryAndOffersTheViewer()
        {
            using (MainForm form = Stage.Open())
            {
                // The entry goes from the store behind the window's back, so bcdedit refuses.
                File.WriteAllText(Stage.StoreFile, Stage.SampleStore.Replace("{5189b25c-5558-4bf2-bca4-289b11bd29e2}", "{gone}"));
                Stage.Get<ListBox>(form, "OsListBox").SelectedIndex = 1;

                // OK confirms the delete; the YesNo box that follows the failure is answered Yes
                // to open the viewer.
                Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OKCancel, MessageBoxButtons.YesNo }, Stage.Answer(Stage.Get<Button>(form, "deleteButton").PerformClick, DialogResult.OK, DialogResult.Yes));
                // Every file under the event directory is read, because the log may spread its
                // entries over subfolders.
                string entries = string.Join("\n", Directory.GetFiles(Stage.EventDir, "*", SearchOption.AllDirectories).Select(File.ReadAllText));
                // The event text must hold both the failed bcdedit arguments and the error message
                // that came back.
                Assert.Contains("/delete {5189b25c-5558-4bf2-bca4-289b11bd29e2} /f /cleanup", entries);
                Assert.Contains("The system cannot find the file specified.", entries);
            }
        }
    }
}

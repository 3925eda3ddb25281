/*
 * Tests the main window opened on the sample store. It covers the starting colours and entries,
 * refresh, moving entries up and down, hover help in the status label, the pending-change check
 * boxes, the advanced controls, and gradient painting. Most tests read private fields through
 * Stage.Get and compare control contents through Items. Move tests also check the entry order that
 * buildBCDRegistry returns.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// These are the sample entries' descriptions in display order; the move test shows they
        /// belong to {current}, the 5189b25c… entry and {ntldr} in turn.
        /// </summary>
        static readonly string[] SampleOrder = { "Windows Vista Ultimate", "Windows Server 2008", "Earlier Version of Windows" };

        static string[] Items(ListControl list)
        {
            // ListControl declares no Items property, so reflection reads the one that ListBox or
            // ComboBox declares and turns each item into its display string.
            return ((System.Collections.IEnumerable)list.GetType().GetProperty("Items").GetValue(list)).Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void StartOpensTheWindowWithFallbackColoursAndTheEntries()
        {
            using (MainForm form = Stage.Open())
            {
                // With the sample store and no other setup, the panels and the Help menu item must
                // show SystemColors.Control.
                Assert.Equal(SystemColors.Control, Stage.Get<Panel>(form, "topPanel").BackColor);
                Assert.Equal(SystemColors.Control, Stage.Get<Panel>(form, "middlePanel").BackColor);
                Assert.Equal(SystemColors.Control, Stage.Get<ToolStripMenuItem>(form, "HelpMenuItem").BackColor);
                Assert.Equal(SampleOrder, Items(Stage.Get<ListBox>(form, "OsListBox")));
            }
        }

        [Fact]
        public void ListShowsDisplayOrderAndRefreshRereadsTheStore()
        {
            using (MainForm form = Stage.Open())
            {
                // The entry combo lists only the first two entries; Earlier Version of Windows is
                // missing from it.
                Assert.Equal(new[] { SampleOrder[0], SampleOrder[1] }, Items(Stage.Get<ComboBox>(form, "entryCombo")));

                // The first Replace puts {ntldr} at the head of displayorder, and the second
                // removes its old line before timeout, so {ntldr} moves to the front; the file is
                // changed behind the window's back.
                File.WriteAllText(Stage.StoreFile, Stage.SampleStore.Replace("displayorder            {current}", "displayorder            {ntldr}\n                        {current}").Replace("                        {ntldr}\ntimeout", "timeout"));
                Stage.Get<Button>(form, "refreshButton").PerformClick();

                // After refresh the list follows the new order from the file, with the {ntldr}
                // entry first.
                Assert.Equal(new[] { SampleOrder[2], SampleOrder[0], SampleOrder[1] }, Items(Stage.Get<ListBox>(form, "OsListBox")));
                // The combo keeps the same two entries in the same order after the reorder.
                Assert.Equal(new[] { SampleOrder[0], SampleOrder[1] }, Items(Stage.Get<ComboBox>(form, "entryCombo")));
            }
        }

        [Fact]
        public void MoveUpAndDownWriteTheDisplayOrder()
        {
            using (MainForm form = Stage.Open())
            {
                ListBox list = Stage.Get<ListBox>(form, "OsListBox");
                // Index 2 is the {ntldr} entry; moving it up swaps it with index 1, and the
                // selection follows it to 1.
                list.SelectedIndex = 2;
                Stage.Get<Button>(form, "moveUpButton").PerformClick();

                Assert.Equal(new[] { SampleOrder[0], SampleOrder[2], SampleOrder[1] }, Items(list));
                Assert.Equal(1, list.SelectedIndex);
                // The store order must match the list, so the move is written to the store and not
                // only to the list.
                Assert.Equal(new[] { "{current}", "{ntldr}", "{5189b25c-5558-4bf2-bca4-289b11bd29e2}" }, form.StoreManager.buildBCDRegistry().WIN_OS.Select(os => os.identifier));

                // Moving {current} down from index 0 gives {ntldr}, {current}, then the 5189b25c…
                // entry, and the selection again lands on 1.
                list.SelectedIndex = 0;
                Stage.Get<Button>(form, "moveDownButton").PerformClick();

                Assert.Equal(new[] { SampleOrder[2], SampleOrder[0], SampleOrder[1] }, Items(list));
                Assert.Equal(1, list.SelectedIndex);
                Assert.Equal(new[] { SampleOrder[0], SampleOrder[1] }, Items(Stage.Get<ComboBox>(form, "entryCombo")));
                Assert.Equal(new[] { "{ntldr}", "{current}", "{5189b25c-5558-4bf2-bca4-289b11bd29e2}" }, form.StoreManager.buildBCDRegistry().WIN_OS.Select(os => os.identifier));
            }
        }

        [Fact]
        public void HoveringAControlShowsItsHelpAndLeavingClearsIt()
        {
            using (MainForm form = Stage.Open())
            {
                Label status = Stage.Get<Label>(form, "statusLabel");
                // Each listed control must put non-empty help text in the status label on mouse
                // enter and clear it to empty on leave.
                foreach (string name in new[] { "OsListBox", "DefaultCheckBox", "renameTextBox", "bootDriveComboBox", "addButton", "deleteButton", "moveUpButton", "moveDownButton", "advancedApplyButton", "timeoutLabel", "entryCombo", "installBootloaderButton", "vistaBootloaderRadio", "legacyBootloaderRadio" })
                {
                    Control control = Stage.Get<Control>(form, name);
                    Stage.Raise(control, "OnMouseEnter");
                    Assert.True(status.Text.Length > 0, name);
                    Stage.Raise(control, "OnMouseLeave");
                    Assert.Equal("", status.Text);
                }
            }
        }

        [Fact]
        public void PendingChangeFlagsFollowTheEdits()
        {
            using (MainForm form = Stage.Open())
            {
                ListBox list = Stage.Get<ListBox>(form, "OsListBox");
                CheckBox rename = Stage.Get<CheckBox>(form, "renameCheckBox");
                CheckBox drive = Stage.Get<CheckBox>(form, "bootDriveCheckBox");
                CheckBox isDefault = Stage.Get<CheckBox>(form, "DefaultCheckBox");
                // Selecting index 1 loads the Windows Server 2008 entry into the edit fields, and
                // the flags are compared against its values.
                list.SelectedIndex = 1;

                Stage.Get<TextBox>(form, "renameTextBox").Text = "Renamed";
                Assert.True(rename.Checked);
                // Typing the entry's own description back clears the rename flag, so the flag
                // tracks a difference from the entry, not whether an edit happened.
                Stage.Get<TextBox>(form, "renameTextBox").Text = SampleOrder[1];
                Assert.False(rename.Checked);

                Stage.Get<ComboBox>(form, "bootDriveComboBox").Text = "partition=E:";
                Assert.True(drive.Checked);
                // The flag clears once the text is back to partition=D:, the device the entry
                // already holds.
                Stage.Get<ComboBox>(form, "bootDriveComboBox").Text = "partition=D:";
                Assert.False(drive.Checked);

                isDefault.Checked = true;
                // Clearing the selection must also clear the default check box.
                list.SelectedIndex = -1;
                Assert.False(isDefault.Checked);

                // The advanced check box must show all six of these controls when checked and hide
                // them all when cleared.
                string[] advanced = { "descriptionTextBox", "deviceComboBox", "deviceCombo", "descriptionLabel", "driveLabel", "deviceLabel2" };
                Stage.Get<CheckBox>(form, "advancedCheckBox").Checked = true;
                Assert.All(advanced, name => Assert.True(Stage.Get<Control>(form, name).Visible));
                Stage.Get<CheckBox>(form, "advancedCheckBox").Checked = false;
                Assert.All(advanced, name => Assert.False(Stage.Get<Control>(form, name).Visible));
            }
        }

        [Fact]
        public void GradientPanelFillsThePaintedGraphicsAndRaisesPaint()
        {
            // The panel type is not public, so it is created through reflection by its type name
            // and never shown.
            using (Panel panel = (Panel)System.Activator.CreateInstance(typeof(MainForm).Assembly.GetType("GradientPanels.GradientPanel")))
            using (Bitmap bitmap = new Bitmap(20, 20))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                panel.Size = bitmap.Size;
                panel.GetType().GetProperty("StartColor").SetValue(panel, Color.Red);
                // With both ends red, every pixel of the gradient is red whatever its direction.
                panel.GetType().GetProperty("EndColor").SetValue(panel, Color.Red);
                bool raised = false;
                panel.Paint += delegate { raised = true; };
                // Calling OnPaint directly with the bitmap's Graphics paints onto the bitmap, so
                // the result can be read back without a screen.
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { new PaintEventArgs(graphics, new Rectangle(Point.Empty, bitmap.Size)) });

                Assert.True(raised);
                // The centre pixel of the 20 by 20 bitmap must be red, and raising Paint must not
                // replace the fill.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
            }
        }
    }
}

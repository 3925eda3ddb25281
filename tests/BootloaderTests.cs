/*
 * Tests the bootloader panel of the main window. Each test picks a bootloader kind and a target
 * with radio buttons, optionally types a drive and sets force, then presses Install. It compares
 * the command line bootsect wrote to its log with the matching BOOT_SECT_COMMANDS text. Install
 * deletes the log first, so a null result means bootsect never ran. The dialogs that Answer
 * collected show whether a single OK message was raised.
 */
using System.IO;
using System.Windows.Forms;
using App;
using EnumHelpers;
using Xunit;
using Bcd = BcdProvider.BcdProvider;

namespace Tests
{
    public class BootloaderTests
    {
        /// <summary>Checks the named radio buttons and presses Install; returns bootsect's command line and the dialogs shown.</summary>
        static string Install(MainForm form, out MessageBoxButtons[] shown, string drive, bool force, params string[] radios)
        {
            // Radios checked by an earlier call on the same form stay checked unless this call
            // checks one that clears them, so each call names every choice it depends on.
            foreach (string radio in radios)
            {
                Stage.Get<RadioButton>(form, radio).Checked = true;
            }
            Stage.Get<ComboBox>(form, "bootloaderDriveCombo").Text = drive;
            Stage.Get<CheckBox>(form, "forceBootloaderCheckBox").Checked = force;
            // Deleting the log before the click ties the result to this press alone: a missing log
            // after it means no bootsect run happened.
            File.Delete(Stage.BootsectLog);
            // Only one OK answer is queued; Answer closes any further dialog with Cancel.
            shown = Stage.Answer(Stage.Get<Button>(form, "installBootloaderButton").PerformClick, DialogResult.OK);
            // The log text is trimmed, and so is the expected constant in each test, so neither
            // side's trailing newline or padding affects the comparison.
            return File.Exists(Stage.BootsectLog) ? File.ReadAllText(Stage.BootsectLog).Trim() : null;
        }

        [Fact]
        public void InstallRunsBootsectWithTheChosenCode()
        {
            using (MainForm form = Stage.Open())
            {
                MessageBoxButtons[] shown;
                // For example, Vista loader plus all volumes plus force must produce exactly the
                // NT60_ALL_FORCE command.
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT60_ALL_FORCE.GetStringValue().Trim(), Install(form, out shown, "", true, "vistaBootloaderRadio", "allVolumesRadio"));
                Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OK }, shown);
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT52_SYS.GetStringValue().Trim(), Install(form, out shown, "", false, "legacyBootloaderRadio", "systemVolumeRadio"));
            }
        }

        [Fact]
        public void InstallToADrivePutsTheDriveIntoTheCommand()
        {
            using (MainForm form = Stage.Open())
            {
                MessageBoxButtons[] shown;
                // The %d in the command text is replaced by the drive as typed in the combo, so E:
                // with the legacy loader gives the NT52_DRIVE command aimed at E:.
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT52_DRIVE.GetStringValue().Replace("%d", "E:").Trim(), Install(form, out shown, "E:", false, "legacyBootloaderRadio", "driveRadio"));
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT60_DRIVE_FORCE.GetStringValue().Replace("%d", "F:").Trim(), Install(form, out shown, "F:", true, "vistaBootloaderRadio", "driveRadio"));
            }
        }

        [Fact]
        public void InstallWithAChoiceMissingWarnsAndRunsNothing()
        {
            using (MainForm form = Stage.Open())
            {
                MessageBoxButtons[] shown;
                // Only a target is chosen and no bootloader kind, so a single OK warning is
                // expected and no log is written.
                Assert.Null(Install(form, out shown, "", false, "allVolumesRadio"));
                Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OK }, shown);
                // The drive target with an empty drive text also warns exactly once without
                // running bootsect.
                Assert.Null(Install(form, out shown, "", false, "vistaBootloaderRadio", "driveRadio"));
                Assert.Single(shown);
            }
        }
    }
}

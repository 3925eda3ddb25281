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
            foreach (string radio in radios)
            {
                Stage.Get<RadioButton>(form, radio).Checked = true;
            }
            Stage.Get<ComboBox>(form, "bootOrderCombo").Text = drive;
            Stage.Get<CheckBox>(form, "bootloaderCheckBox").Checked = force;
            File.Delete(Stage.BootsectLog);
            shown = Stage.Answer(Stage.Get<Button>(form, "resetButton").PerformClick, DialogResult.OK);
            return File.Exists(Stage.BootsectLog) ? File.ReadAllText(Stage.BootsectLog).Trim() : null;
        }

        [Fact]
        public void InstallRunsBootsectWithTheChosenCode()
        {
            using (MainForm form = Stage.Open())
            {
                MessageBoxButtons[] shown;
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT60_ALL_FORCE.GetStringValue().Trim(), Install(form, out shown, "", true, "bootloaderRadioFirst", "ImageRadio"));
                Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OK }, shown);
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT52_SYS.GetStringValue().Trim(), Install(form, out shown, "", false, "bootloaderRadioSecond", "GuestRadio"));
            }
        }

        [Fact]
        public void InstallToADrivePutsTheDriveIntoTheCommand()
        {
            using (MainForm form = Stage.Open())
            {
                MessageBoxButtons[] shown;
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT52_DRIVE.GetStringValue().Replace("%d", "E:").Trim(), Install(form, out shown, "E:", false, "bootloaderRadioSecond", "HostRadio"));
                Assert.Equal(Bcd.BOOT_SECT_COMMANDS.NT60_DRIVE_FORCE.GetStringValue().Replace("%d", "F:").Trim(), Install(form, out shown, "F:", true, "bootloaderRadioFirst", "HostRadio"));
            }
        }

        [Fact]
        public void InstallWithAChoiceMissingWarnsAndRunsNothing()
        {
            using (MainForm form = Stage.Open())
            {
                MessageBoxButtons[] shown;
                Assert.Null(Install(form, out shown, "", false, "ImageRadio"));
                Assert.Equal(new MessageBoxButtons[] { MessageBoxButtons.OK }, shown);
                Assert.Null(Install(form, out shown, "", false, "bootloaderRadioFirst", "HostRadio"));
                Assert.Single(shown);
            }
        }
    }
}

/*
 * Runs the bootloader maintenance panel and the help menu of the main form. ApplyBootChange reads
 * the loader-kind radios, the target radios, the force checkbox and, for the drive target, the
 * drive combo. It picks one of twelve command templates from BOOT_SECT_COMMANDS and runs it
 * through a processHandle at the store manager's boot location. The Show*Help handlers put a hint
 * in the status area and the matching leave handlers pass null to SetStatus afterwards.
 * ShowContextHelp opens a help topic chosen from whichever panel is docked Fill, and the About and
 * Update handlers open a dialog and start an update check.
 */
namespace App
{
    using App;
    using BcdProvider;
    using Logging;
    using Support;
    using UpdateChecker;
    using EnumHelpers;
    using @enum;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Every missing input clears the single valid flag, and nothing runs unless it is still
        /// true at the end: no loader radio, no target radio, or an empty drive combo for the drive
        /// target. In each of these cases the user gets the missing-parameter message instead.
        /// </summary>
        private void ApplyBootChange(object sender, EventArgs e)
        {
            string target = null;
            string command = null;
            bool installVista = false;
            bool valid = true;
            // Read once here, so both switch branches see the same force choice.
            bool force = this.forceBootloaderCheckBox.Checked;

            // The wait cursor covers the whole run and is put back at the end on both the valid
            // and the invalid path.
            this.Cursor = Cursors.WaitCursor;
            if (this.vistaBootloaderRadio.Checked)
            {
                installVista = true;
            }
            else if (this.legacyBootloaderRadio.Checked)
            {
                installVista = false;
            }
            else
            {
                // installVista stays false here, so the switch below still takes the false branch
                // and may build a command. That command is never run, because valid is already
                // false.
                valid = false;
            }
            if (this.allVolumesRadio.Checked)
            {
                // target holds one of three encoded tokens, and the switch compares against
                // freshly decoded copies of the same strings. A token changed here must be changed
                // in both switch branches too, or no command is chosen.
                target = StringHelper.DecodeBase64("QQBMAEwA");
            }
            else if (this.systemVolumeRadio.Checked)
            {
                target = StringHelper.DecodeBase64("UwBZAFMA");
            }
            else if (this.driveRadio.Checked)
            {
                target = StringHelper.DecodeBase64("RABSAFYA");
            }
            else
            {
                valid = false;
            }
            // Both bool values are handled. If no target branch matches, command stays null, but
            // that only happens when valid is already false.
            switch (installVista)
            {
                case true:
                {
                    if (target == StringHelper.DecodeBase64("QQBMAEwA"))
                    {
                        if (force)
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT60_ALL_FORCE);
                        }
                        else
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT60_ALL);
                        }
                    }
                    else if (target == StringHelper.DecodeBase64("UwBZAFMA"))
                    {
                        if (force)
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT60_SYS_FORCE);
                        }
                        else
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT60_SYS);
                        }
                    }
                    else if (target == StringHelper.DecodeBase64("RABSAFYA"))
                    {
                        // The drive template gets the combo text as typed. Replace swaps every
                        // occurrence of the decoded placeholder for it, so a template with the
                        // placeholder twice gets the drive twice.
                        if (this.bootloaderDriveCombo.Text != null && this.bootloaderDriveCombo.Text != "")
                        {
                            if (force)
                            {
                                command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT60_DRIVE_FORCE).Replace(StringHelper.DecodeBase64("JQBkAA=="), this.bootloaderDriveCombo.Text);
                            }
                            else
                            {
                                command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT60_DRIVE).Replace(StringHelper.DecodeBase64("JQBkAA=="), this.bootloaderDriveCombo.Text);
                            }
                        }
                        else
                        {
                            valid = false;
                        }
                    }
                    break;
                }

                case false:
                {
                    if (target == StringHelper.DecodeBase64("QQBMAEwA"))
                    {
                        if (force)
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT52_ALL_FORCE);
                        }
                        else
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT52_ALL);
                        }
                    }
                    else if (target == StringHelper.DecodeBase64("UwBZAFMA"))
                    {
                        if (force)
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT52_SYS_FORCE);
                        }
                        else
                        {
                            command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT52_SYS);
                        }
                    }
                    else if (target == StringHelper.DecodeBase64("RABSAFYA"))
                    {
                        // Same drive rule as the other branch: empty or null combo text clears
                        // valid instead of building a command.
                        if (this.bootloaderDriveCombo.Text != null && this.bootloaderDriveCombo.Text != "")
                        {
                            if (force)
                            {
                                command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT52_DRIVE_FORCE).Replace(StringHelper.DecodeBase64("JQBkAA=="), this.bootloaderDriveCombo.Text);
                            }
                            else
                            {
                                command = EnumExtensions.GetStringValue(BcdProvider.BOOT_SECT_COMMANDS.NT52_DRIVE).Replace(StringHelper.DecodeBase64("JQBkAA=="), this.bootloaderDriveCombo.Text);
                            }
                        }
                        else
                        {
                            valid = false;
                        }
                    }
                    break;
                }
            }
            if (valid)
            {
                try
                {
                    // The effect happens inside the processHandle constructor. The success message
                    // right after it is shown only if the constructor returns without throwing,
                    // and the catch below logs any exception along with the command that was
                    // tried.
                    this.BcdProcess = new BcdProvider.processHandle(this.StoreManager.bootLocation, command, false, true, true, ProcessWindowStyle.Hidden, true);
                    MessageBox.Show(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABoAGEAcwAgAHMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACAAcgBlAGkAbgBzAHQAYQBsAGwAZQBkACAAdABoAGUAIABzAGUAbABlAGMAdABlAGQAIABiAG8AbwB0AGwAbwBhAGQAZQByAA0AWQBvAHUAIAB3AGkAbABsACAAbgBvAHcAIABuAG8AdABpAGMAZQAgAHQAaABlACAAYwBoAGEAbgBnAGUAcwAgAHMAZQBsAGUAYwB0AGUAZAAgAG8AbgAgAHkAbwB1AHIAIABuAGUAeAB0ACAAcwB5AHMAdABlAG0AIAByAGUAYgBvAG8AdAAuAA=="), StringHelper.DecodeBase64("QgBvAG8AdABsAG8AYQBkAGUAcgAgAEkAbgBzAHQAYQBsAGwAZQBkACAAUwB1AGMAYwBlAHMAcwBmAHUAbABsAHkA"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // The log text is a decoded prefix, the exception message, a decoded separator
                    // and the command string, so the entry records what was attempted. A null
                    // command would simply add nothing.
                    new EventLogger(string.Concat(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHIAZQBwAGEAaQByAC8AcgBlAGkAbgBzAHQAYQBsAGwAIAB0AGgAZQAgAHMAeQBzAHQAZQBtACAAYgBvAG8AdABsAG8AYQBkAGUAcgAuAAoACgA="), ex.Message, StringHelper.DecodeBase64("CgAKAA=="), command), this.Name, EventLogEntryType.Error, 1035, 2);
                }
            }
            else
            {
                // Reached only when valid is false. No process is started and BcdProcess keeps its
                // earlier value.
                MessageBox.Show(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABoAGEAcwAgAGQAZQB0AGUAYwB0AGUAZAAgAHQAaABhAHQAIAB5AG8AdQAgAGgAYQB2AGUAIABuAG8AdAAgAHMAZQBsAGUAYwB0AGUAZAAgAHQAaABlACAAcgBlAHEAdQBpAHIAZQBkACAAZgBpAGUAbABkAHMALgAgACAAUABsAGUAYQBzAGUAIABlAG4AcwB1AHIAZQAgAHQAaABhAHQAIAB5AG8AdQAgAGgAYQB2AGUAIABzAGUAbABlAGMAdABlAGQAIABhACAAUwB5AHMAdABlAG0AIABCAG8AbwB0AGwAbwBhAGQAZQByACAAaQBuAHMAdABhAGwAbAAgAG0AZQB0AGgAbwBkACAAYQBuAGQAIABvAG4AZQAgAGkAbgBzAHQAYQBsAGwAIABvAHAAdABpAG8AbgAgACgARAByAGkAdgBlACAAcgBlAHEAdQBpAHIAZQBkACAAZgBvAHIAIAAnAFUAcABkAGEAdABlACAAUwBwAGUAYwBpAGYAaQBjACAARAByAGkAdgBlACcAKQAuACAAIABGAG8AcgBjAGUAIABCAG8AbwB0AGwAbwBhAGQAZQByACAAaQBuAHMAdABhAGwAbABhAHQAaQBvAG4AIABpAHMAIABvAHAAdABpAG8AbgBhAGwALgA="), StringHelper.DecodeBase64("TQBpAHMAcwBpAG4AZwAgAFAAYQByAGEAbQBlAHQAZQByAA=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.Cursor = Cursors.Default;
        }

        private void ShowOptionsHelp(object sender, EventArgs e)
        {
            // Sets a hint text. OnOptionsHelpLeave passes null to SetStatus after this one.
            this.SetStatus(StringHelper.DecodeBase64("UABlAHIAZgBvAHIAbQAgAEIAbwBvAHQAbABvAGEAZABlAHIAIABNAGEAaQBuAHQAZQBuAGEAbgBjAGUAIAB3AGkAdABoACAAcwBlAGwAZQBjAHQAZQBkACAAbwBwAHQAaQBvAG4AcwAuAA=="));
        }

        private void OnOptionsHelpLeave(object sender, EventArgs e)
        {
            this.SetStatus(null);
        }

        private void ShowSystemBootloaderHelp(object sender, EventArgs e)
        {
            // Same pattern as ShowOptionsHelp, paired with OnSystemHelpLeave.
            this.SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAG8AcAB0AGkAbwBuACAAdwBpAGwAbAAgAHIAZQBpAG4AcwB0AGEAbABsACAAdABoAGUAIABWAGkAcwB0AGEAIABCAG8AbwB0AGwAbwBhAGQAZQByAC4A"));
        }

        private void OnSystemHelpLeave(object sender, EventArgs e)
        {
            this.SetStatus(null);
        }

        private void ShowLegacyBootloaderHelp(object sender, EventArgs e)
        {
            // Same pattern, paired with OnLegacyHelpLeave.
            this.SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAG8AcAB0AGkAbwBuACAAdwBpAGwAbAAgAHIAZQBpAG4AcwB0AGEAbABsACAAdABoAGUAIABMAGUAZwBhAGMAeQAgAEIAbwBvAHQAbABvAGEAZABlAHIALgA="));
        }

        private void OnLegacyHelpLeave(object sender, EventArgs e)
        {
            this.SetStatus(null);
        }

        /// <summary>
        /// The topic comes from the first panel whose Dock is Fill, checked in the order action,
        /// list, advanced, backup, bootloader. If two were Fill the earlier one wins, and if none
        /// is, the last topic is the fallback.
        /// </summary>
        private void ShowContextHelp(object sender, EventArgs e)
        {
            string topic = null;
            if (this.actionPanel.Dock == DockStyle.Fill)
            {
                topic = StringHelper.DecodeBase64("UwBjAHIAZQBlAG4AXwBEAGUAcwBjAHIAaQBwAHQAaQBvAG4AcwAuAGgAdABtAA==");
            }
            else if (this.listPanel.Dock == DockStyle.Fill)
            {
                topic = StringHelper.DecodeBase64("TQBhAG4AYQBnAGUAXwBPAFMAXwBFAG4AdAByAGkAZQBzAC4AaAB0AG0A");
            }
            else if (this.advancedPanel.Dock == DockStyle.Fill)
            {
                topic = StringHelper.DecodeBase64("QQBkAHYAYQBuAGMAZQBkAF8AUwBlAHQAdABpAG4AZwBzAC4AaAB0AG0A");
            }
            else if (this.backupPanel.Dock == DockStyle.Fill)
            {
                topic = StringHelper.DecodeBase64("QgBhAGMAawB1AHAAXwBSAGUAcwB0AG8AcgBlAF8AQwBlAG4AdABlAHIALgBoAHQAbQA=");
            }
            else if (this.bootloaderPanel.Dock == DockStyle.Fill)
            {
                topic = StringHelper.DecodeBase64("QgBvAG8AdABsAG8AYQBkAGUAcgBfAE0AYQBpAG4AdABlAG4AYQBuAGMAZQAuAGgAdABtAA==");
            }
            else
            {
                topic = StringHelper.DecodeBase64("SQBuAHQAcgBvAGQAdQBjAHQAaQBvAG4ALgBoAHQAbQA=");
            }
            try
            {
                // The help file path is a decoded relative string, passed unchanged to
                // Help.ShowHelp. Any exception is written to the event log with id 1004 rather
                // than shown to the user.
                Help.ShowHelp(this, StringHelper.DecodeBase64("LgAvAFYAaQBzAHQAYQBCAG8AbwB0AFAAUgBPAC4AYwBoAG0A"), topic);
            }
            catch (Exception ex)
            {
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAG8AcABlAG4AIAB0AGgAZQAgAFYAaQBzAHQAYQBCAG8AbwB0AFAAUgBPACAASABlAGwAcAAgAEYAaQBsAGUALgAKAAoA") + ex.Message + StringHelper.DecodeBase64("CgAKAFAAbABlAGEAcwBlACAAZQBuAHMAdQByAGUAIAB0AGgAYQB0ACAAdABoAGUAIABmAGkAbABlACAAaQBzACAAbgBvAHQAIABtAGkAcwBzAGkAbgBnACAAbwByACAAYwBvAHIAcgB1AHAAdAAuACAAIABZAG8AdQAgAG0AYQB5ACAAbgBlAGUAZAAgAHQAbwAgAHIAZQBpAG4AcwB0AGEAbABsACAAVgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIAB0AG8AIAByAGUAaQBuAHMAdABhAGwAbAAgAHMAdQBwAHAAbwByAHQAaQBuAGcAIABmAGkAbABlAHMALgA="), this.Name, EventLogEntryType.Error, 1004, 2);
            }
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            // The using block disposes the About form once the modal dialog returns.
            using (AboutForm about = new AboutForm())
            {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// The program's own version goes to the checker as a number: major.minor of the assembly
        /// version, read with the dot as decimal point as the checker reads the server's.
        /// </summary>
        private void OnUpdateClick(object sender, EventArgs e)
        {
            // The result code from CheckForUpdate is discarded, because the checker shows its own
            // messages. For assembly version 4.3.x.y, ToString(2) gives "4.3", which parses to
            // 4.3. A minor of 10 would give 4.1, so minor numbers compare as decimal fractions.
            VersionChecker.CheckForUpdate(Convert.ToDouble(typeof(MainForm).Assembly.GetName().Version.ToString(2), System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Each member carries its text in a StringValue attribute. The second has the "display
        /// text | pattern" form that file dialog filters take.
        /// </summary>
        private enum FileFilter
        {
            [StringValue("*.bcd")]
            BcdFilter = 0,
            [StringValue("BCD Backup File (.bcd) | *.bcd")]
            BcdBackupFilter = 1
        }

        /// <summary>
        /// Names three library files through StringValue attributes. Nothing in this file reads
        /// them.
        /// </summary>
        private enum RequiredModule
        {
            [StringValue("enum.dll")]
            EnumLibrary = 0,
            [StringValue("idllfunc.dll")]
            IdllLibrary = 1,
            [StringValue("BcdProvider.dll")]
            BcdProviderLibrary = 2
        }
    }
}

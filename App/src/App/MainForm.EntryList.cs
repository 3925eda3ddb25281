/*
 * Event handlers for the boot-entry list on the main form. Hover handlers put an encoded help
 * message in the status bar through SetStatus, and their leave handlers clear it with null. Edit
 * handlers tick the rename or boot-drive checkbox only when the typed value differs from the
 * selected entry. The delete handler runs a BCD command through BcdProvider and then refreshes,
 * and the move handlers reorder the list and hand the change to MoveEntry. OsListBox.SelectedIndex
 * is used directly as an index into Store.WIN_OS, so both must keep the same order.
 */
using System;
using System.Windows.Forms;
using BcdProvider;
using System.Diagnostics;
using EnumHelpers;
using Logging;
using Support;

namespace App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shows the list's help text while the pointer is over it; ClearListHelp passes null to
        /// SetStatus to remove it.
        /// </summary>
        private void ShowListHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAGcAaQB2AGUAcwAgAHkAbwB1ACAAYQAgAGwAaQBzAHQAIABvAGYAIABhAGwAbAAgAE8AUwAnAHMAIABpAG4AcwB0AGEAbABsAGUAZAAgAG8AbgAgAHkAbwB1AHIAIABzAHkAcwB0AGUAbQAgAHcAaABpAGMAaAAgAGEAcgBlACAAcwB0AG8AcgBlAGQAIABpAG4AIAB0AGgAZQAgAEIAQwBEACAAUgBlAGcAaQBzAHQAcgB5AC4A"));
        }

        private void ClearListHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }
        /// <summary>
        /// Unticks the default checkbox once nothing is selected (index -1), so it cannot stay
        /// ticked with no entry to apply it to.
        /// </summary>
        private void OnSelectionCleared(object sender, EventArgs e)
        {
            if (OsListBox.SelectedIndex < 0)
            {
                DefaultCheckBox.Checked = false;
            }
        }

        private void ShowSetDefaultHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAHcAaQBsAGwAIABhAGwAbABvAHcAIAB5AG8AdQAgAHQAbwAgAHMAZQB0ACAAdABoAGUAIABzAGUAbABlAGMAdABlAGQAIABPAFMAIABhAGIAbwB2AGUAIABhAHMAIAB0AGgAZQAgACcARABlAGYAYQB1AGwAdAAnACAAYgBvAG8AdAAgAGUAbgB0AHIAeQAuAA=="));
        }

        private void ClearSetDefaultHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        /// <summary>
        /// With an entry selected, renameCheckBox ends up ticked only when the typed name differs
        /// from the selected list text. If the text is changed back to the original name, the box
        /// is unticked again. With no selection the checkbox is left alone.
        /// </summary>
        private void OnEntryTextChanged(object sender, EventArgs e)
        {
            if (OsListBox.SelectedIndex >= 0)
            {
                if (!renameCheckBox.Checked)
                {
                    renameCheckBox.Checked = true;
                }
                // An exact, case-sensitive string match, so "Windows" against "windows" still
                // counts as a rename.
                if (renameTextBox.Text == OsListBox.Text)
                {
                    renameCheckBox.Checked = false;
                    return;
                }
                renameCheckBox.Checked = true;
            }
        }

        private void ShowRenameHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAGcAaQB2AGUAcwAgAHkAbwB1ACAAdABoAGUAIABhAGIAaQBsAGkAdAB5ACAAdABvACAAcgBlAG4AYQBtAGUAIABPAFMAIABlAG4AdAByAGkAZQBzACAAYQBiAG8AdgBlAC4A"));
        }

        private void ClearRenameHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        /// <summary>
        /// Same pattern as the rename handler, for the boot drive: the checkbox ends up ticked only
        /// when the combo text differs from the device stored for the selected entry.
        /// </summary>
        private void OnDeviceSelectionChanged(object sender, EventArgs e)
        {
            if (OsListBox.SelectedIndex >= 0)
            {
                if (!bootDriveCheckBox.Checked)
                {
                    bootDriveCheckBox.Checked = true;
                }
                // Reads Store.WIN_OS at the list's selected index, which relies on the list and
                // the store having the same order.
                if (bootDriveComboBox.Text == Store.WIN_OS[OsListBox.SelectedIndex].device)
                {
                    bootDriveCheckBox.Checked = false;
                    return;
                }
                bootDriveCheckBox.Checked = true;
            }
        }

        private void ShowBootDriveHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("QwBoAGEAbgBnAGUAcwAgAHQAaABlACAAYwB1AHIAcgBlAG4AdAAgAGIAbwBvAHQAIABkAHIAaQB2AGUAIABvAGYAIAB0AGgAZQAgAHMAZQBsAGUAYwB0ACAATwBTAC4A"));
        }

        private void ClearBootDriveHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        /// <summary>
        /// Shows or hides all six advanced controls together, following the advanced checkbox's
        /// state.
        /// </summary>
        private void OnAdvancedOptionsToggled(object sender, EventArgs e)
        {
            descriptionTextBox.Visible = advancedCheckBox.Checked;
            deviceComboBox.Visible = advancedCheckBox.Checked;
            deviceCombo.Visible = advancedCheckBox.Checked;
            descriptionLabel.Visible = advancedCheckBox.Checked;
            driveLabel.Visible = advancedCheckBox.Checked;
            deviceLabel2.Visible = advancedCheckBox.Checked;
        }

        private void ShowAddHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAGcAaQB2AGUAcwAgAHkAbwB1ACAAdABoAGUAIABhAGIAaQBsAGkAdAB5ACAAdABvACAAYQBkAGQAIABPAFMAIABlAG4AdAByAGkAZQBzACAAdABoAGEAdAAgAG0AYQB5ACAAbgBvAHQAIABhAHAAcABlAGEAcgAuAA=="));
        }

        private void ClearAddHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        /// <summary>
        /// Does nothing without a selection. When the user confirms, it deletes the selected entry
        /// from the BCD store and then refreshes. The list is refreshed after a success, a failure
        /// message, or an exception.
        /// </summary>
        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (OsListBox.SelectedIndex > -1)
            {
                switch (System.Windows.Forms.MessageBox.Show(StringHelper.DecodeBase64("WQBvAHUAIABoAGEAdgBlACAAcwBlAGwAZQBjAHQAZQBkACAAdABvACAAZABlAGwAZQB0AGUAIAA=") + OsListBox.Text + StringHelper.DecodeBase64("IABmAHIAbwBtACAAdABoAGUAIABCAEMARAAgAFIAZQBnAGkAcwB0AHIAeQAuACAAIABQAGwAZQBhAHMAZQAgAGMAbwBuAGYAaQByAG0AIAB0AGgAZQAgAGQAZQBsAGUAdABpAG8AbgAgAHIAZQBxAHUAZQBzAHQALgA="), StringHelper.DecodeBase64("QwBvAG4AZgBpAHIAbQAgAEQAZQBsAGUAdABpAG8AbgA="), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.OK:
                        try
                        {
                            // Builds the delete command by replacing an encoded token in the
                            // DELETE_ENTRY template with the selected entry's identifier. The
                            // command is run against StoreManager.bcdLocation with a hidden
                            // window.
                            BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_ENTRY).Replace(StringHelper.DecodeBase64("JQBpAA=="), Store.WIN_OS[OsListBox.SelectedIndex].identifier), false, true, true, ProcessWindowStyle.Hidden, true);
                            // ReadToEnd blocks until the process closes its output, so the check
                            // below sees the complete, trimmed result.
                            string CommandOutput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                            // Success is judged only by the output starting with an expected
                            // encoded text. Any other output is written to the event log along
                            // with the command that was run.
                            if (!CommandOutput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                            {
                                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_ENTRY).Replace(StringHelper.DecodeBase64("JQBpAA=="), Store.WIN_OS[OsListBox.SelectedIndex].identifier) + StringHelper.DecodeBase64("CgAKAA==") + CommandOutput, this.Name, EventLogEntryType.Error, 1007, 1);

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABoAGEAcwAgAGYAaQBuAGkAcwBoAGUAZAAgAHAAcgBvAGMAZQBzAHMAaQBuAGcAIAB0AGgAZQAgAHIAZQBjAGUAbgB0ACAAZABlAGwAZQB0AGkAbwBuACAAcgBlAHEAdQBlAHMAdAAuAA=="), StringHelper.DecodeBase64("RABlAGwAZQB0AGUAZAAgAFMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5AA=="), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // Reloads the list after the store has changed, so the deleted entry
                            // no longer shows.
                            refreshButton.PerformClick();
                        }
                        catch (Exception ex)
                        {
                            // Logs the entry's description and the exception message, then
                            // refreshes so the view matches whatever state the store is in now.
                            new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHIAZQBtAG8AdgBlACAAZQBuAHQAcgB5ACAAJwA=") + Store.WIN_OS[OsListBox.SelectedIndex].description + StringHelper.DecodeBase64("JwAgAGYAcgBvAG0AIAB0AGgAZQAgAEIAQwBEACAAUgBlAGcAaQBzAHQAcgB5AC4ACgAKAA==") + ex.Message, this.Name, EventLogEntryType.Error, 1007, 2);
                            refreshButton.PerformClick();
                        }
                        break;

                    case DialogResult.Cancel:
                        break;
                }
            }
        }

        private void ShowDeleteHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAHcAaQBsAGwAIABkAGUAbABlAHQAZQAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAATwBTACAAbwB1AHQAIABvAGYAIAB0AGgAZQAgAEIAQwBEACAAUgBlAGcAaQBzAHQAcgB5AC4AIAAgAFkAbwB1ACAAdwBpAGwAbAAgAG4AbwAgAGwAbwBuAGcAZQByACAAcwBlAGUAIABpAHQAIABpAG4AIAB0AGgAZQAgAGIAbwBvAHQAIABvAHAAdABpAG8AbgBzACAAbABpAHMAdAAuAA=="));
        }


        private void ClearDeleteHelp(object sender, EventArgs e)
        {
          SetStatus(null);
        }


        /// <summary>
        /// Expects a selected item below the first one. Example with [A,B,C,D] and C selected
        /// (posOS 2): a copy of C is inserted at 1, giving [A,C,B,C,D]. That pushes the original C
        /// to index 3 (posOS+1), which RemoveAt then removes, leaving [A,C,B,D].
        /// </summary>
        private void OnMoveUpClick(object sender, EventArgs e)
        {

            int posOS = OsListBox.SelectedIndex;
            string nameOS = OsListBox.Text;
            OsListBox.Items.Insert(posOS - 1, nameOS);
            OsListBox.SelectedIndex = OsListBox.SelectedIndex - 1;
            OsListBox.Items.RemoveAt(posOS + 1);
            // Passes the old position and the selection after the move, so the stored order
            // follows the on-screen order.
            MoveEntry(posOS, OsListBox.SelectedIndex);
        }

        private void ShowMoveUpHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAHcAaQBsAGwAIABtAG8AdgBlACAAdABoAGUAIABzAGUAbABlAGMAdABlAGQAIABPAFMAIAB1AHAAIABvAG4AZQAgAGkAbgAgAHQAaABlACAAZABpAHMAcABsAGEAeQAgAG8AcgBkAGUAcgAuAA=="));
        }


        private void ClearMoveUpHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }
        /// <summary>
        /// Expects a selected item above the last one. Example with [A,B,C,D,E] and C selected
        /// (posOS 2): a copy of C is inserted at 4, after D, giving [A,B,C,D,C,E]. The original C
        /// at index 2 is then removed, leaving [A,B,D,C,E].
        /// </summary>
        private void OnMoveDownClick(object sender, EventArgs e)
        {
            int posOS = OsListBox.SelectedIndex;
            string nameOS = OsListBox.Text;
            OsListBox.Items.Insert(posOS + 2, nameOS);
            OsListBox.SelectedIndex = OsListBox.SelectedIndex + 1;
            OsListBox.Items.RemoveAt(OsListBox.SelectedIndex - 1);
            MoveEntry(posOS, OsListBox.SelectedIndex);
        }

        private void ShowMoveDownHelp(object sender, EventArgs e)
        {
            SetStatus(StringHelper.DecodeBase64("VABoAGkAcwAgAHcAaQBsAGwAIABtAG8AdgBlACAAdABoAGUAIABzAGUAbABlAGMAdABlAGQAIABPAFMAIABkAG8AdwBuACAAbwBuAGUAIABpAG4AIAB0AGgAZQAgAGQAaQBzAHAAbABhAHkAIABvAHIAZABlAHIALgA="));
        }

        /// <summary>
        /// Clears the move-down help from the status bar when the pointer leaves the button.
        /// </summary>
        private void ClearMoveDownHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }
    }
}

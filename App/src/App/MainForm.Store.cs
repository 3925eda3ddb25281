using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using EnumHelpers;

namespace App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each Show handler here pairs with a Clear handler that passes null to SetStatus. The
        /// message is kept as Base64 and decoded again on every call.
        /// </summary>
        private void ShowApplyHelp(object sender, EventArgs e)
        {
            SetStatus(Support.StringHelper.DecodeBase64("QQBwAHAAbABpAGUAcwAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAAYwBoAGEAbgBnAGUAcwAgAGEAYgBvAHYAZQAuAA=="));
        }

        private void ClearApplyHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        private void ShowTimeoutHelp(object sender, EventArgs e)
        {
            SetStatus(Support.StringHelper.DecodeBase64("VABoAGkAcwAgAHcAaQBsAGwAIABhAGwAbABvAHcAIAB5AG8AdQAgAHQAbwAgAHUAcABkAGEAdABlACAAeQBvAHUAcgAgAGMAdQByAHIAZQBuAHQAIABiAG8AbwB0ACAAdABpAG0AZQBvAHUAdAAuAA=="));
        }

        private void ClearTimeoutHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        private void RunRefresh(object sender, EventArgs e)
        {
            // Refresh sets no status text of its own and only reloads the OS options.
            LoadOsOptions();
        }

        private void ShowEntryComboHelp(object sender, EventArgs e)
        {
            SetStatus(Support.StringHelper.DecodeBase64("VABoAGkAcwAgAGkAcwAgAGEAIABjAHUAcgByAGUAbgB0ACAAbABpAHMAdAAgAG8AZgAgAGEAbABsACAAVgBpAHMAdABhACAATwBTACcAcwAgAGMAbwBuAGYAaQBnAHUAcgBlAGQAIABpAG4AIAB5AG8AdQByACAAQgBDAEQAIABSAGUAZwBpAHMAdAByAHkALgA="));
        }

        private void ClearEntryComboHelp(object sender, EventArgs e)
        {
            SetStatus(null);
        }

        /// <summary>
        /// Shows the text in the status line; null empties it.
        /// </summary>
        private void SetStatus(string text)
        {
            statusLabel.Text = text;
        }

        /// <summary>
        /// Reads the store again, lists every entry in display order, and lists the Windows Boot
        /// Loader entries for the advanced settings through OS_COUNT_OFFSET.
        /// </summary>
        private void LoadOsOptions()
        {
            Store = StoreManager.buildBCDRegistry();
            OsListBox.Items.Clear();
            entryCombo.Items.Clear();
            foreach (BcdProvider.BcdProvider.WIN_OS_LOADER os in Store.WIN_OS)
            {
                OsListBox.Items.Add(os.description);
            }
            for (int i = 0; i < Store.WIN_OS_INFO.OS_COUNT; i++)
            {
                entryCombo.Items.Add(Store.WIN_OS[Store.WIN_OS_INFO.OS_COUNT_OFFSET[i]].description);
            }
            // ApplyChangesClick disables the button when it has run; a fresh list enables it again.
            advancedApplyButton.Enabled = true;
        }

        /// <summary>
        /// Writes the display order with the entry moved from one place in Store.WIN_OS to the
        /// other. The store is then read again, so that Store and the offsets behind entryCombo
        /// follow the new order, and the moved entry stays selected.
        /// </summary>
        private void MoveEntry(int from, int to)
        {
            List<BcdProvider.BcdProvider.WIN_OS_LOADER> entries = new List<BcdProvider.BcdProvider.WIN_OS_LOADER>(Store.WIN_OS);
            BcdProvider.BcdProvider.WIN_OS_LOADER entry = entries[from];
            entries.RemoveAt(from);
            entries.Insert(to, entry);
            string order = string.Join(" ", entries.ConvertAll(os => os.identifier));
            BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_DISPLAY_ORDER).Replace("%l", order), false, true, true, ProcessWindowStyle.Hidden, true);
            BcdProcess.StandardOutput.ReadToEnd();
            LoadOsOptions();
            OsListBox.SelectedIndex = to;
        }
    }
}

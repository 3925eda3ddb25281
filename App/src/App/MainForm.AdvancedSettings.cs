/*
 * Applies the form's advanced boot settings to one boot entry by running a series of commands
 * through BcdProvider, each time passing StoreManager.bcdLocation. The handler reads the selected
 * entry's identifier once. For each setting it then fills a BCD_COMMANDS template with that
 * identifier and a value taken from a checkbox or numeric box, starts the process, reads all of
 * its standard output and compares it with a fixed expected text. Each step has its own try/catch,
 * so a failed or mismatched step is written to the event log and the remaining steps still run.
 * After every step has been tried, the in-memory Store is rebuilt, a message box is shown and the
 * add button's Click handler runs.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Win32;
using BcdProvider;
using EnumHelpers;
using Logging;
using Support;


namespace App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs ten independent steps in a fixed order, logged under event numbers 1022 to 1030 and
        /// then 1007. No step reads another step's result. Every step overwrites the shared
        /// BcdProcess field. All steps except 1026 and 1027 pass their text through the bootOption
        /// local.
        /// </summary>
        private void ApplyChangesClick(object sender, EventArgs e)
        {
            // The wait cursor is reset only after the last step and the Store rebuild. Every
            // command in between runs synchronously inside this click handler.
            this.Cursor = Cursors.WaitCursor;
            // The combo's selected position is mapped through WIN_OS_INFO.OS_COUNT_OFFSET to an
            // index into WIN_OS, so the combo order need not match the WIN_OS order. For example,
            // if SelectedIndex is 2 and OS_COUNT_OFFSET[2] is 5, the identifier comes from
            // WIN_OS[5]. This lookup sits outside every try block, so an index that is out of
            // range, such as -1 when nothing is selected, throws out of the handler before any
            // command runs.
            String osIdentifier = Store.WIN_OS[Store.WIN_OS_INFO.OS_COUNT_OFFSET[entryCombo.SelectedIndex]].identifier;

            // Holds the text that replaces the value or option placeholder of the current step's
            // template. Each step that uses it assigns it first.
            String bootOption = null;

            // The checkbox picks one of two fixed encoded words. That word becomes the value
            // placeholder of the SET_VGA_BOOT template.
            if (vgaBootCheckBox.Checked)
            {
                bootOption = StringHelper.DecodeBase64("WQBlAHMA");
            }
            else
            {
                bootOption = StringHelper.DecodeBase64("TgBvAA==");
            }

            try
            {
                // The command line is built in two passes: first the identifier placeholder is
                // replaced with osIdentifier, then the value placeholder with bootOption.
                // String.Replace swaps every occurrence, so a template that holds a placeholder
                // twice gets the same text in both places.
                BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_VGA_BOOT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                // ReadToEnd waits until the process closes its standard output, so the next step
                // starts only after this command's output is complete. Trim strips surrounding
                // whitespace so that a leading newline does not defeat the StartsWith check.
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                // Success is judged only by the output starting with one fixed expected text; the
                // process exit code is not consulted. Any other output, including empty output, is
                // treated as a failure and logged.
                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                {
                    // The log text is a fixed prefix, then the same command line rebuilt from the
                    // template, a separator and the tool's output. The command is rebuilt here
                    // rather than stored, so any change to the template call above must be
                    // repeated in this line to keep the log accurate. The trailing 1 marks a
                    // mismatched output; the catch below uses 2 for an exception.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_VGA_BOOT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1022, 1);
                }

                // Cleared once the step succeeds in reaching here. The next step assigns a fresh
                // value before using it.
                bootOption = null;
            }
            catch (Exception ex)
            {
                // Catches anything thrown while starting the process or reading its output and
                // logs only ex.Message. Control then falls through to the next step instead of
                // leaving the handler.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHUAcABkAGEAdABlACAAVgBHAEEAIABCAG8AbwB0AC4ACgAKAA==") + ex.Message, this.Name, EventLogEntryType.Error, 1022, 2);
            }

            // Same pattern as the VGA step, with quietBootCheckBox choosing between the same two
            // words.
            if (quietBootCheckBox.Checked)
            {
                bootOption = StringHelper.DecodeBase64("WQBlAHMA");
            }
            else
            {
                bootOption = StringHelper.DecodeBase64("TgBvAA==");
            }

            try
            {
                // Builds the SET_GUI_BOOT command with the same two placeholder passes as the 1022
                // step.
                BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_GUI_BOOT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                // The same fixed success prefix is required as in the VGA step.
                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                {
                    // Logged as event 1023 with subtype 1. The command text is rebuilt exactly as
                    // in the call above.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_GUI_BOOT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1023, 1);
                }

                bootOption = null;
            }
            catch (Exception ex)
            {
                // This message, like the 1022 one, leaves out osIdentifier. From step 1024 on, the
                // catch messages embed it between two fixed fragments.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHUAcABkAGEAdABlACAARwBVAEkAIABCAG8AbwB0AC4ACgAKAA==") + ex.Message, this.Name, EventLogEntryType.Error, 1023, 2);
            }

            // bootDebugCheckBox chooses from a second pair of fixed words, different from the pair
            // used by the VGA and GUI steps.
            if (bootDebugCheckBox.Checked)
            {
                bootOption = StringHelper.DecodeBase64("TwBuAA==");
            }
            else
            {
                bootOption = StringHelper.DecodeBase64("TwBmAGYA");
            }

            try
            {
                // Fills the BOOT_DEBUG template with the identifier and the chosen word.
                BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.BOOT_DEBUG).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                {
                    // Event 1024, subtype 1, for output without the success prefix.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.BOOT_DEBUG).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1024, 1);
                }

                bootOption = null;
            }
            catch (Exception ex)
            {
                // The message puts osIdentifier between a fixed lead-in and a fixed closing
                // fragment, followed by ex.Message. It is logged as event 1024, subtype 2.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHUAcABkAGEAdABlACAAQgBvAG8AdAAgAEQAZQBiAHUAZwAgAGYAbwByACAAJwA=") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1024, 2);
            }

            // Uses the same word pair as the boot-debug step, but reads debugCheckBox instead.
            if (debugCheckBox.Checked)
            {
                bootOption = StringHelper.DecodeBase64("TwBuAA==");
            }
            else
            {
                bootOption = StringHelper.DecodeBase64("TwBmAGYA");
            }

            try
            {
                // Driven by debugCheckBox, a separate control from depCheckBox used for the 1028
                // step.
                BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.KERNEL_DEBUG).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                // Only the success prefix is accepted, as in the steps above.
                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                {
                    // Event 1025, subtype 1; the command text is rebuilt from KERNEL_DEBUG for the
                    // log.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.KERNEL_DEBUG).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1025, 1);
                }

                bootOption = null;
            }
            catch (Exception ex)
            {
                // Event 1025, subtype 2, with the identifier embedded in the message.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHUAcABkAGEAdABlACAASwBlAHIAbgBlAGwAIABEAGUAYgB1AGcAZwBpAG4AZwAgAGYAbwByACAAJwA=") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1025, 2);
            }

            try
            {
                // No bootOption is used here. The value placeholder is filled directly from
                // sosCheckBox.Checked.ToString(), which gives the text True or False.
                BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_SOS).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), sosCheckBox.Checked.ToString()), false, true, true, ProcessWindowStyle.Hidden, true);
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                {
                    // The log rebuilds the command with the same Checked.ToString() text, so it
                    // shows what was run.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_SOS).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), sosCheckBox.Checked.ToString()) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1026, 1);
                }

                bootOption = null;
            }
            catch (Exception ex)
            {
                // Event 1026, subtype 2.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHUAcABkAGEAdABlACAAUwBPAFMAIABmAG8AcgAgACcA") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1026, 2);
            }

            try
            {
                // The two branches run different templates. The checked branch fills only the
                // identifier placeholder. The unchecked branch uses the DELETE_OPTION template, whose
                // option placeholder differs from the value placeholder used elsewhere.
                if (noIntegrityChecksCheckBox.Checked)
                {
                    // Only the identifier placeholder is replaced, so in this branch the checkbox
                    // state affects the command text only by choosing this template.
                    BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_INTEGRITY_CHECKS).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier), false, true, true, ProcessWindowStyle.Hidden, true);
                }
                else
                {
                    // The option placeholder receives a fixed encoded option name, passed inline
                    // rather than through bootOption.
                    BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_OPTION).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQBvAA=="), StringHelper.DecodeBase64("bABvAGEAZABvAHAAdABpAG8AbgBzAA==")), false, true, true, ProcessWindowStyle.Hidden, true);
                }
                // Declared after the if/else so both branches share one output read and one check.
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                // Logging is skipped if the output either starts with the success prefix or ends
                // with a second fixed text. The ending is accepted for both branches, not only for
                // the delete branch.
                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")) && !cmdOuput.EndsWith(StringHelper.DecodeBase64("RQBsAGUAbQBlAG4AdAAgAG4AbwB0ACAAZgBvAHUAbgBkAC4A")))
                {
                    // The checkbox is read again to rebuild, for the log, the same command that
                    // was run above.
                    if (noIntegrityChecksCheckBox.Checked)
                    {
                        new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_INTEGRITY_CHECKS).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1027, 1);
                    }
                    else
                    {
                        new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_OPTION).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQBvAA=="), StringHelper.DecodeBase64("bABvAGEAZABvAHAAdABpAG8AbgBzAA==")) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1027, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Event 1027, subtype 2, covering both branches.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHUAcABkAGEAdABlACAARAByAGkAdgBlAHIAIABTAGkAZwBuAGkAbgBnACAAZgBvAHIAIAAnAA==") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1027, 2);
            }

            if (depCheckBox.Checked)
            {
                // Two fixed policy words, chosen by depCheckBox, replace the value placeholder.
                bootOption = StringHelper.DecodeBase64("TwBwAHQASQBuAA==");
            }
            else
            {
                // Both words fill only the value placeholder of SET_DEP.
                bootOption = StringHelper.DecodeBase64("TwBwAHQATwB1AHQA");
            }

            try
            {
                // Builds the SET_DEP command with the identifier and the chosen word.
                BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_DEP).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                {
                    // Event 1028, subtype 1.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_DEP).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1028, 1);
                }

                bootOption = null;
            }
            catch (Exception ex)
            {
                // Event 1028, subtype 2.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHMAZQB0ACAARABhAHQAYQAgAEUAeABlAGMAdQB0AGkAbwBuACAAUAByAGUAdgBlAG4AdABpAG8AbgAgAGYAbwByACAAJwA=") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1028, 2);
            }

            // A separate name is needed because C# forbids a method-scope local from sharing a
            // name, cmdOuput, with locals declared in nested blocks of the same method. Declaring
            // it here lets the CPU and memory branches assign it.
            String cmdOuput2;
            // When cpuLimitCheckBox is cleared, the handler deletes the option rather than writing
            // a default value.
            if (cpuLimitCheckBox.Checked)
            {
                // The numeric box's Value is turned into text with ToString and used as is. For
                // example, a value of 4 yields the command text 4.
                bootOption = cpuLimitBox.Value.ToString();

                try
                {
                    // The checked branch sets a value. The unchecked branch below goes through the
                    // DELETE_OPTION template with a fixed option name instead.
                    BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_CPU_LIMIT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                    // cmdOuput2 is assigned in each branch before it is read, as C#'s
                    // definite-assignment rule requires.
                    cmdOuput2 = BcdProcess.StandardOutput.ReadToEnd().Trim();

                    // The set branch accepts only the success prefix; unlike the delete branch
                    // below, it does not accept the second fixed ending.
                    if (!cmdOuput2.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                    {
                        // Event 1029, subtype 1, with the limit value shown in the rebuilt
                        // command.
                        new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_CPU_LIMIT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput2, this.Name, EventLogEntryType.Error, 1029, 1);
                    }

                    bootOption = null;
                }
                catch (Exception ex)
                {
                    // Event 1029, subtype 2.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAGwAaQBtAGkAdAAgAHQAaABlACAAbgB1AG0AYgBlAHIAIABvAGYAIABDAFAAVQAgAHUAcwBhAGcAZQAgAGYAbwByACAAJwA=") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1029, 2);
                }
            }
            else
            {
                // Here the fixed word fills the option placeholder of the DELETE_OPTION template, not
                // the value placeholder.
                bootOption = StringHelper.DecodeBase64("bgB1AG0AcAByAG8AYwA=");

                try
                {
                    // The DELETE_OPTION template takes the identifier and the option placeholder;
                    // no value placeholder is filled.
                    BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_OPTION).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQBvAA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                    cmdOuput2 = BcdProcess.StandardOutput.ReadToEnd().Trim();

                    // As in the 1027 step, output that ends with the second fixed text is not
                    // logged.
                    if (!cmdOuput2.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")) && !cmdOuput2.EndsWith(StringHelper.DecodeBase64("RQBsAGUAbQBlAG4AdAAgAG4AbwB0ACAAZgBvAHUAbgBkAC4A")))
                    {
                        // Both CPU branches log under event 1029, subtype 1, so the event number
                        // alone does not tell which branch failed; the logged command text does.
                        new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_OPTION).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQBvAA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput2, this.Name, EventLogEntryType.Error, 1029, 1);
                    }

                    bootOption = null;
                }
                catch (Exception ex)
                {
                    // Event 1029, subtype 2, for the delete branch.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHIAZQBtAG8AdgBlACAAdABoAGUAIABsAGkAbQBpAHQAIABDAFAAVQAgAHUAcwBhAGcAZQAgAGYAbwByACAAJwA=") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1029, 2);
                }
            }

            // limitMemoryCheck follows the CPU step's layout: when checked it sets a value from
            // memoryLimitBox, and when cleared it deletes a fixed option.
            if (limitMemoryCheck.Checked)
            {
                // The Value text goes unchanged into the SET_MEM_LIMIT value placeholder.
                bootOption = memoryLimitBox.Value.ToString();
                try
                {
                    // Builds the SET_MEM_LIMIT command with the two placeholder passes.
                    BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_MEM_LIMIT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                    cmdOuput2 = BcdProcess.StandardOutput.ReadToEnd().Trim();

                    // Only the success prefix is accepted for the set branch.
                    if (!cmdOuput2.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                    {
                        // Event 1030, subtype 1.
                        new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_MEM_LIMIT).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput2, this.Name, EventLogEntryType.Error, 1030, 1);
                    }

                    bootOption = null;
                }
                catch (Exception ex)
                {
                    // Event 1030, subtype 2, for the set branch.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHIAZQBtAG8AdgBlACAAbQBlAG0AbwByAHkAIABhAHYAYQBpAGwAYQBiAGwAZQAgAHQAbwAgACcA") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1030, 2);
                }
            }
            else
            {
                // Mirrors the CPU branch: a fixed option name goes through the DELETE_OPTION template.
                bootOption = StringHelper.DecodeBase64("cgBlAG0AbwB2AGUAbQBlAG0AbwByAHkA");
                try
                {
                    // Fills the DELETE_OPTION option placeholder with the fixed name held in
                    // bootOption.
                    BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_OPTION).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQBvAA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                    cmdOuput2 = BcdProcess.StandardOutput.ReadToEnd().Trim();

                    // The same second accepted ending as the other DELETE_OPTION steps.
                    if (!cmdOuput2.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")) && !cmdOuput2.EndsWith(StringHelper.DecodeBase64("RQBsAGUAbQBlAG4AdAAgAG4AbwB0ACAAZgBvAHUAbgBkAC4A")))
                    {
                        // Event 1030, subtype 1, shared with the set branch.
                        new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.DELETE_OPTION).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQBvAA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput2, this.Name, EventLogEntryType.Error, 1030, 1);
                    }

                    bootOption = null;
                }
                catch (Exception ex)
                {
                    // Event 1030, subtype 2, for the delete branch.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHIAZQBzAGUAdAAgAG0AZQBtAG8AcgB5ACAAYQB2AGEAaQBsAGEAYgBsAGUAIAB0AG8AIAAnAA==") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1030, 2);
                }
            }


            // paeCheckBox chooses between two fixed words for SET_PAE.
            if (paeCheckBox.Checked)
            {
                bootOption = StringHelper.DecodeBase64("RgBvAHIAYwBlAEUAbgBhAGIAbABlAA==");
            }
            else
            {
                bootOption = StringHelper.DecodeBase64("RgBvAHIAYwBlAEQAaQBzAGEAYgBsAGUA");
            }

            try
            {
                // Builds the SET_PAE command with the identifier and the chosen word.
                BcdProcess = new BcdProvider.BcdProvider.processHandle(StoreManager.bcdLocation, EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_PAE).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption), false, true, true, ProcessWindowStyle.Hidden, true);
                String cmdOuput = BcdProcess.StandardOutput.ReadToEnd().Trim();

                if (!cmdOuput.StartsWith(StringHelper.DecodeBase64("VABoAGUAIABvAHAAZQByAGEAdABpAG8AbgAgAGMAbwBtAHAAbABlAHQAZQBkACAAcwB1AGMAYwBlAHMAcwBmAHUAbABsAHkALgA=")))
                {
                    // This last step logs under 1007 instead of continuing the 1022 to 1030 run.
                    new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAcgB1AG4AIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAYwBvAG0AbQBhAG4AZAA6AAoACgA=") + EnumExtensions.GetStringValue(BcdProvider.BcdProvider.BCD_COMMANDS.SET_PAE).Replace(StringHelper.DecodeBase64("JQBpAA=="), osIdentifier).Replace(StringHelper.DecodeBase64("JQB2AA=="), bootOption) + StringHelper.DecodeBase64("CgAKAA==") + cmdOuput, this.Name, EventLogEntryType.Error, 1007, 1);
                }

                bootOption = null;
            }
            catch (Exception ex)
            {
                // Event 1007, subtype 2.
                new EventLogger(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABkAGUAdABlAGMAdABlAGQAIAB0AGgAZQAgAGYAbwBsAGwAbwB3AGkAbgBnACAAZQByAHIAbwByACAAdwBoAGkAbABlACAAYQB0AHQAZQBtAHAAdABpAG4AZwAgAHQAbwAgAHUAcABkAGEAdABlACAAUABBAEUAIABmAG8AcgAgACcA") + osIdentifier + StringHelper.DecodeBase64("JwAuAAoACgA=") + ex.Message, this.Name, EventLogEntryType.Error, 1007, 2);
            }

            // Store is rebuilt only after every step has run, so WIN_OS and the other data read at
            // the top of the handler reflect the changed boot store from here on. This call sits
            // outside any try block.
            Store = StoreManager.buildBCDRegistry();
            // Restores the cursor that was set at the start of the handler.
            this.Cursor = Cursors.Default;
            // The confirmation appears however many steps logged errors; failures are reported
            // only in the event log.
            MessageBox.Show(StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABoAGEAcwAgAGYAaQBuAGkAcwBoAGUAZAAgAGEAcABwAGwAeQBpAG4AZwAgAHQAaABlACAAcwBlAGwAZQBjAHQAZQBkACAAYwBoAGEAbgBnAGUAcwAuAA=="), StringHelper.DecodeBase64("QwBoAGEAbgBnAGUAcwAgAEEAcABwAGwAaQBlAGQA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Disables the apply button once all the commands have been issued.
            advancedApplyButton.Enabled = false;
            // PerformClick raises the add button's Click event as if the user had clicked it. It
            // runs after Store has been rebuilt, so that handler sees the refreshed data.
            addButton.PerformClick();
        }
    }
}

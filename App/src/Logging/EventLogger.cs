/*
 * The constructor writes an entry with the given source, type, id and category to a log named by a
 * decoded string. It then shows a Yes/No error box, and Yes starts a process named by another
 * decoded string.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Logging
{
    class EventLogger
    {
		public EventLogger(string message, string source, 
            System.Diagnostics.EventLogEntryType entryType, int eventId, short category)
		{
			EventLog eventLog=new EventLog();
			eventLog.Log=Support.StringHelper.DecodeBase64("QQBwAHAAbABpAGMAYQB0AGkAbwBuAA==");
			eventLog.Source = source;
			// An unregistered source makes WriteEntry try to register it, which needs
			// administrative rights. If this throws, Dispose and the dialog are skipped.
			eventLog.WriteEntry(message, entryType, eventId, category);
			eventLog.Dispose();
			switch (System.Windows.Forms.MessageBox.Show(message + Support.StringHelper.DecodeBase64("CgAKAFcAbwB1AGwAZAAgAHkAbwB1ACAAbABpAGsAZQAgAHQAbwAgAG8AcABlAG4AIAB0AGgAZQAgAEUAdgBlAG4AdABzACAATABvAGcAPwA="), 
                Support.StringHelper.DecodeBase64("VgBpAHMAdABhAEIAbwBvAHQAUABSAE8AIABFAHIAcgBvAHIA"), 
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand))
			{
				case System.Windows.Forms.DialogResult.Yes:
					global::System.Diagnostics.Process.Start(Support.StringHelper.DecodeBase64("ZQB2AGUAbgB0AHYAdwByAC4AbQBzAGMA"));
					break;
				case System.Windows.Forms.DialogResult.No:
					break;
			}
		}
    }
}

/*
 * Runs the boot configuration editor as a hidden child process with the list command, reads
 * everything it prints, and turns that text into a BCD_STORE value. bcdStoreManager's constructor
 * fills the program paths from enum string attributes. buildBCDRegistry then starts a
 * processHandle, reads all output before waiting, and splits it into titled sections. It fills
 * WIN_BOOT_MANAGER and WIN_OS_LOADER structs, matching loader fields to element names by
 * reflection. The enums hold argument templates; buildBCDRegistry substitutes none of their
 * placeholders and uses only LIST_ENTRIES.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using EnumHelpers;
using idllfunc;

namespace BcdProvider
{
    public class BcdProvider
    {
        private string WIN_OS_INFO_STRING;
        private string WIN_OS_STRING;
        internal BCD_STORE bcdStore;

        /// <summary>
        /// Program that buildBCDRegistry starts; the bcdStoreManager constructor sets it to a bare
        /// file name.
        /// </summary>
        public string bcdLocation { get; set; }
        /// <summary>
        /// Set by the bcdStoreManager constructor and not read anywhere in this class.
        /// </summary>
        public string bootLocation { get; set; }

        /// <summary>
        /// Result of buildBCDRegistry: boot manager sections, loader sections in printed order, and
        /// the positions of the non-legacy loaders within WIN_OS.
        /// </summary>
        public struct BCD_STORE
        {
            public OS_INFO WIN_OS_INFO;
            public WIN_OS_LOADER[] WIN_OS;
            public WIN_BOOT_MANAGER[] WIN_BOOT;
        }

        /// <summary>
        /// Derives from the outer class, so the constructor fills the inherited bcdLocation and
        /// bootLocation on its own instance.
        /// </summary>
        public class bcdStoreManager : BcdProvider
        {
            /// <summary>
            /// The bare program names are found on the search path, as Windows finds them in
            /// System32.
            /// </summary>
            public bcdStoreManager()
            {
                bcdLocation = EnumExtensions.GetStringValue(BCD_EDIT_INFO.BCD_EDIT);
                bootLocation = EnumExtensions.GetStringValue(BOOT_SECT_INFO.BOOT_SECT);
            }

            /// <summary>
            /// Lists the store and reads what the editor prints: each section is a title underlined
            /// with dashes, then one "element value" line each until a blank line. The boot manager
            /// gives WIN_BOOT; each loader section gives one WIN_OS in printed (display) order, its
            /// fields filled from the elements of the same names.
            /// </summary>
            public BCD_STORE buildBCDRegistry()
            {
                // The last argument starts the process at once; the arguments are LIST_ENTRIES as
                // is. UseShellExecute must be false for RedirectStandardOutput to work, which the
                // StandardOutput read below needs.
                processHandle bcdEdit = new processHandle(bcdLocation, EnumExtensions.GetStringValue(BCD_COMMANDS.LIST_ENTRIES), false, true, true, ProcessWindowStyle.Hidden, true);
                // Reading to the end before WaitForExit keeps the child from blocking on a full
                // output pipe. Removing carriage returns lets the text split on newlines and
                // leaves no stray \r in titles or values.
                string[] lines = bcdEdit.StandardOutput.ReadToEnd().Replace("\r", "").Split('\n');
                bcdEdit.WaitForExit();
                List<WIN_BOOT_MANAGER> managers = new List<WIN_BOOT_MANAGER>();
                List<WIN_OS_LOADER> loaders = new List<WIN_OS_LOADER>();
                // Indexes into loaders of the "Windows Boot Loader" sections only.
                List<int> vistaOffsets = new List<int>();
                // Starts at 1 because a section title is the line above its dash underline, so a
                // dash line at index 0 has no title and is never treated as one.
                for (int i = 1; i < lines.Length; i++)
                {
                    // Any line beginning with a dash counts as an underline, whatever its length.
                    if (!lines[i].StartsWith("-"))
                    {
                        continue;
                    }
                    string title = lines[i - 1].Trim();
                    Dictionary<string, string> elements = new Dictionary<string, string>();
                    // Advances the shared index past the element lines, stopping at the first
                    // blank line or the end, so the outer loop resumes after the section. Checking
                    // the trimmed length first also makes lines[i][0] below safe.
                    for (i++; i < lines.Length && lines[i].Trim().Length > 0; i++)
                    {
                        // An indented line holds a further value of the element above (as in
                        // displayorder); only the first value is kept.
                        if (!char.IsWhiteSpace(lines[i][0]))
                        {
                            string line = lines[i].Trim();
                            // Splits at the first space: "timeout      30" gives key "timeout" and
                            // value "30", and "description Windows 7" gives value "Windows 7". A
                            // line with no space gets an empty value, and a repeated name
                            // overwrites the earlier one.
                            int gap = line.IndexOf(' ');
                            elements[gap < 0 ? line : line.Substring(0, gap)] = gap < 0 ? "" : line.Substring(gap).Trim();
                        }
                    }
                    // Titles must match exactly; sections with any other title are skipped.
                    if (title == "Windows Boot Manager")
                    {
                        WIN_BOOT_MANAGER manager = new WIN_BOOT_MANAGER();
                        // DEFAULT_OS stays null when the section has no default element.
                        elements.TryGetValue("default", out manager.DEFAULT_OS);
                        string timeout;
                        // BOOT_TIMEOUT stays 0 when absent; long.Parse throws FormatException if
                        // the value is not an integer.
                        if (elements.TryGetValue("timeout", out timeout))
                        {
                            manager.BOOT_TIMEOUT = long.Parse(timeout);
                        }
                        managers.Add(manager);
                    }
                    else if (title == "Windows Boot Loader" || title == "Windows Legacy OS Loader")
                    {
                        // Boxed as object so FieldInfo.SetValue changes this one boxed copy;
                        // passing the struct variable itself would box a fresh copy on each call
                        // and lose every value.
                        object loader = new WIN_OS_LOADER();
                        foreach (KeyValuePair<string, string> element in elements)
                        {
                            // GetField finds public instance fields with a case-sensitive name, so
                            // an element is copied only if a WIN_OS_LOADER field has exactly its
                            // printed name. Unknown names, and fields that are neither string nor
                            // bool, are ignored.
                            FieldInfo field = typeof(WIN_OS_LOADER).GetField(element.Key);
                            if (field != null && field.FieldType == typeof(string))
                            {
                                field.SetValue(loader, element.Value);
                            }
                            else if (field != null && field.FieldType == typeof(bool))
                            {
                                // Only the exact text "Yes" gives true; any other value gives
                                // false.
                                field.SetValue(loader, element.Value == "Yes");
                            }
                        }
                        // Unboxing copies the filled values out into a typed struct.
                        WIN_OS_LOADER os = (WIN_OS_LOADER)loader;
                        os.osType = title == "Windows Boot Loader" ? WIN_TYPE.WIN_TYPE_VISTA : WIN_TYPE.WIN_TYPE_LEGACY;
                        // Counts both loader kinds. With sections legacy, boot loader, boot
                        // loader, the positions are 0, 1, 2 and vistaOffsets becomes [1, 2].
                        os.osPosition = loaders.Count;
                        if (os.osType == WIN_TYPE.WIN_TYPE_VISTA)
                        {
                            vistaOffsets.Add(loaders.Count);
                        }
                        loaders.Add(os);
                    }
                }
                BCD_STORE store = new BCD_STORE();
                store.WIN_BOOT = managers.ToArray();
                store.WIN_OS = loaders.ToArray();
                // Both values come from vistaOffsets, so here the count always equals the array
                // length; for the example above they are 2 and [1, 2].
                store.WIN_OS_INFO.OS_COUNT = vistaOffsets.Count;
                store.WIN_OS_INFO.OS_COUNT_OFFSET = vistaOffsets.ToArray();
                return store;
            }
        }

        public struct OS_INFO
        {
            /// <summary>
            /// Number of non-legacy loaders found by buildBCDRegistry.
            /// </summary>
            public int OS_COUNT;
            /// <summary>
            /// Nothing ties this array's length to OS_COUNT; keep the two in step when changing
            /// either.
            /// </summary>
            public int[] OS_COUNT_OFFSET;
        }

        /// <summary>
        /// Process whose constructor copies its arguments into StartInfo and, when start is true,
        /// launches it before returning.
        /// </summary>
        public class processHandle : Process
        {
            public processHandle(string file, string arguments, bool useShellExecute, bool redirectStandardOutput, bool createNoWindow, ProcessWindowStyle windowStyle, bool start)
            {
                StartInfo.FileName = file;
                StartInfo.Arguments = arguments;
                StartInfo.UseShellExecute = useShellExecute;
                StartInfo.RedirectStandardOutput = redirectStandardOutput;
                StartInfo.CreateNoWindow = createNoWindow;
                StartInfo.WindowStyle = windowStyle;
                if (start)
                {
                    Start();
                }
            }
        }

        /// <summary>
        /// DEFAULT_OS keeps the default element's printed text; BOOT_TIMEOUT is its parsed timeout,
        /// or 0 when absent.
        /// </summary>
        public struct WIN_BOOT_MANAGER
        {
            public string DEFAULT_OS;
            public long BOOT_TIMEOUT;
        }

        /// <summary>
        /// The string and bool field names are looked up by reflection from element names, so
        /// renaming one silently stops it being filled. osType and osPosition are set after the
        /// reflective pass, and osTempPosition is left at 0 by buildBCDRegistry.
        /// </summary>
        public struct WIN_OS_LOADER
        {
            public string identifier;
            public string device;
            public string path;
            public string description;
            public string bootdebug;
            public string osdevice;
            public string systemroot;
            public string nx;
            public string pae;
            public string removememory;
            public string numproc;
            public bool nointegritychecks;
            public string vga;
            public string quietboot;
            public string sos;
            public string debug;
            public WIN_TYPE osType;
            public int osPosition;
            public int osTempPosition;
        }

        /// <summary>
        /// buildBCDRegistry chooses VISTA for "Windows Boot Loader" sections and LEGACY for
        /// "Windows Legacy OS Loader" sections.
        /// </summary>
        public enum WIN_TYPE
        {
            WIN_TYPE_VISTA,
            WIN_TYPE_LEGACY,
        }

        public enum VBP_INFO
        {
            [@enum.StringValue("VBP_Backup.bcd")]
            VBP_BCD_BACKUP_FILE,
            [@enum.StringValue("VistaBootPRO BCD (.bcd) | *.bcd")]
            VBP_BCD_FILTER,
            [@enum.StringValue("C:")]
            VBP_BCD_INITIAL_DIRECTORY,
        }

        /// <summary>
        /// Each value begins with a backslash and names no drive.
        /// </summary>
        public enum OS_PATHS
        {
            [@enum.StringValue("\\ntldr")]
            PATH_NTLDR,
            [@enum.StringValue("\\WINNT")]
            PATH_WINNT,
            [@enum.StringValue("\\WINDOWS")]
            PATH_WINDOWS,
            [@enum.StringValue("\\Windows\\System32\\winload.exe")]
            PATH_WINLOAD,
        }

        public enum BOOT_SECT_INFO
        {
            [@enum.StringValue("bootsect.exe")]
            BOOT_SECT,
            [@enum.StringValue("BootSect (bootsect.exe) | bootsect.exe")]
            BOOT_SECT_FILTER,
        }

        public enum BCD_EDIT_INFO
        {
            [@enum.StringValue("bcdedit.exe")]
            BCD_EDIT,
            [@enum.StringValue("BCDEdit (bcdedit.exe) | bcdedit.exe")]
            BCD_EDIT_FILTER,
        }

        /// <summary>
        /// Argument strings for bootsect.exe, each starting with a space; the %d in the drive
        /// variants must be replaced before use.
        /// </summary>
        public enum BOOT_SECT_COMMANDS
        {
            [@enum.StringValue(" /nt60 ALL")]
            NT60_ALL,
            [@enum.StringValue(" /nt60 ALL /force")]
            NT60_ALL_FORCE,
            [@enum.StringValue(" /nt60 SYS")]
            NT60_SYS,
            [@enum.StringValue(" /nt60 SYS /force")]
            NT60_SYS_FORCE,
            [@enum.StringValue(" /nt60 %d ")]
            NT60_DRIVE,
            [@enum.StringValue(" /nt60 %d /force")]
            NT60_DRIVE_FORCE,
            [@enum.StringValue(" /nt52 all")]
            NT52_ALL,
            [@enum.StringValue(" /nt52 all /force")]
            NT52_ALL_FORCE,
            [@enum.StringValue(" /nt52 SYS")]
            NT52_SYS,
            [@enum.StringValue(" /nt52 SYS /force")]
            NT52_SYS_FORCE,
            [@enum.StringValue(" /nt52 %d")]
            NT52_DRIVE,
            [@enum.StringValue(" /nt52 %d /force")]
            NT52_DRIVE_FORCE,
        }

        /// <summary>
        /// Argument strings for the program in bcdLocation, each starting with a space. All except
        /// the list, list-all and cleanup-free ones carry placeholders (%f, %s, %i, %v, %o, %l)
        /// that must be replaced before they are passed.
        /// </summary>
        public enum BCD_COMMANDS
        {
            [@enum.StringValue(" /createstore \"%f\"")]
            CREATE_STORE,
            [@enum.StringValue(" /export \"%f\"")]
            EXPORT_STORE,
            [@enum.StringValue(" /import \"%f\"")]
            IMPORT_STORE,
            [@enum.StringValue(" /store \"%f\"")]
            OPEN_BCD_STORE,
            [@enum.StringValue(" /create {legacy} /d \"%s\"")]
            CREATE_LEGACY_ENTRY,
            [@enum.StringValue(" /copy {ntldr} /d \"%s\"")]
            COPY_LEGACY_ENTRY,
            [@enum.StringValue(" /create /d \"%s\" /application osloader")]
            CREATE_VISTA_ENTRY,
            [@enum.StringValue(" /delete %i /f /cleanup")]
            DELETE_ENTRY,
            [@enum.StringValue("  /deletevalue %i %o")]
            DELETE_OPTION,
            [@enum.StringValue(" /set %i osdevice partition=%v")]
            SET_PARTITION_OS,
            [@enum.StringValue(" /set %i device partition=%v")]
            SET_PARTITION,
            [@enum.StringValue(" /set %i description \"%v\"")]
            SET_DESCRIPTION,
            [@enum.StringValue(" /set %i path \"%f\"")]
            SET_OS_PATH,
            [@enum.StringValue(" /set %i systemroot \"%f\"")]
            SET_OS_ROOT,
            [@enum.StringValue(" /set %i NUMPROC %v")]
            SET_CPU_LIMIT,
            [@enum.StringValue(" /set %i REMOVEMEMORY %v")]
            SET_MEM_LIMIT,
            [@enum.StringValue(" /set %i NX \"%v\"")]
            SET_DEP,
            [@enum.StringValue(" /set %i PAE \"%v\"")]
            SET_PAE,
            [@enum.StringValue(" /set %i SOS \"%v\"")]
            SET_SOS,
            [@enum.StringValue(" /set %i loadoptions DDISABLE_INTEGRITY_CHECKS")]
            SET_INTEGRITY_CHECKS,
            [@enum.StringValue(" /set %i vga \"%v\"")]
            SET_VGA_BOOT,
            [@enum.StringValue(" /set %i quietboot \"%v\"")]
            SET_GUI_BOOT,
            /// <summary>
            /// buildBCDRegistry passes this one unchanged, and its section parsing depends on the
            /// titled, dash-underlined layout this command prints.
            /// </summary>
            [@enum.StringValue(" /enum")]
            LIST_ENTRIES,
            [@enum.StringValue(" /enum ALL")]
            LIST_ENTRIES_ALL,
            [@enum.StringValue(" /default %i")]
            SET_DEFAULT_OS,
            [@enum.StringValue(" /displayorder %l")]
            SET_DISPLAY_ORDER,
            [@enum.StringValue(" /timeout %v")]
            SET_TIMEOUT,
            [@enum.StringValue(" /displayorder %i /addlast")]
            SET_DISPLAY_ORDER_ADD_LAST,
            [@enum.StringValue(" /bootdebug %i %v")]
            BOOT_DEBUG,
            [@enum.StringValue(" /debug %i %v")]
            KERNEL_DEBUG,
        }

        idllfunc.idllfunc idll;
    }
}

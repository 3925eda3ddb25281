/*
 * Main window of the program. The constructor builds the controls, then asks the Dwm helper to
 * draw glass into the window using glassMargins. When that call reports failure, it falls back to
 * ordinary system colors on three controls. The form also holds public helper objects (Dwm,
 * StoreManager, Store) created along with it, plus BcdProcess and BackupPath, which it leaves
 * unset. When the form is disposed, it also disposes its designer component container.
 */
namespace App
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Window message numbers are written in decimal here: 277 equals 0x115, and WmMouseWheel's
        /// 522 equals 0x20A, which matters when comparing them against hexadecimal values.
        /// </summary>
        private const int WmVScroll = 277;
        /// <summary>
        /// Mode0 to Mode3 are the consecutive integer codes 0 to 3; keep them distinct, since
        /// DefaultMode is defined by reference to one of them.
        /// </summary>
        private const int Mode0 = 0;
        private const int Mode1 = 1;
        private const int Mode2 = 2;
        private const int Mode3 = 3;
        private const int WmMouseWheel = 522;
        /// <summary>
        /// DefaultMode is bound to Mode1 by name, not to the literal 1, so renumbering Mode1 moves
        /// the default with it.
        /// </summary>
        private const int DefaultMode = Mode1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel middlePanel;
        private System.Windows.Forms.Panel bootloaderTargetPanel;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WebsiteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SupportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenu;
        private System.Windows.Forms.ToolStripSeparator fileSeparator;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripSeparator editSeparator;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateMenuItem;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Panel actionPanel;
        public System.Windows.Forms.CheckBox EnableLogging;
        public System.Windows.Forms.RichTextBox NotesBox;
        public System.Windows.Forms.RadioButton AllEntriesRadio;
        public System.Windows.Forms.RadioButton CurrentBcdRadio;
        public System.Windows.Forms.RadioButton BiosRadio;
        private System.Windows.Forms.Panel backupPanel;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TextBox backupPathBox;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.TextBox backupTargetBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.RichTextBox backupLogBox;
        private System.Windows.Forms.Panel bootloaderPanel;
        private System.Windows.Forms.RadioButton vistaBootloaderRadio;
        private System.Windows.Forms.Label timeoutLabel;
        private System.Windows.Forms.RadioButton legacyBootloaderRadio;
        private System.Windows.Forms.Label bootOrderLabel;
        private System.Windows.Forms.CheckBox forceBootloaderCheckBox;
        private System.Windows.Forms.Button installBootloaderButton;
        private System.Windows.Forms.Label iconLabel;
        private System.Windows.Forms.PictureBox iconBox;
        private System.Windows.Forms.RadioButton driveRadio;
        private System.Windows.Forms.RadioButton systemVolumeRadio;
        private System.Windows.Forms.RadioButton allVolumesRadio;
        private System.Windows.Forms.ComboBox bootloaderDriveCombo;
        private System.Windows.Forms.Panel advancedPanel;
        private System.Windows.Forms.CheckBox paeCheckBox;
        private System.Windows.Forms.CheckBox depCheckBox;
        private System.Windows.Forms.CheckBox bootDebugCheckBox;
        private System.Windows.Forms.CheckBox debugCheckBox;
        private System.Windows.Forms.CheckBox sosCheckBox;
        private System.Windows.Forms.CheckBox limitMemoryCheck;
        private System.Windows.Forms.CheckBox cpuLimitCheckBox;
        private System.Windows.Forms.CheckBox vgaBootCheckBox;
        private System.Windows.Forms.CheckBox quietBootCheckBox;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label idLabel;
        private System.Windows.Forms.Button advancedApplyButton;
        private System.Windows.Forms.NumericUpDown memoryLimitBox;
        private System.Windows.Forms.NumericUpDown cpuLimitBox;
        private System.Windows.Forms.Panel listPanel;
        private System.Windows.Forms.Label listLabel;
        private System.Windows.Forms.ComboBox entryCombo;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.ListBox OsListBox;
        private System.Windows.Forms.Label commandLabel;
        private System.Windows.Forms.TextBox renameTextBox;
        private System.Windows.Forms.CheckBox renameCheckBox;
        private System.Windows.Forms.CheckBox DefaultCheckBox;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.NumericUpDown limitNumeric;
        private System.Windows.Forms.Label deviceLabel;
        private System.Windows.Forms.Label driverLabel;
        private System.Windows.Forms.ComboBox bootDriveComboBox;
        private System.Windows.Forms.CheckBox bootDriveCheckBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.ComboBox deviceCombo;
        private System.Windows.Forms.Label driveLabel;
        private System.Windows.Forms.ComboBox deviceComboBox;
        private System.Windows.Forms.Label deviceLabel2;
        private System.Windows.Forms.CheckBox advancedCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button backupStartButton;
        private System.Windows.Forms.CheckBox noIntegrityChecksCheckBox;
        private System.Windows.Forms.PictureBox logoBox;
        private System.Windows.Forms.PictureBox bannerBox;
        private System.Windows.Forms.PictureBox shieldBox;
        private System.Windows.Forms.PictureBox warningBox;
        private System.Windows.Forms.PictureBox spinnerBox;
        private System.Windows.Forms.Label footerLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.PictureBox thumbnailBox;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        /// <summary>
        /// Left null by this class, so it has no value until something assigns it after
        /// construction.
        /// </summary>
        public BcdProvider.BcdProvider.processHandle BcdProcess;
        /// <summary>
        /// Public and unset here, so it stays null until it is assigned from outside the
        /// constructor.
        /// </summary>
        public string BackupPath;
        /// <summary>
        /// Default-constructed and passed unchanged to drawGlass. Field initializers run before the
        /// constructor body, so it is ready when that call happens.
        /// </summary>
        private idllfunc.idllfunc.MARGINS glassMargins = new idllfunc.idllfunc.MARGINS();
        /// <summary>
        /// The Base64 text is decoded first and then passed through ExpandEnvironmentVariables, so
        /// any %NAME% tokens in the decoded text become values from the current process
        /// environment; unknown names stay as written.
        /// </summary>
        private string storePath = System.Environment.ExpandEnvironmentVariables(Support.StringHelper.DecodeBase64("JQBTAFkAUwBUAEUATQBEAFIASQBWAEUAJQA="));
        /// <summary>
        /// Built as a field initializer, so the instance already exists when the constructor calls
        /// drawGlass on it.
        /// </summary>
        public idllfunc.idllfunc Dwm = new idllfunc.idllfunc();
        /// <summary>
        /// StoreManager and Store are created with the form and exposed publicly, so every caller
        /// shares these same instances for the form's lifetime.
        /// </summary>
        public BcdProvider.BcdProvider.bcdStoreManager StoreManager = new BcdProvider.BcdProvider.bcdStoreManager();
        public BcdProvider.BcdProvider.BCD_STORE Store = new BcdProvider.BcdProvider.BCD_STORE();

        public MainForm()
        {
            // The fallback branch below uses topPanel, middlePanel and HelpMenuItem, which are set
            // during InitializeComponent, so this call must come before it.
            InitializeComponent();
            // Reading this.Handle forces the native window to be created if it does not exist yet,
            // so drawGlass receives a real window handle. A false return means glass could not be
            // drawn.
            if (!Dwm.drawGlass(this.Handle, glassMargins))
            {
                // On failure, the three controls are set to SystemColors.Control so they match an
                // ordinary window background instead of keeping their designer colors.
                topPanel.BackColor = System.Drawing.SystemColors.Control;
                middlePanel.BackColor = System.Drawing.SystemColors.Control;
                HelpMenuItem.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The check is needed because components can be null when nothing was registered in
            // it. Managed parts are released only when disposing is true, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, whatever disposing is, so the base Form can release its own
            // window handle and child controls.
            base.Dispose(disposing);
        }
    }
}

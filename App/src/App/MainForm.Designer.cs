namespace App
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.middlePanel = new System.Windows.Forms.Panel();
            this.listPanel = new System.Windows.Forms.Panel();
            this.OsListBox = new System.Windows.Forms.ListBox();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.renameTextBox = new System.Windows.Forms.TextBox();
            this.renameCheckBox = new System.Windows.Forms.CheckBox();
            this.bootDriveComboBox = new System.Windows.Forms.ComboBox();
            this.bootDriveCheckBox = new System.Windows.Forms.CheckBox();
            this.DefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.advancedCheckBox = new System.Windows.Forms.CheckBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.driveLabel = new System.Windows.Forms.Label();
            this.deviceComboBox = new System.Windows.Forms.ComboBox();
            this.deviceLabel2 = new System.Windows.Forms.Label();
            this.deviceCombo = new System.Windows.Forms.ComboBox();
            this.actionPanel = new System.Windows.Forms.Panel();
            this.refreshButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.backupPanel = new System.Windows.Forms.Panel();
            this.bootloaderPanel = new System.Windows.Forms.Panel();
            this.vistaBootloaderRadio = new System.Windows.Forms.RadioButton();
            this.legacyBootloaderRadio = new System.Windows.Forms.RadioButton();
            this.installBootloaderButton = new System.Windows.Forms.Button();
            this.bootloaderTargetPanel = new System.Windows.Forms.Panel();
            this.allVolumesRadio = new System.Windows.Forms.RadioButton();
            this.systemVolumeRadio = new System.Windows.Forms.RadioButton();
            this.driveRadio = new System.Windows.Forms.RadioButton();
            this.bootloaderDriveCombo = new System.Windows.Forms.ComboBox();
            this.forceBootloaderCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedPanel = new System.Windows.Forms.Panel();
            this.entryCombo = new System.Windows.Forms.ComboBox();
            this.vgaBootCheckBox = new System.Windows.Forms.CheckBox();
            this.quietBootCheckBox = new System.Windows.Forms.CheckBox();
            this.bootDebugCheckBox = new System.Windows.Forms.CheckBox();
            this.debugCheckBox = new System.Windows.Forms.CheckBox();
            this.sosCheckBox = new System.Windows.Forms.CheckBox();
            this.noIntegrityChecksCheckBox = new System.Windows.Forms.CheckBox();
            this.depCheckBox = new System.Windows.Forms.CheckBox();
            this.paeCheckBox = new System.Windows.Forms.CheckBox();
            this.cpuLimitCheckBox = new System.Windows.Forms.CheckBox();
            this.cpuLimitBox = new System.Windows.Forms.NumericUpDown();
            this.limitMemoryCheck = new System.Windows.Forms.CheckBox();
            this.memoryLimitBox = new System.Windows.Forms.NumericUpDown();
            this.advancedApplyButton = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            this.actionPanel.SuspendLayout();
            this.bootloaderPanel.SuspendLayout();
            this.bootloaderTargetPanel.SuspendLayout();
            this.advancedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpuLimitBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoryLimitBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(780, 24);
            this.menuStrip.Items.Add(this.HelpMenuItem);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.Name = "HelpMenuItem";
            this.HelpMenuItem.Text = "Help";
            this.HelpMenuItem.DropDownItems.Add(this.contentsMenuItem);
            this.HelpMenuItem.DropDownItems.Add(this.aboutMenuItem);
            this.HelpMenuItem.DropDownItems.Add(this.updateMenuItem);
            // 
            // contentsMenuItem
            // 
            this.contentsMenuItem.Name = "contentsMenuItem";
            this.contentsMenuItem.Text = "Contents";
            this.contentsMenuItem.Click += new System.EventHandler(this.ShowContextHelp);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "About";
            this.aboutMenuItem.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // updateMenuItem
            // 
            this.updateMenuItem.Name = "updateMenuItem";
            this.updateMenuItem.Text = "Check for updates";
            this.updateMenuItem.Click += new System.EventHandler(this.OnUpdateClick);
            // 
            // topPanel
            // 
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(780, 28);
            this.topPanel.Controls.Add(this.statusLabel);
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabel.Name = "statusLabel";
            // 
            // middlePanel
            // 
            this.middlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.middlePanel.Name = "middlePanel";
            this.middlePanel.Controls.Add(this.listPanel);
            this.middlePanel.Controls.Add(this.actionPanel);
            this.middlePanel.Controls.Add(this.backupPanel);
            this.middlePanel.Controls.Add(this.bootloaderPanel);
            this.middlePanel.Controls.Add(this.advancedPanel);
            // 
            // listPanel
            // 
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Name = "listPanel";
            this.listPanel.Controls.Add(this.OsListBox);
            this.listPanel.Controls.Add(this.moveUpButton);
            this.listPanel.Controls.Add(this.moveDownButton);
            this.listPanel.Controls.Add(this.renameTextBox);
            this.listPanel.Controls.Add(this.renameCheckBox);
            this.listPanel.Controls.Add(this.bootDriveComboBox);
            this.listPanel.Controls.Add(this.bootDriveCheckBox);
            this.listPanel.Controls.Add(this.DefaultCheckBox);
            this.listPanel.Controls.Add(this.timeoutLabel);
            this.listPanel.Controls.Add(this.advancedCheckBox);
            this.listPanel.Controls.Add(this.descriptionLabel);
            this.listPanel.Controls.Add(this.descriptionTextBox);
            this.listPanel.Controls.Add(this.driveLabel);
            this.listPanel.Controls.Add(this.deviceComboBox);
            this.listPanel.Controls.Add(this.deviceLabel2);
            this.listPanel.Controls.Add(this.deviceCombo);
            // 
            // OsListBox
            // 
            this.OsListBox.Location = new System.Drawing.Point(10, 10);
            this.OsListBox.Name = "OsListBox";
            this.OsListBox.Size = new System.Drawing.Size(300, 186);
            this.OsListBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionCleared);
            this.OsListBox.MouseEnter += new System.EventHandler(this.ShowListHelp);
            this.OsListBox.MouseLeave += new System.EventHandler(this.ClearListHelp);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(320, 10);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(100, 25);
            this.moveUpButton.Text = "Move up";
            this.moveUpButton.Click += new System.EventHandler(this.OnMoveUpClick);
            this.moveUpButton.MouseEnter += new System.EventHandler(this.ShowMoveUpHelp);
            this.moveUpButton.MouseLeave += new System.EventHandler(this.ClearMoveUpHelp);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(320, 40);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(100, 25);
            this.moveDownButton.Text = "Move down";
            this.moveDownButton.Click += new System.EventHandler(this.OnMoveDownClick);
            this.moveDownButton.MouseEnter += new System.EventHandler(this.ShowMoveDownHelp);
            this.moveDownButton.MouseLeave += new System.EventHandler(this.ClearMoveDownHelp);
            // 
            // renameTextBox
            // 
            this.renameTextBox.Location = new System.Drawing.Point(320, 80);
            this.renameTextBox.Name = "renameTextBox";
            this.renameTextBox.Size = new System.Drawing.Size(200, 23);
            this.renameTextBox.TextChanged += new System.EventHandler(this.OnEntryTextChanged);
            this.renameTextBox.MouseEnter += new System.EventHandler(this.ShowRenameHelp);
            this.renameTextBox.MouseLeave += new System.EventHandler(this.ClearRenameHelp);
            // 
            // renameCheckBox
            // 
            this.renameCheckBox.AutoSize = true;
            this.renameCheckBox.Location = new System.Drawing.Point(530, 80);
            this.renameCheckBox.Name = "renameCheckBox";
            this.renameCheckBox.Text = "Rename";
            // 
            // bootDriveComboBox
            // 
            this.bootDriveComboBox.Location = new System.Drawing.Point(320, 110);
            this.bootDriveComboBox.Name = "bootDriveComboBox";
            this.bootDriveComboBox.Size = new System.Drawing.Size(200, 23);
            this.bootDriveComboBox.TextChanged += new System.EventHandler(this.OnDeviceSelectionChanged);
            this.bootDriveComboBox.MouseEnter += new System.EventHandler(this.ShowBootDriveHelp);
            this.bootDriveComboBox.MouseLeave += new System.EventHandler(this.ClearBootDriveHelp);
            // 
            // bootDriveCheckBox
            // 
            this.bootDriveCheckBox.AutoSize = true;
            this.bootDriveCheckBox.Location = new System.Drawing.Point(530, 110);
            this.bootDriveCheckBox.Name = "bootDriveCheckBox";
            this.bootDriveCheckBox.Text = "Change boot drive";
            // 
            // DefaultCheckBox
            // 
            this.DefaultCheckBox.AutoSize = true;
            this.DefaultCheckBox.Location = new System.Drawing.Point(320, 140);
            this.DefaultCheckBox.Name = "DefaultCheckBox";
            this.DefaultCheckBox.Text = "Default entry";
            this.DefaultCheckBox.MouseEnter += new System.EventHandler(this.ShowSetDefaultHelp);
            this.DefaultCheckBox.MouseLeave += new System.EventHandler(this.ClearSetDefaultHelp);
            // 
            // timeoutLabel
            // 
            this.timeoutLabel.AutoSize = true;
            this.timeoutLabel.Location = new System.Drawing.Point(320, 170);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Text = "Timeout";
            this.timeoutLabel.MouseEnter += new System.EventHandler(this.ShowTimeoutHelp);
            this.timeoutLabel.MouseLeave += new System.EventHandler(this.ClearTimeoutHelp);
            // 
            // advancedCheckBox
            // 
            this.advancedCheckBox.AutoSize = true;
            this.advancedCheckBox.Location = new System.Drawing.Point(10, 202);
            this.advancedCheckBox.Name = "advancedCheckBox";
            this.advancedCheckBox.Text = "More options";
            this.advancedCheckBox.CheckedChanged += new System.EventHandler(this.OnAdvancedOptionsToggled);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Visible = false;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(10, 232);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Visible = false;
            this.descriptionTextBox.Location = new System.Drawing.Point(100, 229);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(200, 23);
            // 
            // driveLabel
            // 
            this.driveLabel.Visible = false;
            this.driveLabel.AutoSize = true;
            this.driveLabel.Location = new System.Drawing.Point(320, 232);
            this.driveLabel.Name = "driveLabel";
            this.driveLabel.Text = "Drive";
            // 
            // deviceComboBox
            // 
            this.deviceComboBox.Visible = false;
            this.deviceComboBox.Location = new System.Drawing.Point(370, 229);
            this.deviceComboBox.Name = "deviceComboBox";
            this.deviceComboBox.Size = new System.Drawing.Size(80, 23);
            // 
            // deviceLabel2
            // 
            this.deviceLabel2.Visible = false;
            this.deviceLabel2.AutoSize = true;
            this.deviceLabel2.Location = new System.Drawing.Point(460, 232);
            this.deviceLabel2.Name = "deviceLabel2";
            this.deviceLabel2.Text = "Device";
            // 
            // deviceCombo
            // 
            this.deviceCombo.Visible = false;
            this.deviceCombo.Location = new System.Drawing.Point(520, 229);
            this.deviceCombo.Name = "deviceCombo";
            this.deviceCombo.Size = new System.Drawing.Size(120, 23);
            // 
            // actionPanel
            // 
            this.actionPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.actionPanel.Name = "actionPanel";
            this.actionPanel.Size = new System.Drawing.Size(120, 0);
            this.actionPanel.Controls.Add(this.refreshButton);
            this.actionPanel.Controls.Add(this.addButton);
            this.actionPanel.Controls.Add(this.deleteButton);
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(10, 10);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(100, 25);
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(this.RunRefresh);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(10, 40);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(100, 25);
            this.addButton.Text = "Add";
            this.addButton.MouseEnter += new System.EventHandler(this.ShowAddHelp);
            this.addButton.MouseLeave += new System.EventHandler(this.ClearAddHelp);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(10, 70);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(100, 25);
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
            this.deleteButton.MouseEnter += new System.EventHandler(this.ShowDeleteHelp);
            this.deleteButton.MouseLeave += new System.EventHandler(this.ClearDeleteHelp);
            // 
            // backupPanel
            // 
            this.backupPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.backupPanel.Name = "backupPanel";
            this.backupPanel.Size = new System.Drawing.Size(0, 4);
            // 
            // bootloaderPanel
            // 
            this.bootloaderPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bootloaderPanel.Name = "bootloaderPanel";
            this.bootloaderPanel.Size = new System.Drawing.Size(0, 110);
            this.bootloaderPanel.Controls.Add(this.vistaBootloaderRadio);
            this.bootloaderPanel.Controls.Add(this.legacyBootloaderRadio);
            this.bootloaderPanel.Controls.Add(this.bootloaderTargetPanel);
            this.bootloaderPanel.Controls.Add(this.installBootloaderButton);
            // 
            // vistaBootloaderRadio
            // 
            this.vistaBootloaderRadio.AutoSize = true;
            this.vistaBootloaderRadio.Location = new System.Drawing.Point(10, 8);
            this.vistaBootloaderRadio.Name = "vistaBootloaderRadio";
            this.vistaBootloaderRadio.Text = "Boot code for bootmgr (/nt60)";
            this.vistaBootloaderRadio.MouseEnter += new System.EventHandler(this.ShowSystemBootloaderHelp);
            this.vistaBootloaderRadio.MouseLeave += new System.EventHandler(this.OnSystemHelpLeave);
            // 
            // legacyBootloaderRadio
            // 
            this.legacyBootloaderRadio.AutoSize = true;
            this.legacyBootloaderRadio.Location = new System.Drawing.Point(10, 33);
            this.legacyBootloaderRadio.Name = "legacyBootloaderRadio";
            this.legacyBootloaderRadio.Text = "Boot code for ntldr (/nt52)";
            this.legacyBootloaderRadio.MouseEnter += new System.EventHandler(this.ShowLegacyBootloaderHelp);
            this.legacyBootloaderRadio.MouseLeave += new System.EventHandler(this.OnLegacyHelpLeave);
            // 
            // installBootloaderButton
            // 
            this.installBootloaderButton.Location = new System.Drawing.Point(10, 70);
            this.installBootloaderButton.Name = "installBootloaderButton";
            this.installBootloaderButton.Size = new System.Drawing.Size(160, 25);
            this.installBootloaderButton.Text = "Install boot code";
            this.installBootloaderButton.Click += new System.EventHandler(this.ApplyBootChange);
            this.installBootloaderButton.MouseEnter += new System.EventHandler(this.ShowOptionsHelp);
            this.installBootloaderButton.MouseLeave += new System.EventHandler(this.OnOptionsHelpLeave);
            // 
            // bootloaderTargetPanel
            // 
            this.bootloaderTargetPanel.Location = new System.Drawing.Point(260, 4);
            this.bootloaderTargetPanel.Name = "bootloaderTargetPanel";
            this.bootloaderTargetPanel.Size = new System.Drawing.Size(400, 100);
            this.bootloaderTargetPanel.Controls.Add(this.allVolumesRadio);
            this.bootloaderTargetPanel.Controls.Add(this.systemVolumeRadio);
            this.bootloaderTargetPanel.Controls.Add(this.driveRadio);
            this.bootloaderTargetPanel.Controls.Add(this.bootloaderDriveCombo);
            this.bootloaderTargetPanel.Controls.Add(this.forceBootloaderCheckBox);
            // 
            // allVolumesRadio
            // 
            this.allVolumesRadio.AutoSize = true;
            this.allVolumesRadio.Location = new System.Drawing.Point(0, 4);
            this.allVolumesRadio.Name = "allVolumesRadio";
            this.allVolumesRadio.Text = "All volumes";
            // 
            // systemVolumeRadio
            // 
            this.systemVolumeRadio.AutoSize = true;
            this.systemVolumeRadio.Location = new System.Drawing.Point(0, 29);
            this.systemVolumeRadio.Name = "systemVolumeRadio";
            this.systemVolumeRadio.Text = "System volume";
            // 
            // driveRadio
            // 
            this.driveRadio.AutoSize = true;
            this.driveRadio.Location = new System.Drawing.Point(0, 54);
            this.driveRadio.Name = "driveRadio";
            this.driveRadio.Text = "Drive";
            // 
            // bootloaderDriveCombo
            // 
            this.bootloaderDriveCombo.Location = new System.Drawing.Point(100, 52);
            this.bootloaderDriveCombo.Name = "bootloaderDriveCombo";
            this.bootloaderDriveCombo.Size = new System.Drawing.Size(80, 23);
            // 
            // forceBootloaderCheckBox
            // 
            this.forceBootloaderCheckBox.AutoSize = true;
            this.forceBootloaderCheckBox.Location = new System.Drawing.Point(220, 4);
            this.forceBootloaderCheckBox.Name = "forceBootloaderCheckBox";
            this.forceBootloaderCheckBox.Text = "Force";
            // 
            // advancedPanel
            // 
            this.advancedPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(0, 150);
            this.advancedPanel.Controls.Add(this.entryCombo);
            this.advancedPanel.Controls.Add(this.vgaBootCheckBox);
            this.advancedPanel.Controls.Add(this.quietBootCheckBox);
            this.advancedPanel.Controls.Add(this.bootDebugCheckBox);
            this.advancedPanel.Controls.Add(this.debugCheckBox);
            this.advancedPanel.Controls.Add(this.sosCheckBox);
            this.advancedPanel.Controls.Add(this.noIntegrityChecksCheckBox);
            this.advancedPanel.Controls.Add(this.depCheckBox);
            this.advancedPanel.Controls.Add(this.paeCheckBox);
            this.advancedPanel.Controls.Add(this.cpuLimitCheckBox);
            this.advancedPanel.Controls.Add(this.cpuLimitBox);
            this.advancedPanel.Controls.Add(this.limitMemoryCheck);
            this.advancedPanel.Controls.Add(this.memoryLimitBox);
            this.advancedPanel.Controls.Add(this.advancedApplyButton);
            // 
            // entryCombo
            // 
            this.entryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.entryCombo.Location = new System.Drawing.Point(10, 8);
            this.entryCombo.Name = "entryCombo";
            this.entryCombo.Size = new System.Drawing.Size(300, 23);
            this.entryCombo.MouseEnter += new System.EventHandler(this.ShowEntryComboHelp);
            this.entryCombo.MouseLeave += new System.EventHandler(this.ClearEntryComboHelp);
            // 
            // vgaBootCheckBox
            // 
            this.vgaBootCheckBox.AutoSize = true;
            this.vgaBootCheckBox.Location = new System.Drawing.Point(10, 40);
            this.vgaBootCheckBox.Name = "vgaBootCheckBox";
            this.vgaBootCheckBox.Text = "VGA mode";
            // 
            // quietBootCheckBox
            // 
            this.quietBootCheckBox.AutoSize = true;
            this.quietBootCheckBox.Location = new System.Drawing.Point(10, 64);
            this.quietBootCheckBox.Name = "quietBootCheckBox";
            this.quietBootCheckBox.Text = "Quiet boot";
            // 
            // bootDebugCheckBox
            // 
            this.bootDebugCheckBox.AutoSize = true;
            this.bootDebugCheckBox.Location = new System.Drawing.Point(10, 88);
            this.bootDebugCheckBox.Name = "bootDebugCheckBox";
            this.bootDebugCheckBox.Text = "Boot debugging";
            // 
            // debugCheckBox
            // 
            this.debugCheckBox.AutoSize = true;
            this.debugCheckBox.Location = new System.Drawing.Point(10, 112);
            this.debugCheckBox.Name = "debugCheckBox";
            this.debugCheckBox.Text = "Kernel debugging";
            // 
            // sosCheckBox
            // 
            this.sosCheckBox.AutoSize = true;
            this.sosCheckBox.Location = new System.Drawing.Point(200, 40);
            this.sosCheckBox.Name = "sosCheckBox";
            this.sosCheckBox.Text = "Show drivers (SOS)";
            // 
            // noIntegrityChecksCheckBox
            // 
            this.noIntegrityChecksCheckBox.AutoSize = true;
            this.noIntegrityChecksCheckBox.Location = new System.Drawing.Point(200, 64);
            this.noIntegrityChecksCheckBox.Name = "noIntegrityChecksCheckBox";
            this.noIntegrityChecksCheckBox.Text = "No integrity checks";
            // 
            // depCheckBox
            // 
            this.depCheckBox.AutoSize = true;
            this.depCheckBox.Location = new System.Drawing.Point(200, 88);
            this.depCheckBox.Name = "depCheckBox";
            this.depCheckBox.Text = "DEP opt-in";
            // 
            // paeCheckBox
            // 
            this.paeCheckBox.AutoSize = true;
            this.paeCheckBox.Location = new System.Drawing.Point(200, 112);
            this.paeCheckBox.Name = "paeCheckBox";
            this.paeCheckBox.Text = "Force PAE";
            // 
            // cpuLimitCheckBox
            // 
            this.cpuLimitCheckBox.AutoSize = true;
            this.cpuLimitCheckBox.Location = new System.Drawing.Point(400, 40);
            this.cpuLimitCheckBox.Name = "cpuLimitCheckBox";
            this.cpuLimitCheckBox.Text = "Processors";
            // 
            // cpuLimitBox
            // 
            this.cpuLimitBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.cpuLimitBox.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.cpuLimitBox.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.cpuLimitBox.Location = new System.Drawing.Point(560, 38);
            this.cpuLimitBox.Name = "cpuLimitBox";
            this.cpuLimitBox.Size = new System.Drawing.Size(70, 23);
            // 
            // limitMemoryCheck
            // 
            this.limitMemoryCheck.AutoSize = true;
            this.limitMemoryCheck.Location = new System.Drawing.Point(400, 70);
            this.limitMemoryCheck.Name = "limitMemoryCheck";
            this.limitMemoryCheck.Text = "Remove memory (MB)";
            // 
            // memoryLimitBox
            // 
            this.memoryLimitBox.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.memoryLimitBox.Location = new System.Drawing.Point(560, 68);
            this.memoryLimitBox.Name = "memoryLimitBox";
            this.memoryLimitBox.Size = new System.Drawing.Size(70, 23);
            // 
            // advancedApplyButton
            // 
            this.advancedApplyButton.Location = new System.Drawing.Point(560, 110);
            this.advancedApplyButton.Name = "advancedApplyButton";
            this.advancedApplyButton.Size = new System.Drawing.Size(100, 25);
            this.advancedApplyButton.Text = "Apply";
            this.advancedApplyButton.Click += new System.EventHandler(this.ApplyChangesClick);
            this.advancedApplyButton.MouseEnter += new System.EventHandler(this.ShowApplyHelp);
            this.advancedApplyButton.MouseLeave += new System.EventHandler(this.ClearApplyHelp);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(780, 600);
            this.Controls.Add(this.middlePanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "Boot Configuration Editor";
            this.Load += new System.EventHandler(this.RunRefresh);
            ((System.ComponentModel.ISupportInitialize)(this.cpuLimitBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoryLimitBox)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            this.listPanel.PerformLayout();
            this.actionPanel.ResumeLayout(false);
            this.bootloaderPanel.ResumeLayout(false);
            this.bootloaderPanel.PerformLayout();
            this.bootloaderTargetPanel.ResumeLayout(false);
            this.bootloaderTargetPanel.PerformLayout();
            this.advancedPanel.ResumeLayout(false);
            this.advancedPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

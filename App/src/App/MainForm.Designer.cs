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
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.middlePanel = new System.Windows.Forms.Panel();
            this.listPanel = new System.Windows.Forms.Panel();
            this.OsListBox = new System.Windows.Forms.ListBox();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.DescriptionTextBox = new System.Windows.Forms.TextBox();
            this.autoSaveCheck = new System.Windows.Forms.CheckBox();
            this.DeviceComboBox = new System.Windows.Forms.ComboBox();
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
            this.bootloaderRadioFirst = new System.Windows.Forms.RadioButton();
            this.bootloaderRadioSecond = new System.Windows.Forms.RadioButton();
            this.resetButton = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.ImageRadio = new System.Windows.Forms.RadioButton();
            this.GuestRadio = new System.Windows.Forms.RadioButton();
            this.HostRadio = new System.Windows.Forms.RadioButton();
            this.bootOrderCombo = new System.Windows.Forms.ComboBox();
            this.bootloaderCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedPanel = new System.Windows.Forms.Panel();
            this.entryCombo = new System.Windows.Forms.ComboBox();
            this.hypervisorCheck = new System.Windows.Forms.CheckBox();
            this.quietBootCheckBox = new System.Windows.Forms.CheckBox();
            this.bootDebugCheckBox = new System.Windows.Forms.CheckBox();
            this.debugCheckBox = new System.Windows.Forms.CheckBox();
            this.nxCheck = new System.Windows.Forms.CheckBox();
            this.hideCheck = new System.Windows.Forms.CheckBox();
            this.debugCheck = new System.Windows.Forms.CheckBox();
            this.paeCheckBox = new System.Windows.Forms.CheckBox();
            this.bootMenuCheck = new System.Windows.Forms.CheckBox();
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
            this.bottomPanel.SuspendLayout();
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
            this.HelpMenuItem.DropDownItems.Add(this.helpMenu);
            this.HelpMenuItem.DropDownItems.Add(this.aboutMenuItem);
            this.HelpMenuItem.DropDownItems.Add(this.updateMenuItem);
            // 
            // helpMenu
            // 
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "Contents";
            this.helpMenu.Click += new System.EventHandler(this.ShowContextHelp);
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
            this.listPanel.Controls.Add(this.DescriptionTextBox);
            this.listPanel.Controls.Add(this.autoSaveCheck);
            this.listPanel.Controls.Add(this.DeviceComboBox);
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
            this.OsListBox.MouseEnter += new System.EventHandler(this.OnListHelpClick);
            this.OsListBox.MouseLeave += new System.EventHandler(this.OnClearStatusClick);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(320, 10);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(100, 25);
            this.moveUpButton.Text = "Move up";
            this.moveUpButton.Click += new System.EventHandler(this.OnMoveUpClick);
            this.moveUpButton.MouseEnter += new System.EventHandler(this.OnMoveUpHelpClick);
            this.moveUpButton.MouseLeave += new System.EventHandler(this.OnMoveUpCleared);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(320, 40);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(100, 25);
            this.moveDownButton.Text = "Move down";
            this.moveDownButton.Click += new System.EventHandler(this.OnMoveDownClick);
            this.moveDownButton.MouseEnter += new System.EventHandler(this.OnMoveDownHelpClick);
            this.moveDownButton.MouseLeave += new System.EventHandler(this.OnMoveDownCleared);
            // 
            // DescriptionTextBox
            // 
            this.DescriptionTextBox.Location = new System.Drawing.Point(320, 80);
            this.DescriptionTextBox.Name = "DescriptionTextBox";
            this.DescriptionTextBox.Size = new System.Drawing.Size(200, 23);
            this.DescriptionTextBox.TextChanged += new System.EventHandler(this.OnEntryTextChanged);
            this.DescriptionTextBox.MouseEnter += new System.EventHandler(this.OnRenameHelpClick);
            this.DescriptionTextBox.MouseLeave += new System.EventHandler(this.OnRenameCleared);
            // 
            // autoSaveCheck
            // 
            this.autoSaveCheck.AutoSize = true;
            this.autoSaveCheck.Location = new System.Drawing.Point(530, 80);
            this.autoSaveCheck.Name = "autoSaveCheck";
            this.autoSaveCheck.Text = "Rename";
            // 
            // DeviceComboBox
            // 
            this.DeviceComboBox.Location = new System.Drawing.Point(320, 110);
            this.DeviceComboBox.Name = "DeviceComboBox";
            this.DeviceComboBox.Size = new System.Drawing.Size(200, 23);
            this.DeviceComboBox.TextChanged += new System.EventHandler(this.OnDeviceSelectionChanged);
            this.DeviceComboBox.MouseEnter += new System.EventHandler(this.OnBootDriveHelpClick);
            this.DeviceComboBox.MouseLeave += new System.EventHandler(this.OnBootDriveCleared);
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
            this.DefaultCheckBox.MouseEnter += new System.EventHandler(this.OnSetDefaultClick);
            this.DefaultCheckBox.MouseLeave += new System.EventHandler(this.OnSetDefaultCleared);
            // 
            // timeoutLabel
            // 
            this.timeoutLabel.AutoSize = true;
            this.timeoutLabel.Location = new System.Drawing.Point(320, 170);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Text = "Timeout";
            this.timeoutLabel.MouseEnter += new System.EventHandler(this.ShowSecondNotice);
            this.timeoutLabel.MouseLeave += new System.EventHandler(this.ClearSecondNotice);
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
            this.addButton.MouseEnter += new System.EventHandler(this.OnAddHelpClick);
            this.addButton.MouseLeave += new System.EventHandler(this.OnAddCleared);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(10, 70);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(100, 25);
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
            this.deleteButton.MouseEnter += new System.EventHandler(this.OnDeleteHelpClick);
            this.deleteButton.MouseLeave += new System.EventHandler(this.OnDeleteCleared);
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
            this.bootloaderPanel.Controls.Add(this.bootloaderRadioFirst);
            this.bootloaderPanel.Controls.Add(this.bootloaderRadioSecond);
            this.bootloaderPanel.Controls.Add(this.bottomPanel);
            this.bootloaderPanel.Controls.Add(this.resetButton);
            // 
            // bootloaderRadioFirst
            // 
            this.bootloaderRadioFirst.AutoSize = true;
            this.bootloaderRadioFirst.Location = new System.Drawing.Point(10, 8);
            this.bootloaderRadioFirst.Name = "bootloaderRadioFirst";
            this.bootloaderRadioFirst.Text = "Boot code for bootmgr (/nt60)";
            this.bootloaderRadioFirst.MouseEnter += new System.EventHandler(this.ShowSystemBootloaderHelp);
            this.bootloaderRadioFirst.MouseLeave += new System.EventHandler(this.OnSystemHelpLeave);
            // 
            // bootloaderRadioSecond
            // 
            this.bootloaderRadioSecond.AutoSize = true;
            this.bootloaderRadioSecond.Location = new System.Drawing.Point(10, 33);
            this.bootloaderRadioSecond.Name = "bootloaderRadioSecond";
            this.bootloaderRadioSecond.Text = "Boot code for ntldr (/nt52)";
            this.bootloaderRadioSecond.MouseEnter += new System.EventHandler(this.ShowLegacyBootloaderHelp);
            this.bootloaderRadioSecond.MouseLeave += new System.EventHandler(this.OnLegacyHelpLeave);
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(10, 70);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(160, 25);
            this.resetButton.Text = "Install boot code";
            this.resetButton.Click += new System.EventHandler(this.ApplyBootChange);
            this.resetButton.MouseEnter += new System.EventHandler(this.ShowOptionsHelp);
            this.resetButton.MouseLeave += new System.EventHandler(this.OnOptionsHelpLeave);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(260, 4);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(400, 100);
            this.bottomPanel.Controls.Add(this.ImageRadio);
            this.bottomPanel.Controls.Add(this.GuestRadio);
            this.bottomPanel.Controls.Add(this.HostRadio);
            this.bottomPanel.Controls.Add(this.bootOrderCombo);
            this.bottomPanel.Controls.Add(this.bootloaderCheckBox);
            // 
            // ImageRadio
            // 
            this.ImageRadio.AutoSize = true;
            this.ImageRadio.Location = new System.Drawing.Point(0, 4);
            this.ImageRadio.Name = "ImageRadio";
            this.ImageRadio.Text = "All volumes";
            // 
            // GuestRadio
            // 
            this.GuestRadio.AutoSize = true;
            this.GuestRadio.Location = new System.Drawing.Point(0, 29);
            this.GuestRadio.Name = "GuestRadio";
            this.GuestRadio.Text = "System volume";
            // 
            // HostRadio
            // 
            this.HostRadio.AutoSize = true;
            this.HostRadio.Location = new System.Drawing.Point(0, 54);
            this.HostRadio.Name = "HostRadio";
            this.HostRadio.Text = "Drive";
            // 
            // bootOrderCombo
            // 
            this.bootOrderCombo.Location = new System.Drawing.Point(100, 52);
            this.bootOrderCombo.Name = "bootOrderCombo";
            this.bootOrderCombo.Size = new System.Drawing.Size(80, 23);
            // 
            // bootloaderCheckBox
            // 
            this.bootloaderCheckBox.AutoSize = true;
            this.bootloaderCheckBox.Location = new System.Drawing.Point(220, 4);
            this.bootloaderCheckBox.Name = "bootloaderCheckBox";
            this.bootloaderCheckBox.Text = "Force";
            // 
            // advancedPanel
            // 
            this.advancedPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(0, 150);
            this.advancedPanel.Controls.Add(this.entryCombo);
            this.advancedPanel.Controls.Add(this.hypervisorCheck);
            this.advancedPanel.Controls.Add(this.quietBootCheckBox);
            this.advancedPanel.Controls.Add(this.bootDebugCheckBox);
            this.advancedPanel.Controls.Add(this.debugCheckBox);
            this.advancedPanel.Controls.Add(this.nxCheck);
            this.advancedPanel.Controls.Add(this.hideCheck);
            this.advancedPanel.Controls.Add(this.debugCheck);
            this.advancedPanel.Controls.Add(this.paeCheckBox);
            this.advancedPanel.Controls.Add(this.bootMenuCheck);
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
            this.entryCombo.MouseEnter += new System.EventHandler(this.ShowThirdNotice);
            this.entryCombo.MouseLeave += new System.EventHandler(this.ClearThirdNotice);
            // 
            // hypervisorCheck
            // 
            this.hypervisorCheck.AutoSize = true;
            this.hypervisorCheck.Location = new System.Drawing.Point(10, 40);
            this.hypervisorCheck.Name = "hypervisorCheck";
            this.hypervisorCheck.Text = "VGA mode";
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
            // nxCheck
            // 
            this.nxCheck.AutoSize = true;
            this.nxCheck.Location = new System.Drawing.Point(200, 40);
            this.nxCheck.Name = "nxCheck";
            this.nxCheck.Text = "Show drivers (SOS)";
            // 
            // hideCheck
            // 
            this.hideCheck.AutoSize = true;
            this.hideCheck.Location = new System.Drawing.Point(200, 64);
            this.hideCheck.Name = "hideCheck";
            this.hideCheck.Text = "No integrity checks";
            // 
            // debugCheck
            // 
            this.debugCheck.AutoSize = true;
            this.debugCheck.Location = new System.Drawing.Point(200, 88);
            this.debugCheck.Name = "debugCheck";
            this.debugCheck.Text = "DEP opt-in";
            // 
            // paeCheckBox
            // 
            this.paeCheckBox.AutoSize = true;
            this.paeCheckBox.Location = new System.Drawing.Point(200, 112);
            this.paeCheckBox.Name = "paeCheckBox";
            this.paeCheckBox.Text = "Force PAE";
            // 
            // bootMenuCheck
            // 
            this.bootMenuCheck.AutoSize = true;
            this.bootMenuCheck.Location = new System.Drawing.Point(400, 40);
            this.bootMenuCheck.Name = "bootMenuCheck";
            this.bootMenuCheck.Text = "Processors";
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
            this.advancedApplyButton.MouseEnter += new System.EventHandler(this.ShowFirstNotice);
            this.advancedApplyButton.MouseLeave += new System.EventHandler(this.ClearFirstNotice);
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
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.advancedPanel.ResumeLayout(false);
            this.advancedPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

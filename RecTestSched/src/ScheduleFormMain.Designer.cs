namespace RecTestSched
{
    partial class ScheduleForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleForm));
            this.notifyIconRec = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.DriverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSchedule = new System.Windows.Forms.TabPage();
            this.dataGridViewSchedule = new System.Windows.Forms.DataGridView();
            this.ColumnUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRecChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescript = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripSchedule = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSchUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSchDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSchNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.dataGridViewChannel = new System.Windows.Forms.DataGridView();
            this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnChName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTuning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRemoconID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnChannelID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageDriver = new System.Windows.Forms.TabPage();
            this.comboBoxPriority = new System.Windows.Forms.ComboBox();
            this.labelRecPath = new System.Windows.Forms.Label();
            this.buttonRecPath = new System.Windows.Forms.Button();
            this.textBoxRecPath = new System.Windows.Forms.TextBox();
            this.dataGridViewDriver = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDriver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnArgument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnProcess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAhead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDriver = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDrvUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDrvDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDrvAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageOptions = new System.Windows.Forms.TabPage();
            this.groupBoxEPG = new System.Windows.Forms.GroupBox();
            this.checkBoxEPGHttp = new System.Windows.Forms.CheckBox();
            this.checkBoxEPGTime = new System.Windows.Forms.CheckBox();
            this.checkBoxEPG = new System.Windows.Forms.CheckBox();
            this.numericUpDownRecInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBoxShiftTime = new System.Windows.Forms.CheckBox();
            this.checkBoxRec = new System.Windows.Forms.CheckBox();
            this.groupBoxAddTime = new System.Windows.Forms.GroupBox();
            this.numericUpDownAddStart = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAddEnd = new System.Windows.Forms.NumericUpDown();
            this.labelAddLength = new System.Windows.Forms.Label();
            this.labelAddStart = new System.Windows.Forms.Label();
            this.checkBoxTimeAdd = new System.Windows.Forms.CheckBox();
            this.groupBoxRecMove = new System.Windows.Forms.GroupBox();
            this.textBoxRecMove = new System.Windows.Forms.TextBox();
            this.labelRecMove = new System.Windows.Forms.Label();
            this.buttonRecMove = new System.Windows.Forms.Button();
            this.checkBoxRecMove = new System.Windows.Forms.CheckBox();
            this.groupBoxEndExec = new System.Windows.Forms.GroupBox();
            this.buttonEndExecClear = new System.Windows.Forms.Button();
            this.comboBoxEndExec = new System.Windows.Forms.ComboBox();
            this.labelEndExec = new System.Windows.Forms.Label();
            this.buttonEndExec = new System.Windows.Forms.Button();
            this.textBoxEndExePath = new System.Windows.Forms.TextBox();
            this.labelEndArgv = new System.Windows.Forms.Label();
            this.buttonEndArgvCheck = new System.Windows.Forms.Button();
            this.textBoxEndExeArgv = new System.Windows.Forms.TextBox();
            this.groupBoxStartExec = new System.Windows.Forms.GroupBox();
            this.buttonStartExecClear = new System.Windows.Forms.Button();
            this.comboBoxStartExec = new System.Windows.Forms.ComboBox();
            this.labelStartExe = new System.Windows.Forms.Label();
            this.buttonStartExec = new System.Windows.Forms.Button();
            this.textBoxStartExePath = new System.Windows.Forms.TextBox();
            this.labelStartArgv = new System.Windows.Forms.Label();
            this.buttonStartArgvCheck = new System.Windows.Forms.Button();
            this.textBoxStartExeArgv = new System.Windows.Forms.TextBox();
            this.checkBoxSpinupDummy = new System.Windows.Forms.CheckBox();
            this.checkBoxSpinup = new System.Windows.Forms.CheckBox();
            this.checkBoxLog = new System.Windows.Forms.CheckBox();
            this.tabPageTwitter = new System.Windows.Forms.TabPage();
            this.groupBoxTwitter = new System.Windows.Forms.GroupBox();
            this.groupBoxTweetBegin = new System.Windows.Forms.GroupBox();
            this.buttonTweetBeginChk = new System.Windows.Forms.Button();
            this.textBoxTweetBegin = new System.Windows.Forms.TextBox();
            this.labelTweetBegin = new System.Windows.Forms.Label();
            this.checkBoxTweetBegin = new System.Windows.Forms.CheckBox();
            this.buttonTweetErrorChk = new System.Windows.Forms.Button();
            this.buttonTweetStartChk = new System.Windows.Forms.Button();
            this.groupBoxTweetEnd = new System.Windows.Forms.GroupBox();
            this.buttonTweetEndChk = new System.Windows.Forms.Button();
            this.textBoxTweetEnd = new System.Windows.Forms.TextBox();
            this.checkBoxTweetEnd = new System.Windows.Forms.CheckBox();
            this.labelTweetEnd = new System.Windows.Forms.Label();
            this.textBoxTweetError = new System.Windows.Forms.TextBox();
            this.labelTweetError = new System.Windows.Forms.Label();
            this.labelTweetStart = new System.Windows.Forms.Label();
            this.textBoxTweetStart = new System.Windows.Forms.TextBox();
            this.checkBoxTwiHDD = new System.Windows.Forms.CheckBox();
            this.buttonTwiPost = new System.Windows.Forms.Button();
            this.textBoxTwiPIN = new System.Windows.Forms.TextBox();
            this.labelTwiPIN = new System.Windows.Forms.Label();
            this.checkBoxTwitter = new System.Windows.Forms.CheckBox();
            this.tabPageVersion = new System.Windows.Forms.TabPage();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonReSetup = new System.Windows.Forms.Button();
            this.linkLabelURL = new System.Windows.Forms.LinkLabel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.openFileDialogCommon = new System.Windows.Forms.OpenFileDialog();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelTweetHDD = new System.Windows.Forms.Label();
            this.contextMenuStripIcon.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).BeginInit();
            this.contextMenuStripSchedule.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChannel)).BeginInit();
            this.tabPageDriver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDriver)).BeginInit();
            this.contextMenuStripDriver.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            this.groupBoxEPG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecInterval)).BeginInit();
            this.groupBoxAddTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddEnd)).BeginInit();
            this.groupBoxRecMove.SuspendLayout();
            this.groupBoxEndExec.SuspendLayout();
            this.groupBoxStartExec.SuspendLayout();
            this.tabPageTwitter.SuspendLayout();
            this.groupBoxTwitter.SuspendLayout();
            this.groupBoxTweetBegin.SuspendLayout();
            this.groupBoxTweetEnd.SuspendLayout();
            this.tabPageVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIconRec
            // 
            this.notifyIconRec.ContextMenuStrip = this.contextMenuStripIcon;
            this.notifyIconRec.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconRec.Icon")));
            this.notifyIconRec.Text = "notifyIconRec";
            this.notifyIconRec.Visible = true;
            this.notifyIconRec.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconRec_MouseDoubleClick);
            // 
            // contextMenuStripIcon
            // 
            this.contextMenuStripIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpdateToolStripMenuItem,
            this.toolStripSeparator1,
            this.ScheduleToolStripMenuItem,
            this.ChannelToolStripMenuItem,
            this.toolStripSeparator2,
            this.DriverToolStripMenuItem});
            this.contextMenuStripIcon.Name = "contextMenuStripIcon";
            this.contextMenuStripIcon.Size = new System.Drawing.Size(119, 104);
            // 
            // UpdateToolStripMenuItem
            // 
            this.UpdateToolStripMenuItem.Name = "UpdateToolStripMenuItem";
            this.UpdateToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.UpdateToolStripMenuItem.Text = "更新";
            this.UpdateToolStripMenuItem.Click += new System.EventHandler(this.UpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(115, 6);
            // 
            // ScheduleToolStripMenuItem
            // 
            this.ScheduleToolStripMenuItem.Name = "ScheduleToolStripMenuItem";
            this.ScheduleToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ScheduleToolStripMenuItem.Text = "録画予約";
            this.ScheduleToolStripMenuItem.Click += new System.EventHandler(this.ScheduleToolStripMenuItem_Click);
            // 
            // ChannelToolStripMenuItem
            // 
            this.ChannelToolStripMenuItem.Name = "ChannelToolStripMenuItem";
            this.ChannelToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ChannelToolStripMenuItem.Text = "チャンネル";
            this.ChannelToolStripMenuItem.Click += new System.EventHandler(this.ChannelToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(115, 6);
            // 
            // DriverToolStripMenuItem
            // 
            this.DriverToolStripMenuItem.Name = "DriverToolStripMenuItem";
            this.DriverToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.DriverToolStripMenuItem.Text = "設定";
            this.DriverToolStripMenuItem.Click += new System.EventHandler(this.DriverToolStripMenuItem_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSchedule);
            this.tabControlMain.Controls.Add(this.tabPageChannel);
            this.tabControlMain.Controls.Add(this.tabPageDriver);
            this.tabControlMain.Controls.Add(this.tabPageOptions);
            this.tabControlMain.Controls.Add(this.tabPageTwitter);
            this.tabControlMain.Controls.Add(this.tabPageVersion);
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(632, 416);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageSchedule
            // 
            this.tabPageSchedule.Controls.Add(this.dataGridViewSchedule);
            this.tabPageSchedule.Location = new System.Drawing.Point(4, 22);
            this.tabPageSchedule.Name = "tabPageSchedule";
            this.tabPageSchedule.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSchedule.Size = new System.Drawing.Size(624, 390);
            this.tabPageSchedule.TabIndex = 1;
            this.tabPageSchedule.Text = "Schedule";
            this.tabPageSchedule.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSchedule
            // 
            this.dataGridViewSchedule.AllowUserToAddRows = false;
            this.dataGridViewSchedule.AllowUserToDeleteRows = false;
            this.dataGridViewSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSchedule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnUID,
            this.ColumnTitle,
            this.ColumnRecChannel,
            this.ColumnDate,
            this.ColumnLength,
            this.ColumnDescript,
            this.ColumnStatus,
            this.ColumnLog});
            this.dataGridViewSchedule.ContextMenuStrip = this.contextMenuStripSchedule;
            this.dataGridViewSchedule.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSchedule.Name = "dataGridViewSchedule";
            this.dataGridViewSchedule.ReadOnly = true;
            this.dataGridViewSchedule.RowHeadersWidth = 24;
            this.dataGridViewSchedule.RowTemplate.Height = 21;
            this.dataGridViewSchedule.Size = new System.Drawing.Size(624, 384);
            this.dataGridViewSchedule.TabIndex = 0;
            // 
            // ColumnUID
            // 
            this.ColumnUID.FillWeight = 96F;
            this.ColumnUID.HeaderText = "ID";
            this.ColumnUID.Name = "ColumnUID";
            this.ColumnUID.ReadOnly = true;
            this.ColumnUID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnUID.Width = 24;
            // 
            // ColumnTitle
            // 
            this.ColumnTitle.FillWeight = 150F;
            this.ColumnTitle.HeaderText = "Title";
            this.ColumnTitle.Name = "ColumnTitle";
            this.ColumnTitle.ReadOnly = true;
            this.ColumnTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTitle.Width = 150;
            // 
            // ColumnRecChannel
            // 
            this.ColumnRecChannel.HeaderText = "Channel";
            this.ColumnRecChannel.Name = "ColumnRecChannel";
            this.ColumnRecChannel.ReadOnly = true;
            this.ColumnRecChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDate
            // 
            this.ColumnDate.FillWeight = 120F;
            this.ColumnDate.HeaderText = "Date";
            this.ColumnDate.Name = "ColumnDate";
            this.ColumnDate.ReadOnly = true;
            this.ColumnDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnDate.Width = 120;
            // 
            // ColumnLength
            // 
            this.ColumnLength.FillWeight = 48F;
            this.ColumnLength.HeaderText = "Length";
            this.ColumnLength.Name = "ColumnLength";
            this.ColumnLength.ReadOnly = true;
            this.ColumnLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLength.Width = 48;
            // 
            // ColumnDescript
            // 
            this.ColumnDescript.FillWeight = 150F;
            this.ColumnDescript.HeaderText = "Descript";
            this.ColumnDescript.Name = "ColumnDescript";
            this.ColumnDescript.ReadOnly = true;
            this.ColumnDescript.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDescript.Width = 24;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.HeaderText = "Status";
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            // 
            // ColumnLog
            // 
            this.ColumnLog.HeaderText = "Log";
            this.ColumnLog.Name = "ColumnLog";
            this.ColumnLog.ReadOnly = true;
            this.ColumnLog.Visible = false;
            // 
            // contextMenuStripSchedule
            // 
            this.contextMenuStripSchedule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSchUpdate,
            this.toolStripMenuItemSchDel,
            this.toolStripMenuItem1,
            this.toolStripMenuItemSchNew});
            this.contextMenuStripSchedule.Name = "contextMenuStripItem";
            this.contextMenuStripSchedule.Size = new System.Drawing.Size(119, 76);
            this.contextMenuStripSchedule.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSchedule_Opening);
            // 
            // toolStripMenuItemSchUpdate
            // 
            this.toolStripMenuItemSchUpdate.Name = "toolStripMenuItemSchUpdate";
            this.toolStripMenuItemSchUpdate.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemSchUpdate.Text = "編集";
            this.toolStripMenuItemSchUpdate.Click += new System.EventHandler(this.toolStripMenuItemSchUpdate_Click);
            // 
            // toolStripMenuItemSchDel
            // 
            this.toolStripMenuItemSchDel.Name = "toolStripMenuItemSchDel";
            this.toolStripMenuItemSchDel.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemSchDel.Text = "削除";
            this.toolStripMenuItemSchDel.Click += new System.EventHandler(this.toolStripMenuItemSchDel_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(115, 6);
            // 
            // toolStripMenuItemSchNew
            // 
            this.toolStripMenuItemSchNew.Name = "toolStripMenuItemSchNew";
            this.toolStripMenuItemSchNew.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemSchNew.Text = "新規追加";
            this.toolStripMenuItemSchNew.Click += new System.EventHandler(this.toolStripMenuItemSchNew_Click);
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.dataGridViewChannel);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(624, 390);
            this.tabPageChannel.TabIndex = 2;
            this.tabPageChannel.Text = "Channel";
            this.tabPageChannel.UseVisualStyleBackColor = true;
            // 
            // dataGridViewChannel
            // 
            this.dataGridViewChannel.AllowUserToAddRows = false;
            this.dataGridViewChannel.AllowUserToDeleteRows = false;
            this.dataGridViewChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIndex,
            this.ColumnChName,
            this.ColumnTuning,
            this.ColumnRemoconID,
            this.ColumnChannelID,
            this.ColumnSID,
            this.ColumnNID,
            this.ColumnTSID});
            this.dataGridViewChannel.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewChannel.Name = "dataGridViewChannel";
            this.dataGridViewChannel.ReadOnly = true;
            this.dataGridViewChannel.RowHeadersWidth = 24;
            this.dataGridViewChannel.RowTemplate.Height = 21;
            this.dataGridViewChannel.Size = new System.Drawing.Size(624, 384);
            this.dataGridViewChannel.TabIndex = 2;
            // 
            // ColumnIndex
            // 
            this.ColumnIndex.FillWeight = 48F;
            this.ColumnIndex.HeaderText = "Name";
            this.ColumnIndex.Name = "ColumnIndex";
            this.ColumnIndex.ReadOnly = true;
            this.ColumnIndex.Width = 48;
            // 
            // ColumnChName
            // 
            this.ColumnChName.FillWeight = 200F;
            this.ColumnChName.HeaderText = "Station";
            this.ColumnChName.Name = "ColumnChName";
            this.ColumnChName.ReadOnly = true;
            this.ColumnChName.Width = 160;
            // 
            // ColumnTuning
            // 
            this.ColumnTuning.FillWeight = 48F;
            this.ColumnTuning.HeaderText = "Tuning";
            this.ColumnTuning.Name = "ColumnTuning";
            this.ColumnTuning.ReadOnly = true;
            this.ColumnTuning.Width = 48;
            // 
            // ColumnRemoconID
            // 
            this.ColumnRemoconID.FillWeight = 64F;
            this.ColumnRemoconID.HeaderText = "Remocon";
            this.ColumnRemoconID.Name = "ColumnRemoconID";
            this.ColumnRemoconID.ReadOnly = true;
            this.ColumnRemoconID.Width = 64;
            // 
            // ColumnChannelID
            // 
            this.ColumnChannelID.FillWeight = 64F;
            this.ColumnChannelID.HeaderText = "Channel";
            this.ColumnChannelID.Name = "ColumnChannelID";
            this.ColumnChannelID.ReadOnly = true;
            this.ColumnChannelID.Width = 64;
            // 
            // ColumnSID
            // 
            this.ColumnSID.FillWeight = 48F;
            this.ColumnSID.HeaderText = "SID";
            this.ColumnSID.Name = "ColumnSID";
            this.ColumnSID.ReadOnly = true;
            this.ColumnSID.Width = 48;
            // 
            // ColumnNID
            // 
            this.ColumnNID.FillWeight = 48F;
            this.ColumnNID.HeaderText = "NID";
            this.ColumnNID.Name = "ColumnNID";
            this.ColumnNID.ReadOnly = true;
            this.ColumnNID.Width = 48;
            // 
            // ColumnTSID
            // 
            this.ColumnTSID.FillWeight = 48F;
            this.ColumnTSID.HeaderText = "TSID";
            this.ColumnTSID.Name = "ColumnTSID";
            this.ColumnTSID.ReadOnly = true;
            this.ColumnTSID.Width = 48;
            // 
            // tabPageDriver
            // 
            this.tabPageDriver.Controls.Add(this.comboBoxPriority);
            this.tabPageDriver.Controls.Add(this.labelRecPath);
            this.tabPageDriver.Controls.Add(this.buttonRecPath);
            this.tabPageDriver.Controls.Add(this.textBoxRecPath);
            this.tabPageDriver.Controls.Add(this.dataGridViewDriver);
            this.tabPageDriver.Location = new System.Drawing.Point(4, 22);
            this.tabPageDriver.Name = "tabPageDriver";
            this.tabPageDriver.Size = new System.Drawing.Size(624, 390);
            this.tabPageDriver.TabIndex = 3;
            this.tabPageDriver.Text = "Driver";
            this.tabPageDriver.UseVisualStyleBackColor = true;
            // 
            // comboBoxPriority
            // 
            this.comboBoxPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPriority.FormattingEnabled = true;
            this.comboBoxPriority.Location = new System.Drawing.Point(528, 8);
            this.comboBoxPriority.Name = "comboBoxPriority";
            this.comboBoxPriority.Size = new System.Drawing.Size(88, 20);
            this.comboBoxPriority.TabIndex = 9;
            this.comboBoxPriority.SelectedIndexChanged += new System.EventHandler(this.comboBoxPriority_SelectedIndexChanged);
            // 
            // labelRecPath
            // 
            this.labelRecPath.AutoSize = true;
            this.labelRecPath.Location = new System.Drawing.Point(8, 12);
            this.labelRecPath.Name = "labelRecPath";
            this.labelRecPath.Size = new System.Drawing.Size(64, 12);
            this.labelRecPath.TabIndex = 7;
            this.labelRecPath.Text = "録画EXE　：";
            // 
            // buttonRecPath
            // 
            this.buttonRecPath.Location = new System.Drawing.Point(488, 9);
            this.buttonRecPath.Name = "buttonRecPath";
            this.buttonRecPath.Size = new System.Drawing.Size(32, 19);
            this.buttonRecPath.TabIndex = 5;
            this.buttonRecPath.Text = "...";
            this.buttonRecPath.UseVisualStyleBackColor = true;
            this.buttonRecPath.Click += new System.EventHandler(this.buttonRecPath_Click);
            // 
            // textBoxRecPath
            // 
            this.textBoxRecPath.Location = new System.Drawing.Point(80, 9);
            this.textBoxRecPath.Name = "textBoxRecPath";
            this.textBoxRecPath.ReadOnly = true;
            this.textBoxRecPath.Size = new System.Drawing.Size(400, 19);
            this.textBoxRecPath.TabIndex = 3;
            this.textBoxRecPath.TextChanged += new System.EventHandler(this.textBoxRecPath_TextChanged);
            // 
            // dataGridViewDriver
            // 
            this.dataGridViewDriver.AllowUserToAddRows = false;
            this.dataGridViewDriver.AllowUserToDeleteRows = false;
            this.dataGridViewDriver.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDriver.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnDriver,
            this.ColumnChannel,
            this.ColumnArgument,
            this.ColumnProcess,
            this.ColumnAhead});
            this.dataGridViewDriver.ContextMenuStrip = this.contextMenuStripDriver;
            this.dataGridViewDriver.Location = new System.Drawing.Point(0, 40);
            this.dataGridViewDriver.Name = "dataGridViewDriver";
            this.dataGridViewDriver.ReadOnly = true;
            this.dataGridViewDriver.RowHeadersWidth = 24;
            this.dataGridViewDriver.RowTemplate.Height = 21;
            this.dataGridViewDriver.Size = new System.Drawing.Size(624, 344);
            this.dataGridViewDriver.TabIndex = 1;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnDriver
            // 
            this.ColumnDriver.FillWeight = 200F;
            this.ColumnDriver.HeaderText = "Driver Path";
            this.ColumnDriver.Name = "ColumnDriver";
            this.ColumnDriver.ReadOnly = true;
            this.ColumnDriver.Width = 200;
            // 
            // ColumnChannel
            // 
            this.ColumnChannel.FillWeight = 200F;
            this.ColumnChannel.HeaderText = "Channel File";
            this.ColumnChannel.Name = "ColumnChannel";
            this.ColumnChannel.ReadOnly = true;
            this.ColumnChannel.Width = 200;
            // 
            // ColumnArgument
            // 
            this.ColumnArgument.FillWeight = 400F;
            this.ColumnArgument.HeaderText = "Argument";
            this.ColumnArgument.Name = "ColumnArgument";
            this.ColumnArgument.ReadOnly = true;
            this.ColumnArgument.Width = 400;
            // 
            // ColumnProcess
            // 
            this.ColumnProcess.FillWeight = 64F;
            this.ColumnProcess.HeaderText = "Process";
            this.ColumnProcess.Name = "ColumnProcess";
            this.ColumnProcess.ReadOnly = true;
            this.ColumnProcess.Width = 64;
            // 
            // ColumnAhead
            // 
            this.ColumnAhead.FillWeight = 48F;
            this.ColumnAhead.HeaderText = "Ahead";
            this.ColumnAhead.Name = "ColumnAhead";
            this.ColumnAhead.ReadOnly = true;
            this.ColumnAhead.Width = 48;
            // 
            // contextMenuStripDriver
            // 
            this.contextMenuStripDriver.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDrvUpdate,
            this.toolStripMenuItemDrvDel,
            this.toolStripMenuItem2,
            this.toolStripMenuItemDrvAdd});
            this.contextMenuStripDriver.Name = "contextMenuStripDriver";
            this.contextMenuStripDriver.Size = new System.Drawing.Size(119, 76);
            this.contextMenuStripDriver.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDriver_Opening);
            // 
            // toolStripMenuItemDrvUpdate
            // 
            this.toolStripMenuItemDrvUpdate.Name = "toolStripMenuItemDrvUpdate";
            this.toolStripMenuItemDrvUpdate.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemDrvUpdate.Text = "編集";
            this.toolStripMenuItemDrvUpdate.Click += new System.EventHandler(this.toolStripMenuItemDrvUpdate_Click);
            // 
            // toolStripMenuItemDrvDel
            // 
            this.toolStripMenuItemDrvDel.Name = "toolStripMenuItemDrvDel";
            this.toolStripMenuItemDrvDel.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemDrvDel.Text = "削除";
            this.toolStripMenuItemDrvDel.Click += new System.EventHandler(this.toolStripMenuItemDrvDel_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(115, 6);
            // 
            // toolStripMenuItemDrvAdd
            // 
            this.toolStripMenuItemDrvAdd.Name = "toolStripMenuItemDrvAdd";
            this.toolStripMenuItemDrvAdd.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemDrvAdd.Text = "新規追加";
            this.toolStripMenuItemDrvAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
            // 
            // tabPageOptions
            // 
            this.tabPageOptions.Controls.Add(this.groupBoxEPG);
            this.tabPageOptions.Controls.Add(this.numericUpDownRecInterval);
            this.tabPageOptions.Controls.Add(this.checkBoxShiftTime);
            this.tabPageOptions.Controls.Add(this.checkBoxRec);
            this.tabPageOptions.Controls.Add(this.groupBoxAddTime);
            this.tabPageOptions.Controls.Add(this.groupBoxRecMove);
            this.tabPageOptions.Controls.Add(this.groupBoxEndExec);
            this.tabPageOptions.Controls.Add(this.groupBoxStartExec);
            this.tabPageOptions.Controls.Add(this.checkBoxSpinupDummy);
            this.tabPageOptions.Controls.Add(this.checkBoxSpinup);
            this.tabPageOptions.Controls.Add(this.checkBoxLog);
            this.tabPageOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptions.Name = "tabPageOptions";
            this.tabPageOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOptions.Size = new System.Drawing.Size(624, 390);
            this.tabPageOptions.TabIndex = 4;
            this.tabPageOptions.Text = "Option";
            this.tabPageOptions.UseVisualStyleBackColor = true;
            // 
            // groupBoxEPG
            // 
            this.groupBoxEPG.Controls.Add(this.checkBoxEPGHttp);
            this.groupBoxEPG.Controls.Add(this.checkBoxEPGTime);
            this.groupBoxEPG.Controls.Add(this.checkBoxEPG);
            this.groupBoxEPG.Location = new System.Drawing.Point(8, 80);
            this.groupBoxEPG.Name = "groupBoxEPG";
            this.groupBoxEPG.Size = new System.Drawing.Size(280, 72);
            this.groupBoxEPG.TabIndex = 20;
            this.groupBoxEPG.TabStop = false;
            // 
            // checkBoxEPGHttp
            // 
            this.checkBoxEPGHttp.AutoSize = true;
            this.checkBoxEPGHttp.Enabled = false;
            this.checkBoxEPGHttp.Location = new System.Drawing.Point(24, 48);
            this.checkBoxEPGHttp.Name = "checkBoxEPGHttp";
            this.checkBoxEPGHttp.Size = new System.Drawing.Size(231, 16);
            this.checkBoxEPGHttp.TabIndex = 2;
            this.checkBoxEPGHttp.Text = "番組情報をブラウザから参照できるようにする";
            this.checkBoxEPGHttp.UseVisualStyleBackColor = true;
            // 
            // checkBoxEPGTime
            // 
            this.checkBoxEPGTime.AutoSize = true;
            this.checkBoxEPGTime.Enabled = false;
            this.checkBoxEPGTime.Location = new System.Drawing.Point(24, 24);
            this.checkBoxEPGTime.Name = "checkBoxEPGTime";
            this.checkBoxEPGTime.Size = new System.Drawing.Size(212, 16);
            this.checkBoxEPGTime.TabIndex = 1;
            this.checkBoxEPGTime.Text = "EPG情報を元に録画時間を再調整する";
            this.checkBoxEPGTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxEPG
            // 
            this.checkBoxEPG.AutoSize = true;
            this.checkBoxEPG.Enabled = false;
            this.checkBoxEPG.Location = new System.Drawing.Point(8, 0);
            this.checkBoxEPG.Name = "checkBoxEPG";
            this.checkBoxEPG.Size = new System.Drawing.Size(166, 16);
            this.checkBoxEPG.TabIndex = 0;
            this.checkBoxEPG.Text = "定期的にEPG情報を取り込む";
            this.checkBoxEPG.UseVisualStyleBackColor = true;
            // 
            // numericUpDownRecInterval
            // 
            this.numericUpDownRecInterval.Enabled = false;
            this.numericUpDownRecInterval.Location = new System.Drawing.Point(512, 48);
            this.numericUpDownRecInterval.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownRecInterval.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            -2147483648});
            this.numericUpDownRecInterval.Name = "numericUpDownRecInterval";
            this.numericUpDownRecInterval.Size = new System.Drawing.Size(56, 19);
            this.numericUpDownRecInterval.TabIndex = 19;
            this.numericUpDownRecInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRecInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numericUpDownRecInterval.ValueChanged += new System.EventHandler(this.textBoxShiftTime_TextChanged);
            // 
            // checkBoxShiftTime
            // 
            this.checkBoxShiftTime.AutoSize = true;
            this.checkBoxShiftTime.Location = new System.Drawing.Point(304, 49);
            this.checkBoxShiftTime.Name = "checkBoxShiftTime";
            this.checkBoxShiftTime.Size = new System.Drawing.Size(204, 16);
            this.checkBoxShiftTime.TabIndex = 18;
            this.checkBoxShiftTime.Text = "同時に起動する際は間隔をあける(秒)";
            this.checkBoxShiftTime.UseVisualStyleBackColor = true;
            this.checkBoxShiftTime.CheckedChanged += new System.EventHandler(this.checkBoxShiftTime_CheckedChanged);
            // 
            // checkBoxRec
            // 
            this.checkBoxRec.AutoSize = true;
            this.checkBoxRec.Location = new System.Drawing.Point(304, 16);
            this.checkBoxRec.Name = "checkBoxRec";
            this.checkBoxRec.Size = new System.Drawing.Size(212, 16);
            this.checkBoxRec.TabIndex = 16;
            this.checkBoxRec.Text = "ドライバの重複利用を可能な限り避ける";
            this.checkBoxRec.UseVisualStyleBackColor = true;
            // 
            // groupBoxAddTime
            // 
            this.groupBoxAddTime.Controls.Add(this.numericUpDownAddStart);
            this.groupBoxAddTime.Controls.Add(this.numericUpDownAddEnd);
            this.groupBoxAddTime.Controls.Add(this.labelAddLength);
            this.groupBoxAddTime.Controls.Add(this.labelAddStart);
            this.groupBoxAddTime.Controls.Add(this.checkBoxTimeAdd);
            this.groupBoxAddTime.Location = new System.Drawing.Point(8, 8);
            this.groupBoxAddTime.Name = "groupBoxAddTime";
            this.groupBoxAddTime.Size = new System.Drawing.Size(280, 64);
            this.groupBoxAddTime.TabIndex = 15;
            this.groupBoxAddTime.TabStop = false;
            // 
            // numericUpDownAddStart
            // 
            this.numericUpDownAddStart.Enabled = false;
            this.numericUpDownAddStart.Location = new System.Drawing.Point(72, 29);
            this.numericUpDownAddStart.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownAddStart.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.numericUpDownAddStart.Name = "numericUpDownAddStart";
            this.numericUpDownAddStart.Size = new System.Drawing.Size(56, 19);
            this.numericUpDownAddStart.TabIndex = 14;
            this.numericUpDownAddStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAddStart.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownAddStart.ValueChanged += new System.EventHandler(this.textBoxAddStart_TextChanged);
            // 
            // numericUpDownAddEnd
            // 
            this.numericUpDownAddEnd.Enabled = false;
            this.numericUpDownAddEnd.Location = new System.Drawing.Point(216, 29);
            this.numericUpDownAddEnd.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownAddEnd.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.numericUpDownAddEnd.Name = "numericUpDownAddEnd";
            this.numericUpDownAddEnd.Size = new System.Drawing.Size(56, 19);
            this.numericUpDownAddEnd.TabIndex = 13;
            this.numericUpDownAddEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAddEnd.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAddEnd.ValueChanged += new System.EventHandler(this.textBoxAddLength_TextChanged);
            // 
            // labelAddLength
            // 
            this.labelAddLength.AutoSize = true;
            this.labelAddLength.Location = new System.Drawing.Point(152, 32);
            this.labelAddLength.Name = "labelAddLength";
            this.labelAddLength.Size = new System.Drawing.Size(53, 12);
            this.labelAddLength.TabIndex = 11;
            this.labelAddLength.Text = "終了時刻";
            // 
            // labelAddStart
            // 
            this.labelAddStart.AutoSize = true;
            this.labelAddStart.Location = new System.Drawing.Point(8, 32);
            this.labelAddStart.Name = "labelAddStart";
            this.labelAddStart.Size = new System.Drawing.Size(53, 12);
            this.labelAddStart.TabIndex = 12;
            this.labelAddStart.Text = "開始時刻";
            // 
            // checkBoxTimeAdd
            // 
            this.checkBoxTimeAdd.AutoSize = true;
            this.checkBoxTimeAdd.Location = new System.Drawing.Point(8, 0);
            this.checkBoxTimeAdd.Name = "checkBoxTimeAdd";
            this.checkBoxTimeAdd.Size = new System.Drawing.Size(246, 16);
            this.checkBoxTimeAdd.TabIndex = 8;
            this.checkBoxTimeAdd.Text = "mAgicAnime から渡された時間に加算する(秒)";
            this.checkBoxTimeAdd.UseVisualStyleBackColor = true;
            this.checkBoxTimeAdd.CheckedChanged += new System.EventHandler(this.checkBoxTimeAdd_CheckedChanged);
            // 
            // groupBoxRecMove
            // 
            this.groupBoxRecMove.Controls.Add(this.textBoxRecMove);
            this.groupBoxRecMove.Controls.Add(this.labelRecMove);
            this.groupBoxRecMove.Controls.Add(this.buttonRecMove);
            this.groupBoxRecMove.Controls.Add(this.checkBoxRecMove);
            this.groupBoxRecMove.Location = new System.Drawing.Point(8, 336);
            this.groupBoxRecMove.Name = "groupBoxRecMove";
            this.groupBoxRecMove.Size = new System.Drawing.Size(608, 48);
            this.groupBoxRecMove.TabIndex = 14;
            this.groupBoxRecMove.TabStop = false;
            // 
            // textBoxRecMove
            // 
            this.textBoxRecMove.Location = new System.Drawing.Point(88, 21);
            this.textBoxRecMove.Name = "textBoxRecMove";
            this.textBoxRecMove.ReadOnly = true;
            this.textBoxRecMove.Size = new System.Drawing.Size(464, 19);
            this.textBoxRecMove.TabIndex = 15;
            // 
            // labelRecMove
            // 
            this.labelRecMove.AutoSize = true;
            this.labelRecMove.Location = new System.Drawing.Point(8, 24);
            this.labelRecMove.Name = "labelRecMove";
            this.labelRecMove.Size = new System.Drawing.Size(78, 12);
            this.labelRecMove.TabIndex = 9;
            this.labelRecMove.Text = "移動フォルダ　：";
            // 
            // buttonRecMove
            // 
            this.buttonRecMove.Location = new System.Drawing.Point(560, 21);
            this.buttonRecMove.Name = "buttonRecMove";
            this.buttonRecMove.Size = new System.Drawing.Size(33, 19);
            this.buttonRecMove.TabIndex = 8;
            this.buttonRecMove.Text = "...";
            this.buttonRecMove.UseVisualStyleBackColor = true;
            this.buttonRecMove.Click += new System.EventHandler(this.buttonRecMove_Click);
            // 
            // checkBoxRecMove
            // 
            this.checkBoxRecMove.AutoSize = true;
            this.checkBoxRecMove.Location = new System.Drawing.Point(8, 0);
            this.checkBoxRecMove.Name = "checkBoxRecMove";
            this.checkBoxRecMove.Size = new System.Drawing.Size(246, 16);
            this.checkBoxRecMove.TabIndex = 0;
            this.checkBoxRecMove.Text = "手動(iEPG)録画の完了後にファイルを移動する";
            this.checkBoxRecMove.UseVisualStyleBackColor = true;
            this.checkBoxRecMove.CheckedChanged += new System.EventHandler(this.checkBoxRecMove_CheckedChanged);
            // 
            // groupBoxEndExec
            // 
            this.groupBoxEndExec.Controls.Add(this.buttonEndExecClear);
            this.groupBoxEndExec.Controls.Add(this.comboBoxEndExec);
            this.groupBoxEndExec.Controls.Add(this.labelEndExec);
            this.groupBoxEndExec.Controls.Add(this.buttonEndExec);
            this.groupBoxEndExec.Controls.Add(this.textBoxEndExePath);
            this.groupBoxEndExec.Controls.Add(this.labelEndArgv);
            this.groupBoxEndExec.Controls.Add(this.buttonEndArgvCheck);
            this.groupBoxEndExec.Controls.Add(this.textBoxEndExeArgv);
            this.groupBoxEndExec.Location = new System.Drawing.Point(8, 248);
            this.groupBoxEndExec.Name = "groupBoxEndExec";
            this.groupBoxEndExec.Size = new System.Drawing.Size(608, 80);
            this.groupBoxEndExec.TabIndex = 14;
            this.groupBoxEndExec.TabStop = false;
            this.groupBoxEndExec.Text = " 録画終了時に実行する外部ファイル ";
            // 
            // buttonEndExecClear
            // 
            this.buttonEndExecClear.Location = new System.Drawing.Point(528, 21);
            this.buttonEndExecClear.Name = "buttonEndExecClear";
            this.buttonEndExecClear.Size = new System.Drawing.Size(67, 19);
            this.buttonEndExecClear.TabIndex = 14;
            this.buttonEndExecClear.Text = "クリア";
            this.buttonEndExecClear.UseVisualStyleBackColor = true;
            this.buttonEndExecClear.Click += new System.EventHandler(this.buttonEndExecClear_Click);
            // 
            // comboBoxEndExec
            // 
            this.comboBoxEndExec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndExec.FormattingEnabled = true;
            this.comboBoxEndExec.Location = new System.Drawing.Point(432, 20);
            this.comboBoxEndExec.Name = "comboBoxEndExec";
            this.comboBoxEndExec.Size = new System.Drawing.Size(88, 20);
            this.comboBoxEndExec.TabIndex = 13;
            this.comboBoxEndExec.SelectedIndexChanged += new System.EventHandler(this.comboBoxEndExec_SelectedIndexChanged);
            // 
            // labelEndExec
            // 
            this.labelEndExec.AutoSize = true;
            this.labelEndExec.Location = new System.Drawing.Point(8, 24);
            this.labelEndExec.Name = "labelEndExec";
            this.labelEndExec.Size = new System.Drawing.Size(77, 12);
            this.labelEndExec.TabIndex = 12;
            this.labelEndExec.Text = "実行ファイル　：";
            // 
            // buttonEndExec
            // 
            this.buttonEndExec.Location = new System.Drawing.Point(392, 21);
            this.buttonEndExec.Name = "buttonEndExec";
            this.buttonEndExec.Size = new System.Drawing.Size(32, 19);
            this.buttonEndExec.TabIndex = 11;
            this.buttonEndExec.Text = "...";
            this.buttonEndExec.UseVisualStyleBackColor = true;
            this.buttonEndExec.Click += new System.EventHandler(this.buttonEndExec_Click);
            // 
            // textBoxEndExePath
            // 
            this.textBoxEndExePath.Location = new System.Drawing.Point(88, 21);
            this.textBoxEndExePath.Name = "textBoxEndExePath";
            this.textBoxEndExePath.ReadOnly = true;
            this.textBoxEndExePath.Size = new System.Drawing.Size(296, 19);
            this.textBoxEndExePath.TabIndex = 10;
            this.textBoxEndExePath.TextChanged += new System.EventHandler(this.textBoxEndExePath_TextChanged);
            // 
            // labelEndArgv
            // 
            this.labelEndArgv.AutoSize = true;
            this.labelEndArgv.Location = new System.Drawing.Point(42, 56);
            this.labelEndArgv.Name = "labelEndArgv";
            this.labelEndArgv.Size = new System.Drawing.Size(43, 12);
            this.labelEndArgv.TabIndex = 9;
            this.labelEndArgv.Text = "引数　：";
            // 
            // buttonEndArgvCheck
            // 
            this.buttonEndArgvCheck.Location = new System.Drawing.Point(528, 53);
            this.buttonEndArgvCheck.Name = "buttonEndArgvCheck";
            this.buttonEndArgvCheck.Size = new System.Drawing.Size(67, 19);
            this.buttonEndArgvCheck.TabIndex = 8;
            this.buttonEndArgvCheck.Text = "チェック";
            this.buttonEndArgvCheck.UseVisualStyleBackColor = true;
            this.buttonEndArgvCheck.Click += new System.EventHandler(this.buttonEndArgvCheck_Click);
            // 
            // textBoxEndExeArgv
            // 
            this.textBoxEndExeArgv.Location = new System.Drawing.Point(88, 53);
            this.textBoxEndExeArgv.Name = "textBoxEndExeArgv";
            this.textBoxEndExeArgv.Size = new System.Drawing.Size(432, 19);
            this.textBoxEndExeArgv.TabIndex = 7;
            this.textBoxEndExeArgv.TextChanged += new System.EventHandler(this.textBoxEndExeArgv_TextChanged);
            // 
            // groupBoxStartExec
            // 
            this.groupBoxStartExec.Controls.Add(this.buttonStartExecClear);
            this.groupBoxStartExec.Controls.Add(this.comboBoxStartExec);
            this.groupBoxStartExec.Controls.Add(this.labelStartExe);
            this.groupBoxStartExec.Controls.Add(this.buttonStartExec);
            this.groupBoxStartExec.Controls.Add(this.textBoxStartExePath);
            this.groupBoxStartExec.Controls.Add(this.labelStartArgv);
            this.groupBoxStartExec.Controls.Add(this.buttonStartArgvCheck);
            this.groupBoxStartExec.Controls.Add(this.textBoxStartExeArgv);
            this.groupBoxStartExec.Location = new System.Drawing.Point(8, 160);
            this.groupBoxStartExec.Name = "groupBoxStartExec";
            this.groupBoxStartExec.Size = new System.Drawing.Size(608, 80);
            this.groupBoxStartExec.TabIndex = 14;
            this.groupBoxStartExec.TabStop = false;
            this.groupBoxStartExec.Text = " 録画準備時に実行する外部ファイル ";
            // 
            // buttonStartExecClear
            // 
            this.buttonStartExecClear.Location = new System.Drawing.Point(528, 21);
            this.buttonStartExecClear.Name = "buttonStartExecClear";
            this.buttonStartExecClear.Size = new System.Drawing.Size(67, 19);
            this.buttonStartExecClear.TabIndex = 14;
            this.buttonStartExecClear.Text = "クリア";
            this.buttonStartExecClear.UseVisualStyleBackColor = true;
            this.buttonStartExecClear.Click += new System.EventHandler(this.buttonStartExecClear_Click);
            // 
            // comboBoxStartExec
            // 
            this.comboBoxStartExec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartExec.FormattingEnabled = true;
            this.comboBoxStartExec.Location = new System.Drawing.Point(432, 20);
            this.comboBoxStartExec.Name = "comboBoxStartExec";
            this.comboBoxStartExec.Size = new System.Drawing.Size(88, 20);
            this.comboBoxStartExec.TabIndex = 13;
            this.comboBoxStartExec.SelectedIndexChanged += new System.EventHandler(this.comboBoxStartExec_SelectedIndexChanged);
            // 
            // labelStartExe
            // 
            this.labelStartExe.AutoSize = true;
            this.labelStartExe.Location = new System.Drawing.Point(8, 24);
            this.labelStartExe.Name = "labelStartExe";
            this.labelStartExe.Size = new System.Drawing.Size(77, 12);
            this.labelStartExe.TabIndex = 12;
            this.labelStartExe.Text = "実行ファイル　：";
            // 
            // buttonStartExec
            // 
            this.buttonStartExec.Location = new System.Drawing.Point(392, 21);
            this.buttonStartExec.Name = "buttonStartExec";
            this.buttonStartExec.Size = new System.Drawing.Size(32, 19);
            this.buttonStartExec.TabIndex = 11;
            this.buttonStartExec.Text = "...";
            this.buttonStartExec.UseVisualStyleBackColor = true;
            this.buttonStartExec.Click += new System.EventHandler(this.buttonStartExec_Click);
            // 
            // textBoxStartExePath
            // 
            this.textBoxStartExePath.Location = new System.Drawing.Point(88, 21);
            this.textBoxStartExePath.Name = "textBoxStartExePath";
            this.textBoxStartExePath.ReadOnly = true;
            this.textBoxStartExePath.Size = new System.Drawing.Size(296, 19);
            this.textBoxStartExePath.TabIndex = 10;
            this.textBoxStartExePath.TextChanged += new System.EventHandler(this.textBoxStartExePath_TextChanged);
            // 
            // labelStartArgv
            // 
            this.labelStartArgv.AutoSize = true;
            this.labelStartArgv.Location = new System.Drawing.Point(42, 56);
            this.labelStartArgv.Name = "labelStartArgv";
            this.labelStartArgv.Size = new System.Drawing.Size(43, 12);
            this.labelStartArgv.TabIndex = 9;
            this.labelStartArgv.Text = "引数　：";
            // 
            // buttonStartArgvCheck
            // 
            this.buttonStartArgvCheck.Location = new System.Drawing.Point(528, 53);
            this.buttonStartArgvCheck.Name = "buttonStartArgvCheck";
            this.buttonStartArgvCheck.Size = new System.Drawing.Size(67, 19);
            this.buttonStartArgvCheck.TabIndex = 8;
            this.buttonStartArgvCheck.Text = "チェック";
            this.buttonStartArgvCheck.UseVisualStyleBackColor = true;
            this.buttonStartArgvCheck.Click += new System.EventHandler(this.buttonStartArgvCheck_Click);
            // 
            // textBoxStartExeArgv
            // 
            this.textBoxStartExeArgv.Location = new System.Drawing.Point(88, 53);
            this.textBoxStartExeArgv.Name = "textBoxStartExeArgv";
            this.textBoxStartExeArgv.Size = new System.Drawing.Size(432, 19);
            this.textBoxStartExeArgv.TabIndex = 7;
            this.textBoxStartExeArgv.TextChanged += new System.EventHandler(this.textBoxStartExeArgv_TextChanged);
            // 
            // checkBoxSpinupDummy
            // 
            this.checkBoxSpinupDummy.AutoSize = true;
            this.checkBoxSpinupDummy.Location = new System.Drawing.Point(328, 136);
            this.checkBoxSpinupDummy.Name = "checkBoxSpinupDummy";
            this.checkBoxSpinupDummy.Size = new System.Drawing.Size(295, 16);
            this.checkBoxSpinupDummy.TabIndex = 3;
            this.checkBoxSpinupDummy.Text = "ダミーデータを削除しない（このオプションは保存されません）";
            this.checkBoxSpinupDummy.UseVisualStyleBackColor = true;
            this.checkBoxSpinupDummy.CheckedChanged += new System.EventHandler(this.checkBoxSpinupDummy_CheckedChanged);
            // 
            // checkBoxSpinup
            // 
            this.checkBoxSpinup.AutoSize = true;
            this.checkBoxSpinup.Location = new System.Drawing.Point(304, 112);
            this.checkBoxSpinup.Name = "checkBoxSpinup";
            this.checkBoxSpinup.Size = new System.Drawing.Size(207, 16);
            this.checkBoxSpinup.TabIndex = 3;
            this.checkBoxSpinup.Text = "録画前に保存ディスクをスピンアップする";
            this.checkBoxSpinup.UseVisualStyleBackColor = true;
            this.checkBoxSpinup.CheckedChanged += new System.EventHandler(this.checkBoxSpinup_CheckedChanged);
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.AutoSize = true;
            this.checkBoxLog.Location = new System.Drawing.Point(304, 80);
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.Size = new System.Drawing.Size(128, 16);
            this.checkBoxLog.TabIndex = 2;
            this.checkBoxLog.Text = "詳細なログを出力する";
            this.checkBoxLog.UseVisualStyleBackColor = true;
            this.checkBoxLog.CheckedChanged += new System.EventHandler(this.checkBoxLog_CheckedChanged);
            // 
            // tabPageTwitter
            // 
            this.tabPageTwitter.Controls.Add(this.groupBoxTwitter);
            this.tabPageTwitter.Location = new System.Drawing.Point(4, 22);
            this.tabPageTwitter.Name = "tabPageTwitter";
            this.tabPageTwitter.Size = new System.Drawing.Size(624, 390);
            this.tabPageTwitter.TabIndex = 6;
            this.tabPageTwitter.Text = "Twitter";
            this.tabPageTwitter.UseVisualStyleBackColor = true;
            // 
            // groupBoxTwitter
            // 
            this.groupBoxTwitter.Controls.Add(this.labelTweetHDD);
            this.groupBoxTwitter.Controls.Add(this.groupBoxTweetBegin);
            this.groupBoxTwitter.Controls.Add(this.buttonTweetErrorChk);
            this.groupBoxTwitter.Controls.Add(this.buttonTweetStartChk);
            this.groupBoxTwitter.Controls.Add(this.groupBoxTweetEnd);
            this.groupBoxTwitter.Controls.Add(this.textBoxTweetError);
            this.groupBoxTwitter.Controls.Add(this.labelTweetError);
            this.groupBoxTwitter.Controls.Add(this.labelTweetStart);
            this.groupBoxTwitter.Controls.Add(this.textBoxTweetStart);
            this.groupBoxTwitter.Controls.Add(this.checkBoxTwiHDD);
            this.groupBoxTwitter.Controls.Add(this.buttonTwiPost);
            this.groupBoxTwitter.Controls.Add(this.textBoxTwiPIN);
            this.groupBoxTwitter.Controls.Add(this.labelTwiPIN);
            this.groupBoxTwitter.Controls.Add(this.checkBoxTwitter);
            this.groupBoxTwitter.Location = new System.Drawing.Point(8, 8);
            this.groupBoxTwitter.Name = "groupBoxTwitter";
            this.groupBoxTwitter.Size = new System.Drawing.Size(608, 296);
            this.groupBoxTwitter.TabIndex = 2;
            this.groupBoxTwitter.TabStop = false;
            // 
            // groupBoxTweetBegin
            // 
            this.groupBoxTweetBegin.Controls.Add(this.buttonTweetBeginChk);
            this.groupBoxTweetBegin.Controls.Add(this.textBoxTweetBegin);
            this.groupBoxTweetBegin.Controls.Add(this.labelTweetBegin);
            this.groupBoxTweetBegin.Controls.Add(this.checkBoxTweetBegin);
            this.groupBoxTweetBegin.Location = new System.Drawing.Point(8, 168);
            this.groupBoxTweetBegin.Name = "groupBoxTweetBegin";
            this.groupBoxTweetBegin.Size = new System.Drawing.Size(592, 56);
            this.groupBoxTweetBegin.TabIndex = 23;
            this.groupBoxTweetBegin.TabStop = false;
            // 
            // buttonTweetBeginChk
            // 
            this.buttonTweetBeginChk.Location = new System.Drawing.Point(520, 24);
            this.buttonTweetBeginChk.Name = "buttonTweetBeginChk";
            this.buttonTweetBeginChk.Size = new System.Drawing.Size(67, 19);
            this.buttonTweetBeginChk.TabIndex = 22;
            this.buttonTweetBeginChk.Text = "チェック";
            this.buttonTweetBeginChk.UseVisualStyleBackColor = true;
            this.buttonTweetBeginChk.Click += new System.EventHandler(this.buttonTweetBeginChk_Click);
            // 
            // textBoxTweetBegin
            // 
            this.textBoxTweetBegin.Location = new System.Drawing.Point(72, 24);
            this.textBoxTweetBegin.Name = "textBoxTweetBegin";
            this.textBoxTweetBegin.Size = new System.Drawing.Size(440, 19);
            this.textBoxTweetBegin.TabIndex = 2;
            // 
            // labelTweetBegin
            // 
            this.labelTweetBegin.AutoSize = true;
            this.labelTweetBegin.Location = new System.Drawing.Point(8, 27);
            this.labelTweetBegin.Name = "labelTweetBegin";
            this.labelTweetBegin.Size = new System.Drawing.Size(63, 12);
            this.labelTweetBegin.TabIndex = 1;
            this.labelTweetBegin.Text = "録画開始 ：";
            // 
            // checkBoxTweetBegin
            // 
            this.checkBoxTweetBegin.AutoSize = true;
            this.checkBoxTweetBegin.Location = new System.Drawing.Point(8, 0);
            this.checkBoxTweetBegin.Name = "checkBoxTweetBegin";
            this.checkBoxTweetBegin.Size = new System.Drawing.Size(152, 16);
            this.checkBoxTweetBegin.TabIndex = 0;
            this.checkBoxTweetBegin.Text = "録画開始時にもTweetする";
            this.checkBoxTweetBegin.UseVisualStyleBackColor = true;
            this.checkBoxTweetBegin.CheckedChanged += new System.EventHandler(this.checkBoxTweetBegin_CheckedChanged);
            // 
            // buttonTweetErrorChk
            // 
            this.buttonTweetErrorChk.Location = new System.Drawing.Point(528, 93);
            this.buttonTweetErrorChk.Name = "buttonTweetErrorChk";
            this.buttonTweetErrorChk.Size = new System.Drawing.Size(67, 19);
            this.buttonTweetErrorChk.TabIndex = 22;
            this.buttonTweetErrorChk.Text = "チェック";
            this.buttonTweetErrorChk.UseVisualStyleBackColor = true;
            this.buttonTweetErrorChk.Click += new System.EventHandler(this.buttonTweetErrorChk_Click);
            // 
            // buttonTweetStartChk
            // 
            this.buttonTweetStartChk.Location = new System.Drawing.Point(528, 69);
            this.buttonTweetStartChk.Name = "buttonTweetStartChk";
            this.buttonTweetStartChk.Size = new System.Drawing.Size(67, 19);
            this.buttonTweetStartChk.TabIndex = 21;
            this.buttonTweetStartChk.Text = "チェック";
            this.buttonTweetStartChk.UseVisualStyleBackColor = true;
            this.buttonTweetStartChk.Click += new System.EventHandler(this.buttonTweetStartChk_Click);
            // 
            // groupBoxTweetEnd
            // 
            this.groupBoxTweetEnd.Controls.Add(this.buttonTweetEndChk);
            this.groupBoxTweetEnd.Controls.Add(this.textBoxTweetEnd);
            this.groupBoxTweetEnd.Controls.Add(this.checkBoxTweetEnd);
            this.groupBoxTweetEnd.Controls.Add(this.labelTweetEnd);
            this.groupBoxTweetEnd.Location = new System.Drawing.Point(8, 232);
            this.groupBoxTweetEnd.Name = "groupBoxTweetEnd";
            this.groupBoxTweetEnd.Size = new System.Drawing.Size(592, 56);
            this.groupBoxTweetEnd.TabIndex = 20;
            this.groupBoxTweetEnd.TabStop = false;
            // 
            // buttonTweetEndChk
            // 
            this.buttonTweetEndChk.Location = new System.Drawing.Point(520, 24);
            this.buttonTweetEndChk.Name = "buttonTweetEndChk";
            this.buttonTweetEndChk.Size = new System.Drawing.Size(67, 19);
            this.buttonTweetEndChk.TabIndex = 23;
            this.buttonTweetEndChk.Text = "チェック";
            this.buttonTweetEndChk.UseVisualStyleBackColor = true;
            this.buttonTweetEndChk.Click += new System.EventHandler(this.buttonTweetEndChk_Click);
            // 
            // textBoxTweetEnd
            // 
            this.textBoxTweetEnd.Location = new System.Drawing.Point(72, 24);
            this.textBoxTweetEnd.Name = "textBoxTweetEnd";
            this.textBoxTweetEnd.Size = new System.Drawing.Size(440, 19);
            this.textBoxTweetEnd.TabIndex = 19;
            // 
            // checkBoxTweetEnd
            // 
            this.checkBoxTweetEnd.AutoSize = true;
            this.checkBoxTweetEnd.Location = new System.Drawing.Point(8, 0);
            this.checkBoxTweetEnd.Name = "checkBoxTweetEnd";
            this.checkBoxTweetEnd.Size = new System.Drawing.Size(152, 16);
            this.checkBoxTweetEnd.TabIndex = 17;
            this.checkBoxTweetEnd.Text = "録画終了時にもTweetする";
            this.checkBoxTweetEnd.UseVisualStyleBackColor = true;
            this.checkBoxTweetEnd.CheckedChanged += new System.EventHandler(this.checkBoxTweetEnd_CheckedChanged);
            // 
            // labelTweetEnd
            // 
            this.labelTweetEnd.AutoSize = true;
            this.labelTweetEnd.Location = new System.Drawing.Point(8, 27);
            this.labelTweetEnd.Name = "labelTweetEnd";
            this.labelTweetEnd.Size = new System.Drawing.Size(63, 12);
            this.labelTweetEnd.TabIndex = 18;
            this.labelTweetEnd.Text = "録画終了 ：";
            // 
            // textBoxTweetError
            // 
            this.textBoxTweetError.Location = new System.Drawing.Point(80, 93);
            this.textBoxTweetError.Name = "textBoxTweetError";
            this.textBoxTweetError.Size = new System.Drawing.Size(440, 19);
            this.textBoxTweetError.TabIndex = 16;
            // 
            // labelTweetError
            // 
            this.labelTweetError.AutoSize = true;
            this.labelTweetError.Location = new System.Drawing.Point(16, 96);
            this.labelTweetError.Name = "labelTweetError";
            this.labelTweetError.Size = new System.Drawing.Size(63, 12);
            this.labelTweetError.TabIndex = 15;
            this.labelTweetError.Text = "録画失敗 ：";
            // 
            // labelTweetStart
            // 
            this.labelTweetStart.AutoSize = true;
            this.labelTweetStart.Location = new System.Drawing.Point(16, 72);
            this.labelTweetStart.Name = "labelTweetStart";
            this.labelTweetStart.Size = new System.Drawing.Size(63, 12);
            this.labelTweetStart.TabIndex = 14;
            this.labelTweetStart.Text = "録画準備 ：";
            // 
            // textBoxTweetStart
            // 
            this.textBoxTweetStart.Location = new System.Drawing.Point(80, 69);
            this.textBoxTweetStart.Name = "textBoxTweetStart";
            this.textBoxTweetStart.Size = new System.Drawing.Size(440, 19);
            this.textBoxTweetStart.TabIndex = 13;
            // 
            // checkBoxTwiHDD
            // 
            this.checkBoxTwiHDD.AutoSize = true;
            this.checkBoxTwiHDD.Location = new System.Drawing.Point(80, 120);
            this.checkBoxTwiHDD.Name = "checkBoxTwiHDD";
            this.checkBoxTwiHDD.Size = new System.Drawing.Size(154, 16);
            this.checkBoxTwiHDD.TabIndex = 12;
            this.checkBoxTwiHDD.Text = "HDDの残り容量を通知する";
            this.checkBoxTwiHDD.UseVisualStyleBackColor = true;
            this.checkBoxTwiHDD.CheckedChanged += new System.EventHandler(this.checkBoxTwiHDD_CheckedChanged);
            // 
            // buttonTwiPost
            // 
            this.buttonTwiPost.Location = new System.Drawing.Point(184, 24);
            this.buttonTwiPost.Name = "buttonTwiPost";
            this.buttonTwiPost.Size = new System.Drawing.Size(80, 24);
            this.buttonTwiPost.TabIndex = 11;
            this.buttonTwiPost.Text = "テスト投稿";
            this.buttonTwiPost.UseVisualStyleBackColor = true;
            this.buttonTwiPost.Click += new System.EventHandler(this.buttonTwiPost_Click);
            // 
            // textBoxTwiPIN
            // 
            this.textBoxTwiPIN.Location = new System.Drawing.Point(51, 27);
            this.textBoxTwiPIN.Name = "textBoxTwiPIN";
            this.textBoxTwiPIN.ReadOnly = true;
            this.textBoxTwiPIN.Size = new System.Drawing.Size(117, 19);
            this.textBoxTwiPIN.TabIndex = 10;
            this.textBoxTwiPIN.TextChanged += new System.EventHandler(this.textBoxTwiPIN_TextChanged);
            // 
            // labelTwiPIN
            // 
            this.labelTwiPIN.AutoSize = true;
            this.labelTwiPIN.Location = new System.Drawing.Point(8, 30);
            this.labelTwiPIN.Name = "labelTwiPIN";
            this.labelTwiPIN.Size = new System.Drawing.Size(37, 12);
            this.labelTwiPIN.TabIndex = 8;
            this.labelTwiPIN.Text = "PIN　：";
            // 
            // checkBoxTwitter
            // 
            this.checkBoxTwitter.AutoSize = true;
            this.checkBoxTwitter.Location = new System.Drawing.Point(8, 0);
            this.checkBoxTwitter.Name = "checkBoxTwitter";
            this.checkBoxTwitter.Size = new System.Drawing.Size(164, 16);
            this.checkBoxTwitter.TabIndex = 0;
            this.checkBoxTwitter.Text = "Twitter 通知機能を利用する";
            this.checkBoxTwitter.UseVisualStyleBackColor = true;
            this.checkBoxTwitter.CheckedChanged += new System.EventHandler(this.checkBoxTwitter_CheckedChanged);
            // 
            // tabPageVersion
            // 
            this.tabPageVersion.Controls.Add(this.labelTitle);
            this.tabPageVersion.Controls.Add(this.labelVersion);
            this.tabPageVersion.Controls.Add(this.buttonReSetup);
            this.tabPageVersion.Controls.Add(this.linkLabelURL);
            this.tabPageVersion.Location = new System.Drawing.Point(4, 22);
            this.tabPageVersion.Name = "tabPageVersion";
            this.tabPageVersion.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVersion.Size = new System.Drawing.Size(624, 390);
            this.tabPageVersion.TabIndex = 5;
            this.tabPageVersion.Text = "Version";
            this.tabPageVersion.UseVisualStyleBackColor = true;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(206, 72);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(212, 12);
            this.labelTitle.TabIndex = 7;
            this.labelTitle.Text = "RecTest Scheduler for mAgicAnime.NET";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(290, 96);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(44, 12);
            this.labelVersion.TabIndex = 6;
            this.labelVersion.Text = "Version";
            // 
            // buttonReSetup
            // 
            this.buttonReSetup.Location = new System.Drawing.Point(224, 232);
            this.buttonReSetup.Name = "buttonReSetup";
            this.buttonReSetup.Size = new System.Drawing.Size(176, 48);
            this.buttonReSetup.TabIndex = 5;
            this.buttonReSetup.Text = "セットアップウィザードの起動";
            this.buttonReSetup.UseVisualStyleBackColor = true;
            this.buttonReSetup.Click += new System.EventHandler(this.buttonReSetup_Click);
            // 
            // linkLabelURL
            // 
            this.linkLabelURL.AutoSize = true;
            this.linkLabelURL.Location = new System.Drawing.Point(228, 128);
            this.linkLabelURL.Name = "linkLabelURL";
            this.linkLabelURL.Size = new System.Drawing.Size(168, 12);
            this.linkLabelURL.TabIndex = 4;
            this.linkLabelURL.TabStop = true;
            this.linkLabelURL.Text = "http://plugin-site.example/";
            this.linkLabelURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelURL_LinkClicked);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(544, 424);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 24);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // openFileDialogCommon
            // 
            this.openFileDialogCommon.FileName = "openFileDialogCommon";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(456, 424);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 24);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "更新";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelTweetHDD
            // 
            this.labelTweetHDD.AutoSize = true;
            this.labelTweetHDD.Location = new System.Drawing.Point(98, 140);
            this.labelTweetHDD.Name = "labelTweetHDD";
            this.labelTweetHDD.Size = new System.Drawing.Size(426, 12);
            this.labelTweetHDD.TabIndex = 24;
            this.labelTweetHDD.Text = "(前回のTweetから100MB以上異なっているか、残り容量が4GB以下になるとTweetします)";
            // 
            // ScheduleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ScheduleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScheduleForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleForm_FormClosing);
            this.contextMenuStripIcon.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSchedule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).EndInit();
            this.contextMenuStripSchedule.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChannel)).EndInit();
            this.tabPageDriver.ResumeLayout(false);
            this.tabPageDriver.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDriver)).EndInit();
            this.contextMenuStripDriver.ResumeLayout(false);
            this.tabPageOptions.ResumeLayout(false);
            this.tabPageOptions.PerformLayout();
            this.groupBoxEPG.ResumeLayout(false);
            this.groupBoxEPG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecInterval)).EndInit();
            this.groupBoxAddTime.ResumeLayout(false);
            this.groupBoxAddTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddEnd)).EndInit();
            this.groupBoxRecMove.ResumeLayout(false);
            this.groupBoxRecMove.PerformLayout();
            this.groupBoxEndExec.ResumeLayout(false);
            this.groupBoxEndExec.PerformLayout();
            this.groupBoxStartExec.ResumeLayout(false);
            this.groupBoxStartExec.PerformLayout();
            this.tabPageTwitter.ResumeLayout(false);
            this.groupBoxTwitter.ResumeLayout(false);
            this.groupBoxTwitter.PerformLayout();
            this.groupBoxTweetBegin.ResumeLayout(false);
            this.groupBoxTweetBegin.PerformLayout();
            this.groupBoxTweetEnd.ResumeLayout(false);
            this.groupBoxTweetEnd.PerformLayout();
            this.tabPageVersion.ResumeLayout(false);
            this.tabPageVersion.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

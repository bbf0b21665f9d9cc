namespace RecTestSched
{
    partial class ScheduleFormDriver
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleFormDriver));
            this.labelChName = new System.Windows.Forms.Label();
            this.labelDrvPath = new System.Windows.Forms.Label();
            this.labelAhead = new System.Windows.Forms.Label();
            this.labelRecCount = new System.Windows.Forms.Label();
            this.labelDrvName = new System.Windows.Forms.Label();
            this.buttonChPath = new System.Windows.Forms.Button();
            this.buttonDrvPath = new System.Windows.Forms.Button();
            this.buttonArgCheck = new System.Windows.Forms.Button();
            this.textBoxChPath = new System.Windows.Forms.TextBox();
            this.textBoxDrvPath = new System.Windows.Forms.TextBox();
            this.textBoxDrvName = new System.Windows.Forms.TextBox();
            this.numericUpDownTuner = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownExec = new System.Windows.Forms.NumericUpDown();
            this.labelSec = new System.Windows.Forms.Label();
            this.labelArg = new System.Windows.Forms.Label();
            this.labelSavePath = new System.Windows.Forms.Label();
            this.textBoxSavePath = new System.Windows.Forms.TextBox();
            this.buttonSavePath = new System.Windows.Forms.Button();
            this.openFileDialogCommon = new System.Windows.Forms.OpenFileDialog();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dataGridViewOptArgv = new System.Windows.Forms.DataGridView();
            this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnArgOption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDriver = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDrvUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDrvDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDrvAdd = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTuner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOptArgv)).BeginInit();
            this.contextMenuStripDriver.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelChName
            // 
            this.labelChName.AutoSize = true;
            this.labelChName.Location = new System.Drawing.Point(21, 160);
            this.labelChName.Name = "labelChName";
            this.labelChName.Size = new System.Drawing.Size(75, 12);
            this.labelChName.TabIndex = 21;
            this.labelChName.Text = "チャンネル定義";
            // 
            // labelDrvPath
            // 
            this.labelDrvPath.AutoSize = true;
            this.labelDrvPath.Location = new System.Drawing.Point(55, 52);
            this.labelDrvPath.Name = "labelDrvPath";
            this.labelDrvPath.Size = new System.Drawing.Size(41, 12);
            this.labelDrvPath.TabIndex = 22;
            this.labelDrvPath.Text = "ドライバ";
            // 
            // labelAhead
            // 
            this.labelAhead.AutoSize = true;
            this.labelAhead.Location = new System.Drawing.Point(43, 124);
            this.labelAhead.Name = "labelAhead";
            this.labelAhead.Size = new System.Drawing.Size(53, 12);
            this.labelAhead.TabIndex = 17;
            this.labelAhead.Text = "起動準備";
            // 
            // labelRecCount
            // 
            this.labelRecCount.AutoSize = true;
            this.labelRecCount.Location = new System.Drawing.Point(31, 88);
            this.labelRecCount.Name = "labelRecCount";
            this.labelRecCount.Size = new System.Drawing.Size(65, 12);
            this.labelRecCount.TabIndex = 20;
            this.labelRecCount.Text = "同時録画数";
            // 
            // labelDrvName
            // 
            this.labelDrvName.AutoSize = true;
            this.labelDrvName.Location = new System.Drawing.Point(43, 16);
            this.labelDrvName.Name = "labelDrvName";
            this.labelDrvName.Size = new System.Drawing.Size(53, 12);
            this.labelDrvName.TabIndex = 19;
            this.labelDrvName.Text = "登録名称";
            // 
            // buttonChPath
            // 
            this.buttonChPath.Location = new System.Drawing.Point(448, 157);
            this.buttonChPath.Name = "buttonChPath";
            this.buttonChPath.Size = new System.Drawing.Size(32, 19);
            this.buttonChPath.TabIndex = 16;
            this.buttonChPath.Text = "...";
            this.buttonChPath.UseVisualStyleBackColor = true;
            this.buttonChPath.Click += new System.EventHandler(this.buttonChPath_Click);
            // 
            // buttonDrvPath
            // 
            this.buttonDrvPath.Location = new System.Drawing.Point(448, 49);
            this.buttonDrvPath.Name = "buttonDrvPath";
            this.buttonDrvPath.Size = new System.Drawing.Size(32, 19);
            this.buttonDrvPath.TabIndex = 15;
            this.buttonDrvPath.Text = "...";
            this.buttonDrvPath.UseVisualStyleBackColor = true;
            this.buttonDrvPath.Click += new System.EventHandler(this.buttonDrvPath_Click);
            // 
            // buttonArgCheck
            // 
            this.buttonArgCheck.Location = new System.Drawing.Point(224, 480);
            this.buttonArgCheck.Name = "buttonArgCheck";
            this.buttonArgCheck.Size = new System.Drawing.Size(80, 24);
            this.buttonArgCheck.TabIndex = 14;
            this.buttonArgCheck.Text = "チェック";
            this.buttonArgCheck.UseVisualStyleBackColor = true;
            this.buttonArgCheck.Click += new System.EventHandler(this.buttonArgCheck_Click);
            // 
            // textBoxChPath
            // 
            this.textBoxChPath.Location = new System.Drawing.Point(104, 157);
            this.textBoxChPath.Name = "textBoxChPath";
            this.textBoxChPath.ReadOnly = true;
            this.textBoxChPath.Size = new System.Drawing.Size(336, 19);
            this.textBoxChPath.TabIndex = 13;
            // 
            // textBoxDrvPath
            // 
            this.textBoxDrvPath.Location = new System.Drawing.Point(104, 49);
            this.textBoxDrvPath.Name = "textBoxDrvPath";
            this.textBoxDrvPath.ReadOnly = true;
            this.textBoxDrvPath.Size = new System.Drawing.Size(336, 19);
            this.textBoxDrvPath.TabIndex = 12;
            // 
            // textBoxDrvName
            // 
            this.textBoxDrvName.Location = new System.Drawing.Point(104, 13);
            this.textBoxDrvName.Name = "textBoxDrvName";
            this.textBoxDrvName.Size = new System.Drawing.Size(336, 19);
            this.textBoxDrvName.TabIndex = 10;
            // 
            // numericUpDownTuner
            // 
            this.numericUpDownTuner.Location = new System.Drawing.Point(104, 85);
            this.numericUpDownTuner.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTuner.Name = "numericUpDownTuner";
            this.numericUpDownTuner.Size = new System.Drawing.Size(56, 19);
            this.numericUpDownTuner.TabIndex = 23;
            this.numericUpDownTuner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTuner.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDownExec
            // 
            this.numericUpDownExec.Location = new System.Drawing.Point(104, 121);
            this.numericUpDownExec.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownExec.Name = "numericUpDownExec";
            this.numericUpDownExec.Size = new System.Drawing.Size(56, 19);
            this.numericUpDownExec.TabIndex = 24;
            this.numericUpDownExec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownExec.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // labelSec
            // 
            this.labelSec.AutoSize = true;
            this.labelSec.Location = new System.Drawing.Point(168, 124);
            this.labelSec.Name = "labelSec";
            this.labelSec.Size = new System.Drawing.Size(25, 12);
            this.labelSec.TabIndex = 25;
            this.labelSec.Text = "(秒)";
            // 
            // labelArg
            // 
            this.labelArg.AutoSize = true;
            this.labelArg.Location = new System.Drawing.Point(40, 232);
            this.labelArg.Name = "labelArg";
            this.labelArg.Size = new System.Drawing.Size(53, 12);
            this.labelArg.TabIndex = 18;
            this.labelArg.Text = "実行引数";
            // 
            // labelSavePath
            // 
            this.labelSavePath.AutoSize = true;
            this.labelSavePath.Location = new System.Drawing.Point(32, 196);
            this.labelSavePath.Name = "labelSavePath";
            this.labelSavePath.Size = new System.Drawing.Size(64, 12);
            this.labelSavePath.TabIndex = 27;
            this.labelSavePath.Text = "録画フォルダ";
            // 
            // textBoxSavePath
            // 
            this.textBoxSavePath.Location = new System.Drawing.Point(104, 193);
            this.textBoxSavePath.Name = "textBoxSavePath";
            this.textBoxSavePath.ReadOnly = true;
            this.textBoxSavePath.Size = new System.Drawing.Size(336, 19);
            this.textBoxSavePath.TabIndex = 28;
            // 
            // buttonSavePath
            // 
            this.buttonSavePath.Location = new System.Drawing.Point(448, 193);
            this.buttonSavePath.Name = "buttonSavePath";
            this.buttonSavePath.Size = new System.Drawing.Size(32, 19);
            this.buttonSavePath.TabIndex = 29;
            this.buttonSavePath.Text = "...";
            this.buttonSavePath.UseVisualStyleBackColor = true;
            this.buttonSavePath.Click += new System.EventHandler(this.buttonSavePath_Click);
            // 
            // openFileDialogCommon
            // 
            this.openFileDialogCommon.FileName = "openFileDialogCommon";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(312, 480);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 30;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(400, 480);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 31;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dataGridViewOptArgv
            // 
            this.dataGridViewOptArgv.AllowDrop = true;
            this.dataGridViewOptArgv.AllowUserToAddRows = false;
            this.dataGridViewOptArgv.AllowUserToDeleteRows = false;
            this.dataGridViewOptArgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOptArgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIndex,
            this.ColumnArgOption});
            this.dataGridViewOptArgv.ContextMenuStrip = this.contextMenuStripDriver;
            this.dataGridViewOptArgv.Location = new System.Drawing.Point(104, 232);
            this.dataGridViewOptArgv.Name = "dataGridViewOptArgv";
            this.dataGridViewOptArgv.ReadOnly = true;
            this.dataGridViewOptArgv.RowHeadersWidth = 24;
            this.dataGridViewOptArgv.RowTemplate.Height = 21;
            this.dataGridViewOptArgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOptArgv.Size = new System.Drawing.Size(376, 240);
            this.dataGridViewOptArgv.TabIndex = 32;
            this.dataGridViewOptArgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewOptArgv_MouseDown);
            this.dataGridViewOptArgv.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewOptArgv_MouseMove);
            this.dataGridViewOptArgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewOptArgv_RowPostPaint);
            this.dataGridViewOptArgv.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridViewOptArgv_DragOver);
            this.dataGridViewOptArgv.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewOptArgv_DragDrop);
            // 
            // ColumnIndex
            // 
            this.ColumnIndex.HeaderText = "引数";
            this.ColumnIndex.Name = "ColumnIndex";
            this.ColumnIndex.ReadOnly = true;
            // 
            // ColumnArgOption
            // 
            this.ColumnArgOption.FillWeight = 200F;
            this.ColumnArgOption.HeaderText = "オプション";
            this.ColumnArgOption.Name = "ColumnArgOption";
            this.ColumnArgOption.ReadOnly = true;
            this.ColumnArgOption.Width = 180;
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
            this.toolStripMenuItemDrvAdd.Click += new System.EventHandler(this.toolStripMenuItemDrvAdd_Click);
            // 
            // ScheduleFormDriver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(494, 511);
            this.Controls.Add(this.dataGridViewOptArgv);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonSavePath);
            this.Controls.Add(this.textBoxSavePath);
            this.Controls.Add(this.labelSavePath);
            this.Controls.Add(this.labelSec);
            this.Controls.Add(this.numericUpDownExec);
            this.Controls.Add(this.numericUpDownTuner);
            this.Controls.Add(this.labelChName);
            this.Controls.Add(this.labelDrvPath);
            this.Controls.Add(this.labelAhead);
            this.Controls.Add(this.labelArg);
            this.Controls.Add(this.labelRecCount);
            this.Controls.Add(this.labelDrvName);
            this.Controls.Add(this.buttonChPath);
            this.Controls.Add(this.buttonDrvPath);
            this.Controls.Add(this.textBoxChPath);
            this.Controls.Add(this.textBoxDrvPath);
            this.Controls.Add(this.buttonArgCheck);
            this.Controls.Add(this.textBoxDrvName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleFormDriver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Driver";
            this.Load += new System.EventHandler(this.ScheduleFormDriver_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleFormDriver_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTuner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOptArgv)).EndInit();
            this.contextMenuStripDriver.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelChName;
        private System.Windows.Forms.Label labelDrvPath;
        private System.Windows.Forms.Label labelAhead;
        private System.Windows.Forms.Label labelRecCount;
        private System.Windows.Forms.Label labelDrvName;
        private System.Windows.Forms.Button buttonChPath;
        private System.Windows.Forms.Button buttonDrvPath;
        private System.Windows.Forms.Button buttonArgCheck;
        private System.Windows.Forms.TextBox textBoxChPath;
        private System.Windows.Forms.TextBox textBoxDrvPath;
        private System.Windows.Forms.TextBox textBoxDrvName;
        private System.Windows.Forms.NumericUpDown numericUpDownTuner;
        private System.Windows.Forms.NumericUpDown numericUpDownExec;
        private System.Windows.Forms.Label labelSec;
        private System.Windows.Forms.Label labelArg;
        private System.Windows.Forms.Label labelSavePath;
        private System.Windows.Forms.TextBox textBoxSavePath;
        private System.Windows.Forms.Button buttonSavePath;
        private System.Windows.Forms.OpenFileDialog openFileDialogCommon;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView dataGridViewOptArgv;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDriver;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrvUpdate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrvDel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrvAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnArgOption;
    }
}

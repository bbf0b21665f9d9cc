namespace RecTestSchediEPG
{
    partial class iEPGForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The folder watch ends with the window, as buttonWatch_Click ends it, before the
            // runtime finalizes the watcher at exit.
            if (disposing && myWatcher != null)
            {
                myWatcher.Dispose();
                myWatcher = null;
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iEPGForm));
            this.groupBoxStation = new System.Windows.Forms.GroupBox();
            this.labelSelect = new System.Windows.Forms.Label();
            this.comboBoxStation = new System.Windows.Forms.ComboBox();
            this.comboBoxRecCh = new System.Windows.Forms.ComboBox();
            this.groupBoxAddTime = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelAddStart = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.groupBoxRecMove = new System.Windows.Forms.GroupBox();
            this.textBoxWatch = new System.Windows.Forms.TextBox();
            this.labelWatch = new System.Windows.Forms.Label();
            this.buttonWatch = new System.Windows.Forms.Button();
            this.checkBoxWatch = new System.Windows.Forms.CheckBox();
            this.numericUpDownAddStart = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAddLength = new System.Windows.Forms.NumericUpDown();
            this.groupBoxStation.SuspendLayout();
            this.groupBoxAddTime.SuspendLayout();
            this.groupBoxRecMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddLength)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStation
            // 
            this.groupBoxStation.Controls.Add(this.labelSelect);
            this.groupBoxStation.Controls.Add(this.comboBoxStation);
            this.groupBoxStation.Controls.Add(this.comboBoxRecCh);
            this.groupBoxStation.Location = new System.Drawing.Point(8, 64);
            this.groupBoxStation.Name = "groupBoxStation";
            this.groupBoxStation.Size = new System.Drawing.Size(256, 88);
            this.groupBoxStation.TabIndex = 3;
            this.groupBoxStation.TabStop = false;
            this.groupBoxStation.Text = "放送局の選択";
            // 
            // labelSelect
            // 
            this.labelSelect.AutoSize = true;
            this.labelSelect.Location = new System.Drawing.Point(8, 40);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new System.Drawing.Size(232, 12);
            this.labelSelect.TabIndex = 5;
            this.labelSelect.Text = "↓このテレビ局を録画するチャンネルを選択します";
            // 
            // comboBoxStation
            // 
            this.comboBoxStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStation.FormattingEnabled = true;
            this.comboBoxStation.Location = new System.Drawing.Point(8, 16);
            this.comboBoxStation.Name = "comboBoxStation";
            this.comboBoxStation.Size = new System.Drawing.Size(240, 20);
            this.comboBoxStation.TabIndex = 3;
            this.comboBoxStation.SelectedIndexChanged += new System.EventHandler(this.comboBoxStation_SelectedIndexChanged);
            // 
            // comboBoxRecCh
            // 
            this.comboBoxRecCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecCh.FormattingEnabled = true;
            this.comboBoxRecCh.Location = new System.Drawing.Point(8, 56);
            this.comboBoxRecCh.Name = "comboBoxRecCh";
            this.comboBoxRecCh.Size = new System.Drawing.Size(240, 20);
            this.comboBoxRecCh.TabIndex = 3;
            // 
            // groupBoxAddTime
            // 
            this.groupBoxAddTime.Controls.Add(this.numericUpDownAddLength);
            this.groupBoxAddTime.Controls.Add(this.numericUpDownAddStart);
            this.groupBoxAddTime.Controls.Add(this.label1);
            this.groupBoxAddTime.Controls.Add(this.labelAddStart);
            this.groupBoxAddTime.Location = new System.Drawing.Point(8, 168);
            this.groupBoxAddTime.Name = "groupBoxAddTime";
            this.groupBoxAddTime.Size = new System.Drawing.Size(256, 72);
            this.groupBoxAddTime.TabIndex = 4;
            this.groupBoxAddTime.TabStop = false;
            this.groupBoxAddTime.Text = "この放送局で録画予約する時に加算する時間";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "終了時間に加算する(秒)　：";
            // 
            // labelAddStart
            // 
            this.labelAddStart.AutoSize = true;
            this.labelAddStart.Location = new System.Drawing.Point(24, 19);
            this.labelAddStart.Name = "labelAddStart";
            this.labelAddStart.Size = new System.Drawing.Size(139, 12);
            this.labelAddStart.TabIndex = 1;
            this.labelAddStart.Text = "開始時間に加算する(秒)　：";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(184, 248);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "送信";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(96, 248);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(80, 24);
            this.buttonRefresh.TabIndex = 5;
            this.buttonRefresh.Text = "再取得";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // groupBoxRecMove
            // 
            this.groupBoxRecMove.Controls.Add(this.textBoxWatch);
            this.groupBoxRecMove.Controls.Add(this.labelWatch);
            this.groupBoxRecMove.Controls.Add(this.buttonWatch);
            this.groupBoxRecMove.Controls.Add(this.checkBoxWatch);
            this.groupBoxRecMove.Location = new System.Drawing.Point(8, 8);
            this.groupBoxRecMove.Name = "groupBoxRecMove";
            this.groupBoxRecMove.Size = new System.Drawing.Size(256, 48);
            this.groupBoxRecMove.TabIndex = 15;
            this.groupBoxRecMove.TabStop = false;
            // 
            // textBoxWatch
            // 
            this.textBoxWatch.Location = new System.Drawing.Point(48, 21);
            this.textBoxWatch.Name = "textBoxWatch";
            this.textBoxWatch.ReadOnly = true;
            this.textBoxWatch.Size = new System.Drawing.Size(168, 19);
            this.textBoxWatch.TabIndex = 15;
            // 
            // labelWatch
            // 
            this.labelWatch.AutoSize = true;
            this.labelWatch.Location = new System.Drawing.Point(8, 24);
            this.labelWatch.Name = "labelWatch";
            this.labelWatch.Size = new System.Drawing.Size(43, 12);
            this.labelWatch.TabIndex = 9;
            this.labelWatch.Text = "監視　：";
            // 
            // buttonWatch
            // 
            this.buttonWatch.Location = new System.Drawing.Point(224, 21);
            this.buttonWatch.Name = "buttonWatch";
            this.buttonWatch.Size = new System.Drawing.Size(24, 19);
            this.buttonWatch.TabIndex = 8;
            this.buttonWatch.Text = "...";
            this.buttonWatch.UseVisualStyleBackColor = true;
            this.buttonWatch.Click += new System.EventHandler(this.buttonWatch_Click);
            // 
            // checkBoxWatch
            // 
            this.checkBoxWatch.AutoSize = true;
            this.checkBoxWatch.Location = new System.Drawing.Point(8, 0);
            this.checkBoxWatch.Name = "checkBoxWatch";
            this.checkBoxWatch.Size = new System.Drawing.Size(145, 16);
            this.checkBoxWatch.TabIndex = 0;
            this.checkBoxWatch.Text = "特定のフォルダを監視する";
            this.checkBoxWatch.UseVisualStyleBackColor = true;
            // 
            // numericUpDownAddStart
            // 
            this.numericUpDownAddStart.Location = new System.Drawing.Point(168, 16);
            this.numericUpDownAddStart.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownAddStart.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            -2147483648});
            this.numericUpDownAddStart.Name = "numericUpDownAddStart";
            this.numericUpDownAddStart.Size = new System.Drawing.Size(72, 19);
            this.numericUpDownAddStart.TabIndex = 2;
            this.numericUpDownAddStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAddStart.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            // 
            // numericUpDownAddLength
            // 
            this.numericUpDownAddLength.Location = new System.Drawing.Point(168, 40);
            this.numericUpDownAddLength.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownAddLength.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            -2147483648});
            this.numericUpDownAddLength.Name = "numericUpDownAddLength";
            this.numericUpDownAddLength.Size = new System.Drawing.Size(72, 19);
            this.numericUpDownAddLength.TabIndex = 3;
            this.numericUpDownAddLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAddLength.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // iEPGForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(274, 278);
            this.Controls.Add(this.groupBoxRecMove);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxAddTime);
            this.Controls.Add(this.groupBoxStation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "iEPGForm";
            this.Text = "iEPG";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.iEPGForm_Load);
            this.groupBoxStation.ResumeLayout(false);
            this.groupBoxStation.PerformLayout();
            this.groupBoxAddTime.ResumeLayout(false);
            this.groupBoxAddTime.PerformLayout();
            this.groupBoxRecMove.ResumeLayout(false);
            this.groupBoxRecMove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddLength)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxStation;
        private System.Windows.Forms.Label labelSelect;
        private System.Windows.Forms.ComboBox comboBoxRecCh;
        private System.Windows.Forms.ComboBox comboBoxStation;
        private System.Windows.Forms.GroupBox groupBoxAddTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAddStart;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.GroupBox groupBoxRecMove;
        private System.Windows.Forms.TextBox textBoxWatch;
        private System.Windows.Forms.Label labelWatch;
        private System.Windows.Forms.Button buttonWatch;
        private System.Windows.Forms.CheckBox checkBoxWatch;
        private System.Windows.Forms.NumericUpDown numericUpDownAddLength;
        private System.Windows.Forms.NumericUpDown numericUpDownAddStart;
    }
}

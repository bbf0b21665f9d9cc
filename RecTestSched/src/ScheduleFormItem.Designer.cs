namespace RecTestSched
{
    partial class ScheduleFormItem
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を示します。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleFormItem));
            this.comboBoxCh = new System.Windows.Forms.ComboBox();
            this.dateTimeSchedule = new System.Windows.Forms.DateTimePicker();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxUID = new System.Windows.Forms.TextBox();
            this.numericUpDownLength = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelID = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelCh = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelLength = new System.Windows.Forms.Label();
            this.labelMinutes = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxCh
            // 
            this.comboBoxCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCh.FormattingEnabled = true;
            this.comboBoxCh.Location = new System.Drawing.Point(72, 109);
            this.comboBoxCh.Name = "comboBoxCh";
            this.comboBoxCh.Size = new System.Drawing.Size(248, 20);
            this.comboBoxCh.TabIndex = 11;
            // 
            // dateTimeSchedule
            // 
            this.dateTimeSchedule.CustomFormat = " yyyy/MM/dd  HH:mm:ss";
            this.dateTimeSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeSchedule.Location = new System.Drawing.Point(72, 141);
            this.dateTimeSchedule.Name = "dateTimeSchedule";
            this.dateTimeSchedule.ShowUpDown = true;
            this.dateTimeSchedule.Size = new System.Drawing.Size(144, 19);
            this.dateTimeSchedule.TabIndex = 10;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(72, 40);
            this.textBoxTitle.Multiline = true;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(248, 56);
            this.textBoxTitle.TabIndex = 8;
            // 
            // textBoxUID
            // 
            this.textBoxUID.Location = new System.Drawing.Point(72, 8);
            this.textBoxUID.Name = "textBoxUID";
            this.textBoxUID.ReadOnly = true;
            this.textBoxUID.Size = new System.Drawing.Size(72, 19);
            this.textBoxUID.TabIndex = 9;
            // 
            // numericUpDownLength
            // 
            this.numericUpDownLength.Location = new System.Drawing.Point(72, 173);
            this.numericUpDownLength.Maximum = new decimal(new int[] {
            44640,
            0,
            0,
            0});
            this.numericUpDownLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLength.Name = "numericUpDownLength";
            this.numericUpDownLength.Size = new System.Drawing.Size(144, 19);
            this.numericUpDownLength.TabIndex = 15;
            this.numericUpDownLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownLength.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(144, 205);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(240, 205);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(45, 11);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(16, 12);
            this.labelID.TabIndex = 17;
            this.labelID.Text = "ID";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(21, 43);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(40, 12);
            this.labelTitle.TabIndex = 17;
            this.labelTitle.Text = "タイトル";
            // 
            // labelCh
            // 
            this.labelCh.AutoSize = true;
            this.labelCh.Location = new System.Drawing.Point(10, 113);
            this.labelCh.Name = "labelCh";
            this.labelCh.Size = new System.Drawing.Size(51, 12);
            this.labelCh.TabIndex = 17;
            this.labelCh.Text = "チャンネル";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(8, 144);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(53, 12);
            this.labelDate.TabIndex = 17;
            this.labelDate.Text = "開始時間";
            // 
            // labelLength
            // 
            this.labelLength.AutoSize = true;
            this.labelLength.Location = new System.Drawing.Point(8, 176);
            this.labelLength.Name = "labelLength";
            this.labelLength.Size = new System.Drawing.Size(53, 12);
            this.labelLength.TabIndex = 17;
            this.labelLength.Text = "放映時間";
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoSize = true;
            this.labelMinutes.Location = new System.Drawing.Point(224, 176);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(25, 12);
            this.labelMinutes.TabIndex = 17;
            this.labelMinutes.Text = "(分)";
            // 
            // ScheduleFormItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 237);
            this.Controls.Add(this.labelMinutes);
            this.Controls.Add(this.labelLength);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelCh);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericUpDownLength);
            this.Controls.Add(this.comboBoxCh);
            this.Controls.Add(this.dateTimeSchedule);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.textBoxUID);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleFormItem";
            this.Text = "予約";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ScheduleFormItem_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleFormItem_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxCh;
        private System.Windows.Forms.DateTimePicker dateTimeSchedule;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxUID;
        private System.Windows.Forms.NumericUpDown numericUpDownLength;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelCh;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.Label labelMinutes;
    }
}

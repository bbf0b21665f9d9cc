namespace RecTestSched
{
	partial class SetupWizard
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupWizard));
            this.tabControlSetup = new System.Windows.Forms.TabControl();
            this.tabPageStep1 = new System.Windows.Forms.TabPage();
            this.checkBoxStep1NameID = new System.Windows.Forms.CheckBox();
            this.checkBoxStep1Folder = new System.Windows.Forms.CheckBox();
            this.checkBoxStep1TvTest = new System.Windows.Forms.CheckBox();
            this.labelStep1Junbi = new System.Windows.Forms.Label();
            this.textBoxStep1Top = new System.Windows.Forms.TextBox();
            this.tabPageStep2 = new System.Windows.Forms.TabPage();
            this.buttonSavePath = new System.Windows.Forms.Button();
            this.textBoxSavePath = new System.Windows.Forms.TextBox();
            this.textBoxStep2Bottom = new System.Windows.Forms.TextBox();
            this.textBoxStep2Top = new System.Windows.Forms.TextBox();
            this.buttonRecPath = new System.Windows.Forms.Button();
            this.textBoxRecPath = new System.Windows.Forms.TextBox();
            this.tabPageStep3 = new System.Windows.Forms.TabPage();
            this.numericUpDownCapDrv = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCapDrv = new System.Windows.Forms.CheckBox();
            this.textBoxStep3Top = new System.Windows.Forms.TextBox();
            this.tabPageStep4 = new System.Windows.Forms.TabPage();
            this.textBoxRecMove = new System.Windows.Forms.TextBox();
            this.buttonRecMove = new System.Windows.Forms.Button();
            this.textBoxMoveFolder = new System.Windows.Forms.TextBox();
            this.tabPageStep5 = new System.Windows.Forms.TabPage();
            this.checkBoxStep4Check = new System.Windows.Forms.CheckBox();
            this.textBoxStep4Top = new System.Windows.Forms.TextBox();
            this.buttonNext = new System.Windows.Forms.Button();
            this.openFileDialogCommon = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxSpinup = new System.Windows.Forms.CheckBox();
            this.textBoxStep4Dummy = new System.Windows.Forms.TextBox();
            this.tabControlSetup.SuspendLayout();
            this.tabPageStep1.SuspendLayout();
            this.tabPageStep2.SuspendLayout();
            this.tabPageStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCapDrv)).BeginInit();
            this.tabPageStep4.SuspendLayout();
            this.tabPageStep5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSetup
            // 
            this.tabControlSetup.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlSetup.Controls.Add(this.tabPageStep1);
            this.tabControlSetup.Controls.Add(this.tabPageStep2);
            this.tabControlSetup.Controls.Add(this.tabPageStep3);
            this.tabControlSetup.Controls.Add(this.tabPageStep4);
            this.tabControlSetup.Controls.Add(this.tabPageStep5);
            this.tabControlSetup.Location = new System.Drawing.Point(0, 0);
            this.tabControlSetup.Name = "tabControlSetup";
            this.tabControlSetup.SelectedIndex = 0;
            this.tabControlSetup.Size = new System.Drawing.Size(632, 408);
            this.tabControlSetup.TabIndex = 0;
            this.tabControlSetup.TabStop = false;
            this.tabControlSetup.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlSetup_Selecting);
            // 
            // tabPageStep1
            // 
            this.tabPageStep1.Controls.Add(this.checkBoxStep1NameID);
            this.tabPageStep1.Controls.Add(this.checkBoxStep1Folder);
            this.tabPageStep1.Controls.Add(this.checkBoxStep1TvTest);
            this.tabPageStep1.Controls.Add(this.labelStep1Junbi);
            this.tabPageStep1.Controls.Add(this.textBoxStep1Top);
            this.tabPageStep1.Location = new System.Drawing.Point(4, 25);
            this.tabPageStep1.Name = "tabPageStep1";
            this.tabPageStep1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep1.Size = new System.Drawing.Size(624, 379);
            this.tabPageStep1.TabIndex = 0;
            this.tabPageStep1.Text = "事前準備";
            this.tabPageStep1.UseVisualStyleBackColor = true;
            // 
            // checkBoxStep1NameID
            // 
            this.checkBoxStep1NameID.AutoSize = true;
            this.checkBoxStep1NameID.Location = new System.Drawing.Point(40, 200);
            this.checkBoxStep1NameID.Name = "checkBoxStep1NameID";
            this.checkBoxStep1NameID.Size = new System.Drawing.Size(481, 16);
            this.checkBoxStep1NameID.TabIndex = 4;
            this.checkBoxStep1NameID.Text = "mAgicAnime のオプション「録画ファイル」で「識別IDを含んだファイル名で特定する」を設定している";
            this.checkBoxStep1NameID.UseVisualStyleBackColor = true;
            // 
            // checkBoxStep1Folder
            // 
            this.checkBoxStep1Folder.AutoSize = true;
            this.checkBoxStep1Folder.Location = new System.Drawing.Point(40, 168);
            this.checkBoxStep1Folder.Name = "checkBoxStep1Folder";
            this.checkBoxStep1Folder.Size = new System.Drawing.Size(366, 16);
            this.checkBoxStep1Folder.TabIndex = 3;
            this.checkBoxStep1Folder.Text = "mAgicAnime のオプション「録画ファイル」で「録画フォルダ」を設定している";
            this.checkBoxStep1Folder.UseVisualStyleBackColor = true;
            // 
            // checkBoxStep1TvTest
            // 
            this.checkBoxStep1TvTest.AutoSize = true;
            this.checkBoxStep1TvTest.Location = new System.Drawing.Point(40, 136);
            this.checkBoxStep1TvTest.Name = "checkBoxStep1TvTest";
            this.checkBoxStep1TvTest.Size = new System.Drawing.Size(372, 16);
            this.checkBoxStep1TvTest.TabIndex = 2;
            this.checkBoxStep1TvTest.Text = "TvTest を利用してチャンネルスキャン(.ch2ファイルの作成)を完了させている";
            this.checkBoxStep1TvTest.UseVisualStyleBackColor = true;
            // 
            // labelStep1Junbi
            // 
            this.labelStep1Junbi.AutoSize = true;
            this.labelStep1Junbi.Location = new System.Drawing.Point(16, 104);
            this.labelStep1Junbi.Name = "labelStep1Junbi";
            this.labelStep1Junbi.Size = new System.Drawing.Size(138, 12);
            this.labelStep1Junbi.TabIndex = 1;
            this.labelStep1Junbi.Text = "事前準備 および 確認事項";
            // 
            // textBoxStep1Top
            // 
            this.textBoxStep1Top.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStep1Top.CausesValidation = false;
            this.textBoxStep1Top.Location = new System.Drawing.Point(16, 16);
            this.textBoxStep1Top.Multiline = true;
            this.textBoxStep1Top.Name = "textBoxStep1Top";
            this.textBoxStep1Top.ReadOnly = true;
            this.textBoxStep1Top.ShortcutsEnabled = false;
            this.textBoxStep1Top.Size = new System.Drawing.Size(600, 72);
            this.textBoxStep1Top.TabIndex = 0;
            this.textBoxStep1Top.TabStop = false;
            this.textBoxStep1Top.Text = "キャプチャソフトウェアを利用して mAgicAnime から指示された時間帯に録画を行います" +
    "\r\n\r\nこのセットアップでは BonDriver に対応したデバイスを使用し RecTest.exe を利用し" +
    "て動作する設定をご案内します\r\nそれ以外のデバイスやドライバ,ソフトウェアでもご利用になれ" +
    "るよう設計されておりますのでマニュアルにて設定してください\r\n";
            // 
            // tabPageStep2
            // 
            this.tabPageStep2.Controls.Add(this.buttonSavePath);
            this.tabPageStep2.Controls.Add(this.textBoxSavePath);
            this.tabPageStep2.Controls.Add(this.textBoxStep2Bottom);
            this.tabPageStep2.Controls.Add(this.textBoxStep2Top);
            this.tabPageStep2.Controls.Add(this.buttonRecPath);
            this.tabPageStep2.Controls.Add(this.textBoxRecPath);
            this.tabPageStep2.Location = new System.Drawing.Point(4, 25);
            this.tabPageStep2.Name = "tabPageStep2";
            this.tabPageStep2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep2.Size = new System.Drawing.Size(624, 379);
            this.tabPageStep2.TabIndex = 1;
            this.tabPageStep2.Text = "キャプチャソフトウェア";
            this.tabPageStep2.UseVisualStyleBackColor = true;
            // 
            // buttonSavePath
            // 
            this.buttonSavePath.Location = new System.Drawing.Point(440, 288);
            this.buttonSavePath.Name = "buttonSavePath";
            this.buttonSavePath.Size = new System.Drawing.Size(32, 19);
            this.buttonSavePath.TabIndex = 31;
            this.buttonSavePath.Text = "...";
            this.buttonSavePath.UseVisualStyleBackColor = true;
            this.buttonSavePath.Click += new System.EventHandler(this.buttonSavePath_Click);
            // 
            // textBoxSavePath
            // 
            this.textBoxSavePath.Location = new System.Drawing.Point(32, 288);
            this.textBoxSavePath.Name = "textBoxSavePath";
            this.textBoxSavePath.ReadOnly = true;
            this.textBoxSavePath.Size = new System.Drawing.Size(400, 19);
            this.textBoxSavePath.TabIndex = 30;
            // 
            // textBoxStep2Bottom
            // 
            this.textBoxStep2Bottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStep2Bottom.CausesValidation = false;
            this.textBoxStep2Bottom.Location = new System.Drawing.Point(16, 200);
            this.textBoxStep2Bottom.Multiline = true;
            this.textBoxStep2Bottom.Name = "textBoxStep2Bottom";
            this.textBoxStep2Bottom.ReadOnly = true;
            this.textBoxStep2Bottom.ShortcutsEnabled = false;
            this.textBoxStep2Bottom.Size = new System.Drawing.Size(584, 80);
            this.textBoxStep2Bottom.TabIndex = 9;
            this.textBoxStep2Bottom.TabStop = false;
            this.textBoxStep2Bottom.Text = "保存先フォルダを選択します\r\n\r\nmAgicAnimeのオプションで指定したフォルダを選択して下さい" +
    "\r\n連携させないのであれば、任意の場所に設定してもかまいません\r\nまたドライバ単位でフォル" +
    "ダを変更することもできます";
            // 
            // textBoxStep2Top
            // 
            this.textBoxStep2Top.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStep2Top.CausesValidation = false;
            this.textBoxStep2Top.Location = new System.Drawing.Point(16, 16);
            this.textBoxStep2Top.Multiline = true;
            this.textBoxStep2Top.Name = "textBoxStep2Top";
            this.textBoxStep2Top.ReadOnly = true;
            this.textBoxStep2Top.ShortcutsEnabled = false;
            this.textBoxStep2Top.Size = new System.Drawing.Size(592, 88);
            this.textBoxStep2Top.TabIndex = 8;
            this.textBoxStep2Top.TabStop = false;
            this.textBoxStep2Top.Text = "キャプチャソフトウェアを選択します\r\n\r\n選択される実行ファイルは TvTest, RecTest" +
    " に準拠する引数に対応している必要があります\r\nもし未対応の引数がある場合は、この後に行" +
    "われるドライバの設定にて修正してください";
            // 
            // buttonRecPath
            // 
            this.buttonRecPath.Location = new System.Drawing.Point(440, 112);
            this.buttonRecPath.Name = "buttonRecPath";
            this.buttonRecPath.Size = new System.Drawing.Size(32, 19);
            this.buttonRecPath.TabIndex = 7;
            this.buttonRecPath.Text = "...";
            this.buttonRecPath.UseVisualStyleBackColor = true;
            this.buttonRecPath.Click += new System.EventHandler(this.buttonRecPath_Click);
            // 
            // textBoxRecPath
            // 
            this.textBoxRecPath.Location = new System.Drawing.Point(32, 112);
            this.textBoxRecPath.Name = "textBoxRecPath";
            this.textBoxRecPath.ReadOnly = true;
            this.textBoxRecPath.Size = new System.Drawing.Size(400, 19);
            this.textBoxRecPath.TabIndex = 6;
            // 
            // tabPageStep3
            // 
            this.tabPageStep3.Controls.Add(this.numericUpDownCapDrv);
            this.tabPageStep3.Controls.Add(this.checkBoxCapDrv);
            this.tabPageStep3.Controls.Add(this.textBoxStep3Top);
            this.tabPageStep3.Location = new System.Drawing.Point(4, 25);
            this.tabPageStep3.Name = "tabPageStep3";
            this.tabPageStep3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep3.Size = new System.Drawing.Size(624, 379);
            this.tabPageStep3.TabIndex = 2;
            this.tabPageStep3.Text = "キャプチャデバイス";
            this.tabPageStep3.UseVisualStyleBackColor = true;
            // 
            // numericUpDownCapDrv
            // 
            this.numericUpDownCapDrv.Enabled = false;
            this.numericUpDownCapDrv.Location = new System.Drawing.Point(32, 176);
            this.numericUpDownCapDrv.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDownCapDrv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCapDrv.Name = "numericUpDownCapDrv";
            this.numericUpDownCapDrv.Size = new System.Drawing.Size(48, 19);
            this.numericUpDownCapDrv.TabIndex = 2;
            this.numericUpDownCapDrv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCapDrv.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxCapDrv
            // 
            this.checkBoxCapDrv.AutoSize = true;
            this.checkBoxCapDrv.Enabled = false;
            this.checkBoxCapDrv.Location = new System.Drawing.Point(96, 177);
            this.checkBoxCapDrv.Name = "checkBoxCapDrv";
            this.checkBoxCapDrv.Size = new System.Drawing.Size(170, 16);
            this.checkBoxCapDrv.TabIndex = 1;
            this.checkBoxCapDrv.Text = "ドライバが検出されませんでした";
            this.checkBoxCapDrv.UseVisualStyleBackColor = true;
            // 
            // textBoxStep3Top
            // 
            this.textBoxStep3Top.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStep3Top.CausesValidation = false;
            this.textBoxStep3Top.Location = new System.Drawing.Point(16, 16);
            this.textBoxStep3Top.Multiline = true;
            this.textBoxStep3Top.Name = "textBoxStep3Top";
            this.textBoxStep3Top.ReadOnly = true;
            this.textBoxStep3Top.Size = new System.Drawing.Size(592, 152);
            this.textBoxStep3Top.TabIndex = 0;
            this.textBoxStep3Top.TabStop = false;
            this.textBoxStep3Top.Text = resources.GetString("textBoxStep3Top.Text");
            // 
            // tabPageStep4
            // 
            this.tabPageStep4.Controls.Add(this.textBoxStep4Dummy);
            this.tabPageStep4.Controls.Add(this.checkBoxSpinup);
            this.tabPageStep4.Controls.Add(this.textBoxRecMove);
            this.tabPageStep4.Controls.Add(this.buttonRecMove);
            this.tabPageStep4.Controls.Add(this.textBoxMoveFolder);
            this.tabPageStep4.Location = new System.Drawing.Point(4, 25);
            this.tabPageStep4.Name = "tabPageStep4";
            this.tabPageStep4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep4.Size = new System.Drawing.Size(624, 379);
            this.tabPageStep4.TabIndex = 4;
            this.tabPageStep4.Text = "オプション";
            this.tabPageStep4.UseVisualStyleBackColor = true;
            // 
            // textBoxRecMove
            // 
            this.textBoxRecMove.Location = new System.Drawing.Point(40, 112);
            this.textBoxRecMove.Name = "textBoxRecMove";
            this.textBoxRecMove.ReadOnly = true;
            this.textBoxRecMove.Size = new System.Drawing.Size(464, 19);
            this.textBoxRecMove.TabIndex = 17;
            // 
            // buttonRecMove
            // 
            this.buttonRecMove.Location = new System.Drawing.Point(512, 112);
            this.buttonRecMove.Name = "buttonRecMove";
            this.buttonRecMove.Size = new System.Drawing.Size(33, 19);
            this.buttonRecMove.TabIndex = 16;
            this.buttonRecMove.Text = "...";
            this.buttonRecMove.UseVisualStyleBackColor = true;
            this.buttonRecMove.Click += new System.EventHandler(this.buttonRecMove_Click);
            // 
            // textBoxMoveFolder
            // 
            this.textBoxMoveFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMoveFolder.CausesValidation = false;
            this.textBoxMoveFolder.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxMoveFolder.HideSelection = false;
            this.textBoxMoveFolder.Location = new System.Drawing.Point(16, 16);
            this.textBoxMoveFolder.Multiline = true;
            this.textBoxMoveFolder.Name = "textBoxMoveFolder";
            this.textBoxMoveFolder.ReadOnly = true;
            this.textBoxMoveFolder.ShortcutsEnabled = false;
            this.textBoxMoveFolder.Size = new System.Drawing.Size(592, 88);
            this.textBoxMoveFolder.TabIndex = 0;
            this.textBoxMoveFolder.TabStop = false;
            this.textBoxMoveFolder.Text = "最終転送先フォルダを設定します\r\n\r\niEPG, 手動で録画予約を行ったファイルを録画完了時" +
    "に指定のフォルダに移動させます\r\n録画時にファイルの重複を避けるため、ファイル名にユニーク" +
    "な識別子が付与されますが、この設定はそれらを削除します\r\nmAgicAnimeのオプションで最終転送" +
    "先を設定している場合、同じフォルダを指定すると便利です\r\n";
            // 
            // tabPageStep5
            // 
            this.tabPageStep5.Controls.Add(this.checkBoxStep4Check);
            this.tabPageStep5.Controls.Add(this.textBoxStep4Top);
            this.tabPageStep5.Location = new System.Drawing.Point(4, 25);
            this.tabPageStep5.Name = "tabPageStep5";
            this.tabPageStep5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep5.Size = new System.Drawing.Size(624, 379);
            this.tabPageStep5.TabIndex = 3;
            this.tabPageStep5.Text = "最終確認";
            this.tabPageStep5.UseVisualStyleBackColor = true;
            // 
            // checkBoxStep4Check
            // 
            this.checkBoxStep4Check.AutoSize = true;
            this.checkBoxStep4Check.Location = new System.Drawing.Point(242, 336);
            this.checkBoxStep4Check.Name = "checkBoxStep4Check";
            this.checkBoxStep4Check.Size = new System.Drawing.Size(141, 16);
            this.checkBoxStep4Check.TabIndex = 1;
            this.checkBoxStep4Check.Text = "注意事項を確認しました";
            this.checkBoxStep4Check.UseVisualStyleBackColor = true;
            // 
            // textBoxStep4Top
            // 
            this.textBoxStep4Top.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStep4Top.CausesValidation = false;
            this.textBoxStep4Top.Location = new System.Drawing.Point(16, 16);
            this.textBoxStep4Top.Multiline = true;
            this.textBoxStep4Top.Name = "textBoxStep4Top";
            this.textBoxStep4Top.ReadOnly = true;
            this.textBoxStep4Top.ShortcutsEnabled = false;
            this.textBoxStep4Top.Size = new System.Drawing.Size(592, 312);
            this.textBoxStep4Top.TabIndex = 0;
            this.textBoxStep4Top.TabStop = false;
            this.textBoxStep4Top.Text = resources.GetString("textBoxStep4Top.Text");
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(552, 416);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 31);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = "次へ";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // openFileDialogCommon
            // 
            this.openFileDialogCommon.FileName = "openFileDialogCommon";
            // 
            // checkBoxSpinup
            // 
            this.checkBoxSpinup.AutoSize = true;
            this.checkBoxSpinup.Location = new System.Drawing.Point(48, 280);
            this.checkBoxSpinup.Name = "checkBoxSpinup";
            this.checkBoxSpinup.Size = new System.Drawing.Size(243, 16);
            this.checkBoxSpinup.TabIndex = 18;
            this.checkBoxSpinup.Text = "録画前に保存ディスクへダミーデータを書き込む";
            this.checkBoxSpinup.UseVisualStyleBackColor = true;
            // 
            // textBoxStep4Dummy
            // 
            this.textBoxStep4Dummy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStep4Dummy.CausesValidation = false;
            this.textBoxStep4Dummy.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxStep4Dummy.HideSelection = false;
            this.textBoxStep4Dummy.Location = new System.Drawing.Point(16, 176);
            this.textBoxStep4Dummy.Multiline = true;
            this.textBoxStep4Dummy.Name = "textBoxStep4Dummy";
            this.textBoxStep4Dummy.ReadOnly = true;
            this.textBoxStep4Dummy.ShortcutsEnabled = false;
            this.textBoxStep4Dummy.Size = new System.Drawing.Size(592, 96);
            this.textBoxStep4Dummy.TabIndex = 19;
            this.textBoxStep4Dummy.TabStop = false;
            this.textBoxStep4Dummy.Text = resources.GetString("textBoxStep4Dummy.Text");
            // 
            // SetupWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.tabControlSetup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "セットアップ";
            this.tabControlSetup.ResumeLayout(false);
            this.tabPageStep1.ResumeLayout(false);
            this.tabPageStep1.PerformLayout();
            this.tabPageStep2.ResumeLayout(false);
            this.tabPageStep2.PerformLayout();
            this.tabPageStep3.ResumeLayout(false);
            this.tabPageStep3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCapDrv)).EndInit();
            this.tabPageStep4.ResumeLayout(false);
            this.tabPageStep4.PerformLayout();
            this.tabPageStep5.ResumeLayout(false);
            this.tabPageStep5.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

		private System.Windows.Forms.TabControl tabControlSetup;
		private System.Windows.Forms.TabPage tabPageStep1;
		private System.Windows.Forms.TabPage tabPageStep2;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.TextBox textBoxStep1Top;
		private System.Windows.Forms.CheckBox checkBoxStep1TvTest;
		private System.Windows.Forms.Label labelStep1Junbi;
		private System.Windows.Forms.CheckBox checkBoxStep1NameID;
		private System.Windows.Forms.CheckBox checkBoxStep1Folder;
		private System.Windows.Forms.TextBox textBoxStep2Top;
		private System.Windows.Forms.Button buttonRecPath;
		private System.Windows.Forms.TextBox textBoxRecPath;
		private System.Windows.Forms.OpenFileDialog openFileDialogCommon;
		private System.Windows.Forms.TabPage tabPageStep3;
		private System.Windows.Forms.TextBox textBoxStep3Top;
		private System.Windows.Forms.CheckBox checkBoxCapDrv;
		private System.Windows.Forms.NumericUpDown numericUpDownCapDrv;
		private System.Windows.Forms.TabPage tabPageStep5;
		private System.Windows.Forms.TextBox textBoxStep4Top;
		private System.Windows.Forms.CheckBox checkBoxStep4Check;
		private System.Windows.Forms.TextBox textBoxStep2Bottom;
		private System.Windows.Forms.Button buttonSavePath;
		private System.Windows.Forms.TextBox textBoxSavePath;
		private System.Windows.Forms.TabPage tabPageStep4;
		private System.Windows.Forms.TextBox textBoxMoveFolder;
		private System.Windows.Forms.TextBox textBoxRecMove;
		private System.Windows.Forms.Button buttonRecMove;
		private System.Windows.Forms.TextBox textBoxStep4Dummy;
		private System.Windows.Forms.CheckBox checkBoxSpinup;
	}
}

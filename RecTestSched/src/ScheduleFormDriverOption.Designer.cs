using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RecTestSched
{
	partial class ScheduleFormDriverOption : Form
	{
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
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleFormDriverOption));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonArgCheck = new System.Windows.Forms.Button();
            this.textBoxArgv = new System.Windows.Forms.TextBox();
            this.contextMenuStripArgv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.argvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.recToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recdelayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recdurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.reccurserviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rec1segToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.recexitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodshowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.silentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macroArgvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.driverArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chspArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rchArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sidArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nidArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsidArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stationArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.secondArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minutesArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delayArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.uidArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.didArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thumbArgvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.muteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripArgv.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(424, 32);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 33;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(336, 32);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 32;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonArgCheck
            // 
            this.buttonArgCheck.Location = new System.Drawing.Point(248, 32);
            this.buttonArgCheck.Name = "buttonArgCheck";
            this.buttonArgCheck.Size = new System.Drawing.Size(80, 24);
            this.buttonArgCheck.TabIndex = 34;
            this.buttonArgCheck.Text = "チェック";
            this.buttonArgCheck.UseVisualStyleBackColor = true;
            this.buttonArgCheck.Click += new System.EventHandler(this.buttonArgCheck_Click);
            // 
            // textBoxArgv
            // 
            this.textBoxArgv.ContextMenuStrip = this.contextMenuStripArgv;
            this.textBoxArgv.Location = new System.Drawing.Point(8, 8);
            this.textBoxArgv.Name = "textBoxArgv";
            this.textBoxArgv.Size = new System.Drawing.Size(496, 19);
            this.textBoxArgv.TabIndex = 35;
            // 
            // contextMenuStripArgv
            // 
            this.contextMenuStripArgv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.argvToolStripMenuItem,
            this.macroArgvToolStripMenuItem});
            this.contextMenuStripArgv.Name = "contextMenuStripArgv";
            this.contextMenuStripArgv.Size = new System.Drawing.Size(153, 70);
            // 
            // argvToolStripMenuItem
            // 
            this.argvToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dToolStripMenuItem,
            this.chToolStripMenuItem,
            this.rchToolStripMenuItem,
            this.chspaceToolStripMenuItem,
            this.sidToolStripMenuItem,
            this.nidToolStripMenuItem,
            this.tsidToolStripMenuItem,
            this.toolStripMenuItem1,
            this.recToolStripMenuItem,
            this.recdelayToolStripMenuItem,
            this.recdurationToolStripMenuItem,
            this.toolStripMenuItem3,
            this.reccurserviceToolStripMenuItem,
            this.rec1segToolStripMenuItem,
            this.toolStripMenuItem2,
            this.noviewToolStripMenuItem,
            this.muteToolStripMenuItem,
            this.nodshowToolStripMenuItem,
            this.minToolStripMenuItem,
            this.trayToolStripMenuItem,
            this.recexitToolStripMenuItem,
            this.silentToolStripMenuItem,
            this.logToolStripMenuItem});
            this.argvToolStripMenuItem.Name = "argvToolStripMenuItem";
            this.argvToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.argvToolStripMenuItem.Text = "引数";
            // 
            // dToolStripMenuItem
            // 
            this.dToolStripMenuItem.Name = "dToolStripMenuItem";
            this.dToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.dToolStripMenuItem.Text = "ドライバの指定(/d)";
            this.dToolStripMenuItem.Click += new System.EventHandler(this.dToolStripMenuItem_Click);
            // 
            // chToolStripMenuItem
            // 
            this.chToolStripMenuItem.Name = "chToolStripMenuItem";
            this.chToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.chToolStripMenuItem.Text = "物理チャンネルの指定(/ch)";
            this.chToolStripMenuItem.Click += new System.EventHandler(this.chToolStripMenuItem_Click);
            // 
            // rchToolStripMenuItem
            // 
            this.rchToolStripMenuItem.Name = "rchToolStripMenuItem";
            this.rchToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.rchToolStripMenuItem.Text = "リモコンチャンネル番号の指定(/rch)";
            this.rchToolStripMenuItem.Click += new System.EventHandler(this.rchToolStripMenuItem_Click);
            // 
            // chspaceToolStripMenuItem
            // 
            this.chspaceToolStripMenuItem.Name = "chspaceToolStripMenuItem";
            this.chspaceToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.chspaceToolStripMenuItem.Text = "チューニング空間の指定(/chspace)";
            this.chspaceToolStripMenuItem.Click += new System.EventHandler(this.chspaceToolStripMenuItem_Click);
            // 
            // sidToolStripMenuItem
            // 
            this.sidToolStripMenuItem.Name = "sidToolStripMenuItem";
            this.sidToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.sidToolStripMenuItem.Text = "サービスIDの指定(/sid)";
            this.sidToolStripMenuItem.Click += new System.EventHandler(this.sidToolStripMenuItem_Click);
            // 
            // nidToolStripMenuItem
            // 
            this.nidToolStripMenuItem.Name = "nidToolStripMenuItem";
            this.nidToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.nidToolStripMenuItem.Text = "ネットワークIDの指定(/nid)";
            this.nidToolStripMenuItem.Click += new System.EventHandler(this.nidToolStripMenuItem_Click);
            // 
            // tsidToolStripMenuItem
            // 
            this.tsidToolStripMenuItem.Name = "tsidToolStripMenuItem";
            this.tsidToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.tsidToolStripMenuItem.Text = "トランスポートストリームIDの指定(/tsid)";
            this.tsidToolStripMenuItem.Click += new System.EventHandler(this.tsidToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(285, 6);
            // 
            // recToolStripMenuItem
            // 
            this.recToolStripMenuItem.Name = "recToolStripMenuItem";
            this.recToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.recToolStripMenuItem.Text = "起動時録画開始(/rec)";
            this.recToolStripMenuItem.Click += new System.EventHandler(this.recToolStripMenuItem_Click);
            // 
            // recdelayToolStripMenuItem
            // 
            this.recdelayToolStripMenuItem.Name = "recdelayToolStripMenuItem";
            this.recdelayToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.recdelayToolStripMenuItem.Text = "録画開始までの時間(/recdelay)";
            this.recdelayToolStripMenuItem.Click += new System.EventHandler(this.recdelayToolStripMenuItem_Click);
            // 
            // recdurationToolStripMenuItem
            // 
            this.recdurationToolStripMenuItem.Name = "recdurationToolStripMenuItem";
            this.recdurationToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.recdurationToolStripMenuItem.Text = "録画時間(/recduration)";
            this.recdurationToolStripMenuItem.Click += new System.EventHandler(this.recdurationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(285, 6);
            // 
            // reccurserviceToolStripMenuItem
            // 
            this.reccurserviceToolStripMenuItem.Name = "reccurserviceToolStripMenuItem";
            this.reccurserviceToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.reccurserviceToolStripMenuItem.Text = "現在のサービスのみ録画する(/reccurservice)";
            this.reccurserviceToolStripMenuItem.Click += new System.EventHandler(this.reccurserviceToolStripMenuItem_Click);
            // 
            // rec1segToolStripMenuItem
            // 
            this.rec1segToolStripMenuItem.Name = "rec1segToolStripMenuItem";
            this.rec1segToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.rec1segToolStripMenuItem.Text = "ワンセグ放送のみ録画する(/rec1seg)";
            this.rec1segToolStripMenuItem.Click += new System.EventHandler(this.rec1segToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(285, 6);
            // 
            // recexitToolStripMenuItem
            // 
            this.recexitToolStripMenuItem.Name = "recexitToolStripMenuItem";
            this.recexitToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.recexitToolStripMenuItem.Text = "録画終了時にプログラムを終了(/recexit)";
            this.recexitToolStripMenuItem.Click += new System.EventHandler(this.recexitToolStripMenuItem_Click);
            // 
            // nodshowToolStripMenuItem
            // 
            this.nodshowToolStripMenuItem.Name = "nodshowToolStripMenuItem";
            this.nodshowToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.nodshowToolStripMenuItem.Text = "ウィンドウを表示しない(/nodshow)";
            this.nodshowToolStripMenuItem.Click += new System.EventHandler(this.nodshowToolStripMenuItem_Click);
            // 
            // trayToolStripMenuItem
            // 
            this.trayToolStripMenuItem.Name = "trayToolStripMenuItem";
            this.trayToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.trayToolStripMenuItem.Text = "タスクトレイに格納する(/tray)";
            this.trayToolStripMenuItem.Click += new System.EventHandler(this.trayToolStripMenuItem_Click);
            // 
            // minToolStripMenuItem
            // 
            this.minToolStripMenuItem.Name = "minToolStripMenuItem";
            this.minToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.minToolStripMenuItem.Text = "最小化状態で起動する(/min)";
            this.minToolStripMenuItem.Click += new System.EventHandler(this.minToolStripMenuItem_Click);
            // 
            // silentToolStripMenuItem
            // 
            this.silentToolStripMenuItem.Name = "silentToolStripMenuItem";
            this.silentToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.silentToolStripMenuItem.Text = "エラー時にダイアログを表示しない(/silent)";
            this.silentToolStripMenuItem.Click += new System.EventHandler(this.silentToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.logToolStripMenuItem.Text = "終了時にログを保存する(/log)";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
            // 
            // macroArgvToolStripMenuItem
            // 
            this.macroArgvToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.driverArgvOptToolStripMenuItem,
            this.chspArgvOptToolStripMenuItem,
            this.chArgvOptToolStripMenuItem,
            this.rchArgvOptToolStripMenuItem,
            this.sidArgvOptToolStripMenuItem,
            this.nidArgvOptToolStripMenuItem,
            this.tsidArgvOptToolStripMenuItem,
            this.stationArgvOptToolStripMenuItem,
            this.toolStripMenuItem4,
            this.secondArgvOptToolStripMenuItem,
            this.minutesArgvOptToolStripMenuItem,
            this.delayArgvOptToolStripMenuItem,
            this.toolStripMenuItem5,
            this.uidArgvOptToolStripMenuItem,
            this.titleArgvOptToolStripMenuItem,
            this.didArgvOptToolStripMenuItem,
            this.dateArgvOptToolStripMenuItem,
            this.timeArgvOptToolStripMenuItem,
            this.thumbArgvOptToolStripMenuItem});
            this.macroArgvToolStripMenuItem.Name = "macroArgvToolStripMenuItem";
            this.macroArgvToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.macroArgvToolStripMenuItem.Text = "マクロ";
            // 
            // driverArgvOptToolStripMenuItem
            // 
            this.driverArgvOptToolStripMenuItem.Name = "driverArgvOptToolStripMenuItem";
            this.driverArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.driverArgvOptToolStripMenuItem.Text = "ドライバ名(*.dll) {driver}";
            this.driverArgvOptToolStripMenuItem.Click += new System.EventHandler(this.driverArgvOptToolStripMenuItem_Click);
            // 
            // chspArgvOptToolStripMenuItem
            // 
            this.chspArgvOptToolStripMenuItem.Name = "chspArgvOptToolStripMenuItem";
            this.chspArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.chspArgvOptToolStripMenuItem.Text = "チューニング空間 {chsp}";
            this.chspArgvOptToolStripMenuItem.Click += new System.EventHandler(this.chspArgvOptToolStripMenuItem_Click);
            // 
            // chArgvOptToolStripMenuItem
            // 
            this.chArgvOptToolStripMenuItem.Name = "chArgvOptToolStripMenuItem";
            this.chArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.chArgvOptToolStripMenuItem.Text = "物理チャンネル {ch}";
            this.chArgvOptToolStripMenuItem.Click += new System.EventHandler(this.chArgvOptToolStripMenuItem_Click_1);
            // 
            // rchArgvOptToolStripMenuItem
            // 
            this.rchArgvOptToolStripMenuItem.Name = "rchArgvOptToolStripMenuItem";
            this.rchArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.rchArgvOptToolStripMenuItem.Text = "リモコン {rch}";
            this.rchArgvOptToolStripMenuItem.Click += new System.EventHandler(this.rchArgvOptToolStripMenuItem_Click);
            // 
            // sidArgvOptToolStripMenuItem
            // 
            this.sidArgvOptToolStripMenuItem.Name = "sidArgvOptToolStripMenuItem";
            this.sidArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.sidArgvOptToolStripMenuItem.Text = "サービスID {sid}";
            this.sidArgvOptToolStripMenuItem.Click += new System.EventHandler(this.sidArgvOptToolStripMenuItem_Click);
            // 
            // nidArgvOptToolStripMenuItem
            // 
            this.nidArgvOptToolStripMenuItem.Name = "nidArgvOptToolStripMenuItem";
            this.nidArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.nidArgvOptToolStripMenuItem.Text = "ネットワークID {nid}";
            this.nidArgvOptToolStripMenuItem.Click += new System.EventHandler(this.nidArgvOptToolStripMenuItem_Click);
            // 
            // tsidArgvOptToolStripMenuItem
            // 
            this.tsidArgvOptToolStripMenuItem.Name = "tsidArgvOptToolStripMenuItem";
            this.tsidArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.tsidArgvOptToolStripMenuItem.Text = "TSID {tsid}";
            this.tsidArgvOptToolStripMenuItem.Click += new System.EventHandler(this.tsidArgvOptToolStripMenuItem_Click);
            // 
            // stationArgvOptToolStripMenuItem
            // 
            this.stationArgvOptToolStripMenuItem.Name = "stationArgvOptToolStripMenuItem";
            this.stationArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.stationArgvOptToolStripMenuItem.Text = "放送局 {station}";
            this.stationArgvOptToolStripMenuItem.Click += new System.EventHandler(this.stationArgvOptToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(252, 6);
            // 
            // secondArgvOptToolStripMenuItem
            // 
            this.secondArgvOptToolStripMenuItem.Name = "secondArgvOptToolStripMenuItem";
            this.secondArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.secondArgvOptToolStripMenuItem.Text = "録画時間(秒) {second}";
            this.secondArgvOptToolStripMenuItem.Click += new System.EventHandler(this.secondArgvOptToolStripMenuItem_Click);
            // 
            // minutesArgvOptToolStripMenuItem
            // 
            this.minutesArgvOptToolStripMenuItem.Name = "minutesArgvOptToolStripMenuItem";
            this.minutesArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.minutesArgvOptToolStripMenuItem.Text = "録画時間(分) {minutes}";
            this.minutesArgvOptToolStripMenuItem.Click += new System.EventHandler(this.minutesArgvOptToolStripMenuItem_Click);
            // 
            // delayArgvOptToolStripMenuItem
            // 
            this.delayArgvOptToolStripMenuItem.Name = "delayArgvOptToolStripMenuItem";
            this.delayArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.delayArgvOptToolStripMenuItem.Text = "録画開始までの延長時間(秒) {delay}";
            this.delayArgvOptToolStripMenuItem.Click += new System.EventHandler(this.delayArgvOptToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(252, 6);
            // 
            // uidArgvOptToolStripMenuItem
            // 
            this.uidArgvOptToolStripMenuItem.Name = "uidArgvOptToolStripMenuItem";
            this.uidArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.uidArgvOptToolStripMenuItem.Text = "識別コード {uid}";
            this.uidArgvOptToolStripMenuItem.Click += new System.EventHandler(this.uidArgvOptToolStripMenuItem_Click);
            // 
            // titleArgvOptToolStripMenuItem
            // 
            this.titleArgvOptToolStripMenuItem.Name = "titleArgvOptToolStripMenuItem";
            this.titleArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.titleArgvOptToolStripMenuItem.Text = "番組タイトル {title}";
            this.titleArgvOptToolStripMenuItem.Click += new System.EventHandler(this.titleArgvOptToolStripMenuItem_Click);
            // 
            // didArgvOptToolStripMenuItem
            // 
            this.didArgvOptToolStripMenuItem.Name = "didArgvOptToolStripMenuItem";
            this.didArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.didArgvOptToolStripMenuItem.Text = "ドライバ名称(任意) {did}";
            this.didArgvOptToolStripMenuItem.Click += new System.EventHandler(this.didArgvOptToolStripMenuItem_Click);
            // 
            // dateArgvOptToolStripMenuItem
            // 
            this.dateArgvOptToolStripMenuItem.Name = "dateArgvOptToolStripMenuItem";
            this.dateArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.dateArgvOptToolStripMenuItem.Text = "録画を開始した日付(yyMMdd) {date}";
            this.dateArgvOptToolStripMenuItem.Click += new System.EventHandler(this.dateArgvOptToolStripMenuItem_Click);
            // 
            // timeArgvOptToolStripMenuItem
            // 
            this.timeArgvOptToolStripMenuItem.Name = "timeArgvOptToolStripMenuItem";
            this.timeArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.timeArgvOptToolStripMenuItem.Text = "録画を開始した時間(HHmmss) {time}";
            this.timeArgvOptToolStripMenuItem.Click += new System.EventHandler(this.timeArgvOptToolStripMenuItem_Click);
            // 
            // thumbArgvOptToolStripMenuItem
            // 
            this.thumbArgvOptToolStripMenuItem.Name = "thumbArgvOptToolStripMenuItem";
            this.thumbArgvOptToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.thumbArgvOptToolStripMenuItem.Text = "サムネイルの保存フォルダ {thumb}";
            this.thumbArgvOptToolStripMenuItem.Click += new System.EventHandler(this.thumbArgvOptToolStripMenuItem_Click);
            // 
            // noviewToolStripMenuItem
            // 
            this.noviewToolStripMenuItem.Name = "noviewToolStripMenuItem";
            this.noviewToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.noviewToolStripMenuItem.Text = "再生オフ(/noview)";
            this.noviewToolStripMenuItem.Click += new System.EventHandler(this.noviewToolStripMenuItem_Click);
            // 
            // muteToolStripMenuItem
            // 
            this.muteToolStripMenuItem.Name = "muteToolStripMenuItem";
            this.muteToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.muteToolStripMenuItem.Text = "消音(/mute)";
            this.muteToolStripMenuItem.Click += new System.EventHandler(this.muteToolStripMenuItem_Click);
            // 
            // ScheduleFormDriverOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(512, 60);
            this.Controls.Add(this.textBoxArgv);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonArgCheck);
            this.Controls.Add(this.buttonCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleFormDriverOption";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ドライバ引数";
            this.Load += new System.EventHandler(this.ScheduleFormDriverOption_Load);
            this.contextMenuStripArgv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonArgCheck;
		private System.Windows.Forms.TextBox textBoxArgv;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripArgv;
		private System.Windows.Forms.ToolStripMenuItem dToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chspaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sidToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nidToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsidToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reccurserviceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rec1segToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recdelayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recdurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recexitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem silentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem minToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem nodshowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem driverArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chspArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rchArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sidArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nidArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsidArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stationArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem secondArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem minutesArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem delayArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uidArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem titleArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem didArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dateArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem timeArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem thumbArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem argvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem macroArgvToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem chArgvOptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noviewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem muteToolStripMenuItem;
	}
}

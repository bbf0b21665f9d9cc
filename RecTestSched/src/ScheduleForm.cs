/*
 * Keeps the recorder's schedule, driver and channel grids and the helper windows that edit them.
 * It checks new recordings for clashes on the same channel and fills `{name}` placeholders in
 * command lines and Twitter messages. Each Twitter notice reads a schedule row's cells, fills a
 * template through TwitterReplaceText and CheckArgumentText, and then goes through
 * RequestTwitterPost, which checks the Twitter options first. The log cell of each schedule row
 * carries bit flags, so the start and lag notices for a row are sent at most once. Three child
 * windows are kept in fields and are rebuilt when they have been disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CodingTheTweet;

namespace RecTestSched
{
	public partial class ScheduleForm : Form
	{
		/// <summary>
		/// Bit flags ORed into a schedule row's log cell; LAGGED blocks the start notice, while
		/// TWIREC and TWILAG record that the start or lag notice was already sent.
		/// </summary>
		private const int LOG_IDF_LAGGED = 0x0001;
		private const int LOG_IDF_DRIVER = 0x0002;
		private const int LOG_IDF_TWIREC = 0x0010;
		private const int LOG_IDF_TWILAG = 0x0020;

		private const int WM_COPYDATA = 0x004A;
		private const int WM_APP = 0x8000;
		/// <summary>
		/// Private message numbers above WM_APP: WM_RECSCH is 0x8010, so the channel-list and
		/// received messages are 0x8011 and 0x8012.
		/// </summary>
		private const int WM_RECSCH = (WM_APP + 0x0010);
		private const int WM_RECSCH_CH_LIST = (WM_RECSCH + 1);
		private const int WM_RECSCH_RECVED = (WM_RECSCH + 2);

		private const int iEPG_DATA = 0x612A08FE;
		private const int CHANNEL_DATA = 0x423D88D8;

		/// <summary>
		/// Cached child windows; the *Window methods create them on first use and create them again
		/// after they have been disposed.
		/// </summary>
		private OAuthPIN myOAuthForm = null;
		private ScheduleFormItem mySchFormItem = null;
		private ScheduleFormDriver mySchFormDriver = null;
		private int myAddStart = 0;
		private int myAddLength = 0;
		private int myShiftTime = 0;
		private bool mySpinup = false;
		private bool myLogCheck = false;
		private bool mySpinupKill = false;

		static private ScheduleForm mySchForm = null;
		private string myAppPath = "";
		private string myThumPath = "";

		#region 自動生成された処理
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.NotifyIcon notifyIconRec;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageSchedule;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.TabPage tabPageDriver;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.OpenFileDialog openFileDialogCommon;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Label labelRecPath;
		private System.Windows.Forms.Button buttonRecPath;
		private System.Windows.Forms.TextBox textBoxRecPath;
		private System.Windows.Forms.DataGridView dataGridViewDriver;
		private System.Windows.Forms.DataGridView dataGridViewChannel;
		private System.Windows.Forms.DataGridView dataGridViewSchedule;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripIcon;
		private System.Windows.Forms.ToolStripMenuItem UpdateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ScheduleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem DriverToolStripMenuItem;
		private System.Windows.Forms.ComboBox comboBoxPriority;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDriver;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnChannel;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnArgument;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProcess;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAhead;
		private System.Windows.Forms.TabPage tabPageOptions;
		private System.Windows.Forms.CheckBox checkBoxLog;
		private System.Windows.Forms.CheckBox checkBoxSpinup;
		private System.Windows.Forms.CheckBox checkBoxSpinupDummy;
		private System.Windows.Forms.GroupBox groupBoxStartExec;
		private System.Windows.Forms.ComboBox comboBoxStartExec;
		private System.Windows.Forms.Label labelStartExe;
		private System.Windows.Forms.Button buttonStartExec;
		private System.Windows.Forms.TextBox textBoxStartExePath;
		private System.Windows.Forms.Label labelStartArgv;
		private System.Windows.Forms.Button buttonStartArgvCheck;
		private System.Windows.Forms.TextBox textBoxStartExeArgv;
		private System.Windows.Forms.GroupBox groupBoxEndExec;
		private System.Windows.Forms.ComboBox comboBoxEndExec;
		private System.Windows.Forms.Label labelEndExec;
		private System.Windows.Forms.Button buttonEndExec;
		private System.Windows.Forms.TextBox textBoxEndExePath;
		private System.Windows.Forms.Label labelEndArgv;
		private System.Windows.Forms.Button buttonEndArgvCheck;
		private System.Windows.Forms.TextBox textBoxEndExeArgv;
		private System.Windows.Forms.Button buttonStartExecClear;
		private System.Windows.Forms.Button buttonEndExecClear;
		private System.Windows.Forms.GroupBox groupBoxRecMove;
		private System.Windows.Forms.Label labelRecMove;
		private System.Windows.Forms.Button buttonRecMove;
		private System.Windows.Forms.CheckBox checkBoxRecMove;
		private System.Windows.Forms.TextBox textBoxRecMove;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSchedule;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSchUpdate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSchDel;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSchNew;
		private System.Windows.Forms.GroupBox groupBoxAddTime;
		private System.Windows.Forms.Label labelAddLength;
		private System.Windows.Forms.Label labelAddStart;
		private System.Windows.Forms.CheckBox checkBoxTimeAdd;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTitle;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRecChannel;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLength;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescript;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLog;
		private System.Windows.Forms.NumericUpDown numericUpDownAddEnd;
		private System.Windows.Forms.NumericUpDown numericUpDownAddStart;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripDriver;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrvUpdate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrvDel;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrvAdd;
		private System.Windows.Forms.NumericUpDown numericUpDownRecInterval;
		private System.Windows.Forms.CheckBox checkBoxShiftTime;
		private System.Windows.Forms.CheckBox checkBoxRec;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnChName;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTuning;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRemoconID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnChannelID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTSID;
		private System.Windows.Forms.TabPage tabPageVersion;
		private System.Windows.Forms.Button buttonReSetup;
		private System.Windows.Forms.LinkLabel linkLabelURL;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TabPage tabPageTwitter;
		private System.Windows.Forms.GroupBox groupBoxTwitter;
		private System.Windows.Forms.CheckBox checkBoxTwiHDD;
		private System.Windows.Forms.Button buttonTwiPost;
		private System.Windows.Forms.TextBox textBoxTwiPIN;
		private System.Windows.Forms.Label labelTwiPIN;
		private System.Windows.Forms.CheckBox checkBoxTwitter;
		private System.Windows.Forms.TextBox textBoxTweetStart;
		private System.Windows.Forms.CheckBox checkBoxTweetEnd;
		private System.Windows.Forms.TextBox textBoxTweetError;
		private System.Windows.Forms.Label labelTweetError;
		private System.Windows.Forms.Label labelTweetStart;
		private System.Windows.Forms.GroupBox groupBoxTweetEnd;
		private System.Windows.Forms.TextBox textBoxTweetEnd;
		private System.Windows.Forms.Label labelTweetEnd;
		private System.Windows.Forms.Button buttonTweetStartChk;
		private System.Windows.Forms.Button buttonTweetErrorChk;
		private System.Windows.Forms.Button buttonTweetEndChk;
		private System.Windows.Forms.GroupBox groupBoxEPG;
		private System.Windows.Forms.CheckBox checkBoxEPG;
		private System.Windows.Forms.CheckBox checkBoxEPGTime;
		private System.Windows.Forms.CheckBox checkBoxEPGHttp;
		private System.Windows.Forms.GroupBox groupBoxTweetBegin;
		private System.Windows.Forms.Button buttonTweetBeginChk;
		private System.Windows.Forms.TextBox textBoxTweetBegin;
		private System.Windows.Forms.Label labelTweetBegin;
		private System.Windows.Forms.CheckBox checkBoxTweetBegin;
		private System.Windows.Forms.Label labelTweetHDD;
		#endregion

		#region Win32API

		private IntPtr myChildHandle;

		/// <summary>
		/// Two SendMessage signatures: one marshals a COPYDATASTRUCT by reference as lParam, which
		/// is the form WM_COPYDATA uses, and the other passes raw pointers.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern Int32 SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);
		[DllImport("User32.dll")]
		public static extern Int32 SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, IntPtr lParam);

		#endregion

		#region オープン・クローズ
        
		/// <summary>
		/// Returns the single PIN window, creating it when the field is null or the form has been
		/// disposed, then shows it and brings it to the front.
		/// </summary>
		private OAuthPIN OAuthPINWindow()
		{
			if (myOAuthForm == null)
			{
				//フォームclass new
				myOAuthForm = new OAuthPIN();
			}

			if (myOAuthForm.IsDisposed)
			{
				myOAuthForm = null;
				//フォームclass new
				myOAuthForm = new OAuthPIN();
			}

			myOAuthForm.Show();
			myOAuthForm.Activate();
				
			return myOAuthForm;
		}

		/// <summary>
		/// Asks first, then gets the authorization link from General.GetTwitterAuth and opens it
		/// with Process.Start. Any failure, whether getting the link or launching the browser, is
		/// logged and reported in a message box, and no PIN window opens.
		/// </summary>
		private void RequestTwitterPIN()
		{
			DialogResult ret = MessageBox.Show("Twitterのウェブサイトに接続します\nよろしいですか？\n\n7桁の暗証番号が表示されますので間違えずに入力して下さい",
											   "認証コードの取得", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

			if (DialogResult.Cancel == ret) return;

			try
			{
				oAuthTwitter oAuth = General.GetTwitterAuth();
				string url = oAuth.AuthorizationLinkGet();

				Process.Start(url);

				// Any earlier PIN window is closed, disposed and cleared so that OAuthPINWindow
				// builds a fresh one.
				if (myOAuthForm != null)
				{
					myOAuthForm.Close();
					myOAuthForm.Dispose();
					myOAuthForm = null;
				}

				OAuthPINWindow();
			}
			catch (Exception err)
			{
				General.OutputString(err.StackTrace, err.Message);
				MessageBox.Show("接続に失敗しました！ブラウザでTwitterのウェブサイトに接続できるか試してみて下さい",
								"接続できません", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Does nothing unless Twitter is enabled, a PIN is entered and the message is non-blank.
		/// The TwitterClient instance is not kept. The post button is disabled only after it was
		/// built without throwing.
		/// </summary>
		private void RequestTwitterPost(string _msg, bool _test)
		{
			if (!checkBoxTwitter.Checked) return;

			if (General.IsNullOrBlank(textBoxTwiPIN.Text)) return;
			if (General.IsNullOrBlank(_msg)) return;

			try
			{
				TwitterClient client = new TwitterClient(_msg, _test, RecTestSched.GetInstance().TweetDelay());
				buttonTwiPost.Enabled = false;
			}
			catch (Exception err)
			{
				General.OutputString(err.StackTrace, err.Message);
			}
		}

		/// <summary>
		/// Posts a test message; without a PIN it instead turns Twitter off and disables the post
		/// button.
		/// </summary>
		private void CheckRequestTwitter()
		{
			if (General.IsNullOrBlank(textBoxTwiPIN.Text))
			{
				MessageBox.Show("PINコードが入力されていません!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				checkBoxTwitter.Checked = false;
				buttonTwiPost.Enabled = false;
				return;
			}

			// The window title has ".NET" swapped for a full-width period before a fixed notice is
			// appended to form the test text.
			string test = this.Text.Replace(".NET", "．NET") + " からお知らせ致します(http://recorder-home.example/)";
			RequestTwitterPost(test, true);
		}

		/// <summary>
		/// An empty template yields "". Otherwise each of the five placeholders is filled in turn,
		/// and a blank value removes its placeholder through CheckArgumentText.
		/// </summary>
		private string TwitterReplaceText(string _tweet, string _title, string _station, string _time,
		 								  string _delay, string _hdd)
		{
			if (General.IsNullOrBlank(_tweet)) return "";
		
			_tweet = CheckArgumentText(_tweet, "{title}", _title);
			_tweet = CheckArgumentText(_tweet, "{station}", _station);
			_tweet = CheckArgumentText(_tweet, "{time}", _time);
			_tweet = CheckArgumentText(_tweet, "{delay}", _delay);
			_tweet = CheckArgumentText(_tweet, "{HDD}", _hdd);
			
			return _tweet;
		}

		/// <summary>
		/// Sends the start notice only when none of TWIREC, TWILAG and LAGGED is set. For example,
		/// log 0 becomes 0x10 and posts, while log 0x01 posts nothing.
		/// </summary>
		private void RequestTwitterSchedule(DataGridViewCellCollection _cell)
		{
			if (checkBoxTwitter.Checked)
			{
				int log = General.ToInt32(_cell, ColumnLog);

				if (((log & LOG_IDF_TWIREC) == 0) &&
					((log & LOG_IDF_TWILAG) == 0) && ((log & LOG_IDF_LAGGED) == 0))
				{
					// The flag is written before posting, so a failed post is not retried for this
					// row.
					_cell[ColumnLog.Index].Value = (log | LOG_IDF_TWIREC);

					string station = General.ToString(_cell, ColumnRecChannel);
					// A channel written as "{3} NHK" is split at '}' to give " NHK", and
					// Substring(1) drops the space, leaving "NHK".
					if (station[0] == '{') station = station.Split('}')[1].Substring(1);
					string start = General.ToDateTime(_cell, ColumnDate).ToString("HH:mm");

					// The delay is "0" and the HDD value is empty, so any {HDD} in the start
					// template is removed rather than filled.
					string time = TwitterReplaceText(textBoxTweetStart.Text,
											RemoveUIDText(General.ToString(_cell, ColumnTitle)), station, start, "0", "");

					RequestTwitterPost(time, false);
				}
			}
		}

		/// <summary>
		/// TWILAG is set on every call, but the error notice is posted only when the bit was clear
		/// before. This limits each row to one lag notice and also blocks the later start notice.
		/// </summary>
		private void RequestTwitterLagged(DataGridViewCellCollection _cell)
		{
			if (checkBoxTwitter.Checked)
			{
				int log = General.ToInt32(_cell, ColumnLog);
				_cell[ColumnLog.Index].Value = (log | LOG_IDF_TWILAG);

				if ((log & LOG_IDF_TWILAG) == 0)
				{
					string station = General.ToString(_cell, ColumnRecChannel);
					if (station[0] == '{') station = station.Split('}')[1].Substring(1);
					string start = General.ToDateTime(_cell,ColumnDate).ToString("HH:mm");
					
					string time = TwitterReplaceText(textBoxTweetError.Text,
											RemoveUIDText(General.ToString(_cell, ColumnTitle)), station, start, "0", "");
				
					RequestTwitterPost(time, false);
				}
			}
		}

		/// <summary>
		/// Uses the current time with seconds and the caller's delay, plus the disc-space text for
		/// _path. No log flag is set, so each call posts again.
		/// </summary>
		private void RequestTwitterRecording(DataGridViewCellCollection _cell, string _path, string _delay)
		{
			if (checkBoxTwitter.Checked && checkBoxTweetBegin.Checked)
			{
				string station = General.ToString(_cell, ColumnRecChannel);
				if (station[0] == '{') station = station.Split('}')[1].Substring(1);

				string time = DateTime.Now.ToString("HH:mm:ss");
				
				string beg = TwitterReplaceText(textBoxTweetBegin.Text, 
							 RemoveUIDText(General.ToString(_cell, ColumnTitle)), station, time, _delay, 
							 DiscSpace.GetInstance().GetTweetMessage(_path));
				
				RequestTwitterPost(beg, false);
			}
		}

		/// <summary>
		/// Same as the begin notice but uses the end template and a fixed delay of "0"; it also
		/// sets no flag, so each call posts.
		/// </summary>
		private void RequestTwitterFinish(DataGridViewCellCollection _cell, string _path)
		{
			if (checkBoxTwitter.Checked && checkBoxTweetEnd.Checked)
			{
				string station = General.ToString(_cell, ColumnRecChannel);
				if (station[0] == '{') station = station.Split('}')[1].Substring(1);

				string time = DateTime.Now.ToString("HH:mm:ss");

				string end = TwitterReplaceText(textBoxTweetEnd.Text, 
							 RemoveUIDText(General.ToString(_cell, ColumnTitle)), station, time, "0",
							 DiscSpace.GetInstance().GetTweetMessage(_path));
				
				RequestTwitterPost(end, false);
			}
		}

		/// <summary>
		/// Disc-space messages arrive already written and need both the Twitter and HDD options.
		/// </summary>
		private void RequestTwitterDiscSpace(string _tweet)
		{
			if (checkBoxTwitter.Checked && checkBoxTwiHDD.Checked)
			{
				RequestTwitterPost(_tweet, false);
			}
		}

		/// <summary>
		/// Default templates; they use only placeholders that TwitterReplaceText fills.
		/// </summary>
		private string TwitterDefaultTextStart()
		{
			return "{title}({station})◎{time}からはじまるよ！";
		}

		private string TwitterDefaultTextError()
		{
			return "{title}({station})★録画が遅れてます！";
		}

		private string TwitterDefaultTextBegin()
		{
			return "{title}◎録画を開始しました！ 予約から{delay}秒, {HDD}";
		}

		private string TwitterDefaultTextEnd()
		{
			return "{title}◎録画が終了しました！ {HDD}";
		}

		/// <summary>
		/// Same create-or-recreate-then-show pattern as OAuthPINWindow, for the schedule item
		/// editor.
		/// </summary>
		private ScheduleFormItem SchFormItemWindow()
		{
			if (mySchFormItem == null)
			{
				//フォームclass new
				mySchFormItem = new ScheduleFormItem();
			}

			if (mySchFormItem.IsDisposed)
			{
				mySchFormItem = null;
				//フォームclass new
				mySchFormItem = new ScheduleFormItem();
			}

			mySchFormItem.Show();
			mySchFormItem.Activate();
				
			return mySchFormItem;
		}

		/// <summary>
		/// Same pattern for the driver editor window.
		/// </summary>
		private ScheduleFormDriver SchFormDriverWindow()
		{
			if (mySchFormDriver == null)
			{
				//フォームclass new
				mySchFormDriver = new ScheduleFormDriver();
			}

			if (mySchFormDriver.IsDisposed)
			{
				mySchFormDriver = null;
				//フォームclass new
				mySchFormDriver = new ScheduleFormDriver();
			}

			mySchFormDriver.Show();
			mySchFormDriver.Activate();
				
			return mySchFormDriver;
		}

		private void OnCloseAllWindow()
		{
			// Close runs each window's FormClosing handler, which clears its field.
			if ((myOAuthForm != null) && !myOAuthForm.IsDisposed)
			{
				myOAuthForm.Close();
				// Close can already have set the field to null, so Dispose runs only if the
				// reference is still there; the field is cleared in either case.
				if (myOAuthForm != null) myOAuthForm.Dispose();
				myOAuthForm = null;
			}

			if ((mySchFormItem != null) && !mySchFormItem.IsDisposed)
			{
				mySchFormItem.Close();
				if (mySchFormItem != null) mySchFormItem.Dispose();
				mySchFormItem = null;
			}

			if ((mySchFormDriver != null) && !mySchFormDriver.IsDisposed)
			{
				mySchFormDriver.Close();
				if (mySchFormDriver != null) mySchFormDriver.Dispose();
				mySchFormDriver = null;
			}
		}
		#endregion

		#region イベント

		/// <summary>
		/// Sets up the shared dialog to pick one existing file, following shortcuts. The dialog
		/// result is not checked; FileName was reset to "" first, so callers treat a blank return
		/// as nothing chosen.
		/// </summary>
		private String DialogFileSelect(string _filter, string _title)
		{
			openFileDialogCommon.Filter = _filter;
			openFileDialogCommon.FilterIndex = 0;
			openFileDialogCommon.FileName = "";
			openFileDialogCommon.Multiselect = false;
			openFileDialogCommon.ValidateNames = true;
			openFileDialogCommon.DereferenceLinks = true;
			openFileDialogCommon.CheckPathExists = true;
			openFileDialogCommon.CheckFileExists = true;
			openFileDialogCommon.Title = _title;

			try
			{
				openFileDialogCommon.ShowDialog();
				return openFileDialogCommon.FileName;
			}
			catch (Exception err)
			{
				General.OutputString(err.StackTrace, err.Message);
			}

			return "";
		}

		/// <summary>
		/// Only an empty grid is guarded; _select must be a valid row index. Cancel is the default
		/// button, and true is returned only when ScheduleRowsDel ran.
		/// </summary>
		private bool DelScheduleUpdate(int _select)
		{
			if (dataGridViewSchedule.Rows.Count < 1) return false;

			DataGridViewCellCollection selectCell = dataGridViewSchedule.Rows[_select].Cells;

			string message = "録画予約を削除します。" + Environment.NewLine + "よろしいですか？" + Environment.NewLine
						   + Environment.NewLine
						   + General.ToString(selectCell, ColumnTitle) + Environment.NewLine
						   + General.ToString(selectCell, ColumnDate) + Environment.NewLine
						   + General.ToString(selectCell, ColumnLength) + "分" + Environment.NewLine;

			DialogResult ret = MessageBox.Show(message, "削除します",
											   MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						
			if (ret == DialogResult.OK)
			{
				ScheduleRowsDel(_select);
				return true;
			}

			return false;
		}

		/// <summary>
		/// After a driver is deleted the channel grid is rebuilt, because its rows are imported
		/// from each remaining driver's channel file.
		/// </summary>
		private bool DelDriverUpdate(int _select)
		{
			if (dataGridViewDriver.Rows.Count < 1) return false;

			DataGridViewCellCollection selectCell = dataGridViewDriver.Rows[_select].Cells;

			string message = "下記ドライバを削除します。" + Environment.NewLine + "よろしいですか？" + Environment.NewLine
							+ Environment.NewLine
							+ General.ToString(selectCell, ColumnName) + Environment.NewLine
							+ General.ToString(selectCell, ColumnDriver) + "";
			
			DialogResult ret = MessageBox.Show(message, "削除します",
											   MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						
			if (ret == DialogResult.OK)
			{
				DriverRowsDel(_select);
				UpdateChannel();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clears the channel grid and, for each driver row, tries both the ChSet importer and the
		/// plain importer on its channel file, ORing their results. The "file not found" box
		/// appears both when the file is missing and when it exists but neither importer returns
		/// true.
		/// </summary>
		private void UpdateChannel()
		{
			dataGridViewChannel.Rows.Clear();
			
			foreach (DataGridViewRow driverRow in dataGridViewDriver.Rows)
			{
				bool ret = false;
				string so = ChannelFilePath(General.ToString(driverRow.Cells, ColumnChannel));

				if (File.Exists(so))
				{
					ret |= ImportChannelChSet(so, General.ToString(driverRow.Cells, ColumnName));
					ret |= ImportChannel(so, General.ToString(driverRow.Cells, ColumnName));
				}

				if (!ret)
				{
					string message = "チャンネルファイルが見つかりません！" + Environment.NewLine
								   + Environment.NewLine
								   + so;

					MessageBox.Show(message, "失敗", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}

			List<string> driverList = new List<string>();
			OnUpdateChannel(driverList);
		}
		/// <summary>
		/// The driver dialog stores a channel file picked in the recorder's folder without that
		/// folder, so such a path is read from the recorder's folder; a full path stays as it is.
		/// </summary>
		private string ChannelFilePath(string _path)
		{
			// Path.Combine returns _path itself when it is rooted. A relative "ch.txt" with the
			// recorder at C:\Rec\rec.exe becomes C:\Rec\ch.txt.
			if (!General.IsNullOrBlank(myRecExecPath))
				_path = Path.Combine(Path.GetDirectoryName(myRecExecPath), _path);
			return _path;
		}
		/// <summary>
		/// Returns the picked folder only when the dialog ends with OK and General.IsFolder accepts
		/// the path; otherwise returns "".
		/// </summary>
		private string FolderSelectDialog()
		{
			FolderBrowserDialog selectFolder = new FolderBrowserDialog();
				
			selectFolder.Description = "移動するフォルダ";
			selectFolder.RootFolder = Environment.SpecialFolder.Desktop;
			selectFolder.ShowNewFolderButton = true;
				
			if (selectFolder.ShowDialog(this) == DialogResult.OK)
			{
				if (General.IsFolder(selectFolder.SelectedPath))
				{       
					return selectFolder.SelectedPath;
				}
			}

			return "";
		}

		/// <summary>
		/// A blank pick (such as a cancelled dialog) returns silently. The text box changes only
		/// when the file exists; otherwise, or on an exception, RegistFileErrorMessage reports the
		/// path.
		/// </summary>
		private void SelectExeFile(TextBox _box, string _caption, string _filter)
		{
			String result = DialogFileSelect(_filter, _caption);

			if (General.IsNullOrBlank(result)) return;

			bool regist = false;
			try
			{
				if (File.Exists(result))
				{
					_box.Text = result;
					regist = true;
				}	
			}
			catch(Exception err)
			{
				regist = false;
				General.OutputString(err.StackTrace, err.Message);
			}

			if (!regist)
			{
				RegistFileErrorMessage(result);
			}
		}

		/// <summary>
		/// Driver names must be unique, using a case-sensitive == comparison. The row at _select is
		/// skipped so an edited driver can keep its own name.
		/// </summary>
		private bool CheckDriverText(int _select, string _name)
		{
			foreach (DataGridViewRow driverSelectRow in dataGridViewDriver.Rows)
			{
				//すでに有る名前はだめと言う事で
				if ((_select != driverSelectRow.Index) && (_name == General.ToString(driverSelectRow.Cells, ColumnName)))
				{
					String message = "同じ名前を設定する事はできません！" + Environment.NewLine
								   + Environment.NewLine
								   + _name + " == " + General.ToString(driverSelectRow.Cells, ColumnName);

					MessageBox.Show(message, 
									"失敗", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns false when the title or channel is blank, when the length is under one minute,
		/// or when the user cancels a start time earlier than one minute from now. Answering No to
		/// a clash keeps both recordings and still returns true.
		/// </summary>
		private bool CheckScheduleText(string _title, string _ch, string _unique, 
										DateTime _date, int _minute)
		{
			if (General.IsNullOrBlank(_title))
			{
				MessageBox.Show("タイトルが入力されていません。", 
								"不正", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return false;
			}

			if (General.IsNullOrBlank(_ch))
			{
				MessageBox.Show("チャンネルが設定されていません。", 
								"不正", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return false;
			}

			if (_minute < 1)
			{
				MessageBox.Show("録画時間が短すぎます。\n最低１分以上を指定する必要があります。-> " + _minute.ToString() + "分",
								"不正", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return false;
			}

			DateTime limit = DateTime.Now.AddMinutes(1);
			if (_date < limit)
			{
				string message = "開始時間が予約可能時間を過ぎています。" + Environment.NewLine + "正しく動作しない可能性がありますが、よろしいですか？" + Environment.NewLine
							   + Environment.NewLine
							   + "登録時刻　: " + limit.ToString() + Environment.NewLine
							   + "開始時刻　: " + _date.ToString();

				DialogResult ret = MessageBox.Show(message, "不正", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
				if (ret == DialogResult.Cancel) return false;
			}

			//録画予約の重複をチェック
			List<string> delUid = new List<string>();

			// The scan stops at the row holding _unique, so an edited entry is checked only
			// against the rows above it; a UID not in the grid is checked against every row.
			foreach (DataGridViewRow schSelectRow in dataGridViewSchedule.Rows)
			{
				if (_unique == General.ToString(schSelectRow.Cells, ColumnUID))
				{
					//注目データにブツかったら終了
					break;
				}

				if (_ch == General.ToString(schSelectRow.Cells, ColumnRecChannel))
				{
					DateTime bgn = General.ToDateTime(schSelectRow.Cells, ColumnDate);
					DateTime end = bgn.AddMinutes(General.ToInt32(schSelectRow.Cells, ColumnLength));
					DateTime bg2 = _date;
					DateTime en2 = _date.AddMinutes(_minute);

					// Equal start, equal end, or an existing slot strictly inside the new one
					// always prompts. Otherwise two slots touching by under 5 minutes are ignored.
					// For example, an existing slot of 20:00-20:30 and a new one of 20:28-21:00
					// gives end-bg2 = 2 min, so it is skipped. A new slot of 20:10-20:40 gives 40
					// and 20 min, so the user is prompted.
					if (bgn != _date && end != en2 && !(_date < bgn && end < en2))
					{
						TimeSpan span;
						span = en2 - bgn;
						if (span.TotalMinutes < 5) continue;
						span = end - bg2;
						if (span.TotalMinutes < 5) continue;
					}
						
					string message = "予約時間が重複しています。" + Environment.NewLine
								   + Environment.NewLine
								   + General.ToString(schSelectRow.Cells, ColumnTitle) + Environment.NewLine
								   + General.ToString(schSelectRow.Cells, ColumnRecChannel) + Environment.NewLine
								   + General.ToString(schSelectRow.Cells, ColumnDate) + Environment.NewLine
								   + General.ToString(schSelectRow.Cells, ColumnLength) + "分" + Environment.NewLine
								   + Environment.NewLine
								   + Environment.NewLine
								   + "上記の予約を次のデータで更新しますか？" + Environment.NewLine
								   + Environment.NewLine
								   + _title + Environment.NewLine
								   + _ch + Environment.NewLine
								   + _date.ToString() + Environment.NewLine
								   + _minute.ToString() + "分" + Environment.NewLine;

					DialogResult result = MessageBox.Show(message, "録画予約が重複しています",
														  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

					if (result == DialogResult.Yes)
					{
						// UIDs are only collected here and removed after the loop, so the grid is
						// not changed while its rows are being enumerated.
						delUid.Add(General.ToString(schSelectRow.Cells, ColumnUID));
					}
				}

			}

			//予約の削除
			foreach (string del in delUid)
			{
				ScheduleRowsClearSel(del);
			}

			return true;
		}

		/// <summary>
		/// Fills one placeholder in a command or tweet template. A missing value (null or
		/// blank) triggers removal; otherwise every
		/// occurrence is replaced.
		/// </summary>
		private string CheckArgumentText(string _cmd, string _arg, string _res)
		{
			if (General.IsNullOrBlank(_res))
			{
				try
				{
					int a;
					int s;

					// With a blank value, the placeholder and the space-separated token before it
					// are removed together. "rec.exe -sid {sid} -x" becomes "rec.exe -x". A
					// placeholder within two characters of the start, or not preceded by a space,
					// is instead replaced everywhere with the blank value.
					while ((a = _cmd.IndexOf(_arg)) >= 0)
					{
						if (a < 2) return _cmd.Replace(_arg, _res);
						if (_cmd[a - 1] != ' ') return _cmd.Replace(_arg, _res);

						//前後にスペース
						for (s = a - 2; s >= 0; s--)
						{
							// When the scan reaches index 0, the whole prefix is dropped and a++
							// also drops the character after the placeholder: "-sid {sid} -x"
							// becomes "-x".
							if (s == 0 || _cmd[s] == ' ')
							{
								string tmp = "";
								if (s > 0)
									tmp = _cmd.Substring(0, s);
								else a++;

								tmp += _cmd.Substring(a + _arg.Length);
								_cmd = tmp;

								break;
							}
						}
					}
				}
				catch (Exception err)
				{
					General.OutputString(err.StackTrace, err.Message);
				}

				// If an exception occurs, the string is returned as edited up to that point.
				return _cmd;
			}

			return _cmd.Replace(_arg, _res);
		}

		/// <summary>
		/// Each substitution runs on the output of the one before. Text inserted for an earlier
		/// placeholder, such as a title containing "{date}", is therefore expanded again by a later
		/// one. A blank command gives "".
		/// </summary>
		private string ReplaceArgumentText(string _cmd, string _driver, string _chsp, string _rch,
										   string _ch, string _sid, string _nid, string _tsid,
										   string _station, string _minutes, string _second, string _delay, string _uid,
										   string _title, string _did, DateTime _date, string _thumb)
		{
			if (General.IsNullOrBlank(_cmd)) return "";

			_cmd = CheckArgumentText(_cmd, "{driver}", _driver);
			_cmd = CheckArgumentText(_cmd, "{chsp}", _chsp);
			_cmd = CheckArgumentText(_cmd, "{ch}", _ch);
			_cmd = CheckArgumentText(_cmd, "{rch}", _rch);
			_cmd = CheckArgumentText(_cmd, "{sid}", _sid);
			_cmd = CheckArgumentText(_cmd, "{nid}", _nid);
			_cmd = CheckArgumentText(_cmd, "{tsid}", _tsid);
			_cmd = CheckArgumentText(_cmd, "{station}", _station);
			_cmd = CheckArgumentText(_cmd, "{minutes}", _minutes);
			_cmd = CheckArgumentText(_cmd, "{second}", _second);
			_cmd = CheckArgumentText(_cmd, "{delay}", _delay);
			_cmd = CheckArgumentText(_cmd, "{uid}", _uid);
			_cmd = CheckArgumentText(_cmd, "{title}", _title);
			_cmd = CheckArgumentText(_cmd, "{did}", _did);
			// {date} and {time} are never blank, so they are always replaced directly. For
			// example, 21:05:09 gives "210509" for {time}, and {date} gives six digits: year,
			// month and day.
			_cmd = CheckArgumentText(_cmd, "{date}", _date.ToString("yyMMdd"));
			_cmd = CheckArgumentText(_cmd, "{time}", _date.ToString("HHmmss"));
			_cmd = CheckArgumentText(_cmd, "{thumb}", _thumb);

			return _cmd;
		}
		#endregion
	}
}

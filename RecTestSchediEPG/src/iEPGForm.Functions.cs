/*
 * Holds the form's startup, event handlers and selection logic. Load reads the config, lists the
 * saved stations, opens the iEPG file from the config path and asks the scheduler window for its
 * channel list. The reply comes back through WndProc, fills the recording-channel combo, and then
 * either shows the form or sends the reservation automatically. The OK button saves the
 * station-to-channel mapping with its time offsets and sends the reservation. The watch button
 * restarts the folder Watcher. The constructor stores this form as a static instance so other code
 * can reach it.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RecTestSchediEPG
{
    partial class iEPGForm : Form
    {
        /// <summary>
        /// 12.03.28
        /// 初回の起動時、iEPGExportからのスタート時の共通関数
        /// </summary>
        private static iEPGForm myInstance = null;

        /// <summary>
        /// Returns the most recently constructed form, or null before any form has been created.
        /// </summary>
        public static iEPGForm GetInstance()
        {
            return myInstance;
        }

        public iEPGForm()
        {
            InitializeComponent();
            // Each new form replaces the stored instance.
            iEPGForm.myInstance = this;
        }

        private void iEPGForm_Load(object sender, EventArgs e)
        {
            // タイトルにバージョン情報を入れる
            System.Reflection.AssemblyName _name = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            // Build is appended with no separator. For example, version 1.2 with build 3 shows
            // "Ver.1.23".
            this.Text = "iEPG to Scheduler  Ver." + _name.Version.Major + "." + _name.Version.Minor + _name.Version.Build;

            // 設定ファイルの読み込み
            Config.GetInstance().Import();

            // 保存されている放送局一覧を表示する
            RefreshChannel();

            // iEPGファイルを読み込む
            try
            {
                // The iEPGFile object is created only for its construction. Any exception is
                // swallowed, so the form finishes loading even without usable iEPG data.
                new iEPGFile(Config.GetInstance().OpenPath());
            }
            catch
            {
            }

            // 放送局情報を再取得する
            buttonRefresh_Click(sender, e);
        }

        /// <summary>
        /// 放送局情報を再取得する
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // The form is shown only when the request fails. After a successful request, the
            // channel reply or the reply timeout decides what happens next. The window starts
            // minimized, as set in the designer.
            if (!RequestChannel())
            {
                ShowForm();
            }
        }

        /// <summary>
        /// 予約送信ボタンを押した時の挙動
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // CheckiEPGInfo shows its own warning, so a failed check just does nothing here.
            if (CheckiEPGInfo())
            {
                // 放送局の情報を更新する
                Channel.Update(
                    comboBoxStation.Text,
                    comboBoxRecCh.Text,
                    General.ToInt32(numericUpDownAddStart.Value),
                    General.ToInt32(numericUpDownAddLength.Value));

                // 放送局情報の新規重複するチャンネルは追加する場合がある
                Config.GetInstance().Export();

                // iEPGデータを送る
                SendiEPG();
            }
        }

        /// <summary>
        /// 12.03.28
        /// 操作によってポップアウトした値をランタイムで返す。
        /// </summary>
        private void comboBoxStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires when code sets SelectedIndex, for example in iEPGStationSelect, so
            // the recording channel and offsets follow every selection.
            UpdateStationSelect(comboBoxStation.Text);
        }

        /// <summary>
        /// 録画ファイル監視フォルダの選択
        /// </summary>
        private void buttonWatch_Click(object sender, EventArgs e)
        {
            // _wpath stays empty when the box is unchecked, the dialog is cancelled or the text is
            // not an existing folder. In that case the watcher is only stopped.
            string _wpath = "";

            if (checkBoxWatch.Checked)
            {
                if (textBoxWatch.Text == "")
                {
                    _wpath = FolderSelectDialog();
                    textBoxWatch.Text = _wpath;
                }
                else if(General.IsFolder(textBoxWatch.Text))
                {
                    _wpath = textBoxWatch.Text;
                }
            }

            // 一旦停止
            if (myWatcher != null)
            {
                // Any running watcher is disposed before a new one starts, so at most one watcher
                // exists, and each click restarts watching.
                myWatcher.Dispose();
                myWatcher = null;
            }

            if (_wpath != "")
            {
                myWatcher = new Watcher(_wpath, this);
            }
        }

        /// <summary>
        /// 12.03.28
        /// 放送局情報を取得する送受信結果
        /// </summary>
        /// <param name="msg">
        /// 取得したチャンネルを放送局と録画予約のコンボボックスに入れる。
        /// 前回終了時のテレビ局が録画予約のリストに有れば選択する
        /// </param>
        protected override void WndProc(ref Message msg)
        {
            // WM_COPYDATA messages are told apart by wParam: CHANNEL_DATA is read as the channel
            // list, iEPG_DATA is consumed with no action, and others go to the base handler.
            // WM_RECSCH_RECVED confirms a sent reservation. WM_RECSCH_CH_LIST is swallowed.
            switch (msg.Msg)
            {
                case WM_COPYDATA:
                    switch ((int)msg.WParam)
                    {
                        case iEPG_DATA:
                            break;

                        case CHANNEL_DATA:
                            RecvChannelList(msg);
                            break;

                        default:
                            base.WndProc(ref msg);
                            break;
                    }
                    break;

                case WM_RECSCH_RECVED:
                    // 送信成功
                    RecRecved();
                    break;

                case WM_RECSCH_CH_LIST:
                    break;

                default:
                    base.WndProc(ref msg);
                    break;
            }
        }

        // [処理] チャンネル一覧リストを送るプログラムを待つ
        internal bool RequestChannel()
        {
            // Without a scheduler window, false is returned, and the caller shows the form.
            if (!Config.GetInstance().FindScheduleWindow())
            {
                return false;
            }
            try
            {
                // The flag is cleared before sending so the reply timer can tell whether a channel
                // list arrived.
                beRecvChannel = false;

                // チャンネルリストを要求
                int ret = SendMessage(Config.myWindowHandle, WM_RECSCH_CH_LIST, this.Handle, this.Handle);

                // 問題無ければここで終わる
                if (ret == 0)
                {
                    // A result of 0 starts the three-second reply timer.
                    CheckTimerStart();
                }
                // A nonzero SendMessage result also returns true, but starts no timer.
                return true;
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 12.03.28
        /// 放送局がすでに開いていたらそれを表示する。
        /// 開いていなかったら新規で表示する。保存されている放送局一覧を表示する。
        /// 録画予約のリストは前回終了時に録画予約したテレビ局を表示する。(iEPG_XMLに保存 or 標準偏差三番目)
        /// </summary>
        internal bool iEPGStationSelect(string _station)
        {
            // Matching is an exact, case-sensitive comparison with each item's text.
            for (int i = 0; i < comboBoxStation.Items.Count; i++)
            {
                if (_station == comboBoxStation.Items[i].ToString())
                {
                    comboBoxStation.SelectedIndex = i;
                    return UpdateStationSelect(_station);
                }
            }

            // 無ければテキストに表示しておく
            RecStationSelect(_station);
            // An unknown station is added and selected. First RecStationSelect tries to find a
            // recording channel with the same name, and otherwise clears the selection. False
            // tells callers not to send automatically.
            int iRet = comboBoxStation.Items.Add(_station);
            comboBoxStation.SelectedIndex = iRet;

            return false;
        }

        internal bool UpdateStationSelect(string _station)
        {
            // Channel.List() is read again on each pass. The first mapping for this station whose
            // recording channel exists in the combo wins. If a mapping's channel is missing, the
            // selection is cleared and the loop goes on to later entries.
            for (int i = 0; i < Channel.List().Count; i++)
            {
                if (_station == Channel.List()[i].myiEPGStation)
                {
                    // 録画チャンネルの選択に合わせて表示を変える
                    if (RecStationSelect(Channel.List()[i].myRecStation))
                    {
                        // The stored offsets must lie within the -600 to 600 range that the
                        // designer sets on these controls.
                        numericUpDownAddStart.Value = Channel.List()[i].myAddStart;
                        numericUpDownAddLength.Value = Channel.List()[i].myAddLength;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 録画予約局をできるだけ選択する。
        /// 無ければ何もしない。
        /// </summary>
        /// <param name="_station"></param>
        internal bool RecStationSelect(string _station)
        {
            for (int i = 0; i < comboBoxRecCh.Items.Count; i++)
            {
                if (_station == comboBoxRecCh.Items[i].ToString())
                {
                    comboBoxRecCh.SelectedIndex = i;
                    return true;
                }
            }

            // 無ければ何かオフにしておこう。
            ClearRecStation();
            // When no item matches, the recording channel is unselected and the offsets are reset
            // to the defaults.
            return false;
        }

        internal void ShowForm()
        {
            // The button label depends on Config.Check: "更新" when the check fails, "送信" when it
            // passes.
            if (!Config.GetInstance().Check())
            {
                buttonOK.Text = "更新";
            }
            else
            {
                buttonOK.Text = "送信";
            }
            // Restores the window from the minimized state set in the designer.
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        internal void ClearAll()
        {
            comboBoxStation.Items.Clear();
            comboBoxRecCh.Items.Clear();
            // These are the same start and end offsets, -10 and 10 seconds, that the designer uses
            // as initial values.
            numericUpDownAddStart.Value = -10;
            numericUpDownAddLength.Value = 10;
        }

        internal void ClearRecStation()
        {
            comboBoxRecCh.SelectedIndex = -1;
            comboBoxRecCh.Text = "";
            numericUpDownAddStart.Value = -10;
            numericUpDownAddLength.Value = 10;
        }

        // 送信側でチャンネルが変わった時に_tuner.txtを読みなおしてそのまま表示する
        internal void RefreshChannel()
        {
            // ClearAll also empties the recording-channel combo, so that list must be filled again
            // by a channel reply.
            ClearAll();
            foreach (Channel _channel in Channel.List())
            {
                comboBoxStation.Items.Add(_channel.myiEPGStation);
            }
        }

        /// <summary>
        /// 12.03.28 録画予約のiEPG_DATA送信前の最後の砦
        /// </summary>
        /// <returns>
        /// チェックした結果を返す。
        /// 成功で送信、失敗でポップウィンドウ
        /// </returns>
        internal bool CheckiEPGInfo()
        {
            // 放送局が変える状態ならエラー
            if (comboBoxStation.Text == "")
            {
                // The checks run in order, and the first failure shows a warning and returns
                // false.
                MessageBox.Show("放送局が指定されていません！", "失敗",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                return false;
            }

            // 録画放送局が選択になっていなかったらエラー getStation 起動時に登録していなかったら
            if (comboBoxRecCh.Text == "")
            {
                MessageBox.Show("録画する放送局が指定されていません！", "失敗",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                return false;
            }

            // タイトル名が空白だったらエラー。情報が上手く持ってこれてない
            if (iEPGFile.GetInstance() != null)
            {
                // The title is checked only when an iEPG file is loaded. With no file, the check
                // passes.
                if (iEPGFile.GetInstance().myTitle == "")
                {
                    MessageBox.Show("タイトルの読み込みに失敗しました！", "失敗",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// フォルダー選択ダイアログ
        /// </summary>
        private string FolderSelectDialog()
        {
            FolderBrowserDialog _dialog = new FolderBrowserDialog();
            _dialog.Description = "監視するフォルダ";
            _dialog.RootFolder = Environment.SpecialFolder.Desktop;
            _dialog.ShowNewFolderButton = true;
            // Only an existing folder is returned. A cancel, or a path that is not a folder, gives
            // "".
            if (_dialog.ShowDialog(this) == DialogResult.OK)
            {
                if (General.IsFolder(_dialog.SelectedPath))
                {
                    return _dialog.SelectedPath;
                }
            }
            return "";
        }

        // 監視フォームから自動送信する
        public void iEPGRegist()
        {
            // Used for automatic sending. A loaded iEPG file is required, since its instance is
            // dereferenced directly. The reservation is sent only when the station resolves to a
            // mapped, available recording channel and validation passes, and nothing is shown
            // otherwise.
            if (iEPGStationSelect(iEPGFile.GetInstance().myStation))
            {
                if (CheckiEPGInfo())
                {
                    SendiEPG();
                }
            }
        }

    }
}

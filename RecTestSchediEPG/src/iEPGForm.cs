/*
 * Talks to the scheduler window through Win32 messages. SendiEPG packs the reservation as text
 * into WM_COPYDATA. Replies arrive through WndProc in RecRecved or RecvChannelList. A three-second
 * threading timer and the beRecvChannel flag report when no reply arrives. myTimer and
 * beRecvChannel are shared between the UI thread and the timer's thread-pool callback.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

namespace RecTestSchediEPG
{
    public partial class iEPGForm : Form
    {
        // [構造体] SendMessageで必要な構造体
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// SendiEPG sets this to zero.
            /// </summary>
            public IntPtr dwData;	// 任意の整数
            /// <summary>
            /// The byte count includes the terminating null.
            /// </summary>
            public int cbData;		// 文字列のバッファのサイズ
            /// <summary>
            /// Points to an unmanaged ANSI copy of the text that the sender allocates and frees.
            /// </summary>
            public IntPtr lpData;	// 文字列のバッファ
        }

        // [メソッド] SendMessage API
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);
        /// <summary>
        /// This overload passes plain handles and is used for the WM_RECSCH_CH_LIST request.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        // [定数] 送信メッセージ定数
        private const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// WM_APP starts the application-private message range, so WM_RECSCH is 0x8010, the
        /// channel-list request 0x8011 and the receipt 0x8012. These values must match those used
        /// by the scheduler window.
        /// </summary>
        private const int WM_APP = 0x8000;
        private const int WM_RECSCH = WM_APP + 16;
        private const int WM_RECSCH_CH_LIST = WM_RECSCH + 1;
        private const int WM_RECSCH_RECVED = WM_RECSCH + 2;

        // [定数] 送信先予約確認用
        private const int iEPG_DATA = 0x612A08FE;

        // [定数] 受信先予約確認用
        private const int CHANNEL_DATA = 0x423D88D8;			// チャンネル情報

        // 応答確認用タイマー
        private System.Threading.Timer myTimer;

        // 応答を受信したかどうか
        private bool beRecvChannel;

        // スタンドアローン用ファイル監視クラス
        internal Watcher myWatcher;

        // [メソッド] 共通で使う文字列送信メソッド
        /// <summary>
        /// 12.03.28
        /// 文字列を送る
        /// </summary>
        private void SendiEPG()
        {
            // iEPGFileのチェック
            if (iEPGFile.GetInstance() == null)
            {
                // Without an iEPG file, nothing is sent and no timer is started.
                return;
            }
            // 送信する
            try
            {
                // 加算する時間(秒と分)
                int addsec = General.ToInt32(numericUpDownAddStart.Value);
                // The extra recording time is the end offset minus the start offset. For example,
                // start -10 and end 10 give 20 seconds.
                int addTime = General.ToInt32(numericUpDownAddLength.Value) - addsec;

                // 時間の調整
                int length = (int)Math.Ceiling((double)addTime / 60);
                // The seconds become whole minutes by rounding up: 20 seconds gives ceiling(20/60)
                // = 1, and -90 seconds gives ceiling(-1.5) = -1. The result is added to myLength.
                length = length + iEPGFile.GetInstance().myLength;

                // The payload is four newline-terminated lines: title, recording channel, start
                // time and length.
                string _data = "";
                _data = _data + iEPGFile.GetInstance().myTitle + "\n";
                _data = _data + comboBoxRecCh.Text + "\n";
                // The start time is shifted by the start offset, so -10 starts ten seconds
                // earlier. It is formatted with the current culture.
                _data = _data + iEPGFile.GetInstance().myDate.AddSeconds(addsec).ToString() + "\n";
                _data = _data + length.ToString() + "\n";

                // _bytes is used only for its length. Encoding.Default and StringToHGlobalAnsi
                // both use the ANSI code page, so the byte count matches the buffer, and the +1
                // covers the null terminator.
                byte[] _bytes = System.Text.Encoding.Default.GetBytes(_data);
                COPYDATASTRUCT iCds = new COPYDATASTRUCT();
                iCds.dwData = IntPtr.Zero; // 任意
                iCds.lpData = Marshal.StringToHGlobalAnsi(_data);	// 文字列のバッファ
                iCds.cbData = _bytes.Length + 1;					// _dataの長さ
                // The flag is cleared so the timer can detect a missing receipt.
                beRecvChannel = false;
                int ret = SendMessage(Config.myWindowHandle, WM_COPYDATA, (IntPtr)iEPG_DATA, ref iCds);
                // SendMessage returns only after the receiver has processed the message, so the
                // buffer can be freed right away.
                Marshal.FreeHGlobal(iCds.lpData);

                // 応答を待つ
                if (ret == 0)
                {
                    CheckTimerStart();
                }
            }
            catch(Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }

        // [メソッド] iEPG_DATA受信後
        private void iEPGtoClose()
        {
            // Runs on the UI thread through Invoke from RecvChannelList. It validates and sends,
            // or shows the form for manual correction.
            if (CheckiEPGInfo())
            {
                SendiEPG();
            }
            else
            {
                ShowForm();
            }
        }

        private void RecRecved()
        {
            try
            {
                // The flag is set before the timer is stopped, so a callback already running shows
                // no warning.
                beRecvChannel = true;
                if (myTimer != null)
                {
                    General.TimerPause(myTimer);
                    myTimer.Dispose();
                    myTimer = null;
                }

                // 成功にしてウィンドウも閉める
                MethodInvoker recRecvedFinish = delegate
                {
                    // The loaded iEPG data is cleared. The form closes only when Config.OpenPath
                    // is non-empty, and otherwise stays open.
                    iEPGFile.ClrInstance();
                    if (Config.GetInstance().OpenPath() != "")
                    {
                        this.Close();
                    }
                };
                this.Invoke(recRecvedFinish);
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }

        // [メソッド] チャンネル一覧の受信
        private void RecvChannelList(Message _msg)
        {
            try
            {
                // The struct is read from lParam. A reply with cbData 0 is ignored entirely, and
                // the timer keeps running.
                COPYDATASTRUCT _cds = (COPYDATASTRUCT)_msg.GetLParam(typeof(COPYDATASTRUCT));
                if (_cds.cbData > 0)
                {
                    beRecvChannel = true;
                    if (myTimer != null)
                    {
                        General.TimerPause(myTimer);
                        myTimer.Dispose();
                        myTimer = null;
                    }

                    // 録画チャンネルの一覧を入れ直す
                    string _data = Marshal.PtrToStringAnsi(_cds.lpData);
                    string[] _channels = _data.Split('\n');
                    comboBoxRecCh.Items.Clear();
                    foreach (string _channel in _channels)
                    {
                        comboBoxRecCh.Items.Add(_channel);
                    }

                    bool _selected = false;
                    if (iEPGFile.GetInstance() != null)
                    {
                        _selected = iEPGStationSelect(iEPGFile.GetInstance().myStation);
                    }

                    // The form is shown when the station was not matched to an available channel
                    // or Config.Check fails. Otherwise iEPGtoClose validates and sends.
                    if (!_selected || !Config.GetInstance().Check())
                    {
                        this.Invoke(new MethodInvoker(ShowForm));
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(iEPGtoClose));
                    }
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }

        // [処理] 応答待ちタイマーの開始
        private void CheckTimerStart()
        {
            if (myTimer == null)
            {
                // The first callback comes after 3000 ms, and then every 3000 ms. An existing
                // timer is restarted with Change instead of being recreated.
                myTimer = new System.Threading.Timer(new TimerCallback(TimerProc), null, 3000, 3000);
            }
            else
            {
                myTimer.Change(3000, 3000);
            }
        }

        // [処理] 応答が無かった時の処理
        private void TimerProc(object param)
        {
            // This runs on a thread-pool thread. Pausing first stops repeat callbacks while the
            // message box is open. ShowForm is then marshalled to the UI thread, and an Invoke
            // failure is only logged.
            General.TimerPause(myTimer);
            if (!beRecvChannel)
            {
                string _message = "対象のプログラムから応答がありませんでした。" + Environment.NewLine + "バージョンを確認してください。";
                MessageBox.Show(_message, "応答がありません",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                try
                {
                    this.Invoke(new MethodInvoker(ShowForm));
                }
                catch (Exception ex)
                {
                    General.OutputString(ex.StackTrace, ex.Message);
                }
            }
            try
            {
                // The timer is disposed after each timeout, so the next request creates a new one.
                if (myTimer != null)
                {
                    myTimer.Dispose();
                    myTimer = null;
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
    }
}

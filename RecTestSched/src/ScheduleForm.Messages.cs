/*
 * Exchanges data with another window through Windows messages and backs several ScheduleForm
 * dialog actions. A WM_RECSCH_CH_LIST request is answered with the channel list over WM_COPYDATA,
 * and the requester's handle is kept in myChildHandle. WM_COPYDATA tagged iEPG_DATA brings a
 * schedule entry in from outside. The remaining methods preview command and tweet templates, add
 * or edit driver rows and apply the setup wizard's results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace RecTestSched
{
    public partial class ScheduleForm : Form
    {
        /// <summary>
        /// Mirrors the Win32 COPYDATASTRUCT layout field by field; cbData is the byte count of the
        /// buffer at lpData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Fills the template with the bracketed labels themselves, so the preview shows where each
        /// value would go, then starts a new line before each " /" switch.
        /// </summary>
        internal void OnCheckArgumentText(string _cmd, string _drv, string _dname)
        {
            if(General.IsNullOrBlank(_cmd)) { MessageBox.Show("何も記述されていません！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1); return; }
            string str = ReplaceArgumentText(_cmd.Trim(), _drv,
                "[チューニング空間]", "[リモコン]", "[物理チャンネル]", "[サービスID]", "[ネットワークID]", "[TSID]", "[放送局]", "[時間(分)]", "[時間(秒)]", "[遅延(秒)]", "[識別コード]", "[タイトル]", _dname, DateTime.Now, myThumPath);
            str = str.Replace(" /", Environment.NewLine + "/");
            MessageBox.Show(str, "コマンド", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return;
        }

        /// <summary>
        /// A negative index adds a new row, otherwise the row at that index is rewritten. The
        /// channel list is refreshed in both cases. False means CheckDriverText rejected the name.
        /// </summary>
        internal bool OnUpdateDriver(int _index, string _name, string _path, string _chset, string _argv, int _tuner, int _ahead)
        {
            if(CheckDriverText(_index, _name) == false) { return false; }
            if(_index < 0) {
                DriverRowsAdd(_name, _path, _chset, _argv, _tuner.ToString(), _ahead.ToString());
            }
            else {
                DriverRowsUpdate(dataGridViewDriver.Rows[_index].Cells, _name, _path, _chset, _argv, _tuner.ToString(), _ahead.ToString());
            }
            UpdateChannel();
            return true;
        }

        /// <summary>
        /// Clears options, drivers, paths and schedule before applying the wizard values, then
        /// saves and shows the options; it always returns true. _recpath must be non-empty, and
        /// _tuner needs an entry for each driver. Example: "C:\bon\BonDriver_A.dll" gives the row
        /// name "A" and the channel file "C:\bon\BonDriver_A.ch2".
        /// </summary>
        internal bool OnSetupWizard(string _recexec, string _recpath, List<string> _driver, List<int> _tuner, string _recmove, bool _spinup)
        {
            DefaultOption();
            DefaultComboBox();
            ClearDriver();
            ClearStartPath(); ClearEndPath(); ClearSchedule();
            this.textBoxRecPath.Text = _recexec;
            UpdateRecExecPath();
            // Adds a trailing backslash so the /recfile pattern below joins onto the folder.
            if(_recpath[_recpath.Length-1] != '\\' && _recpath[_recpath.Length-1] != '/') { _recpath += "\\"; }
            string _argv = DefaultArgvText() + " /recfile \"" + _recpath + "{title}_{did}_{uid}.ts\"";
            for(int i = 0; i < _driver.Count; i++) {
                string _name = System.IO.Path.GetFileNameWithoutExtension(_driver[i]);
                _name = _name.Replace("BonDriver_", "");
                string _chset = System.IO.Path.GetDirectoryName(_driver[i]) + "\\" + System.IO.Path.GetFileNameWithoutExtension(_driver[i]) + ".ch2";
                DriverRowsAdd(_name, _driver[i], _chset, _argv, _tuner[i].ToString(), "5");
            }
            RecMoveCheckUpdate(_recmove);
            mySpinup = this.checkBoxSpinup.Checked = _spinup;
            BackupConfig();
            ExportConfig();
            UpdateChannel();
            ShowOptionWindow();
            this.Activate();
            return true;
        }

        internal void OnCheckTweetText(string _cmd, bool _hdd)
        {
            if(General.IsNullOrBlank(_cmd)) { MessageBox.Show("何も記述されていません！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1); return; }
            string _hdds = "※このセクションでは【{HDD}】は利用できません！※";
            // When _hdd is true, {HDD} is shown as sample free-space text; otherwise it becomes a
            // notice that it cannot be used here.
            if(_hdd) { _hdds = "録画HDD(?:)の残り?.??GBです"; }
            string _tw = TwitterReplaceText(_cmd.Trim(), "[タイトル]", "[放送局]", "[時刻]", "[遅延]", _hdds);
            MessageBox.Show(_tw, "Tweet", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return;
        }

        /* ********************************* */
        protected override void WndProc(ref Message msg)
        {
            switch(msg.Msg)
            {
            case WM_COPYDATA:
                int _dTag = (int)msg.WParam;
                // Channel data is dropped without reaching the base handler; iEPG data is
                // processed here and any other tag goes to the base.
                if(_dTag == CHANNEL_DATA) { break; }
                if(_dTag == iEPG_DATA) { RecviEPG(msg); } else { base.WndProc(ref msg); }
                break;

            case WM_RECSCH_CH_LIST: SendChannelList(msg);   break;
            case WM_RECSCH_RECVED:                          break;
            default: base.WndProc(ref msg);                 break;
            }
        }

        private void RecviEPG(Message _msg)
        {
            try {
                COPYDATASTRUCT _cd = (COPYDATASTRUCT)_msg.GetLParam(typeof(COPYDATASTRUCT));
                if(_cd.cbData > 0) {
                    // Reads lpData as a null-terminated ANSI string and expects at least four
                    // lines: two strings, a date and a fourth string. Too few lines or a bad date
                    // throw, and because Invoke rethrows the delegate's exception, they end in the
                    // catch.
                    string _cb = Marshal.PtrToStringAnsi(_cd.lpData);
                    string[] _arg = _cb.Split('\n');
                    this.Invoke((MethodInvoker)delegate() {
                        iEPGScheduleData(_arg[0], _arg[1], Convert.ToDateTime(_arg[2]), _arg[3], myChildHandle);
                    });
                }
            }
            catch(Exception _e) { General.OutputString(_e.StackTrace, _e.Message); }
        }

        private void SendChannelList(Message _msg)
        {
            try {
                string _lst = "";
                List<string> _str = new List<string>();
                OnUpdateChannel(_str);
                foreach(string _item in _str) {
                    if(_lst != "") { _lst += '\n'; }
                    _lst += _item;
                }
                byte[] _byte = Encoding.Default.GetBytes(_lst);
                COPYDATASTRUCT _cd = default(COPYDATASTRUCT);
                _cd.dwData = IntPtr.Zero;
                _cd.lpData = Marshal.StringToHGlobalAnsi(_lst);
                // Adds one byte for the terminating null that StringToHGlobalAnsi writes. The
                // buffer is freed only after SendMessage returns, because SendMessage waits until
                // the receiver has handled it.
                _cd.cbData = _byte.Length + 1;
                // The requester's handle comes from LParam. It is passed on by RecviEPG to
                // iEPGScheduleData and is the target of SendRecRecv.
                myChildHandle = _msg.LParam;
                SendMessage(_msg.LParam, WM_COPYDATA, (IntPtr)CHANNEL_DATA, ref _cd);
                Marshal.FreeHGlobal(_cd.lpData);
            }
            catch(Exception _e) { General.OutputString(_e.StackTrace, _e.Message); }
        }

        private void SendRecRecv(IntPtr _hwnd)
        {
            // Sends the form's own handle as both parameters to the window remembered by
            // SendChannelList.
            SendMessage(myChildHandle, WM_RECSCH_RECVED, this.Handle, this.Handle);
        }
    }
}

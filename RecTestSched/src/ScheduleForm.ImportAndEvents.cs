/*
 * Reads the scheduler's saved XML settings, the XML schedule and channel text files into the
 * form's grids and controls, and routes the form's UI events and external callbacks. Each
 * ImportConfig* method is handed a reader positioned inside its section. It gathers child element
 * values into locals and applies them only when it reaches that section's closing tag, returning
 * false if the document ends first. Schedule rows are keyed by UID. Imports add them without
 * saving, and callbacks add, update, mark recording or finished, and trigger recordings whose
 * start time is near.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RecTestSched
{
    public partial class ScheduleForm : Form
    {
        /// <summary>
        /// Consumes the reader up to the closing Twitter element, collecting credentials, tweet
        /// texts and three flags, where a flag is set only by the exact text "True". Values are
        /// applied only if PIN, Token and TokenSecret are all non-empty; otherwise the controls
        /// keep their current state. Reaching the closing tag returns true either way, and false
        /// means the input ended before it.
        /// </summary>
        private bool ImportConfigTwitter(XmlReader _xml)
        {
            string strPIN = "";
            string strToken = "";
            string strSecret = "";
            bool chkHDD = false;
            bool chkEnd = false;
            bool chkStart = false;
            string strStart = "";
            string strError = "";
            string strBegin = "";
            string strEnd = "";

            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (_xml.LocalName)
                        {
                            case "PIN":
                                strPIN = _xml.ReadString();
                                break;
                            case "Token":
                                strToken = _xml.ReadString();
                                break;
                            case "TokenSecret":
                                strSecret = _xml.ReadString();
                                break;
                            case "TweetStart":
                                strStart = _xml.ReadString();
                                break;
                            case "TweetError":
                                strError = _xml.ReadString();
                                break;
                            case "TweetBegin":
                                strBegin = _xml.ReadString();
                                break;
                            case "TweetEnd":
                                strEnd = _xml.ReadString();
                                break;
                            case "HDD":
                                // Only the exact string "True" turns the flag on; "true", "1" or
                                // an empty element leave it false.
                                if (_xml.ReadString() == "True")
                                {
                                    chkHDD = true;
                                }
                                break;
                            case "BEGIN":
                                if (_xml.ReadString() == "True")
                                {
                                    chkStart = true;
                                }
                                break;
                            case "END":
                                if (_xml.ReadString() == "True")
                                {
                                    chkEnd = true;
                                }
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("Twitter"))
                        {
                            // All three credentials are needed: with any one missing, neither the
                            // auth object nor any control is touched, not even the tweet texts.
                            if (strPIN != "" && strToken != "" && strSecret != "")
                            {
                                // The shared auth object from General is filled in place, so later
                                // requests pick up the imported credentials.
                                CodingTheTweet.oAuthTwitter auth = General.GetTwitterAuth();
                                auth.PIN = strPIN;
                                auth.Token = strToken;
                                auth.TokenSecret = strSecret;

                                textBoxTwiPIN.Text = strPIN;
                                checkBoxTwitter.Checked = true;

                                checkBoxTwiHDD.Checked = chkHDD;
                                checkBoxTweetBegin.Checked = chkStart;
                                checkBoxTweetEnd.Checked = chkEnd;

                                textBoxTweetStart.Text = strStart;
                                textBoxTweetError.Text = strError;
                                textBoxTweetBegin.Text = strBegin;
                                textBoxTweetEnd.Text = strEnd;

                                // Runs after every checkbox and text box has been set, so the
                                // update sees the imported state and not a mix.
                                TwitterCheckUpdate();
                            }
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the recorder executable path and its priority index. At the closing RecPath tag
        /// the path must name an existing file. If it does not, the user is shown an error and
        /// false is returned without touching the controls. Unlike the start and end command
        /// imports, a missing file here makes the whole section fail.
        /// </summary>
        private bool ImportConfigRecPath(XmlReader _xml)
        {
            string strRecPath = "";
            // Default index 1 is used when no Priority element appears or the value read is out of
            // range.
            int iRecPrio = 1;

            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        if (_xml.LocalName.Equals("Entry"))
                        {
                            strRecPath = _xml.ReadString();
                        }
                        if (_xml.LocalName.Equals("Priority"))
                        {
                            iRecPrio = General.ToInt32(_xml.ReadString());
                            // A priority below 0, or past the last item, falls back to 1.
                            if (iRecPrio < 0)
                            {
                                iRecPrio = 1;
                            }
                            // The index must fit the combo box: with 3 items, a stored 5 becomes
                            // 1, and a stored 2 is kept.
                            if (iRecPrio >= comboBoxPriority.Items.Count)
                            {
                                iRecPrio = 1;
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("RecPath"))
                        {
                            if (!File.Exists(strRecPath))
                            {
                                MessageBox.Show("実行ファイルが見つかりません！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                                return false;
                            }
                            else
                            {
                                textBoxRecPath.Text = strRecPath;
                                // Assigning SelectedIndex raises
                                // comboBoxPriority_SelectedIndexChanged, so the priority check
                                // runs for the imported value as well.
                                comboBoxPriority.SelectedIndex = iRecPrio;
                                return true;
                            }
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the command run when a recording is being prepared: path, arguments and priority
        /// index. The index is clamped to the start combo box the same way as the recorder
        /// priority. A missing file only shows a warning and leaves the controls as they were. The
        /// section still returns true, so a stale path does not fail the import.
        /// </summary>
        private bool ImportConfigRecStart(XmlReader _xml)
        {
            string strPath = "";
            string strArgv = "";
            int iPrio = 1;

            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        if (_xml.LocalName.Equals("Entry"))
                        {
                            strPath = _xml.ReadString();
                        }
                        if (_xml.LocalName.Equals("Argument"))
                        {
                            strArgv = _xml.ReadString();
                        }
                        if (_xml.LocalName.Equals("Priority"))
                        {
                            iPrio = General.ToInt32(_xml.ReadString());
                            if (iPrio < 0)
                            {
                                iPrio = 1;
                            }
                            if (iPrio >= comboBoxStartExec.Items.Count)
                            {
                                iPrio = 1;
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("RecStart"))
                        {
                            if (!File.Exists(strPath))
                            {
                                MessageBox.Show("録画準備時の実行ファイルが見つかりません！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                textBoxStartExePath.Text = strPath;
                                textBoxStartExeArgv.Text = strArgv;
                                // Setting the path, argument and index each fire the matching
                                // changed handler, which calls UpdateStartPath once per control.
                                comboBoxStartExec.SelectedIndex = iPrio;
                            }
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Mirrors ImportConfigRecStart for the command run when a recording ends, clamping against
        /// the end combo box and closing on the RecEnd tag. A missing file is reported but still
        /// returns true.
        /// </summary>
        private bool ImportConfigRecEnd(XmlReader _xml)
        {
            string strPath = "";
            string strArgv = "";
            int iPrio = 1;

            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        if (_xml.LocalName.Equals("Entry"))
                        {
                            strPath = _xml.ReadString();
                        }
                        if (_xml.LocalName.Equals("Argument"))
                        {
                            strArgv = _xml.ReadString();
                        }
                        if (_xml.LocalName.Equals("Priority"))
                        {
                            iPrio = General.ToInt32(_xml.ReadString());
                            if (iPrio < 0)
                            {
                                iPrio = 1;
                            }
                            if (iPrio >= comboBoxEndExec.Items.Count)
                            {
                                iPrio = 1;
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("RecEnd"))
                        {
                            if (!File.Exists(strPath))
                            {
                                MessageBox.Show("録画終了時の実行ファイルが見つかりません！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                textBoxEndExePath.Text = strPath;
                                textBoxEndExeArgv.Text = strArgv;
                                comboBoxEndExec.SelectedIndex = iPrio;
                            }
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the folder recordings are moved to afterwards. The folder is handed on only if
        /// General.IsFolder accepts it; otherwise a warning is shown. Reaching the closing RecMove
        /// tag returns true in both cases.
        /// </summary>
        private bool ImportConfigRecMove(XmlReader _xml)
        {
            string strPath = "";

            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        if (_xml.LocalName.Equals("Entry"))
                        {
                            strPath = _xml.ReadString();
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("RecMove"))
                        {
                            if (!General.IsFolder(strPath))
                            {
                                MessageBox.Show("録画後に移動するフォルダが見つかりません！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                RecMoveCheckUpdate(strPath);
                            }
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a list of driver entries. Each closing Entry tag validates the collected values
        /// and adds a grid row only if all three checks pass: the driver file exists, the channel
        /// file resolved by ChannelFilePath exists, and the process count is at least 1. Every
        /// failing check shows its own message, so one bad entry can raise up to three dialogs. The
        /// list counts as imported when the grid holds at least one row at the closing DriverList
        /// tag, including rows that were there before.
        /// </summary>
        private bool ImportConfigDriver(XmlReader _xml)
        {
            string strName = "";
            string strDriver = "";
            string strChannel = "";
            string strArgv = "";
            string strProcess = "";
            string strAhead = "";

            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (_xml.LocalName)
                        {
                            case "Name":
                                strName = _xml.ReadString();
                                break;
                            case "Driver":
                                strDriver = _xml.ReadString();
                                break;
                            case "Channel":
                                strChannel = _xml.ReadString();
                                break;
                            case "Argument":
                                strArgv = _xml.ReadString();
                                break;
                            case "Process":
                                strProcess = _xml.ReadString();
                                break;
                            case "Ahead":
                                strAhead = _xml.ReadString();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (_xml.LocalName)
                        {
                            case "Entry":

                                bool bOK = true;
                                string msgError;
                                if (!File.Exists(strDriver))
                                {
                                    bOK = false;
                                    msgError = "ドライバが見つかりません！" + Environment.NewLine + Environment.NewLine + strName + Environment.NewLine + strDriver + Environment.NewLine;
                                    MessageBox.Show(msgError, "失敗", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                                }
                                if (!File.Exists(ChannelFilePath(strChannel)))
                                {
                                    bOK = false;
                                    msgError = "チャンネルファイルが見つかりません！" + Environment.NewLine + Environment.NewLine + strName + Environment.NewLine + strChannel + Environment.NewLine;
                                    MessageBox.Show(msgError, "失敗", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                                }
                                int iProcess = General.ToInt32(strProcess);
                                // The process count must be 1 or more: "0", "-2" or a value that
                                // converts below 1 rejects the whole entry.
                                if (iProcess < 1)
                                {
                                    bOK = false;
                                    msgError = "同時録画数の指定が正しくありません！" + Environment.NewLine + Environment.NewLine + strName + Environment.NewLine + strProcess + Environment.NewLine;
                                    MessageBox.Show(msgError, "失敗", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                                }
                                // A missing or non-integer Ahead value is not an error; it is
                                // replaced by "10" and the entry can still be added.
                                if (!General.IsInt32(strAhead))
                                {
                                    strAhead = "10";
                                }

                                if (bOK)
                                {
                                    DriverRowsAdd(strName, strDriver, strChannel, strArgv, strProcess, strAhead);
                                }

                                // The fields are cleared after every Entry so that one driver's
                                // values do not carry over to the next.
                                strName = "";
                                strDriver = "";
                                strChannel = "";
                                strArgv = "";
                                strProcess = "";
                                strAhead = "";
                                break;
                            case "DriverList":
                                // The result reflects the grid's row count rather than how many
                                // entries passed, so a list where every entry fails returns false
                                // only if the grid was empty.
                                return (dataGridViewDriver.Rows.Count > 0);
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads RecTestSchedule.xml from the application folder after clearing the current
        /// schedule. Each top-level element is passed to ImportScheduleElement, and a single
        /// failing element makes the result false while later elements are still read. Any
        /// exception, such as a missing or malformed file, clears the schedule again, so a partial
        /// load is not kept, and is logged. The grid is sorted in every case, including after a
        /// failure.
        /// </summary>
        private bool ImportSchedule()
        {
            bool bRet = false;

            try
            {
                using (XmlReader _xml = new XmlTextReader(Path.Combine(myAppPath, "RecTestSchedule.xml")))
                {
                    // The schedule is cleared only after the reader has opened the file, so a file
                    // that cannot be opened also reaches the catch, which clears it there.
                    ClearSchedule();
                    bRet = true;

                    while (_xml.Read())
                    {
                        if (_xml.NodeType == XmlNodeType.Element && !ImportScheduleElement(_xml))
                        {
                            bRet = false;
                        }
                    }
                    _xml.Close();
                }
            }
            catch (Exception e)
            {
                ClearSchedule();
                bRet = false;
                General.LogOut(0, "スケジュール(RecTestSchedule.xml)の読み出しに失敗しました！");
                General.OutputString(e.StackTrace, e.Message);
            }

            ScheduleRowsSort();

            return bRet;
        }

        /// <summary>
        /// Only a ProgramList element is imported; any other element is accepted as true, so
        /// unknown sections never fail the load.
        /// </summary>
        private bool ImportScheduleElement(XmlReader _xml) 
        {
            if (_xml.Name == "ProgramList")
            {
                 return ImportScheduleProgram(_xml);
            }
            return true;
        }

        /// <summary>
        /// Reads program entries up to the closing ProgramList tag, collecting UID, title, station,
        /// start time, length and description. Each closing Entry tag passes them to
        /// OnUpdateSchedule with an empty status and saving off, so loading does not write the file
        /// back. A UID already in the grid updates that row instead of adding a second one. A new
        /// entry whose length is not above zero is not added.
        /// </summary>
        private bool ImportScheduleProgram(XmlReader _xml) 
        {
            string strUID = "";
            string strTitle = "";
            string strStation = "";
            string strDateTime = "";
            string strLength = "";
            string strDescript = "";

            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (_xml.LocalName)
                        {
                            case "UID":
                                strUID = _xml.ReadString();
                                break;
                            case "Title":
                                strTitle = _xml.ReadString();
                                break;
                            case "Station":
                                strStation = _xml.ReadString();
                                break;
                            case "DateTime":
                                strDateTime = _xml.ReadString();
                                break;
                            case "Length":
                                strLength = _xml.ReadString();
                                break;
                            case "Descript":
                                strDescript = _xml.ReadString();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (_xml.LocalName)
                        {
                            case "Entry":
                                DateTime dtStart = General.ToDateTime(strDateTime);
                                int iLen = General.ToInt32(strLength);
                                OnUpdateSchedule(strTitle, strUID, strStation, dtStart, iLen, strDescript, "", false);

                                // Clearing after each Entry keeps a field missing from the next
                                // entry from inheriting this entry's value.
                                strUID = "";
                                strTitle = "";
                                strStation = "";
                                strDateTime = "";
                                strLength = "";
                                strDescript = "";
                                break;
                            case "ProgramList":
                                return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a comma-separated channel file in code page 932 (Shift_JIS) and adds one channel
        /// row per usable line under the given driver name. Lines beginning with ';' are skipped as
        /// comments. A line is also skipped if it has fewer than 9 fields, a blank first field, or
        /// a ninth field that converts to 0. Errors on one line are logged and the next line is
        /// read. The method returns false only when the file itself cannot be read.
        /// </summary>
        private bool ImportChannel(string _path, string _name)
        {
            bool bRet = false;

            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(_path, System.Text.Encoding.GetEncoding(932)))
                {
                    // Peek returns -1 at end of stream, so the loop reads until no characters
                    // remain.
                    while (sr.Peek() > -1)
                    {
                        string line = sr.ReadLine();
                        if (line.StartsWith(";", StringComparison.Ordinal))
                        {
                            continue;
                        }

                        try
                        {
                            string[] data = line.Split(',');
                            if (data == null)
                            {
                                continue;
                            }
                            if (data.Length < 9)
                            {
                                continue;
                            }
                            if (General.IsNullOrBlank(data[0]))
                            {
                                continue;
                            }
                            // The ninth field acts as a switch: a line such as
                            // "NHK,1,2,3,4,5,6,7,0" is dropped, and one ending in 1 is kept.
                            if (General.ToInt32(data[8].Trim()) == 0)
                            {
                                continue;
                            }
                            // Fields go to ChannelRowsAdd in the order 0, 1, 3, 2, 5, 6, 7, so the
                            // third and fourth columns swap places and field 4 is not used.
                            ChannelRowsAdd(_name, data[0].Trim(), data[1].Trim(), data[3].Trim(), data[2].Trim()
                             , data[5].Trim(), data[6].Trim(), data[7].Trim());
                        }
                        catch (Exception e)
                        {
                            General.OutputString(e.StackTrace, e.Message);
                        }
                    }
                    sr.Close();
                }
                bRet = true;
            }
            catch (Exception e)
            {
                bRet = false;
                General.OutputString(e.StackTrace, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Reads a tab-separated channel file in code page 932 and adds channel rows in the same
        /// way as ImportChannel. Lines beginning with ';' or '$' are skipped. A row needs at least
        /// 5 fields and a non-blank first field. Fields 0 to 3 pass in file order, the next two
        /// arguments are empty strings, and field 4 fills the last one. There is no enable column,
        /// so every well-formed line becomes a row.
        /// </summary>
        private bool ImportChannelChSet(string _path, string _name)
        {
            bool bRet = false;

            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(_path, System.Text.Encoding.GetEncoding(932)))
                {
                    while (sr.Peek() > -1)
                    {
                        string line = sr.ReadLine();
                        if (line.StartsWith(";", StringComparison.Ordinal))
                        {
                            continue;
                        }
                        if (line.StartsWith("$", StringComparison.Ordinal))
                        {
                            continue;
                        }

                        try
                        {
                            string[] data = line.Split('\t');
                            if (data == null)
                            {
                                continue;
                            }
                            if (data.Length < 5)
                            {
                                continue;
                            }
                            if (General.IsNullOrBlank(data[0]))
                            {
                                continue;
                            }
                            ChannelRowsAdd(_name, data[0].Trim(), data[1].Trim(), data[2].Trim(), data[3].Trim()
                             , "", "", data[4].Trim());
                        }
                        catch (Exception e)
                        {
                            General.OutputString(e.StackTrace, e.Message);
                        }
                    }
                    sr.Close();
                }
                bRet = true;
            }
            catch (Exception e)
            {
                bRet = false;
                General.OutputString(e.StackTrace, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Defaults used until settings are applied: priority names start as "Normal", and every
        /// path and argument starts empty.
        /// </summary>
        private Hashtable myProcess = new Hashtable();
        private string myRecExecPath = "";
        private string myPriority = "Normal";
        private string myStartPath = "";
        private string myStartArgv = "";
        private string myStartPrio = "Normal";
        private string myEndPath = "";
        private string myEndArgv = "";
        private string myEndPrio = "Normal";
        private string myMovePath = "";

        internal ScheduleForm()
        {
            InitializeComponent();
        }

        ~ScheduleForm()
        {
        }

        /// <summary>
        /// Saves the settings before hiding the form; the form is only hidden, not closed, so it
        /// can be shown again from the tray.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs evt)
        {
            ExportConfig();
            TopMost = false;
            Visible = false;
        }

        /// <summary>
        /// A user close is cancelled and turned into a hide plus backup and export of both schedule
        /// and settings, keeping the application running in the tray. Any other close reason lets
        /// the form close and hides the tray icon as it goes.
        /// </summary>
        private void ScheduleForm_FormClosing(object sender, FormClosingEventArgs evt)
        {
            TopMost = false;

            // Only UserClosing is intercepted; cancelling other reasons, such as system shutdown,
            // would block the application from ending.
            if (evt.CloseReason == CloseReason.UserClosing)
            {
                evt.Cancel = true;

                Visible = false;
                // Each backup runs before its export, so the previous file is copied before being
                // overwritten.
                BackupSchedule();
                ExportSchedule();
                BackupConfig();
                ExportConfig();
            }
            else
            {
                notifyIconRec.Visible = false;
            }

        }

        /// <summary>
        /// Restores the form from the tray. WindowState is reset first so a minimized window comes
        /// back at normal size before it is shown and activated.
        /// </summary>
        private void notifyIconRec_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TopMost = false;
            WindowState = FormWindowState.Normal;
            this.Show();
            Visible = true;
            Activate();
        }

        /// <summary>
        /// The save target follows the selected tab: the schedule tab saves only the schedule, and
        /// any other tab saves settings and then refreshes the channels from them.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab == tabPageSchedule)
            {
                BackupSchedule();
                ExportSchedule();
            }
            else
            {
                BackupConfig();
                ExportConfig();
                UpdateChannel();
            }
        }

        private void buttonDrvDel_Click(object sender, EventArgs e)
        {
            DelDriverUpdate(dataGridViewDriver.SelectedRows[0].Index);
        }

        private void buttonRecPath_Click(object sender, EventArgs e)
        {
            SelectExeFile(textBoxRecPath, "録画実行ファイルを選択して下さい", "RecTest|RecTest.exe|TVTest|TVTest.exe|実行ファイル|*.exe");
        }

        /// <summary>
        /// The three menu items share one pattern: select the tab first, then restore, show and
        /// activate, so the form opens on the requested page.
        /// </summary>
        private void DriverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageDriver;
            WindowState = FormWindowState.Normal;
            this.Show();
            Visible = true;
            Activate();
        }

        private void ChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageChannel;
            WindowState = FormWindowState.Normal;
            this.Show();
            Visible = true;
            Activate();
        }

        private void ScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageSchedule;
            WindowState = FormWindowState.Normal;
            this.Show();
            Visible = true;
            Activate();
        }

        /// <summary>
        /// Exports settings before refreshing channels, so the refresh works from the saved
        /// settings, and then exports the schedule.
        /// </summary>
        private void UpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportConfig();
            UpdateChannel();
            ExportSchedule();
        }

        private void checkBoxTimeAdd_CheckedChanged(object sender, EventArgs e)
        {
            TimeAddUpdate();
        }

        private void buttonShDelete_Click(object sender, EventArgs e)
        {
            DelScheduleUpdate(dataGridViewSchedule.SelectedRows[0].Index);
        }

        private void checkBoxTwitter_CheckedChanged(object sender, EventArgs e)
        {
            TwitterCheckUpdate();
        }

        private void buttonTwiPost_Click(object sender, EventArgs e)
        {
            CheckRequestTwitter();
        }

        private void textBoxTwiPIN_TextChanged(object sender, EventArgs e)
        {
            TwitterTextUpdate();
        }

        private void textBoxAddStart_TextChanged(object sender, EventArgs e)
        {
            CheckAddTimeText();
        }

        private void textBoxAddLength_TextChanged(object sender, EventArgs e)
        {
            CheckAddTimeText();
        }

        private void comboBoxPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckPriorityText();
        }

        private void checkBoxShiftTime_CheckedChanged(object sender, EventArgs e)
        {
            ShiftTimeUpdate();
        }

        private void textBoxShiftTime_TextChanged(object sender, EventArgs e)
        {
            CheckShiftTimeText();
        }

        private void buttonStartExec_Click(object sender, EventArgs e)
        {
            SelectExeFile(textBoxStartExePath, "録画準備時に実行するファイル", "実行ファイル(*.com;*.exe;*.bat;*.cmd;*.vbs;*.vbe;*.js;*.jse;*.wsf;*.wsh)|*.COM;*.EXE;*.BAT;*.CMD;*.VBS;*.VBE;*.JS;*.JSE;*.WSF;*.WSH|すべてのファイル(*.*)|*");
        }

        private void buttonEndExec_Click(object sender, EventArgs e)
        {
            SelectExeFile(textBoxEndExePath, "録画終了時に実行するファイル", "実行ファイル(*.com;*.exe;*.bat;*.cmd;*.vbs;*.vbe;*.js;*.jse;*.wsf;*.wsh)|*.COM;*.EXE;*.BAT;*.CMD;*.VBS;*.VBE;*.JS;*.JSE;*.WSF;*.WSH|すべてのファイル(*.*)|*");
        }

        private void buttonStartExecClear_Click(object sender, EventArgs e)
        {
            ClearStartPath();
        }

        private void buttonEndExecClear_Click(object sender, EventArgs e)
        {
            ClearEndPath();
        }

        /// <summary>
        /// Both argument checks pass the same two placeholder tokens, so start and end command
        /// arguments are validated against the same substitutions.
        /// </summary>
        private void buttonStartArgvCheck_Click(object sender, EventArgs e)
        {
            OnCheckArgumentText(textBoxStartExeArgv.Text, "[ドライバ]", "[ドライバ名]");
        }

        private void buttonEndArgvCheck_Click(object sender, EventArgs e)
        {
            OnCheckArgumentText(textBoxEndExeArgv.Text, "[ドライバ]", "[ドライバ名]");
        }

        /// <summary>
        /// The path, priority and argument controls all route to one update, so any change to the
        /// start command refreshes all three values together.
        /// </summary>
        private void textBoxStartExePath_TextChanged(object sender, EventArgs e)
        {
            UpdateStartPath();
        }

        private void comboBoxStartExec_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateStartPath();
        }

        private void textBoxStartExeArgv_TextChanged(object sender, EventArgs e)
        {
            UpdateStartPath();
        }

        /// <summary>
        /// Same pattern as the start command, for the command run at the end of recording.
        /// </summary>
        private void textBoxEndExePath_TextChanged(object sender, EventArgs e)
        {
            UpdateEndPath();
        }

        private void comboBoxEndExec_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEndPath();
        }

        private void textBoxEndExeArgv_TextChanged(object sender, EventArgs e)
        {
            UpdateEndPath();
        }

        /// <summary>
        /// These three handlers copy checkbox state straight into fields read elsewhere, for
        /// example mySpinup in OnUpdateRecord.
        /// </summary>
        private void checkBoxSpinup_CheckedChanged(object sender, EventArgs e)
        {
            mySpinup = checkBoxSpinup.Checked;
        }

        private void checkBoxSpinupDummy_CheckedChanged(object sender, EventArgs e)
        {
            mySpinupKill = checkBoxSpinupDummy.Checked;
        }

        private void checkBoxLog_CheckedChanged(object sender, EventArgs e)
        {
            myLogCheck = checkBoxLog.Checked;
        }

        private void textBoxRecPath_TextChanged(object sender, EventArgs e)
        {
            UpdateRecExecPath();
        }

        private void buttonRecMove_Click(object sender, EventArgs e)
        {
            UpdateRecMoveFolder();
        }

        private void checkBoxRecMove_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRecMoveFolder();
        }

        private void checkBoxTwiHDD_CheckedChanged(object sender, EventArgs e)
        {
            TwitterCheckUpdate();
        }

        private void checkBoxTweetBegin_CheckedChanged(object sender, EventArgs e)
        {
            TwitterCheckUpdate();
        }

        private void checkBoxTweetEnd_CheckedChanged(object sender, EventArgs e)
        {
            TwitterCheckUpdate();
        }

        /// <summary>
        /// The start and error texts are checked with false and the begin and end texts with true,
        /// so the two pairs are validated differently.
        /// </summary>
        private void buttonTweetStartChk_Click(object sender, EventArgs e)
        {
            OnCheckTweetText(textBoxTweetStart.Text, false);
        }

        private void buttonTweetErrorChk_Click(object sender, EventArgs e)
        {
            OnCheckTweetText(textBoxTweetError.Text, false);
        }

        private void buttonTweetBeginChk_Click(object sender, EventArgs e)
        {
            OnCheckTweetText(textBoxTweetBegin.Text, true);
        }

        private void buttonTweetEndChk_Click(object sender, EventArgs e)
        {
            OnCheckTweetText(textBoxTweetEnd.Text, true);
        }

        /// <summary>
        /// Runs when the context menu opens and again after each action, so menu items track the
        /// current row selection.
        /// </summary>
        private void contextMenuStripSchedule_Opening(object sender, CancelEventArgs e)
        {
            CheckScheduleSelected();
        }

        private void toolStripMenuItemSchNew_Click(object sender, EventArgs e)
        {
            NewScheduleItem();
            CheckScheduleSelected();
        }

        private void toolStripMenuItemSchUpdate_Click(object sender, EventArgs e)
        {
            EditScheduleItem();
            CheckScheduleSelected();
        }

        private void toolStripMenuItemSchDel_Click(object sender, EventArgs e)
        {
            DeleteScheduleItem();
            CheckScheduleSelected();
        }

        private void contextMenuStripDriver_Opening(object sender, CancelEventArgs e)
        {
            CheckDriverSelected();
        }

        private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            NewScheduleDriver();
            CheckDriverSelected();
        }

        private void toolStripMenuItemDrvUpdate_Click(object sender, EventArgs e)
        {
            EditScheduleDriver();
            CheckDriverSelected();
        }

        private void toolStripMenuItemDrvDel_Click(object sender, EventArgs e)
        {
            DeleteScheduleDriver();
            CheckDriverSelected();
        }

        private void linkLabelURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://plugin-site.example/");
        }

        /// <summary>
        /// Asks for confirmation first; only OK opens the setup wizard, which is shown without
        /// blocking this form.
        /// </summary>
        private void buttonReSetup_Click(object sender, EventArgs e)
        {
            string strTitle = "セットアップウィザードを起動します" + Environment.NewLine 
                                + "設定が初期化されますが、よろしいでしょうか？";
            DialogResult dl = MessageBox.Show(strTitle, "RecTest Scheduler Setup", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (dl == DialogResult.OK)
            {
                SetupWizard wizardForm = new SetupWizard();
                wizardForm.Show();
                wizardForm.Visible = true;
                wizardForm.Activate();
            }
        }

        #region 外部 CALLBACK
        /// <summary>
        /// Static shutdown hook acting on the single form instance in mySchForm, if one exists. The
        /// tray icon is hidden and disposed inside its own try, so a failure there is logged and
        /// Release still runs.
        /// </summary>
        public static void OnExit()
        {
            if (mySchForm != null)
            {
                try
                {
                    mySchForm.notifyIconRec.Visible = false;
                    mySchForm.notifyIconRec.Dispose();
                }
                catch (Exception e)
                {
                    General.OutputString(e.StackTrace, e.Message);
                }
                mySchForm.Release();
            }
        }

        /// <summary>
        /// Extends the caller's list from the channel grid. Every row appends "{index} name". A
        /// name not yet present is also inserted at the front, in grid order, so unique names end
        /// up ahead of the indexed entries. Example with an empty list and rows A(1), B(2), A(3):
        /// after A it is [A, {1} A]; after B, [A, B, {1} A, {2} B]; the second A only appends {3}
        /// A.
        /// </summary>
        internal void OnUpdateChannel(List<string> _list)
        {
            int iDest = 0;

            foreach (DataGridViewRow row in dataGridViewChannel.Rows)
            {
                bool bLoop = true;
                string strItem = General.ToString(row.Cells, ColumnChName);
                string strRow = "{" + General.ToString(row.Cells, ColumnIndex) + "} " + strItem;

                foreach (string str in _list)
                {
                    if (str == strItem)
                    {
                        // Adding to the list being enumerated is followed at once by break, so the
                        // enumerator is not advanced again after the change.
                        _list.Add(strRow);

                        bLoop = false;
                        break;
                    }
                }
                if (bLoop)
                {
                    _list.Add(strRow);
                    // iDest is the end of the name block, so each new name goes after the names
                    // already inserted and before all indexed entries.
                    _list.Insert(iDest, strItem);
                    iDest++;
                }
            }
        }

        /// <summary>
        /// External add request. The values must pass CheckScheduleText. The title also serves as
        /// the description, and saving is on, so an accepted item is exported and logged
        /// immediately.
        /// </summary>
        internal bool OnScheduleAdd(string _title, string _ch, string _unique, DateTime _date, int _minute)
        {
            if (CheckScheduleText(_title, _ch, _unique, _date, _minute))
            {
                OnUpdateSchedule(_title, _unique, _ch, _date, _minute, _title, "", true);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds or updates the schedule row with this UID. An existing row whose status is
        /// non-empty, meaning it has started or finished, is left unchanged and the refused change
        /// is logged with old and new time and length. Otherwise the row is updated in place. With
        /// no matching row, a row is added only when _minute is above 0. With _save true each
        /// change is exported and logged; imports pass false.
        /// </summary>
        internal void OnUpdateSchedule(string _title, string _unique, string _station, DateTime _date, int _minute, string _descript, string _status, bool _save)
        {
            foreach (DataGridViewRow row in dataGridViewSchedule.Rows)
            {
                if (_unique == General.ToString(row.Cells, ColumnUID))
                {
                    string strStatus = General.ToString(row.Cells, ColumnStatus);
                    if (strStatus != "")
                    {
                        string strOut = _title + "が更新されましたが、すでに動作しているため変更できませんでした "
                                + General.ToString(row.Cells, ColumnDate) + "(" + General.ToString(row.Cells, ColumnLength) + "分) ->"
                                + _date.ToString() + "(" + _minute.ToString() + "分)";
                        General.LogOut(0, strOut);
                        return;
                    }
                    ScheduleRowsUpdate(row.Cells, _unique, _title, _station, _date, _minute, _descript, _status);
                    if (_save)
                    {
                        ExportSchedule();
                        General.LogOut(2, _title + "(" + _date.ToString() + ")の予約を更新しました");
                    }
                    return;
                }
            }
            // A zero or negative length never creates a row, but an existing row can still be
            // updated to such a length above.
            if (_minute > 0)
            {
                ScheduleRowsAdd(_unique, _title, _station, _date, _minute, _descript, _status);
                if (_save)
                {
                    ExportSchedule();
                    General.LogOut(2, _title + "(" + _date.ToString() + ")を予約しました");
                }
            }
        }

        /// <summary>
        /// The title is not used; rows are located by the unique ID alone.
        /// </summary>
        internal void OnUnloadSchedule(string _title, string _unique)
        {
            ScheduleRowsClearSel(_unique);
        }

        /// <summary>
        /// Logs when the UID is not in the grid, so callers get both the answer and a log line.
        /// </summary>
        internal bool OnSearchSchedule(string _title, string _unique)
        {
            foreach (DataGridViewRow row in dataGridViewSchedule.Rows)
            {
                if (_unique == General.ToString(row.Cells, ColumnUID))
                {
                    return true;
                }
            }
            General.LogOut(2, _title + " (" + _unique + ") は登録されていません");
            return false;
        }

        /// <summary>
        /// Called when recording starts. The driver's process count is taken before the row is
        /// searched, so it changes even if the UID matches no row. The row is marked as recording,
        /// and the log gives the delay from the scheduled start. Example: scheduled 21:00:00 and
        /// called at 21:00:25 gives 25 seconds; a start before schedule gives a negative figure.
        /// </summary>
        internal void OnUpdateRecording(string _uid, string _driver, string _path)
        {
            int iProcess = CheckProcessCount(_driver);

            foreach (DataGridViewRow row in dataGridViewSchedule.Rows)
            {
                if (_uid == General.ToString(row.Cells, ColumnUID))
                {
                    row.Cells[ColumnStatus.Index].Value = "録画中";
                    DateTime dtTime = General.ToDateTime(row.Cells, ColumnDate);
                    TimeSpan span = DateTime.Now - dtTime;
                    int iSpan = General.ToInt32(span.TotalSeconds);
                    string strLog = General.ToString(row.Cells, ColumnTitle) + "の録画を"
                        + _driver + "(" + iProcess.ToString() + ")で開始しました" + " (予約から" + iSpan.ToString() + "秒です)";
                    General.LogOut(0, strLog);

                    RequestTwitterRecording(row.Cells, _path, iSpan.ToString());

                    break;
                }
            }
        }

        /// <summary>
        /// Called when recording ends. The driver's process count is reduced first. The row's title
        /// is passed to RecMoveTitle with the output path before the status is set to finished,
        /// followed by a log line and the finish tweet request.
        /// </summary>
        internal void OnUpdateRecorded(string _uid, string _driver, string _path)
        {
            int iProcess = SubProcessCount(_driver);

            foreach (DataGridViewRow row in dataGridViewSchedule.Rows)
            {
                if (_uid == General.ToString(row.Cells, ColumnUID))
                {
                    RecMoveTitle(_uid, _path, row.Cells[ColumnTitle.Index].Value as string);

                    row.Cells[ColumnStatus.Index].Value = "録画完了";
                    
                    string strLog = General.ToString(row.Cells, ColumnTitle) + "の録画が終了しました (" + iProcess.ToString() + ")";
                    General.LogOut(2, strLog);

                    RequestTwitterFinish(row.Cells, _path);

                    break;
                }
            }
        }

        internal void OnUpdateDiscSpaceTweet(string _tweet)
        {
            RequestTwitterDiscSpace(_tweet);
        }

        /// <summary>
        /// Periodic check that starts due recordings. A row qualifies when its status is empty and
        /// its start is before now plus a lead time. The lead is 31 seconds, plus 40 with spin-up
        /// on, minus myAddStart and minus three times myShiftTime. Example: spin-up on, myAddStart
        /// 10, myShiftTime 5 gives 31 + 40 - 10 - 15 = 46 seconds. Rows for which CheckRecording
        /// returns at least one minute are then sent to a driver.
        /// </summary>
        internal void OnUpdateRecord()
        {
            // The crawl runs before the scan, so the scan works on the grid as updated by
            // ScheduleRowsCrawl.
            ScheduleRowsCrawl();

            int iTime = 31;
            if (mySpinup)
            {
                iTime += 40;
            }
            iTime = iTime - myAddStart - (myShiftTime * 3);
            DateTime dtTime = DateTime.Now.AddSeconds(iTime);

            foreach (DataGridViewRow row in dataGridViewSchedule.Rows)
            {
                if (General.ToString(row.Cells, ColumnStatus) == "" && General.ToDateTime(row.Cells, ColumnDate) < dtTime)
                {
                    int iMinute = CheckRecording(row.Cells);
                    if (iMinute >= 1)
                    {
                        RequestTwitterSchedule(row.Cells);

                        string strCh = General.ToString(row.Cells, ColumnRecChannel);
                        // A channel in the form "{driver} channel" names its driver explicitly.
                        // Splitting on '}' yields "{driver" and " channel", and Substring(1)
                        // strips the brace and the leading space. Any other value is matched by
                        // channel name across drivers.
                        if (strCh[0] == '{')
                        {
                            string[] strSep = strCh.Split('}');
                            SearchFromDriver(row.Cells, strSep[0].Substring(1), strSep[1].Substring(1), iMinute);
                        }
                        else
                        {
                            SearchFromChannel(row.Cells, strCh, iMinute);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These three callbacks drop the form's reference to the matching child form when that
        /// form closes.
        /// </summary>
        internal void OnCloseOAuthForm()
        {
            myOAuthForm = null;
        }

        internal void OnCloseItemForm()
        {
            mySchFormItem = null;
        }

        internal void OnCloseDriverForm()
        {
            mySchFormDriver = null;
        }
        #endregion
    }
}

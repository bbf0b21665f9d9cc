/*
 * Handles the settings side of the main form. It switches tabs, resets the option controls and
 * copies them into the my* fields that the rest of the form reads. It also edits the driver,
 * channel and schedule grids, and saves or loads RecTestConfig.xml and RecTestSchedule.xml in
 * myAppPath. Loading goes through LoadingConfig, which runs ImportConfig, then UpdateChannel, then
 * ImportSchedule, and writes backups only once both files have loaded. ImportConfig clears the
 * driver grid and hands each element to an ImportConfig* reader, which consumes everything up to
 * that element's closing tag. Saving writes the XML straight from the current controls, after
 * finished schedule rows are pruned and the rest sorted by date.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Text;
using System.Diagnostics;
using System.Security;
using System.ComponentModel;
using System.Windows.Forms;
using CodingTheTweet;

namespace RecTestSched
{
    public partial class ScheduleForm : Form
    {
        // メニュー表示
        private void ShowDriverWindow()
        {
            // Selecting the tab before restoring and showing the window means it always opens on
            // the driver page, even if it was minimized or hidden.
            this.tabControlMain.SelectedTab = this.tabPageDriver;
            base.WindowState = FormWindowState.Normal;
            base.Show();
            base.Visible = true;
        }
        private void ShowScheduleWindow()
        {
            // Same sequence as ShowDriverWindow, landing on the schedule page.
            this.tabControlMain.SelectedTab = this.tabPageSchedule;
            base.WindowState = FormWindowState.Normal;
            base.Show();
            base.Visible = true;
        }
        private void ShowOptionWindow()
        {
            // Same sequence again, landing on the options page.
            this.tabControlMain.SelectedTab = this.tabPageOptions;
            base.WindowState = FormWindowState.Normal;
            base.Show();
            base.Visible = true;
        }

        // デフォルト・クリア
        private void DefaultOption()
        {
            // Every option control is set to its default before the *Update calls below run, so
            // those calls copy the new values into the cached fields rather than stale ones.
            this.checkBoxLog.Checked = false;
            this.checkBoxSpinup.Checked = false;
            this.checkBoxSpinupDummy.Checked = false;

            // Time padding and time shift start checked, while the whole posting group starts
            // unchecked and disabled.
            this.checkBoxTimeAdd.Checked = true;
            this.checkBoxShiftTime.Checked = true;
            this.checkBoxTwitter.Checked = false;
            this.checkBoxTwiHDD.Checked = false;
            this.checkBoxTwiHDD.Enabled = false;
            this.checkBoxTweetEnd.Checked = false;
            this.checkBoxTweetEnd.Enabled = false;
            this.checkBoxTweetBegin.Checked = false;
            this.checkBoxTweetBegin.Enabled = false;
            this.textBoxTweetStart.Enabled = false;
            this.textBoxTweetError.Enabled = false;
            this.textBoxTweetBegin.Enabled = false;
            this.textBoxTweetEnd.Enabled = false;
            this.buttonTweetStartChk.Enabled = false;
            this.buttonTweetErrorChk.Enabled = false;
            this.buttonTweetBeginChk.Enabled = false;
            this.buttonTweetEndChk.Enabled = false;

            this.checkBoxRecMove.Checked = false;
            // Padding defaults to -10 for the start and +10 for the end, and the shift defaults to
            // -5.
            this.numericUpDownAddStart.Value = -10;
            this.numericUpDownAddEnd.Value = 10;
            this.numericUpDownRecInterval.Value = -5;
            this.buttonTwiPost.Enabled = false;

            // Empties both helper programs' path and argument boxes and puts their priority text
            // back to Normal.
            this.ClearStartPath();
            this.ClearEndPath();

            // With padding and shift checked, these calls leave myAddStart at -10, myAddLength at
            // 10 and myShiftTime at -5.
            this.TimeAddUpdate();
            this.ShiftTimeUpdate();
            this.TwitterCheckUpdate();
            // An empty path clears the move folder, disables its button and unchecks moving.
            this.RecMoveCheckUpdate("");

            // The update and delete menu items follow whether any row is selected in each grid.
            this.CheckScheduleSelected();
            this.CheckDriverSelected();
        }
        /// <summary>
        /// Fills all three priority combo boxes with the same four names in the same order.
        /// </summary>
        private void DefaultComboBox()
        {
            // 優先度
            this.comboBoxPriority.Items.Clear();
            // Items are added in this order, so indices 0 to 3 map to Idle, Normal, High and
            // RealTime; ExportConfigWrite stores the SelectedIndex of each box.
            this.comboBoxPriority.Items.Add("Idle");
            this.comboBoxPriority.Items.Add("Normal");
            this.comboBoxPriority.Items.Add("High");
            this.comboBoxPriority.Items.Add("RealTime");
            this.comboBoxPriority.SelectedItem = 2;
            // The Text value is what CheckPriorityText copies into myPriority, so the recorder
            // priority starts as High.
            this.comboBoxPriority.Text = "High";
            this.CheckPriorityText();

            // イベント開始前実行優先度
            this.comboBoxStartExec.Items.Clear();
            this.comboBoxStartExec.Items.Add("Idle");
            this.comboBoxStartExec.Items.Add("Normal");
            this.comboBoxStartExec.Items.Add("High");
            this.comboBoxStartExec.Items.Add("RealTime");
            // Both helper-program boxes start at Normal, the same value ClearStartPath and
            // ClearEndPath restore.
            this.comboBoxStartExec.SelectedItem = 1;
            this.comboBoxStartExec.Text = "Normal";

            // イベント終了後実行優先度
            this.comboBoxEndExec.Items.Clear();
            this.comboBoxEndExec.Items.Add("Idle");
            this.comboBoxEndExec.Items.Add("Normal");
            this.comboBoxEndExec.Items.Add("High");
            this.comboBoxEndExec.Items.Add("RealTime");
            this.comboBoxEndExec.SelectedItem = 1;
            this.comboBoxEndExec.Text = "Normal";
        }
        private void ClearDriver()
        {
            // Empties the driver and channel grids and resets the recorder path, recorder priority
            // and checkBoxRec. ImportConfig calls this before reading, so imported drivers replace
            // the existing rows rather than joining them.
            this.dataGridViewDriver.Rows.Clear();
            this.dataGridViewChannel.Rows.Clear();
            this.checkBoxRec.Checked = false;
            this.textBoxRecPath.Text = "";
            this.comboBoxPriority.SelectedItem = 2;
            this.comboBoxPriority.Text = "High";
            // Brings myAddStart, myAddLength and myPriority back in line with the controls.
            this.CheckAddTimeText();
            this.CheckPriorityText();
        }
        private void ClearStartPath()
        {
            this.textBoxStartExePath.Text = "";
            this.textBoxStartExeArgv.Text = "";
            this.comboBoxStartExec.SelectedItem = 1;
            this.comboBoxStartExec.Text = "Normal";
        }
        private void ClearEndPath()
        {
            this.textBoxEndExePath.Text = "";
            this.textBoxEndExeArgv.Text = "";
            this.comboBoxEndExec.SelectedItem = 1;
            this.comboBoxEndExec.Text = "Normal";
        }
        private void ClearSchedule()
        {
            this.dataGridViewSchedule.Rows.Clear();
        }

        // クラウリング
        private void DriverRowsAdd(string _name, string _drv, string _ch, string _arg, string _rec, string _ahead)
        {
            // Values must follow the driver grid's column order: name, driver, channel, argument,
            // process, ahead. DriverRowsUpdate writes the same six columns and ExportConfigWrite
            // reads them.
            this.dataGridViewDriver.Rows.Add(new object[] { _name, _drv, _ch, _arg, _rec, _ahead });
        }
        private void DriverRowsDel(int _index)
        {
            try
            {
                // Only an index below the row count is removed. A negative index throws, and the
                // exception is logged through General.OutputString instead of being rethrown.
                if (_index < this.dataGridViewDriver.Rows.Count)
                {
                    this.dataGridViewDriver.Rows.RemoveAt(_index);
                    this.dataGridViewDriver.Refresh();
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        private void DriverRowsUpdate(DataGridViewCellCollection _cell, string _name, string _drv, string _ch, string _arg, string _rec, string _ahead)
        {
            // Overwrites all six cells of an existing row in place by column index, so the row
            // keeps its position in the grid.
            _cell[ColumnName.Index].Value = _name;
            _cell[ColumnDriver.Index].Value = _drv;
            _cell[ColumnChannel.Index].Value = _ch;
            _cell[ColumnArgument.Index].Value = _arg;
            _cell[ColumnProcess.Index].Value = _rec;
            _cell[ColumnAhead.Index].Value = _ahead;
        }

        private void ChannelRowsAdd(string _driver, string _name, string _tune, string _rch, string _ch, string _cid, string _nid, string _tsid)
        {
            // The station name goes through General.GetStationName before it is stored. Column
            // order is driver, name, tune, rch, ch, cid, nid, tsid.
            this.dataGridViewChannel.Rows.Add(new object[] { _driver, General.GetStationName(_name), _tune, _rch, _ch, _cid, _nid, _tsid  });
        }

        private void ScheduleRowsAdd(string _unique, string _title, string _station, DateTime _date, int _minute, string _descript, string _status)
        {
            // A null status is stored as an empty string, and the last cell of each new row starts
            // at 0.
            if (_status == null) _status = "";
            this.dataGridViewSchedule.Rows.Add(new object[] { _unique, _title, General.GetStationName(_station), _date, _minute, _descript, _status, 0 });
        }
        private void ScheduleRowsUpdate(DataGridViewCellCollection _cell, string _unique, string _title, string _station, DateTime _date, int _minute, string _descript, string _status)
        {
            // Title and date are always replaced, and the UID cell keeps its value.
            _cell[ColumnTitle.Index].Value = _title;
            _cell[ColumnDate.Index].Value = _date;

            // With a minute count of 0 or less, the station, length, description and status cells
            // stay as they were. Even with a positive count, a null or empty status never
            // overwrites the stored one.
            if (_minute > 0)
            {
                _cell[ColumnRecChannel.Index].Value = General.GetStationName(_station);
                _cell[ColumnLength.Index].Value = _minute;
                _cell[ColumnDescript.Index].Value = _descript;
                if ((_status != null) && (_status != ""))
                    _cell[ColumnStatus.Index].Value = _status;
            }
        }
        private void ScheduleRowsDel(int _index)
        {
            try
            {
                // Same bounds check and error logging as DriverRowsDel.
                if (_index < this.dataGridViewSchedule.Rows.Count)
                {
                    this.dataGridViewSchedule.Rows.RemoveAt(_index);
                    this.dataGridViewSchedule.Refresh();
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        private void ScheduleRowsSort()
        {
            try
            {
                // Sorts ascending by the date column; an empty grid is skipped and any sort error
                // is logged.
                if (this.dataGridViewSchedule.Rows.Count > 0)
                {
                    this.dataGridViewSchedule.Sort(this.dataGridViewSchedule.Columns[ColumnDate.Index], ListSortDirection.Ascending);
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        private void ScheduleRowsCrawl()
        {
            // Rows with the failed or completed status are removed once their end time (start plus
            // length in minutes) is earlier than now plus 10 minutes. For example, a 20:00 row of
            // 30 minutes ends at 20:30; at 20:25 the limit is 20:35, so that row is removed.
            DateTime time = DateTime.Now.AddMinutes(10.0);
            for (int i = 0; i < this.dataGridViewSchedule.Rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = this.dataGridViewSchedule.Rows[i];
                string status;
                if ((status = General.ToString(dataGridViewRow.Cells, ColumnStatus)) != null && (status == "録画失敗" || status == "録画完了"))
                {
                    DateTime dateTime = General.ToDateTime(General.ToString(dataGridViewRow.Cells, ColumnDate));
                    dateTime = dateTime.AddMinutes(General.ToInt32(dataGridViewRow.Cells, ColumnLength));
                    if (dateTime < time)
                    {
                        // Stepping i back after a removal makes the loop check index i again,
                        // which now holds the row that followed.
                        this.ScheduleRowsDel(i);
                        i--;
                    }
                }
            }
        }
        private void ScheduleRowsFlash()
        {
            // Unlike ScheduleRowsCrawl, this removes every failed or completed row whatever its
            // time. ExportSchedule runs it before saving.
            for (int i = 0; i < this.dataGridViewSchedule.Rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = this.dataGridViewSchedule.Rows[i];
                string status;
                if ((status = General.ToString(dataGridViewRow.Cells, ColumnStatus)) != null && (status == "録画失敗" || status == "録画完了"))
                {
                    this.ScheduleRowsDel(i);
                    i--;
                }
            }
        }
        private void ScheduleRowsClearSel(string _unique)
        {
            // Every row whose UID equals the argument is logged at level 2 and removed, so
            // duplicate UIDs are all cleared. Stepping i back after each removal checks the row
            // that shifted into place.
            for (int i = 0; i < this.dataGridViewSchedule.Rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = this.dataGridViewSchedule.Rows[i];
                if (_unique == General.ToString(dataGridViewRow.Cells, ColumnUID))
                {
                    General.LogOut(2, General.ToString(dataGridViewRow.Cells, ColumnTitle) + " (" + _unique + ") が削除されました");
                    this.ScheduleRowsDel(i);
                    i--;
                }
            }
        }

        // UI更新
        private void TimeAddUpdate()
        {
            // The padding spinners are editable only while padding is checked. CheckAddTimeText
            // then zeroes the cached values whenever it is unchecked.
            if (this.checkBoxTimeAdd.Checked)
            {
                this.numericUpDownAddStart.Enabled = true;
                this.numericUpDownAddEnd.Enabled = true;
            }
            else
            {
                this.numericUpDownAddStart.Enabled = false;
                this.numericUpDownAddEnd.Enabled = false;
            }
            this.CheckAddTimeText();
        }
        private void ShiftTimeUpdate()
        {
            // The shift spinner follows its checkbox, and CheckShiftTimeText zeroes myShiftTime
            // when shifting is off.
            if (this.checkBoxShiftTime.Checked)
            {
                this.numericUpDownRecInterval.Enabled = true;
            }
            else
            {
                this.numericUpDownRecInterval.Enabled = false;
            }
            this.CheckShiftTimeText();
        }
        private void TwitterCheckUpdate()
        {
            if (this.checkBoxTwitter.Checked)
            {
                // If General.IsNullOrBlank reports true for the PIN a new PIN is requested; only
                // otherwise is disc space set up for the HDD option.
                if (General.IsNullOrBlank(this.textBoxTwiPIN.Text))
                {
                    this.RequestTwitterPIN();
                }
                else if (this.checkBoxTwiHDD.Checked)
                {
                    DiscSpace.GetInstance().Initialize();
                }
            }

            // This always ends by resyncing the control group. If the PIN is still blank at that
            // point, TwitterTextUpdate unchecks the main box again.
            this.TwitterTextUpdate();
        }
        private void TwitterTextUpdate()
        {
            // The PIN box is read-only in every state; SetTwitterPIN fills it from code.
            this.textBoxTwiPIN.ReadOnly = true;

            // The whole group of social-post controls stays disabled, and the main box is
            // unchecked, unless posting is checked and General.IsNullOrBlank reports false for the
            // PIN.
            if (!this.checkBoxTwitter.Checked || General.IsNullOrBlank(this.textBoxTwiPIN.Text))
            {
                if (this.checkBoxTwitter.Checked) this.checkBoxTwitter.Checked = false;
                this.checkBoxTwiHDD.Enabled = false;
                this.checkBoxTweetBegin.Enabled = false;
                this.checkBoxTweetEnd.Enabled = false;
                this.textBoxTweetStart.Enabled = false;
                this.textBoxTweetError.Enabled = false;
                this.textBoxTweetBegin.Enabled = false;
                this.textBoxTweetEnd.Enabled = false;
                this.buttonTwiPost.Enabled = false;
                this.buttonTweetStartChk.Enabled = false;
                this.buttonTweetErrorChk.Enabled = false;
                this.buttonTweetBeginChk.Enabled = false;
                this.buttonTweetEndChk.Enabled = false;
            }
            else
            {
                this.buttonTwiPost.Enabled = true;
                this.checkBoxTwiHDD.Enabled = true;
                this.checkBoxTweetBegin.Enabled = true;
                this.checkBoxTweetEnd.Enabled = true;
                this.textBoxTweetStart.Enabled = true;
                this.textBoxTweetError.Enabled = true;
                // The begin and end message boxes and their check buttons also follow their own
                // checkboxes, so they stay disabled until those are checked.
                this.textBoxTweetBegin.Enabled = this.checkBoxTweetBegin.Checked;
                this.textBoxTweetEnd.Enabled = this.checkBoxTweetEnd.Checked;
                // Each message box is filled with its default text only when General.IsNullOrBlank
                // reports true for its current text, so text the user has set is kept.
                if (General.IsNullOrBlank(this.textBoxTweetStart.Text)) this.textBoxTweetStart.Text = TwitterDefaultTextStart();
                if (General.IsNullOrBlank(this.textBoxTweetError.Text)) this.textBoxTweetError.Text = TwitterDefaultTextError();
                if (General.IsNullOrBlank(this.textBoxTweetBegin.Text)) this.textBoxTweetBegin.Text = TwitterDefaultTextBegin();
                if (General.IsNullOrBlank(this.textBoxTweetEnd.Text)) this.textBoxTweetEnd.Text = TwitterDefaultTextEnd();
                this.buttonTweetStartChk.Enabled = true;
                this.buttonTweetErrorChk.Enabled = true;
                this.buttonTweetBeginChk.Enabled = this.checkBoxTweetBegin.Checked;
                this.buttonTweetEndChk.Enabled = this.checkBoxTweetEnd.Checked;
            }
        }
        public void SetTwitterPIN(string _pin)
        {
            // The PIN is set before the box is checked, so that TwitterTextUpdate (reached through
            // TwitterCheckUpdate) finds a PIN and does not uncheck posting again.
            this.textBoxTwiPIN.Text = _pin;
            this.checkBoxTwitter.Checked = true;
            this.TwitterCheckUpdate();
        }
        private void CheckAddTimeText()
        {
            // Caches the padding spinners as integers. With padding unchecked both become 0; for
            // example, spinners at -10 and 10 are cached as 0 and 0.
            this.myAddStart = General.ToInt32(this.numericUpDownAddStart.Value);
            this.myAddLength = General.ToInt32(this.numericUpDownAddEnd.Value);
            if (!this.checkBoxTimeAdd.Checked)
            {
                this.myAddStart = 0;
                this.myAddLength = 0;
            }
        }
        private void CheckShiftTimeText()
        {
            // Same rule for the shift value: while shifting is unchecked, myShiftTime is 0
            // whatever the spinner shows.
            this.myShiftTime = General.ToInt32(this.numericUpDownRecInterval.Value);
            if (!this.checkBoxShiftTime.Checked)
            {
                this.myShiftTime = 0;
            }
        }
        private void CheckPriorityText()
        {
            // Caches the combo box text, not its index.
            this.myPriority = this.comboBoxPriority.Text;
        }
        /// <summary>
        /// Reports the cached myLogCheck field; checkBoxLog itself is not read here.
        /// </summary>
        internal bool CheckLogLevel() { return this.myLogCheck; }

        // iEPG 録画予約
        internal void iEPGScheduleData(string _title, string _station, DateTime _date, string _length, IntPtr _hwnd)
        {
            // SendRecRecv gets the sender's window handle before the form is shown. The new
            // entry's UID is "iepg" plus the first seven characters of the stem of
            // Path.GetRandomFileName, 11 characters in all. The title goes through RemoveTvTitle,
            // the station through General.GetStationName, and the length text through
            // General.ToInt32.
            this.SendRecRecv(_hwnd);
            this.tabControlMain.SelectedTab = this.tabPageSchedule;
            base.WindowState = FormWindowState.Normal;
            base.Show();
            base.Visible = true;
            this.OnScheduleAdd(this.RemoveTvTitle(_title), General.GetStationName(_station), "iepg" + Path.GetRandomFileName().Split('.')[0].Substring(0,7), _date, General.ToInt32(_length));
            // Brings the form to the front once the entry has been added.
            this.Activate();
        }

        // オプション
        private void UpdateStartPath()
        {
            this.myStartPath = this.textBoxStartExePath.Text;
            // When General.IsNullOrBlank reports true for the path, the argument and priority are
            // reset to an empty string and "Normal" instead of being read from the form.
            if (General.IsNullOrBlank(this.myStartPath))
            {
                this.myStartArgv = "";
                this.myStartPrio = "Normal";
            }
            else
            {
                this.myStartArgv = this.textBoxStartExeArgv.Text;
                this.myStartPrio = this.comboBoxStartExec.Text;
            }
        }
        private void UpdateEndPath()
        {
            this.myEndPath = this.textBoxEndExePath.Text;
            // Same rule as UpdateStartPath: the argument and priority from the form are kept only
            // when General.IsNullOrBlank reports false for the path.
            if (General.IsNullOrBlank(this.myEndPath))
            {
                this.myEndArgv = "";
                this.myEndPrio = "Normal";
            }
            else
            {
                this.myEndArgv = this.textBoxEndExeArgv.Text;
                this.myEndPrio = this.comboBoxEndExec.Text;
            }
        }
        private void UpdateRecExecPath()
        {
            // The recorder path is cached only when a file exists there; otherwise myRecExecPath
            // keeps its earlier value.
            if (File.Exists(this.textBoxRecPath.Text))
                this.myRecExecPath = this.textBoxRecPath.Text;
        }
        private void RecMoveCheckUpdate(string _path)
        {
            // Any non-empty path turns moving on and shows that path, while an empty path turns
            // moving off. myMovePath is then copied from the text box, so it always matches what
            // is shown.
            if (_path != "")
            {
                this.textBoxRecMove.Text = _path;
                this.buttonRecMove.Enabled = true;
                if (!this.checkBoxRecMove.Checked)
                    this.checkBoxRecMove.Checked = true;
            }
            else
            {
                this.textBoxRecMove.Text = "";
                this.buttonRecMove.Enabled = false;
                if (this.checkBoxRecMove.Checked)
                    this.checkBoxRecMove.Checked = false;
            }
            this.myMovePath = this.textBoxRecMove.Text;
        }
        private void UpdateRecMoveFolder()
        {
            string _path = "";
            if (this.checkBoxRecMove.Checked)
            {
                // With moving checked, a folder dialog is opened when General.IsNullOrBlank
                // reports true for the current text; otherwise the text is kept only if it names a
                // folder. Any other case passes an empty path, which turns moving off.
                if (General.IsNullOrBlank(this.textBoxRecMove.Text))
                    _path = this.FolderSelectDialog();
                else if (General.IsFolder(this.textBoxRecMove.Text))
                    _path = this.textBoxRecMove.Text;
            }
            // An empty path here turns moving off, for example when the chosen text is not a
            // folder.
            this.RecMoveCheckUpdate(_path);
        }

        private void CheckScheduleSelected()
        {
            // Schedule update and delete menu items are enabled only while at least one schedule
            // row is selected.
            if (this.dataGridViewSchedule.SelectedRows.Count > 0)
            {
                this.toolStripMenuItemSchUpdate.Enabled = true;
                this.toolStripMenuItemSchDel.Enabled = true;
            }
            else
            {
                this.toolStripMenuItemSchUpdate.Enabled = false;
                this.toolStripMenuItemSchDel.Enabled = false;
            }
        }
        private void CheckDriverSelected()
        {
            // Same rule for the driver grid's update and delete menu items.
            if (this.dataGridViewDriver.SelectedRows.Count > 0)
            {
                this.toolStripMenuItemDrvUpdate.Enabled = true;
                this.toolStripMenuItemDrvDel.Enabled = true;
            }
            else
            {
                this.toolStripMenuItemDrvUpdate.Enabled = false;
                this.toolStripMenuItemDrvDel.Enabled = false;
            }
        }

        // 設定読み込み・保存
        private bool LoadingConfig()
        {
            // Order matters here: the config is imported first, UpdateChannel then runs on the
            // imported drivers, and only then is the schedule read. Both files are copied to .bak
            // only after both have loaded, so a failed load never overwrites a backup.
            string configXml = Path.Combine(myAppPath, "RecTestConfig.xml");
            if (File.Exists(configXml))
            {
                if (!this.ImportConfig())
                {
                    string message = "定義ファイルの読み込みに失敗しました。" + Environment.NewLine + "必ず設定を見直してください！";
                    MessageBox.Show(message, "RecTest Scheduler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // On a config failure the driver tab is shown so the settings can be checked,
                    // and the schedule is not read at all.
                    this.ShowDriverWindow();
                    return false;
                }
                this.UpdateChannel();
                if (!this.ImportSchedule())
                {
                    string message = "スケジュールの読み込みに失敗しました。" + Environment.NewLine + "必ず登録を見直してください！";
                    MessageBox.Show(message, "RecTest Scheduler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // A schedule failure returns false without showing a window or writing any
                    // backup.
                    return false;
                }
                this.BackupConfig();
                this.BackupSchedule();
                this.ShowScheduleWindow();
            }
            else
            {
                // With no config file the setup wizard is opened instead, and the method returns
                // false.
                SetupWizard wizard = new SetupWizard();
                wizard.Show();
                wizard.Visible = true;
                wizard.Activate();
                return false;
            }
            return true;
        }
        private void BackupSchedule()
        {
            string schedules = Path.Combine(myAppPath, "RecTestSchedule.xml");
            string backupxml = Path.Combine(myAppPath, "RecTestSchedule.xml.bak");
            try
            {
                // Overwrites any earlier backup. A missing source file or an I/O error is logged
                // and not rethrown.
                File.Copy(schedules, backupxml, true);
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        private void BackupConfig()
        {
            string configXml = Path.Combine(myAppPath, "RecTestConfig.xml");
            string backupxml = Path.Combine(myAppPath, "RecTestConfig.xml.bak");
            try
            {
                // Same overwrite-and-log behaviour as BackupSchedule, for the config file.
                File.Copy(configXml, backupxml, true);
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }

        private void RegistFileErrorMessage(string _path)
        {
            // Shows the missing path in an error box, below a blank line.
            string message = "ファイルが見つかりません" + Environment.NewLine + Environment.NewLine + _path;
            MessageBox.Show(message, "登録失敗", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            return;
        }
        private bool CheckRecPath(string _path)
        {
            // The check fails when General.IsNullOrBlank reports true for the path or when no file
            // exists there; it shows an error box and returns false.
            if (General.IsNullOrBlank(_path) || !File.Exists(_path))
            {
                string message = "録画実行ファイルが見つかりません。" + Environment.NewLine + "必ず登録して下さい。";
                MessageBox.Show(message, "録画実行ファイル", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
        private bool CheckDriverPath(string _path)
        {
            // Same blank-or-missing test as CheckRecPath, with a message asking for the driver
            // path first.
            if (General.IsNullOrBlank(_path) || !File.Exists(_path))
            {
                string message = "ドライバファイルが登録されていません。" + Environment.NewLine + "先にドライバへのパスを設定してください。";
                MessageBox.Show(message, "登録失敗", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
        private void ExportConfig()
        {
            // Nothing is written when General.myExceptionExit is set.
            if (General.myExceptionExit) return;
            // The config is not written when General.IsNullOrBlank reports true for the recorder
            // path or when the driver list is empty.
            if (General.IsNullOrBlank(this.textBoxRecPath.Text) || (this.dataGridViewDriver.Rows.Count < 1)) return;
            try
            {
                string path = Path.Combine(myAppPath, "RecTestConfig.xml");
                // XmlTextWriter creates or truncates the file and writes UTF-8 with indenting.
                // WriteStartDocument(true) marks the XML declaration as standalone.
                using (XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8))
                {
                    writer.Formatting = System.Xml.Formatting.Indented;
                    writer.WriteStartDocument(true);
                    {
                        writer.WriteStartElement("Config");
                        ExportConfigWrite(writer);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndDocument();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // A write failure is logged at level 0 and not rethrown.
                General.LogOut(0, "設定ファイル(RecTestConfig.xml)の書き出しに失敗しました！");
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        private string BoolToString(bool _be)
        {
            // Produces exactly "True" or "False", which is the text the importers compare against
            // with a case-sensitive ==.
            if (_be) return "True";
            return "False";
        }

        private void ExportConfigWrite(XmlTextWriter _xml)
        {
            // RecPath is always written. Priorities are stored as the combo box's SelectedIndex,
            // which is -1 when no item is selected, rather than as text.
            _xml.WriteStartElement("RecPath");
            _xml.WriteElementString("Entry", this.textBoxRecPath.Text);
            _xml.WriteElementString("Priority", this.comboBoxPriority.SelectedIndex.ToString());
            _xml.WriteEndElement();

            // The helper-program and move-folder sections are written only when their path box is
            // non-empty. When a section is absent, the matching import leaves those controls
            // unchanged.
            if (this.textBoxStartExePath.Text != "")
            {
                _xml.WriteStartElement("RecStart");
                _xml.WriteElementString("Entry", this.textBoxStartExePath.Text);
                _xml.WriteElementString("Priority", this.comboBoxStartExec.SelectedIndex.ToString());
                _xml.WriteElementString("Argument", this.textBoxStartExeArgv.Text);
                _xml.WriteEndElement();
            }

            if (this.textBoxEndExePath.Text != "")
            {
                _xml.WriteStartElement("RecEnd");
                _xml.WriteElementString("Entry", this.textBoxEndExePath.Text);
                _xml.WriteElementString("Priority", this.comboBoxEndExec.SelectedIndex.ToString());
                _xml.WriteElementString("Argument", this.textBoxEndExeArgv.Text);
                _xml.WriteEndElement();
            }

            if (this.textBoxRecMove.Text != "")
            {
                _xml.WriteStartElement("RecMove");
                _xml.WriteElementString("Entry", this.textBoxRecMove.Text);
                _xml.WriteEndElement();
            }

        _xml.WriteStartElement("Options");
            // RecSafe, Logger and Spinup are always written, as True or False.
            _xml.WriteElementString("RecSafe", this.BoolToString(this.checkBoxRec.Checked));
            _xml.WriteElementString("Logger", this.BoolToString(this.checkBoxLog.Checked));
            _xml.WriteElementString("Spinup", this.BoolToString(this.checkBoxSpinup.Checked));
            _xml.WriteEndElement();

            // TimeAdd is written only when padding is on and at least one value is non-zero;
            // ImportConfigAddTime applies the same rule on reading.
            if (this.checkBoxTimeAdd.Checked)
            {
                int _start = General.ToInt32(this.numericUpDownAddStart.Value);
                int _length = General.ToInt32(this.numericUpDownAddEnd.Value);
                if (_start != 0 || _length != 0)
                {
                    _xml.WriteStartElement("TimeAdd");
                    _xml.WriteElementString("Start", _start.ToString());
                    _xml.WriteElementString("Length", _length.ToString());
                    _xml.WriteEndElement();
                }

            }

            // TimeShift is written only when shifting is on and the value is non-zero, matching
            // ImportConfigShiftTime.
            if (this.checkBoxShiftTime.Checked)
            {
                int _time = General.ToInt32(this.numericUpDownRecInterval.Value);
                if (_time != 0)
                {
                    _xml.WriteStartElement("TimeShift");
                    _xml.WriteElementString("Entry", _time.ToString());
                    _xml.WriteEndElement();
                }
            }

            // PIN, Token and TokenSecret come from General.GetTwitterAuth(), not from the PIN text
            // box; the box only decides whether this section is written.
            if (this.checkBoxTwitter.Checked && this.textBoxTwiPIN.Text != "")
            {
                _xml.WriteStartElement("Twitter");
                oAuthTwitter _auth = General.GetTwitterAuth();
                _xml.WriteElementString("PIN", _auth.PIN);
                _xml.WriteElementString("Token", _auth.Token);
                _xml.WriteElementString("TokenSecret", _auth.TokenSecret);
                _xml.WriteElementString("HDD", BoolToString(this.checkBoxTwiHDD.Checked));
                _xml.WriteElementString("BEGIN", BoolToString(this.checkBoxTweetBegin.Checked));
                _xml.WriteElementString("END", BoolToString(this.checkBoxTweetEnd.Checked));
                _xml.WriteElementString("TweetStart", this.textBoxTweetStart.Text);
                _xml.WriteElementString("TweetError", this.textBoxTweetError.Text);
                _xml.WriteElementString("TweetBegin", this.textBoxTweetBegin.Text);
                _xml.WriteElementString("TweetEnd", this.textBoxTweetEnd.Text);
                _xml.WriteEndElement();
            }

            _xml.WriteStartElement("DriverList");
            // Writes one Entry per driver row in grid order, using the same six fields that
            // DriverRowsAdd fills.
            foreach (DataGridViewRow _row in this.dataGridViewDriver.Rows)
            {
                _xml.WriteStartElement("Entry");
                _xml.WriteElementString("Name", General.ToString(_row.Cells, ColumnName));
                _xml.WriteElementString("Driver", General.ToString(_row.Cells, ColumnDriver));
                _xml.WriteElementString("Channel", General.ToString(_row.Cells, ColumnChannel));
                _xml.WriteElementString("Argument", General.ToString(_row.Cells, ColumnArgument));
                _xml.WriteElementString("Process", General.ToString(_row.Cells, ColumnProcess));
                _xml.WriteElementString("Ahead", General.ToString(_row.Cells, ColumnAhead));
                _xml.WriteEndElement();
            }
            _xml.WriteEndElement();
        }

        private void ExportSchedule()
        {
            if (General.myExceptionExit) return;

            // Finished rows are dropped from the grid itself, not only from the file, and the
            // remaining rows are sorted by date before writing.
            this.ScheduleRowsFlash();
            this.ScheduleRowsSort();
            try
            {
                string path = Path.Combine(myAppPath, "RecTestSchedule.xml");
                using (XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8))
                {
                    writer.Formatting = System.Xml.Formatting.Indented;
                    writer.WriteStartDocument(true);
                    {
                        writer.WriteStartElement("Schedule");
                        ExportScheduleWrite(writer);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndDocument();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                General.LogOut(0, "スケジュール(RecTestSchedule.xml)の書き出しに失敗しました！");
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        private void ExportScheduleWrite(XmlTextWriter _xml)
        {
            _xml.WriteStartElement("Count");
            // Count is written even when it is 0, and ProgramList is omitted when the grid is
            // empty. The status column is not saved.
            _xml.WriteElementString("Entry", this.dataGridViewSchedule.Rows.Count.ToString());
            _xml.WriteEndElement();

            if (this.dataGridViewSchedule.Rows.Count > 0)
            {
                _xml.WriteStartElement("ProgramList");
                foreach (DataGridViewRow _row in this.dataGridViewSchedule.Rows)
                {
                    _xml.WriteStartElement("Entry");
                    _xml.WriteElementString("UID", General.ToString(_row.Cells, ColumnUID));
                    _xml.WriteElementString("Title", General.ToString(_row.Cells, ColumnTitle));
                    _xml.WriteElementString("Station", General.ToString(_row.Cells, ColumnRecChannel));
                    _xml.WriteElementString("DateTime", General.ToString(_row.Cells, ColumnDate));
                    _xml.WriteElementString("Length", General.ToString(_row.Cells, ColumnLength));
                    _xml.WriteElementString("Descript", General.ToString(_row.Cells, ColumnDescript));
                    _xml.WriteEndElement();
                }
                _xml.WriteEndElement();
            }
        }

        private bool ImportConfig()
        {
            bool _importOk = false;
            try
            {
                string path = Path.Combine(myAppPath, "RecTestConfig.xml");
                using (XmlTextReader reader = new XmlTextReader(path))
                {
                    // A null XmlResolver keeps the reader from fetching external resources named
                    // in the file.
                    reader.XmlResolver = null;
                    // Drivers are cleared before reading, so the file's list replaces what the
                    // grid held.
                    this.ClearDriver();
                    _importOk = true;
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // A false result from any section handler marks the whole import as
                            // failed, but reading continues with the following elements.
                            if (!this.ImportConfigElement(reader)) _importOk = false;
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception clears the drivers again and makes the method return false. That
                // includes a spinner value out of range in ImportConfigAddTime.
                this.ClearDriver();
                _importOk = false;
                General.LogOut(0, "設定ファイル(RecTestConfig.xml)の読み出しに失敗しました！");
                General.OutputString(ex.StackTrace, ex.Message);
            }
            // Runs on both success and failure, so the cached padding and priority match whatever
            // the controls now hold.
            this.CheckAddTimeText();
            this.CheckPriorityText();

            return _importOk;
        }
        private bool ImportConfigElement(XmlReader _xml)
        {
            // Each handler reads up to its own closing tag, so the outer loop resumes after that
            // section. Unknown names, including the Config root, fall through and count as
            // success.
            switch (_xml.Name)
            {
                case "RecLoop": return this.ImportConfigRecLoop(_xml);
                case "Options": return this.ImportConfigOptions(_xml);
                case "TimeAdd": return this.ImportConfigAddTime(_xml);
                case "TimeShift": return this.ImportConfigShiftTime(_xml);
                case "Twitter": return this.ImportConfigTwitter(_xml);
                case "RecPath": return this.ImportConfigRecPath(_xml);
                case "DriverList": return this.ImportConfigDriver(_xml);
                case "RecStart": return this.ImportConfigRecStart(_xml);
                case "RecEnd": return this.ImportConfigRecEnd(_xml);
                case "RecMove": return this.ImportConfigRecMove(_xml);
            }
            return true;
        }

        /// <summary>
        /// Reads Entry children until the closing RecLoop tag; an Entry of exactly "True" checks
        /// the same recorder box as RecSafe. If input ends before the closing tag, the method
        /// returns false.
        /// </summary>
        private bool ImportConfigRecLoop(XmlReader _xml)
        {
            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        if (_xml.LocalName.Equals("Entry"))
                        {
                            if (_xml.ReadString() == "True")
                            {
                                this.checkBoxRec.Checked = true;
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("RecLoop"))
                        {
                            return true;
                        }
                        break;
                }
            }
            return false;
        }
        /// <summary>
        /// Each option is only ever set to true, so a False or missing value leaves the checkbox as
        /// it was before the import. Of these three, ClearDriver resets only checkBoxRec.
        /// </summary>
        private bool ImportConfigOptions(XmlReader _xml)
        {
            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (_xml.LocalName)
                        {
                            case "RecSafe":
                                if (_xml.ReadString() == "True")
                                {
                                    this.checkBoxRec.Checked = true;
                                }
                                break;

                            case "Logger":
                                if (_xml.ReadString() == "True")
                                {
                                    this.checkBoxLog.Checked = true;
                                }
                                break;

                            case "Spinup":
                                if (_xml.ReadString() == "True")
                                {
                                    this.checkBoxSpinup.Checked = true;
                                }
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("Options"))
                        {
                            return true;
                        }
                        break;
                }
            }
            return false;
        }
        /// <summary>
        /// Start and Length are collected and applied only at the closing TimeAdd tag. If both are
        /// 0, nothing changes. Otherwise, say with Start -10 and Length 10, the spinners take those
        /// values, padding is checked, and TimeAddUpdate caches -10 and 10.
        /// </summary>
        private bool ImportConfigAddTime(XmlReader _xml)
        {
            int _start = 0;
            int _length = 0;
            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = _xml.LocalName;
                        switch (name)
                        {
                            case "Start":
                                _start = General.ToInt32(_xml.ReadString());
                                break;

                            case "Length":
                                _length = General.ToInt32(_xml.ReadString());
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("TimeAdd"))
                        {
                            if (_start != 0 || _length != 0)
                            {
                                // A value outside a spinner's minimum or maximum makes this
                                // assignment throw, which ImportConfig catches.
                                this.numericUpDownAddStart.Value = _start;
                                this.numericUpDownAddEnd.Value = _length;
                                this.checkBoxTimeAdd.Checked = true;
                                this.TimeAddUpdate();
                            }
                            return true;
                        }
                        break;
                }
            }
            return false;
        }
        /// <summary>
        /// Same pattern for TimeShift: a non-zero Entry sets the spinner, checks shifting and
        /// recaches myShiftTime, while 0 leaves all three as they were. A missing closing tag
        /// returns false.
        /// </summary>
        private bool ImportConfigShiftTime(XmlReader _xml)
        {
            int _time = 0;
            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = _xml.LocalName;
                        if (name != null)
                        {
                            if (name == "Entry")
                            {
                                _time = General.ToInt32(_xml.ReadString());
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (_xml.LocalName.Equals("TimeShift"))
                        {
                            if (_time != 0)
                            {
                                this.numericUpDownRecInterval.Value = _time;
                                this.checkBoxShiftTime.Checked = true;
                                this.ShiftTimeUpdate();
                            }
                            return true;
                        }
                        break;
                }
            }
            return false;
        }
    }
}

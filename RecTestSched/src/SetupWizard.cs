/*
 * Drives a five-page setup wizard that collects a capture program, a save folder, tuner drivers
 * and optional settings, then passes them to ScheduleForm. The Next button runs the check for the
 * current page, and only when it passes is myStep advanced and the next page selected. The
 * Selecting handler cancels any tab change whose target is not myStep, so pages can only be
 * visited in order. The page-two check scans the capture program's folder for BonDriver DLLs with
 * matching .ch2 files and builds a check box and a count box for each one on page three. The final
 * check sends the checked drivers and counts to ScheduleForm and closes the form only if that call
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RecTestSched
{
    public partial class SetupWizard : Form
    {
        /// <summary>
        /// Index of the only tab page the user may be on; it starts at 0 and is raised by
        /// buttonNext_Click before each page change, and tabControlSetup_Selecting enforces it.
        /// </summary>
        private int myStep;
        /// <summary>
        /// Driver check boxes built by checkStep2; element i matches element i of myDrvCount and
        /// myDrvPath, and checkStep5 relies on that pairing.
        /// </summary>
        private List<CheckBox> myDrvCheck;
        /// <summary>
        /// Count boxes from 1 to 32, one per detected driver, in the same order as myDrvCheck.
        /// </summary>
        private List<NumericUpDown> myDrvCount;
        /// <summary>
        /// Full DLL path of each detected driver, in the same order as myDrvCheck.
        /// </summary>
        private List<string>    myDrvPath;

        /// <summary>
        /// 指定フォルダからファイルを探す
        /// </summary>
        private void GetAllFiles(string _folder, string _pattern, ref List<string> _files)
        {
            // Only the folder itself is searched, not its subfolders; the matches are appended to
            // the caller's list, not written over it.
            string[] tmpFiles = System.IO.Directory.GetFiles(_folder, _pattern);
            _files.AddRange(tmpFiles);
        }

        /// <summary>
        /// 録画済みフォルダ選択ダイアログ
        /// </summary>
        private string FolderSelectDialog()
        {
            FolderBrowserDialog tmpDialog = new FolderBrowserDialog();
            tmpDialog.Description = "保存するフォルダ";
            tmpDialog.RootFolder = Environment.SpecialFolder.Desktop;
            tmpDialog.ShowNewFolderButton = true;

            if (tmpDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A path that General.IsFolder rejects is handled the same way as a cancelled
                // dialog.
                if (General.IsFolder(tmpDialog.SelectedPath))
                {
                    return tmpDialog.SelectedPath;
                }
            }
            // The empty string means "no folder"; buttonSavePath_Click and buttonRecMove_Click
            // test for it and then leave their text box unchanged.
            return "";
        }

        /// <summary>
        /// 実行ファイル選択ダイアログ
        /// </summary>
        private string DialogFileSelect(string _filter, string _title)
        {
            openFileDialogCommon.Filter = _filter;
            openFileDialogCommon.FilterIndex = 0;
            // Clearing the name first means a dialog closed without a choice leaves FileName
            // empty, and SelectExeFile treats that as "nothing picked".
            openFileDialogCommon.FileName = "";
            openFileDialogCommon.Multiselect = false;
            openFileDialogCommon.ValidateNames = true;
            openFileDialogCommon.DereferenceLinks = true;
            openFileDialogCommon.CheckPathExists = true;
            // The dialog itself refuses names that do not exist, though SelectExeFile checks again
            // after it returns.
            openFileDialogCommon.CheckFileExists = true;
            openFileDialogCommon.Title = _title;

            try
            {
                openFileDialogCommon.ShowDialog();
                return openFileDialogCommon.FileName;
            }
            catch (Exception e)
            {
                // If the dialog throws, the error is logged and the empty string is returned,
                // which callers treat as a cancel.
                General.OutputString(e.StackTrace, e.Message);
            }
            return "";
        }

        /// <summary>
        /// 実行ファイルを選択する
        /// </summary>
        private void SelectExeFile(TextBox _box, string _caption, string _filter)
        {
            //パスを取得する
            string tmpPath = DialogFileSelect(_filter, _caption);
            // A cancelled or empty choice returns quietly without an error box.
            if (General.IsNullOrBlank(tmpPath))
            {
                return;
            }
            //保存する
            bool tmpRegist = false;
            try
            {
                // The text box is only updated when the file exists. Otherwise, or if the check
                // throws, tmpRegist stays false and the user gets the "file not found" box.
                if (System.IO.File.Exists(tmpPath))
                {
                    _box.Text = tmpPath;
                    tmpRegist = true;
                }
            }
            catch (Exception e)
            {
                tmpRegist = false;
                General.OutputString(e.StackTrace, e.Message);
            }
            if (tmpRegist == false)
            {
                RegistFileErrorMessage(tmpPath);
            }
        }

        /// <summary>
        /// 登録に失敗しました
        /// </summary>
        private void RegistFileErrorMessage(string _path)
        {
            String tmpMsg = "ファイルが見つかりません" + Environment.NewLine + Environment.NewLine + _path;
            MessageBox.Show(
                tmpMsg, "登録失敗", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
            );
        }

        /// <summary>
        /// 録画総合情報を入力していない時に警告
        /// </summary>
        private bool checkStep1()
        {
            // The three boxes are checked in order, and only the first unchecked one is reported,
            // so the user fixes them one at a time.
            if (checkBoxStep1TvTest.Checked == false)
            {
                string tmpMsg = "TvTestのチャンネルスキャンが設定されていません" + Environment.NewLine + Environment.NewLine +
                    "TvTestのチャンネルスキャン結果から放送局名を取得します"      + Environment.NewLine +
                    "mAgicAnimeからは放送局名が指定されるので必ず必要となります";

                MessageBox.Show(
                    tmpMsg, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                );
                return false;
            }
            if (checkBoxStep1Folder.Checked == false)
            {
                string tmpMsg = "録画フォルダが設定されていません" + Environment.NewLine +
                    "mAgicAnimeが録画ファイルを見つけるのに必要になります";

                MessageBox.Show(
                    tmpMsg, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                );
                return false;
            }
            if (checkBoxStep1NameID.Checked == false)
            {
                string tmpMsg = "録画ファイルの検索条件が設定されていません" + Environment.NewLine +
                    "mAgicAnimeが録画ファイルを見つけるのに必要になります";

                MessageBox.Show(
                    tmpMsg, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                );
                return false;
            }
            return true;
        }

        /// <summary>
        /// 録画実行ファイルの選択に失敗
        /// </summary>
        private bool checkStep2()
        {
            string tmpMsg;
            if (General.IsNullOrBlank(textBoxRecPath.Text))
            {
                tmpMsg = "キャプチャソフトウェアが設定されていません";
                MessageBox.Show(
                    tmpMsg, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                );
                return false;
            }
            if (General.IsNullOrBlank(textBoxSavePath.Text))
            {
                tmpMsg = "保存先フォルダが設定されていません";
                MessageBox.Show(
                    tmpMsg, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                );
                return false;
            }
            //チューナ情報
            List<string> tmpFile = new List<string>();
            // Drivers are looked for next to the chosen executable, for example C:\Cap\RecTest.exe
            // leads to a search of C:\Cap\ for BonDriver_*.dll.
            GetAllFiles(System.IO.Path.GetDirectoryName(textBoxRecPath.Text) + "\\", "BonDriver_*.dll", ref tmpFile);
            if (tmpFile.Count > 0)
            {
                int tmpCount = 0;
                foreach (string s in tmpFile)
                {
                    string ch2, card;
                    card = System.IO.Path.GetFileNameWithoutExtension(s);
                    // The card name is the file name without the prefix, so BonDriver_PT-S.dll
                    // gives "PT-S".
                    card = card.Replace("BonDriver_", "");
                    int num;
                    // The UDP driver is skipped in any letter case, because the comparison is done
                    // in upper case.
                    if (card.ToUpper() == "UDP")
                    {
                        continue;
                    }
                    // Each driver needs a channel file with the same base name, for example
                    // BonDriver_PT-S.ch2. If it is missing, a warning is shown and the driver is
                    // left out of all three lists.
                    ch2 = System.IO.Path.GetDirectoryName(s) + "\\" + System.IO.Path.GetFileNameWithoutExtension(s) + ".ch2";
                    if (System.IO.File.Exists(ch2) == false)
                    {
                        tmpMsg = "ドライバに関連付けられたチャンネル定義が見つかりません" + Environment.NewLine + Environment.NewLine +
                            s + Environment.NewLine + ch2 + " が見つかりませんでした";
                        MessageBox.Show(
                            tmpMsg, "チャンネル定義が見つかりません", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                        );
                        continue;
                    }
                    // The default count is 1, but PT-S and PT-T cards start at 2.
                    num = 1;
                    switch (card.ToUpper())
                    {
                        case "PT-S":
                        case "PT-T":
                            num = 2;
                            break;
                        default:
                            break;
                    }

                    CheckBox tmpCheck = new CheckBox();
                    tmpCheck.AutoSize = true;
                    tmpCheck.Enabled = true;
                    tmpCheck.Visible = true;
                    tmpCheck.Checked = true;
                    tmpCheck.Name = "checkBoxCapDrv" + tmpCount.ToString();
                    tmpCheck.Size = new Size(170, 16);
                    // Each row sits 27 pixels (19 + 8) below the one before it, under the
                    // placeholder check box. With a top of 177, rows land at 177, 204, 231 and so
                    // on.
                    tmpCheck.Location = new Point(checkBoxCapDrv.Left, checkBoxCapDrv.Top + tmpCount * 19 + tmpCount * 8);
                    tmpCheck.Text = card + " (" + System.IO.Path.GetFileName(s) + ")";
                    // The check boxes take even tab indexes (2, 4, 6) and the count boxes odd ones
                    // (3, 5, 7), so Tab moves across each row in turn.
                    tmpCheck.TabIndex = tmpCount * 2 + 2;
                    tmpCheck.UseVisualStyleBackColor = true;
                    myDrvCheck.Add(tmpCheck);
                    tabPageStep3.Controls.Add(tmpCheck);
                    NumericUpDown tmpDown = new NumericUpDown();
                    tmpDown.Enabled = true;
                    tmpDown.Visible = true;
                    tmpDown.Maximum = new decimal(32);
                    tmpDown.Minimum = new decimal(1);
                    tmpDown.Name = "numericUpDownCapDrv" + tmpCount.ToString();
                    tmpDown.Size = new Size(48, 19);
                    tmpDown.Location = new Point(numericUpDownCapDrv.Left, numericUpDownCapDrv.Top + tmpCount * 19 + tmpCount * 8);
                    tmpDown.TabIndex = tmpCount * 2 + 3;
                    tmpDown.TextAlign = HorizontalAlignment.Right;
                    tmpDown.Value = new decimal(num);
                    myDrvCount.Add(tmpDown);
                    tabPageStep3.Controls.Add(tmpDown);
                    // All three lists are appended together here, so they stay the same length and
                    // stay aligned by index.
                    myDrvPath.Add(s);
                    tmpCount++;
                }

                // The disabled placeholder pair ("no driver found") is hidden once real rows
                // exist.
                checkBoxCapDrv.Visible = false;
                numericUpDownCapDrv.Visible = false;
            }
            else
            {
                //後始末
                while (myDrvCheck.Count > 0)
                {
                    // With no DLLs found, any rows already built are removed from the page and
                    // disposed, and the placeholders are shown again.
                    tabPageStep3.Controls.Remove(myDrvCheck[0]);
                    myDrvCheck[0].Dispose();
                    myDrvCheck[0] = null;
                    myDrvCheck.RemoveAt(0);
                }
                while (myDrvCount.Count > 0)
                {
                    tabPageStep3.Controls.Remove(myDrvCount[0]);
                    myDrvCount[0].Dispose();
                    myDrvCount[0] = null;
                    myDrvCount.RemoveAt(0);
                }
                myDrvCheck.Clear();
                myDrvCount.Clear();
                myDrvPath.Clear();
                checkBoxCapDrv.Visible = true;
                numericUpDownCapDrv.Visible = true;
            }
            // This also catches the case where DLLs were found but all were UDP or had no .ch2
            // file, so the user cannot go on without at least one usable driver.
            if (myDrvPath.Count == 0)
            {
                tmpMsg = "ドライバが自動検出できませんでした" + Environment.NewLine + Environment.NewLine +
                "汎用ドライバではないか、チャンネルスキャンが行われていない可能性があります" + Environment.NewLine +
                "キャプチャソフトウェアのフォルダにファイル(BonDriver_*.dll,BonDriver_*.ch2)" + Environment.NewLine +
                "が存在しているか確認してください";

                MessageBox.Show(
                    tmpMsg, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                );
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイス情報を誰も選んでいない場合は警告
        /// </summary>
        private bool checkStep3()
        {
            bool tmpCheck = false;
            // At least one generated driver box must be checked. With an empty list the loop finds
            // nothing and the user is warned.
            foreach (CheckBox checkBox in myDrvCheck)
            {
                if (checkBox.Checked)
                {
                    tmpCheck = true;
                    break;
                }
            }
            if (tmpCheck == false)
            {
                string tmpMsg = "ドライバが１つも選択されていません";
                MessageBox.Show(
                    tmpMsg, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                );
                return false;
            }

            return true;
        }

        private bool checkStep4()
        {
            // The options page has nothing to check; leaving it relabels the button, because the
            // next press on the confirmation page finishes the wizard.
            buttonNext.Text = "完了";
            return true;
        }

        private bool checkStep5()
        {
            if (checkBoxStep4Check.Checked == false)
            {
                string tmpStr = "注意事項を一読の上、画面下のチェックボックスを" + Environment.NewLine + "チェックしてください";
                MessageBox.Show(
                    tmpStr, "必須項目", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1
                );
                return false;
            }

            List<string> tmpFiles = new List<string>();
            List<int> tmpCount = new List<int>();
            // Only checked rows are collected. Because the lists share indexes, tmpFiles[k] and
            // tmpCount[k] always describe the same driver.
            for (int i = 0; i < myDrvCheck.Count; i++)
            {
                if (myDrvCheck[i].Checked)
                {
                    tmpFiles.Add(myDrvPath[i]);
                    tmpCount.Add(General.ToInt32(myDrvCount[i].Value));
                }
            }

            // The setup values are handed to the single ScheduleForm instance, and its result
            // decides whether the wizard may close.
            if (ScheduleForm.GetInstance().OnSetupWizard(
                this.textBoxRecPath.Text,
                this.textBoxSavePath.Text,
                tmpFiles,
                tmpCount, this.textBoxRecMove.Text,
                this.checkBoxSpinup.Checked)
            )
            {
                return true;
            }
            return false;
        }

        public SetupWizard()
        {
            // The lists are created before InitializeComponent so they exist before any event
            // handler can use them.
            myDrvCheck = new List<CheckBox>();
            myDrvCount = new List<NumericUpDown>();
            myDrvPath = new List<string>();
            InitializeComponent();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The switch uses the page's place in the tab control, not its TabIndex: 3 is the
            // options page and 4 is the confirmation page.
            switch (tabControlSetup.SelectedIndex)
            {
                default:
                    break;
                case 0:
                    if (checkStep1())
                    {
                        // myStep must be set before SelectedIndex changes, because that change
                        // raises Selecting, which would cancel it if myStep still named the old
                        // page.
                        myStep = 1;
                        tabControlSetup.SelectedIndex = 1;
                    }
                    break;
                case 1:
                    if (checkStep2())
                    {
                        myStep = 2;
                        tabControlSetup.SelectedIndex = 2;
                    }
                    break;
                case 2:
                    if (checkStep3())
                    {
                        myStep = 3;
                        tabControlSetup.SelectedIndex = 3;
                    }
                    break;
                case 3:
                    if (checkStep4())
                    {
                        myStep = 4;
                        tabControlSetup.SelectedIndex = 4;
                    }
                    break;
                case 4:
                    if (checkStep5())
                    {
                        this.Close();
                    }
                    break;
            }
        }

        private void buttonRecPath_Click(object sender, EventArgs e)
        {
            // The filter lists pairs of name and pattern: RecTest.exe, TVTest.exe, or any .exe
            // file.
            SelectExeFile(this.textBoxRecPath, "録画実行ファイルを選択して下さい", "RecTest|RecTest.exe|TVTest|TVTest.exe|実行ファイル|*.exe");
        }

        private void tabControlSetup_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Code-driven changes pass through this check too, which is why every advance updates
            // myStep first.
            if (myStep != e.TabPageIndex)
            {
                e.Cancel = true;
            }
        }

        private void buttonSavePath_Click(object sender, EventArgs e)
        {
            string tmpSave = FolderSelectDialog();
            if (tmpSave != "")
            {
                textBoxSavePath.Text = tmpSave;
            }
        }

        private void buttonRecMove_Click(object sender, EventArgs e)
        {
            string tmpSave = FolderSelectDialog();
            if (tmpSave != "")
            {
                textBoxRecMove.Text = tmpSave;
            }
        }
    }
}

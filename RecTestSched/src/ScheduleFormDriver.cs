/*
 * Edits one driver entry in a dialog: its name, driver file, channel file, simultaneous recording
 * count, startup delay in seconds, and command-line switches held as (switch, value) rows in a
 * grid. UpdateItems fills the form and parses the stored argument line into rows with SetArgsLine.
 * GetArgsLine joins the rows back into one line for the check button and for OK, which validates
 * the fields before passing everything to ScheduleForm.OnUpdateDriver. UpdateArgs is the single
 * place rows are added or overwritten. The mouse and drag handlers share three fields to reorder
 * rows by drag-and-drop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RecTestSched
{
    public partial class ScheduleFormDriver : Form
    {
        /// <summary>
        /// Index passed to OnUpdateDriver: -1 when UpdateItems got a blank name (a new entry),
        /// otherwise the index given by the caller.
        /// </summary>
        private int myCellIndex;
        /// <summary>
        /// Base folder from UpdateItems: a bare file name is joined to it on OK, and a chosen
        /// channel file under it is stored relative to it.
        /// </summary>
        private string myExecPath;
        /// <summary>
        /// SystemInformation.DragSize box centred on the press point; a drag starts only once the
        /// pointer leaves it, and Rectangle.Empty means the press missed every row.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Row under the last mouse press, -1 if none; this is the row moved on drop.
        /// </summary>
        private int rowIndexFromMouseDown;
        /// <summary>
        /// Row whose bottom edge gets the red drop line; -1 draws none.
        /// </summary>
        private int rowIndexOfItemUnderMouseToDrop;

        public ScheduleFormDriver()
        {
            // The field would otherwise default to 0, and RowPostPaint would mark row 0 before any
            // drag.
            rowIndexOfItemUnderMouseToDrop = -1;
            InitializeComponent();
        }

        private void ScheduleFormDriver_Load(object sender, EventArgs e)
        {
            // Centres the dialog over the main form; this is kept because the designer sets
            // StartPosition to Manual. With main Top 100 and Height 600 and this Height 511, Top
            // is 100 + 89 / 2 = 144.
            Top = ScheduleForm.GetInstance().Top + (ScheduleForm.GetInstance().Height - this.Height) / 2;
            Left = ScheduleForm.GetInstance().Left + (ScheduleForm.GetInstance().Width - this.Width) / 2;
            dataGridViewOptArgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Runs on every close, whether by OK, Cancel or the window's close box.
        /// </summary>
        private void ScheduleFormDriver_FormClosing(object sender, FormClosingEventArgs e)
        {
            ScheduleForm.GetInstance().OnCloseDriverForm();
        }

        /// <summary>
        /// A negative _index looks the switch up by name. An index inside the grid overwrites both
        /// cells of that row. An index at or past Rows.Count is ignored. _cmd is stored as given,
        /// not lowercased.
        /// </summary>
        internal void UpdateArgs(int _index, string _cmd, string _sub)
        {
            if (_index < 0)
            {
                // オプションの同値チェック
                foreach (DataGridViewRow item in this.dataGridViewOptArgv.Rows)
                {
                    // Both names are lowercased before the comparison. A match overwrites only the
                    // value and keeps the row's position.
                    string row = General.ToString(item.Cells, this.ColumnIndex).ToLower();
                    if (row == _cmd.ToLower())
                    {
                        item.Cells[this.ColumnArgOption.Index].Value = _sub;
                        return;
                    }
                }
                // 見つからなかった場合は、新規にリストの末端に追加
                dataGridViewOptArgv.Rows.Add(new object[] { _cmd, _sub });
            }
            else if (_index < this.dataGridViewOptArgv.Rows.Count)
            {
                DataGridViewCellCollection item = dataGridViewOptArgv.Rows[_index].Cells;
                item[this.ColumnIndex.Index].Value = _cmd;
                item[this.ColumnArgOption.Index].Value = _sub;
            }
        }

        private void SetArgsLine(string _argv)
        {
            // Clears first so the grid holds only the switches in _argv.
            this.dataGridViewOptArgv.Rows.Clear();
            // The line is split on each '/' that starts a switch and then on spaces, so
            // "/recfile \"/x.ts\" /sid 1" gives the rows (recfile, "\"/x.ts\"") and (sid, "1"). The
            // empty piece before the first '/' is dropped by the General.IsNullOrBlank check.
            string[] option = System.Text.RegularExpressions.Regex.Split(_argv.Trim(), @"(?:^|\s)/");
            foreach (string line in option)
            {
                // Splitting on single spaces and joining the pieces back with one space keeps a
                // value with inner spaces, such as a quoted path, in one piece.
                string[] items = line.Trim().Split(new char[] { ' ' });
                if (items.Length >= 1)
                {
                    string cmd = items[0].Trim();
                    if (!General.IsNullOrBlank(cmd))
                    {
                        string sub = "";
                        for (int i = 1; i < items.Length; i++)
                            sub += " " + items[i];
                        // Through UpdateArgs, a switch that repeats overwrites the first one's
                        // value. "/sid 1 /SID 2" gives one row, sid with value 2.
                        this.UpdateArgs(-1, cmd, sub.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Reverses SetArgsLine. Names are lowercased, rows with an empty name are skipped, and a
        /// value is added only if it is not empty. The rows (RecFile, "\"C:\\a.ts\"") and (x, "")
        /// give "/recfile \"C:\\a.ts\" /x".
        /// </summary>
        private string GetArgsLine()
        {
            string strArg = "";
            foreach (DataGridViewRow item in dataGridViewOptArgv.Rows)
            {
                string option = General.ToString(item.Cells, this.ColumnIndex).ToLower();
                if (option != "")
                {
                    strArg += " /" + option;

                    string args = General.ToString(item.Cells, this.ColumnArgOption);
                    if (args != "")
                        strArg += " " + args;
                }
            }
            return strArg.Trim();
        }

        /// <summary>
        /// Fills the save-folder box from the recfile value. The quotes are removed before taking
        /// the directory. The box stays empty when there is no recfile row or General.IsFolder
        /// rejects the folder. With several recfile rows, the last one whose folder passes wins.
        /// </summary>
        private void UpdateSavePath()
        {
            textBoxSavePath.Text = "";
            foreach (DataGridViewRow item in dataGridViewOptArgv.Rows)
            {
                if (General.ToString(item.Cells, this.ColumnIndex).ToLower() == "recfile")
                {
                    string path = General.ToString(item.Cells, this.ColumnArgOption).Replace("\"", "");
                    string dir = Path.GetDirectoryName(path);
                    if (General.IsFolder(dir))
                    {
                        textBoxSavePath.Text = dir;
                    }
                }
            }
        }

        /// <summary>
        /// A blank _name opens the form for a new entry with the name editable. Any other name
        /// locks the name box. NumericUpDown throws ArgumentOutOfRangeException if _rec falls
        /// outside 1..100 (designer minimum, default maximum) or _delay outside 0..600.
        /// </summary>
        internal void UpdateItems(int _index, string _name, string _driver, int _rec, int _delay, string _ch2, string _args, string _base)
        {
            myExecPath = _base;

            if (General.IsNullOrBlank(_name))
            {
                myCellIndex = -1;
                textBoxDrvName.ReadOnly = false;
                textBoxDrvName.Text = "";
                this.Text = "新規ドライバの設定";
            }
            else
            {
                myCellIndex = _index;
                textBoxDrvName.ReadOnly = true;
                textBoxDrvName.Text = _name;
                this.Text = _name + " の設定";
            }
            textBoxDrvPath.Text = _driver;
            numericUpDownTuner.Value = _rec;
            numericUpDownExec.Value = _delay;
            textBoxChPath.Text = _ch2;
            // Must come before UpdateSavePath, which reads the rows this fills.
            this.SetArgsLine(_args);
            this.UpdateSavePath();
        }

        /// <summary>
        /// Returns the chosen file, or "" on an exception. FileName is cleared before showing, so a
        /// cancelled dialog also gives "".
        /// </summary>
        private string DialogFileSelect(string _filter, string _title)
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
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Returns "" when the user cancels or General.IsFolder rejects the selection.
        /// </summary>
        private string FolderSelectDialog()
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "保存するフォルダ";
            dialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            dialog.ShowNewFolderButton = true;
            if (dialog.ShowDialog(this) == DialogResult.OK && General.IsFolder(dialog.SelectedPath))
                return dialog.SelectedPath;
            return "";
        }

        private void RegistFileErrorMessage(string _path)
        {
            string strError = "ファイルが見つかりません" + Environment.NewLine + Environment.NewLine + _path;
            MessageBox.Show(strError, "登録失敗", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// After an existing file is picked, looks beside it for the same name with .ch2, then
        /// .ChSet.txt. For "C:\\D\\drv.dll" that is "C:\\D\\drv.ch2", then "C:\\D\\drv.ChSet.txt".
        /// The first one found becomes the channel file.
        /// </summary>
        private void buttonDrvPath_Click(object sender, EventArgs e)
        {
            string path = DialogFileSelect("ドライバ(*.dll)|*.dll|すべてのファイル(*.*)|*.*", "ドライバファイルを選択して下さい");
            if (General.IsNullOrBlank(path))
                return;

            bool found = false;
            try
            {
                if (File.Exists(path))
                {
                    string folder = Path.GetDirectoryName(path);
                    string name = Path.GetFileNameWithoutExtension(path);
                    // Set before the channel lookup, so the driver path stays even when no channel
                    // file is found.
                    textBoxDrvPath.Text = path;

                    // CH2
                    string path2 = Path.Combine(folder, name + ".ch2");
                    if (File.Exists(path2))
                    {
                        textBoxChPath.Text = path2;
                        found = true;
                    }
                    else
                    {
                        // ChSet.txt
                        path2 = Path.Combine(folder, name + ".ChSet.txt");
                        if (File.Exists(path2))
                        {
                            textBoxChPath.Text = path2;
                            found = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                found = false;
                General.OutputString(ex.StackTrace, ex.Message);
            }

            if (!found)
                RegistFileErrorMessage(Path.ChangeExtension(path, ".ch2"));
        }

        /// <summary>
        /// folder2 is taken before any relative trimming, so the folder check compares full paths.
        /// </summary>
        private void buttonChPath_Click(object sender, EventArgs e)
        {
            string path2 = DialogFileSelect("チャンネル(*.ch2)|*.ch2|チャンネル定義(*.ChSet.txt)|*.ChSet.txt|すべてのファイル(*.*)|*.*", "チャンネル定義ファイルを選択して下さい");
            if (General.IsNullOrBlank(path2))
                return;

            bool found = false;
            try
            {
                if (File.Exists(path2))
                {
                    string folder = Path.GetDirectoryName(textBoxDrvPath.Text);
                    string folder2 = Path.GetDirectoryName(path2);
                    if (this.myExecPath != "" && path2.StartsWith(this.myExecPath) && "\\/".IndexOf(path2[this.myExecPath.Length]) >= 0)
                    {
                        // The base folder is cut off to store a relative path. With base
                        // "C:\\Rec", the path "C:\\Rec\\ch\\a.ch2" becomes "ch\\a.ch2". A path
                        // outside the base, "C:\\Rec2\\a.ch2" too, stays whole.
                        path2 = path2.Substring(this.myExecPath.Length + 1);
                    }
                    // A channel file outside the driver's folder asks for confirmation, with
                    // Cancel as the default. Cancel leaves the box unchanged, but found is still
                    // set, so no not-found message follows.
                    if (folder != folder2)
                    {
                        string message = "指定ドライバとフォルダが異なります。" + Environment.NewLine
                                       + "RecTestが正しく動作しない可能性がありますが、よろしいですか？" + Environment.NewLine
                                       + Environment.NewLine
                                       + "ドライバ　: " + folder + Environment.NewLine
                                       + "チャンネル: " + folder2
                                       ;
                        DialogResult result = MessageBox.Show(message, "フォルダが違います", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.OK)
                        {
                            textBoxChPath.Text = path2;
                        }
                        found = true;
                    }
                    else
                    {
                        textBoxChPath.Text = path2;
                        found = true;
                    }
                }
            }
            catch (Exception ex)
            {
                found = false;
                General.OutputString(ex.StackTrace, ex.Message);
            }

            if (!found)
                RegistFileErrorMessage(path2);
        }

        /// <summary>
        /// Checks run in this order, and the first failure shows a warning and keeps the dialog
        /// open: name, driver path, driver exists, channel path, channel exists.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (General.IsNullOrBlank(textBoxDrvName.Text))
            {
                MessageBox.Show("登録名を記入して下さい！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (General.IsNullOrBlank(textBoxDrvPath.Text))
            {
                MessageBox.Show("ドライバのパスを設定して下さい！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // ドライバ検査
            string path = textBoxDrvPath.Text;
            // Only a bare file name, with no directory part, is joined to the base: "drv.dll" with
            // base "C:\\Rec" is checked as "C:\\Rec\\drv.dll".
            if (General.IsNullOrBlank(Path.GetDirectoryName(path)))
                path = myExecPath + "\\" + path;
            if (!File.Exists(path))
            {
                MessageBox.Show("ドライバが見つかりません！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (General.IsNullOrBlank(textBoxChPath.Text))
            {
                MessageBox.Show("チャンネルファイルを設定して下さい！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // CH2検査
            path = textBoxChPath.Text;
            if (General.IsNullOrBlank(Path.GetDirectoryName(path)))
                path = myExecPath + "\\" + path;
            if (!File.Exists(path))
            {
                MessageBox.Show("チャンネルファイルが見つかりません！", "失敗", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // ドライバ設定を確定
            if (ScheduleForm.GetInstance().OnUpdateDriver(myCellIndex, textBoxDrvName.Text, textBoxDrvPath.Text, textBoxChPath.Text, GetArgsLine(), General.ToInt32(numericUpDownTuner.Value), General.ToInt32(numericUpDownExec.Value)))
                Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonArgCheck_Click(object sender, EventArgs e)
        {
            // Refreshes the save-folder box from the rows before the current line, driver path and
            // name are passed on for checking.
            this.UpdateSavePath();
            ScheduleForm.GetInstance().OnCheckArgumentText(GetArgsLine(), textBoxDrvPath.Text, textBoxDrvName.Text);
        }

        /// <summary>
        /// Rewrites the recfile value to point into the chosen folder and keeps the file name part.
        /// With folder "D:\\TV" and recfile "\"C:\\Rec\\{title}.ts\"", the value becomes
        /// "\"D:\\TV\\{title}.ts\"". With no recfile row, a default template name is used.
        /// </summary>
        private void buttonSavePath_Click(object sender, EventArgs e)
        {
            string path = FolderSelectDialog();
            if (path != "")
            {
                textBoxSavePath.Text = path;
                // Drops one trailing separator so the joined path doesn't double it: "C:\\"
                // becomes "C:". The box above still shows the folder as chosen.
                if (path[path.Length - 1] == '\\' || path[path.Length - 1] == '/')
                    path = path.Remove(path.Length - 1);

                string fullpath = "";
                foreach (DataGridViewRow item in dataGridViewOptArgv.Rows)
                {
                    string option = General.ToString(item.Cells, this.ColumnIndex).ToLower();
                    if (option == "recfile")
                    {
                        string file = General.ToString(item.Cells, this.ColumnArgOption).Replace("\"", "");
                        string filename = Path.GetFileName(file);
                        fullpath = "\"" + path + "\\" + filename + "\"";
                    }
                }
                if (General.IsNullOrBlank(fullpath))
                    fullpath = "\"" + path + "\\{title}_{did}_{uid}.ts\"";
                // Replaces the value of the first recfile row, matched by name, or appends a new
                // row.
                this.UpdateArgs(-1, "recfile", fullpath);
            }
        }

        private void toolStripMenuItemDrvDel_Click(object sender, EventArgs e)
        {
            List<int> list = new List<int>();
            foreach (DataGridViewRow item in dataGridViewOptArgv.SelectedRows)
                list.Add(item.Index);
            // Removes from the highest index down, so each removal leaves the indices still
            // pending unchanged. A selection of rows 1 and 3 removes 3, then 1.
            list.Sort();
            list.Reverse();
            foreach (int item in list)
            {
                try
                {
                    if (item < dataGridViewOptArgv.Rows.Count)
                    {
                        dataGridViewOptArgv.Rows.RemoveAt(item);
                        dataGridViewOptArgv.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    General.OutputString(ex.StackTrace, ex.Message);
                }
            }
        }

        private void toolStripMenuItemDrvAdd_Click(object sender, EventArgs e)
        {
            // Index -1 and empty texts open the option editor for a new switch. It is modal and
            // disposed once closed.
            ScheduleFormDriverOption form = new ScheduleFormDriverOption(this, -1, "", "");
            form.ShowDialog();
            form.Dispose();
        }

        private void toolStripMenuItemDrvUpdate_Click(object sender, EventArgs e)
        {
            // Opens one modal editor per selected row, in order, each with that row's index, name
            // and value. RowCount is read again on every pass.
            for (int i = 0; i < dataGridViewOptArgv.RowCount; i++)
            {
                if (dataGridViewOptArgv.Rows[i].Selected)
                {
                    ScheduleFormDriverOption form = new ScheduleFormDriverOption(this, i, General.ToString(dataGridViewOptArgv.Rows[i].Cells, this.ColumnIndex), General.ToString(dataGridViewOptArgv.Rows[i].Cells, this.ColumnArgOption));
                    form.ShowDialog();
                    form.Dispose();
                }
            }
        }

        private void dataGridViewOptArgv_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button held, after a press on a row, once the
            // pointer leaves the drag box.
            if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && (dragBoxFromMouseDown != Rectangle.Empty) && !dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                dataGridViewOptArgv.DoDragDrop(dataGridViewOptArgv.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                // DoDragDrop returns when the drag ends, so this clears the drop marker after the
                // drop or a cancel.
                rowIndexOfItemUnderMouseToDrop = -1;
            }
        }

        private void dataGridViewOptArgv_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on a header or an empty area gives RowIndex -1, which clears the box so no
            // drag can start.
            rowIndexFromMouseDown = dataGridViewOptArgv.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void dataGridViewOptArgv_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            Point clientPoint = dataGridViewOptArgv.PointToClient(new Point(e.X, e.Y));
            int rowIndex = dataGridViewOptArgv.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            // Repaints only when the row under the pointer changes, not on every DragOver event.
            // Off any row the index is -1, which hides the line.
            if (rowIndex != rowIndexOfItemUnderMouseToDrop)
            {
                rowIndexOfItemUnderMouseToDrop = rowIndex;
                dataGridViewOptArgv.Invalidate();
            }
        }

        private void dataGridViewOptArgv_DragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = dataGridViewOptArgv.PointToClient(new Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = dataGridViewOptArgv.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            // A drop outside the rows gives -1 and changes nothing.
            if (e.Effect == DragDropEffects.Move && rowIndexOfItemUnderMouseToDrop >= 0)
            {
                // Remove-then-insert uses the target index in the shortened list. With rows
                // A,B,C,D, dropping A on C (2) gives B,C,A,D, so A lands after C. Dropping D on B
                // (1) gives A,D,B,C, so D lands before B.
                DataGridViewRow rowToMove = dataGridViewOptArgv.Rows[rowIndexFromMouseDown];
                dataGridViewOptArgv.Rows.RemoveAt(rowIndexFromMouseDown);
                dataGridViewOptArgv.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);

                foreach (DataGridViewRow row in dataGridViewOptArgv.Rows)
                    row.Selected = false;
                dataGridViewOptArgv.Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            }
        }

        private void dataGridViewOptArgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 2-pixel red line along the bottom of the row the drop would target.
            if (rowIndexOfItemUnderMouseToDrop != -1 && e.RowIndex == rowIndexOfItemUnderMouseToDrop)
            {
                using (Pen p = new Pen(Color.Red, 2))
                {
                    e.Graphics.DrawLine(p, e.RowBounds.X, e.RowBounds.Bottom, e.RowBounds.Width, e.RowBounds.Bottom);
                }
            }
        }
    }
}

/*
 * Dialog for entering or editing one reservation. Load centers it over ScheduleForm and fills the
 * channel list from it. UpdateItems fills the fields and shows the dialog. OK passes the values to
 * ScheduleForm.OnScheduleAdd and closes only when that returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RecTestSched
{
    public partial class ScheduleFormItem : Form
    {
        public ScheduleFormItem()
        {
            InitializeComponent();
        }

        private void ScheduleFormItem_Load(object sender, EventArgs e)
        {
            this.Top = ScheduleForm.GetInstance().Top + (ScheduleForm.GetInstance().Height - this.Height) / 2;
            this.Left = ScheduleForm.GetInstance().Left + (ScheduleForm.GetInstance().Width - this.Width) / 2;
            this.TopMost = true;
            List<string> _lst = new List<string>();
            ScheduleForm.GetInstance().OnUpdateChannel(_lst);
            foreach(string _s in _lst) { this.comboBoxCh.Items.Add(_s); }
        }

        internal void UpdateItems(string _uid, string _ch, string _title, DateTime _start, int _length)
        {
            this.textBoxUID.Text = _uid;
            this.textBoxTitle.Text = _title;
            this.dateTimeSchedule.Value = _start;
            this.numericUpDownLength.Value = _length;
            this.comboBoxCh.Text = "";                                   //対応するものが無かったら動かさない
            for(int i = 0; i < this.comboBoxCh.Items.Count; i++) {
                if(this.comboBoxCh.Items[i].ToString() == _ch) {
                    this.comboBoxCh.SelectedIndex = i;
                    break;
                }
            }
            Show();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The title box is multiline, so line breaks are removed before the title is passed
            // on.
            string _title = textBoxTitle.Text.Trim().Replace("\n", "").Replace("\r", "");
            if(ScheduleForm.GetInstance().OnScheduleAdd(_title, comboBoxCh.Text, textBoxUID.Text, dateTimeSchedule.Value, General.ToInt32(numericUpDownLength.Value))) {
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ScheduleFormItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for OK, Cancel and the window's close button alike, so the main form is told
            // every time.
            ScheduleForm.GetInstance().OnCloseItemForm();
        }
    }
}

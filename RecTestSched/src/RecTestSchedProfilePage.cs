/*
 * Shows a RecTestSchedProfile's Arguments string in a read-only text box and copies it back on
 * Save. The edit button opens a modal ScheduleFormDriverOption dialog seeded with the current
 * text, and OnUpdateArgs replaces that text directly.
 */
using System;
using System.Windows.Forms;

using magicAnime;

namespace RecTestSched
{
    public partial class RecTestSchedProfilePage : magicAnime.Scheduler.ProfilePage
    {
        public RecTestSchedProfilePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プロファイルを読み込んだ値をフォームに設定
        /// </summary>
        /// <param name="_profile">対象となるプロファイル</param>
        public override void Load(magicAnime.Scheduler.Profile _profile)
        {
            // The check is an exact type match, so a subclass of RecTestSchedProfile takes the
            // else branch and the box is cleared.
            if ((_profile != null) && (_profile.GetType() == typeof(RecTestSched.RecTestSchedProfile)))
            {
                RecTestSched.RecTestSchedProfile tProfile = _profile as RecTestSched.RecTestSchedProfile;

                this.textBoxAddArgv.Text = tProfile.Arguments;
            }
            else
            {
                this.textBoxAddArgv.Text = "";
            }
        }

        /// <summary>
        /// 現在の状態をプロファイルに保存
        /// </summary>
        /// <param name="_profile">対象となるプロファイル</param>
        public override void Save(magicAnime.Scheduler.Profile _profile)
        {
            // For a null profile or any other profile type, Save changes nothing.
            if ((_profile != null) && (_profile.GetType() == typeof(RecTestSched.RecTestSchedProfile)))
            {
                RecTestSched.RecTestSchedProfile tProfile = _profile as RecTestSched.RecTestSchedProfile;

                tProfile.Arguments = this.textBoxAddArgv.Text;
            }
        }

        private void PropertyPage_Shown(object sender, EventArgs e)
        {
        }

        //RecTestSchedの場合
        private void buttonAddArgv_Click(object sender, EventArgs e)
        {
            // This page is passed to the dialog along with the current arguments, so edits start
            // from what is shown.
            ScheduleFormDriverOption tDriverOptionForm = new ScheduleFormDriverOption(null, this, null, -1, "", "", textBoxAddArgv.Text);

            //フォームを出してるだけなので、処理自体は渡すだけ。
            tDriverOptionForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            tDriverOptionForm.Dispose();
            tDriverOptionForm = null;
        }

        internal void OnUpdateArgs(string _argv)
        {
            this.textBoxAddArgv.Text = _argv;
        }
    }
}

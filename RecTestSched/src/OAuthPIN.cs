using System;
using System.Windows.Forms;

namespace RecTestSched
{
    /// <summary>
    /// Takes the 7-digit PIN that the authorisation page shows and exchanges it for the access
    /// token.
    /// </summary>
    public partial class OAuthPIN : Form
    {
        public OAuthPIN()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string _pin = textBoxPIN.Text.Trim();
            try {
                General.GetTwitterAuth().AccessTokenGet(_pin);
            }
            catch(Exception err) {
                // The window stays open so the PIN can be typed again.
                General.OutputString(err.StackTrace, err.Message);
                MessageBox.Show("認証に失敗しました！暗証番号を確認して下さい", "認証できません",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            ScheduleForm.GetInstance().SetTwitterPIN(_pin);
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OAuthPIN_FormClosed(object sender, FormClosedEventArgs e)
        {
            ScheduleForm.GetInstance().OnCloseOAuthForm();
        }
    }
}

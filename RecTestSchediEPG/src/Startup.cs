/*
 * Starts the Windows Forms application on an STA thread with visual styles and runs iEPGForm as
 * the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace RecTestSchediEPG
{
    static class Startup
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new iEPGForm());
        }
    }
}

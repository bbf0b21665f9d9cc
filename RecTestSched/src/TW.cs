/*
 * Two helpers for recording tests. TwitterClient URL-encodes a message and posts it once, from a
 * thread-pool timer callback, as an OAuth POST to the Twitter status update endpoint; then it
 * disposes itself, showing result boxes only in test mode. DiscSpinup appends text built from
 * random bytes to a dummy ".spinup" file next to a given path on each Update call, until about 1
 * MiB has been written. On release it deletes the file unless it was constructed with _kill set.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Web;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;

using magicAnime;

namespace RecTestSched
{
    //*********************************************************************************************************************
    //  Twitter
    //*********************************************************************************************************************
    internal class TwitterClient : IDisposable
    {
        /// <summary>
        /// Endpoint for the single POST in TimerProc; the request body is "status=" followed by the
        /// already URL-encoded message.
        /// </summary>
        const string TWC_URL_UPDATE = "http://twitter.com/statuses/update.xml";

        /// <summary>
        /// Null before creation succeeds; IsEnable reports on it, and General.TimerKill receives it
        /// by reference.
        /// </summary>
        private System.Threading.Timer myTimer;
        /// <summary>
        /// Holds the URL-encoded text, and stays null when the message was empty, which makes
        /// TimerProc dispose without posting.
        /// </summary>
        private string myMessage;
        /// <summary>
        /// When true, success and failure are reported in message boxes; otherwise only the log
        /// receives errors.
        /// </summary>
        private bool myBeTest;

        //*****************************************************************************************************************
        public TwitterClient(string _msg, bool _test, int _delay)
        {
            myTimer = null;
            myBeTest = _test;

            // An empty message is only reported to the user in test mode, but _test is then forced
            // so the timer fires at once and TimerProc disposes the client because myMessage is
            // blank.
            if (_msg.Length < 1)
            {
                if (myBeTest)
                {
                    MessageBox.Show("文章が設定されていません", "投稿できません", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                _test = true;
                _msg = "";
            }

            try
            {
                // myMessage is assigned only for non-empty text, so empty input leaves it null.
                if (_msg != "")
                {
                    if (_msg.Length > 0)
                    {
                        myMessage = HttpUtility.UrlEncode(_msg);
                    }
                }

                TimerCallback tcb = new TimerCallback(this.TimerProc);
                // Due time is 0 in test mode, otherwise _delay milliseconds, with a 1000 ms
                // period; TimerProc pauses the timer first and disposes at the end, so one post is
                // intended per client.
                myTimer = new System.Threading.Timer(tcb, null, (_test) ? 0 : _delay, 1000);
            }
            catch (Exception exp)
            {
                // A failed timer setup is released and logged instead of being thrown to the
                // caller.
                Release();
                General.LogOut(0, "内部プロセスの起動に失敗しました！");
                General.OutputString(exp.StackTrace, exp.Message);
            }
        }

        //*****************************************************************************************************************
        ~TwitterClient() { Release(); }

        //*****************************************************************************************************************
        public void Dispose()
        {
            // Dispose and the finalizer both route to Release, so Release can run more than once.
            Release();
        }

        //*****************************************************************************************************************
        private void Release()
        {
            TimerStop();
        }

        //*****************************************************************************************************************
        internal bool IsEnable()
        {
            return (myTimer != null);
        }

        //*****************************************************************************************************************
        private void TimerStop()
        {
            General.TimerKill(ref myTimer);
        }

        //*****************************************************************************************************************
        private void TimerProc(Object param)
        {
            // The timer has a 1000 ms period and the web request can take longer, so
            // General.TimerPause is called before any other work.
            General.TimerPause(myTimer);

            // With nothing to post, the client disposes itself and returns.
            if (General.IsNullOrBlank(myMessage))
            {
                Dispose();
                return;
            }

            try
            {
                CodingTheTweet.oAuthTwitter twc = General.GetTwitterAuth();

                // The message was URL-encoded in the constructor, so it is concatenated straight
                // into the form body.
                twc.oAuthWebRequest(CodingTheTweet.oAuthTwitter.Method.POST, TWC_URL_UPDATE, "status=" + myMessage);

                if (myBeTest)
                {
                    MessageBox.Show("投稿に成功しました", "成功", MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                // Errors are always logged; the dialog with troubleshooting advice appears only in
                // test mode.
                General.OutputString(ex.StackTrace, ex.Message);

                if (myBeTest)
                {
                    MessageBox.Show("投稿に失敗しました\n\nブラウザでTwitterのウェブサイトに接続できるか試してみて下さい\n"
                        + "正常に表示される場合は、アプリケーションの認証を再度実行して下さい",
                        "接続できません", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // Both the success and the failure path end here, making the client single-shot.
            Dispose();
        }
    }

    //*********************************************************************************************************************
    // ディスクスピンアップ
    //*********************************************************************************************************************
    class DiscSpinup : IDisposable
    {
        /// <summary>
        /// Sibling of the given path with the extension replaced by "_.spinup", e.g.
        /// "D:\rec\show.ts" becomes "D:\rec\show_.spinup".
        /// </summary>
        string myPath;
        /// <summary>
        /// Set while Update is writing, so an overlapping call returns without writing.
        /// </summary>
        bool myWriting;
        /// <summary>
        /// True keeps the dummy file when the object is released; false deletes it.
        /// </summary>
        bool myDelete;
        /// <summary>
        /// Bytes appended by this instance; zero marks the first write, which adds the header and
        /// logging.
        /// </summary>
        int mySize;

        //*****************************************************************************************************************
        public DiscSpinup(string _path, bool _kill)
        {
            string strFolder = Path.GetDirectoryName(_path);
            string strTitle = Path.GetFileNameWithoutExtension(_path);

            myPath = Path.Combine(strFolder, strTitle + "_.spinup");

            mySize = 0;
            myDelete = _kill;
        }

        //*****************************************************************************************************************
        ~DiscSpinup() { Release(); }

        //*****************************************************************************************************************
        public void Dispose()
        {
            Release();
        }

        //*****************************************************************************************************************
        private void Release()
        {
            try
            {
                // The file is deleted only when _kill was false; delete errors are logged, not
                // thrown.
                if (!myDelete)
                {
                    if (File.Exists(myPath))
                    {
                        File.Delete(myPath);
                    }
                }
            }
            catch (Exception exp)
            {
                General.OutputString(exp.StackTrace, exp.Message);
            }
        }

        //*****************************************************************************************************************
        public void Update()
        {
            // Checked before writing, so the final chunk can take the file past 1048576 bytes.
            if (1048576 < mySize)
            {
                return;
            }

            if (myWriting) { return; }
            myWriting = true;

            try
            {
                if (mySize == 0)
                {
                    General.LogOut(2, "ダミーファイルの作成を開始します " + myPath);
                }

                string strFolder = Path.GetDirectoryName(myPath);
                if (!Directory.Exists(strFolder))
                {
                    Directory.CreateDirectory(strFolder);
                }

                // 1024 random bytes are turned into text by General.ToString, so each call appends
                // a fresh chunk.
                byte[] data = new byte[1024];
                System.Security.Cryptography.RNGCryptoServiceProvider rng =
                    new System.Security.Cryptography.RNGCryptoServiceProvider();
                rng.GetBytes(data);
                rng.Dispose();

                string str = "";
                if (mySize == 0)
                {
                    str = "RecTest Scheduler for mAgicAnime.NET" + Environment.NewLine;
                }

                str += General.ToString(data);

                // Encoding.Default is the system code page, so the byte count added to mySize
                // depends on that encoding.
                byte[] buffer = Encoding.Default.GetBytes(str);

                myWriting = true;
                // OpenOrCreate plus a seek to the end appends, so a file left by an earlier
                // instance keeps growing and gets the header again.
                using (FileStream fs = new FileStream(myPath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    fs.Seek(0, SeekOrigin.End);
                    fs.Write(buffer, 0, buffer.Length);
                    fs.Flush();
                    fs.Close();
                }

                // Existence is checked only after the first write, to log whether the dummy file
                // could be created.
                if (mySize == 0)
                {
                    if (File.Exists(myPath))
                    {
                        General.LogOut(2, "ダミーファイルが正常に作成されました");
                    }
                    else
                    {
                        General.LogOut(0, myPath + " の作成に失敗しました");
                    }
                }

                mySize += buffer.Length;
            }
            catch (Exception exp)
            {
                General.LogOut(0, myPath + " の書き込みに失敗しました");
                General.OutputString(exp.StackTrace, exp.Message);
            }

            // Cleared after both success and a caught exception, so a failed write does not block
            // later calls.
            myWriting = false;
        }
    }
}

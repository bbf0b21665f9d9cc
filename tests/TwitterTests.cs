/*
 * Checks the scheduler's Twitter notices against a local HTTP process run under mono, by watching
 * what that process prints to its standard output. StartService picks a free loopback port,
 * launches the process on it, sets TWITTER_SERVICE_URL and blocks until the process reports that
 * it is listening. WaitLine then polls the shared list of printed lines for a given prefix. The
 * first test goes through PIN authorisation, the test post, the start and end notices for a
 * booking, and a save and reload of the token. The second test cancels authorisation and checks
 * the filled template preview.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using RecTestSched;
using Xunit;

namespace Tests
{
    public class TwitterTests
    {
        /// <summary>Starts the service stand-in on a free port and points the client at it.</summary>
        static List<string> StartService(out Process _service)
        {
            // Binding to port 0 makes the OS choose a free port. The listener is stopped at once
            // so the launched process can bind that number itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            List<string> lines = new List<string>();
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Repo.Output("stubs/twitter-service"), "twitter-service.exe") + "\" " + port);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process service = _service = Process.Start(info);
            // Output events arrive on another thread, so the list is locked here and in WaitLine.
            // A null Data marks the end of the stream and is not added.
            service.OutputDataReceived += delegate(object s, DataReceivedEventArgs e) { lock (lines) { if (e.Data != null) { lines.Add(e.Data); } } };
            service.BeginOutputReadLine();
            Environment.SetEnvironmentVariable("TWITTER_SERVICE_URL", "http://127.0.0.1:" + port);
            // The test fails if no line starting with the listening marker appears within 20
            // seconds.
            Assert.True(WaitLine(lines, "twitter-service: listening", 20) != null);
            return lines;
        }

        static string WaitLine(List<string> _lines, string _start, int _seconds)
        {
            // Each pass sleeps 200 ms, so _seconds * 5 passes cover roughly _seconds; 20 seconds
            // gives 100 checks. The earliest matching line is returned, even if it was printed
            // long before the call.
            for (int i = 0; i < _seconds * 5; i++)
            {
                lock (_lines)
                {
                    string hit = _lines.FirstOrDefault(l => l.StartsWith(_start));
                    if (hit != null) { return hit; }
                }
                System.Threading.Thread.Sleep(200);
            }
            return null;
        }

        [Fact]
        public void PinAuthorisationNoticesAndTokenReadBack()
        {
            Sched.Configure();
            Process process;
            List<string> service = StartService(out process);
            try
            {
                Ui.Run(() => General.GetTwitterAuth().AuthorizationLinkGet());
                // The PIN is the last space-separated word of the line the process printed for the
                // request token.
                string pin = WaitLine(service, "PIN for request token", 10).Split(' ').Last();
                OAuthPIN window = Ui.Run(() => (OAuthPIN)Priv.Call(Sched.Form, "OAuthPINWindow"));
                Ui.Run(delegate
                {
                    ((TextBox)Priv.Get(window, "textBoxPIN")).Text = pin;
                    ((Button)Priv.Get(window, "buttonOK")).PerformClick();
                });
                // Accepting the PIN must close the window, clear the form's myOAuthForm field,
                // turn Twitter on and copy the PIN into the settings box.
                Assert.True(window.IsDisposed);
                Assert.Null(Priv.Get(Sched.Form, "myOAuthForm"));
                Assert.True(Sched.Control<CheckBox>("checkBoxTwitter").Checked);
                Assert.Equal(pin, Sched.Control<TextBox>("textBoxTwiPIN").Text);

                // The test post reports its success in a box.
                Func<string> box = Ui.Answer("OK");
                Sched.Call("buttonTwiPost_Click", null, EventArgs.Empty);
                Assert.Equal("投稿に成功しました", box());
                Assert.Contains("からお知らせ致します", WaitLine(service, "status: ", 5));

                // A booking's preparing notice, its template filled.
                DateTime start = DateTime.Today.AddDays(15).AddHours(19);
                Ui.Run(() => Sched.Form.OnUpdateSchedule("通知番組", "tweet000001", "テスト総合", start, 30, "", "", false));
                Sched.Call("RequestTwitterSchedule", Sched.Booking("tweet000001"));
                Assert.NotNull(WaitLine(service, "status: 通知番組(テスト総合)◎19:00からはじまるよ！", 15));
                // The end notice carries the save disk's free space.
                Ui.Run(() => Sched.Control<CheckBox>("checkBoxTweetEnd").Checked = true);
                Sched.Call("RequestTwitterFinish", Sched.Booking("tweet000001"), Sched.RecFolder);
                // The end-notice box is unchecked again once the request is made, so later code
                // sees its default.
                Ui.Run(() => Sched.Control<CheckBox>("checkBoxTweetEnd").Checked = false);
                Assert.NotNull(WaitLine(service, "status: 通知番組◎録画が終了しました！ 録画HDD(/:)の残り", 15));
                // The booking is unloaded so it does not remain for other tests.
                Ui.Run(() => Sched.Form.OnUnloadSchedule("", "tweet000001"));

                // The token is saved with the settings and read back.
                string token = General.GetTwitterAuth().Token;
                Sched.Call("ExportConfig");
                Assert.Equal(token, (string)XElement.Load(Path.Combine(Sched.AppPath, "RecTestConfig.xml")).Element("Twitter").Element("Token"));
                // Blanking the token in memory before the reload proves that the restored value
                // came from the saved file.
                General.GetTwitterAuth().Token = "";
                Sched.Call("ExportSchedule");
                Assert.True((bool)Sched.Call("LoadingConfig"));
                Assert.Equal(token, General.GetTwitterAuth().Token);
            }
            finally
            {
                // Killing the process in finally stops it outliving a failed assertion.
                process.Kill();
            }
        }

        [Fact]
        public void CancelledAuthorisationLeavesTwitterOffAndTemplatesAreShownFilled()
        {
            Sched.Configure();
            // With the PIN box emptied, checking Twitter raises a prompt that starts with the
            // website-connection text. Answering Cancel must leave the box unchecked.
            Ui.Run(() => Sched.Control<TextBox>("textBoxTwiPIN").Text = "");
            Func<string> box = Ui.Answer("Cancel");
            Ui.Run(() => Sched.Control<CheckBox>("checkBoxTwitter").Checked = true);
            Assert.StartsWith("Twitterのウェブサイトに接続します", box());
            Assert.False(Sched.Control<CheckBox>("checkBoxTwitter").Checked);

            box = Ui.Answer("OK");
            // Placeholders are previewed as bracketed labels, and the HDD part shows question
            // marks for the drive and size.
            Ui.Run(() => Sched.Form.OnCheckTweetText("{title}({station}) {time} {delay} {HDD}", true));
            Assert.Equal("[タイトル]([放送局]) [時刻] [遅延] 録画HDD(?:)の残り?.??GBです", box());
        }
    }
}

/*
 * Tests that a booking handed to the iEPGForm reaches the running scheduler window and appears as
 * a row in its schedule grid. Each test first calls Sched.Configure, so the scheduler form exists
 * and has its drivers and channels. It then uses MapStation to write a fresh settings folder with
 * one station-to-channel mapping. It points Config.myOpenFile at a booking file, or at an empty
 * string, and creates the form on the shared UI thread. Config and Channel are static and shared
 * by every test, so each test rebuilds them through MapStation before it opens the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RecTestSchediEPG;
using Xunit;

namespace Tests
{
    /// <summary>Part 001 hands bookings to the running scheduler through window messages.</summary>
    public class HandoffTests
    {
        /// <summary>
        /// Puts Config.myAppPath on a new empty temp folder, drops the cached Channel instance,
        /// adds the one mapping and exports it there. The form then sees only this station plus
        /// anything the test adds after the call. Config.GetInstance() runs before myAppPath is
        /// replaced, so the instance already exists when the path changes.
        /// </summary>
        static void MapStation(string _station, string _channel)
        {
            Config.GetInstance();
            Config.myAppPath = Repo.NewFolder();
            Channel.DelInstance();
            Channel.Update(_station, _channel, -10, 10);
            Config.GetInstance().Export();
        }

        /// <summary>
        /// Matches title, recording channel, start and length exactly. Convert.ToInt32 accepts the
        /// length cell whether it holds a number of any integer type or a numeric string.
        /// </summary>
        static bool Booked(string _title, string _channel, DateTime _start, int _minutes)
        {
            return Sched.Rows("dataGridViewSchedule").Any(r => (string)r["ColumnTitle"] == _title &&
                (string)r["ColumnRecChannel"] == _channel && (DateTime)r["ColumnDate"] == _start && Convert.ToInt32(r["ColumnLength"]) == _minutes);
        }

        [Fact]
        public void BookingFileGoesToTheSchedulerAndTheReplyClosesTheWindow()
        {
            Sched.Configure();
            MapStation("引渡局", "テスト教育");
            // Three days ahead at 23:30, so the start is in the future whatever time the test
            // runs.
            DateTime start = DateTime.Today.AddDays(3).AddHours(23).AddMinutes(30);
            // Set before the form is created, because the form is expected to send this file by
            // itself without any click.
            Config.myOpenFile = BookingFileTests.Write(Repo.NewFolder(), BookingFileTests.Booking("引渡局", start, 60, "引き渡し番組"));

            iEPGForm form = Ui.Run(delegate { iEPGForm f = new iEPGForm(); f.Show(); return f; });

            Assert.True(Ui.WaitFor(() => form.IsDisposed, 20), "the reply closes the window");
            // A 60-minute booking is expected as 61 minutes starting 10 seconds early, on the
            // channel that MapStation gave the station.
            Assert.True(Booked("引き渡し番組", "テスト教育", start.AddSeconds(-10), 61), "booked");
        }

        [Fact]
        public void UnmappedStationIsMappedByHandThenSent()
        {
            Sched.Configure();
            // After these lines, 別の局 maps to a channel the scheduler lists and 消えた局 maps to 無い局.
            // Both mappings are exported again so the form reads them.
            MapStation("別の局", "テスト教育");
            Channel.Update("消えた局", "無い局", 0, 0);
            Config.GetInstance().Export();
            DateTime start = DateTime.Today.AddDays(5).AddHours(18);
            // 未登録局 has no mapping, so the form cannot send the booking by itself and must stay
            // open for a manual choice.
            Config.myOpenFile = BookingFileTests.Write(Repo.NewFolder(), BookingFileTests.Booking("未登録局", start, 45, "手で送る番組"));
            iEPGForm form = Ui.Run(delegate { iEPGForm f = new iEPGForm(); f.Show(); return f; });
            ComboBox channels = (ComboBox)Priv.Get(form, "comboBoxRecCh");
            // Opening normally with a filled channel list shows that the form waited for the user
            // instead of closing.
            Assert.True(Ui.WaitFor(() => channels.Items.Count > 0 && form.WindowState == FormWindowState.Normal, 10), "shown with the channels");

            Ui.Run(delegate
            {
                ComboBox stations = (ComboBox)Priv.Get(form, "comboBoxStation");
                Assert.Equal("未登録局", stations.Text);
                // A station mapped to a channel the scheduler no longer has keeps its place; the channel is cleared.
                stations.SelectedItem = "別の局";
                stations.SelectedItem = "消えた局";
                Assert.Equal("消えた局", stations.Text);
                Assert.Equal(-1, channels.SelectedIndex);
                stations.SelectedItem = "未登録局";
                // The channel is picked by hand for the unmapped station, and OK sends the
                // booking.
                channels.SelectedItem = "テスト放送";
                ((Button)Priv.Get(form, "buttonOK")).PerformClick();
            });
            Assert.True(Ui.WaitFor(() => form.IsDisposed, 20), "the reply closes the window");
            // 45 minutes is expected as 46, starting 10 seconds early.
            Assert.True(Booked("手で送る番組", "テスト放送", start.AddSeconds(-10), 46), "booked");
            // A new Channel instance loaded by Import reads only what was saved, so this proves
            // that the manual choice was stored as a new mapping.
            Channel.DelInstance();
            Assert.True(Config.GetInstance().Import());
            Assert.Contains(Channel.List(), c => c.myiEPGStation == "未登録局" && c.myRecStation == "テスト放送");
        }

        [Fact]
        public void RefreshAsksTheSchedulerAndWarnsWhenNothingAnswers()
        {
            Sched.Configure();
            MapStation("再取得局", "テスト教育");
            // With no booking file, the form has nothing to send at start.
            Config.myOpenFile = "";
            string title = Ui.Run(() => Sched.Form.Text);
            // The form finds the scheduler by window title, as the later restore of the title
            // shows, so renaming hides the real window.
            Ui.Run(() => Sched.Form.Text = "停止中");
            iEPGForm form = null;
            Form silent = null;
            try
            {
                // No scheduler window: the window opens at once for manual use.
                form = Ui.Run(delegate { iEPGForm f = new iEPGForm(); f.Show(); return f; });
                ComboBox channels = (ComboBox)Priv.Get(form, "comboBoxRecCh");
                Assert.True(Ui.Run(() => form.WindowState == FormWindowState.Normal && channels.Items.Count == 0));

                // A window with the scheduler's title that does not answer.
                silent = Ui.Run(delegate { Form f = new Form(); f.Text = title; f.Show(); return f; });
                // Answer must be armed before the click, because Ui.Run does not return while the
                // modal message box is open. box() then waits for the watcher thread and returns
                // the text.
                Func<string> box = Ui.Answer("OK");
                Ui.Run(() => ((Button)Priv.Get(form, "buttonRefresh")).PerformClick());
                Assert.StartsWith("対象のプログラムから応答がありませんでした。", box());
                // The silent window is disposed before the title is restored, so the only window
                // left with that title is the real scheduler.
                Ui.Run(() => silent.Dispose());

                Ui.Run(() => Sched.Form.Text = title);
                // Waits until a fresh search picks up the real scheduler's handle; only then is
                // the second refresh expected to get an answer.
                Assert.True(Ui.WaitFor(() => Config.GetInstance().FindScheduleWindow() && Config.myWindowHandle == Sched.Form.Handle, 5), "found again");
                Ui.Run(() => ((Button)Priv.Get(form, "buttonRefresh")).PerformClick());
                Assert.True(Ui.WaitFor(() => channels.Items.Contains("テスト教育"), 10), "channel list");
            }
            finally
            {
                // Restores the title and closes both windows even after a failure, so later tests
                // can still find the scheduler.
                Ui.Run(delegate
                {
                    Sched.Form.Text = title;
                    if (silent != null) { silent.Dispose(); }
                    if (form != null) { form.Dispose(); }
                });
            }
        }

        [Fact]
        public void WatchedFolderFilesAreRegistered()
        {
            Sched.Configure();
            MapStation("監視局", "テスト放送");
            Config.myOpenFile = "";
            string folder = Repo.NewFolder();
            iEPGForm form = Ui.Run(delegate { iEPGForm f = new iEPGForm(); f.Show(); return f; });
            // A filled channel list shows that the form finished its exchange with the scheduler
            // before the watch is switched on.
            Assert.True(Ui.WaitFor(() => ((ComboBox)Priv.Get(form, "comboBoxRecCh")).Items.Count > 0, 10), "channel list");

            // The watch is set up through the checkbox, the folder text and the button, as a user
            // would do it.
            Ui.Run(delegate
            {
                ((CheckBox)Priv.Get(form, "checkBoxWatch")).Checked = true;
                ((TextBox)Priv.Get(form, "textBoxWatch")).Text = folder;
                ((Button)Priv.Get(form, "buttonWatch")).PerformClick();
            });
            try
            {
                // Moved in whole, as a finished download is, once the watch has settled.
                System.Threading.Thread.Sleep(1500);
                DateTime start = DateTime.Today.AddDays(4).AddHours(20);
                string file = Path.Combine(folder, "drop.tvpi");
                // The file is written in a separate folder first, so only the finished file ever
                // appears in the watched folder.
                File.Move(BookingFileTests.Write(Repo.NewFolder(), BookingFileTests.Booking("監視局", start, 30, "監視の番組")), file);

                // The 30-minute booking is expected as 31 minutes, starting 10 seconds early.
                Assert.True(Ui.WaitFor(() => Booked("監視の番組", "テスト放送", start.AddSeconds(-10), 31), 20), "watched booking");
                // A registered file is removed from the watched folder, and the form stays open,
                // unlike the one-file handoff.
                Assert.False(File.Exists(file));
                Assert.False(form.IsDisposed);

                // Closing the window ends the watch.
                Ui.Run(() => form.Close());
                Assert.Null(Watcher.myWatcher);
            }
            finally
            {
                // Dispose runs even if Close already ran or an assert failed, so the window does
                // not outlive the test.
                Ui.Run(() => form.Dispose());
            }
        }
    }
}

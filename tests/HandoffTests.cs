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
        static void MapStation(string _station, string _channel)
        {
            Config.GetInstance();
            Config.myAppPath = Repo.NewFolder();
            Channel.DelInstance();
            Channel.Update(_station, _channel, -10, 10);
            Config.GetInstance().Export();
        }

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
            DateTime start = DateTime.Today.AddDays(3).AddHours(23).AddMinutes(30);
            Config.myOpenFile = BookingFileTests.Write(Repo.NewFolder(), BookingFileTests.Booking("引渡局", start, 60, "引き渡し番組"));

            iEPGForm form = Ui.Run(delegate { iEPGForm f = new iEPGForm(); f.Show(); return f; });

            Assert.True(Ui.WaitFor(() => form.IsDisposed, 20), "the reply closes the window");
            Assert.True(Booked("引き渡し番組", "テスト教育", start.AddSeconds(-10), 61), "booked");
        }

        [Fact]
        public void WatchedFolderFilesAreRegistered()
        {
            Sched.Configure();
            MapStation("監視局", "テスト放送");
            Config.myOpenFile = "";
            string folder = Repo.NewFolder();
            iEPGForm form = Ui.Run(delegate { iEPGForm f = new iEPGForm(); f.Show(); return f; });
            Assert.True(Ui.WaitFor(() => ((ComboBox)Priv.Get(form, "comboBoxRecCh")).Items.Count > 0, 10), "channel list");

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
                File.Move(BookingFileTests.Write(Repo.NewFolder(), BookingFileTests.Booking("監視局", start, 30, "監視の番組")), file);

                Assert.True(Ui.WaitFor(() => Booked("監視の番組", "テスト放送", start.AddSeconds(-10), 31), 20), "watched booking");
                Assert.False(File.Exists(file));
                Assert.False(form.IsDisposed);
            }
            finally
            {
                Ui.Run(delegate { form.myWatcher.Dispose(); form.Dispose(); });
            }
        }
    }
}

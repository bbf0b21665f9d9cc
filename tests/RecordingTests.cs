/*
 * Tests the scheduler form's recording path. One test runs a real booking through the recorder
 * program set by the wizard, moves the file and runs the start and end commands. The others test
 * private rules: filling placeholders in an argument line, choosing a driver with a free tuner,
 * shifting starts that coincide, and handling late bookings. Every test uses the single shared
 * ScheduleForm from Sched. Settings that a test changes are put back at its end, so later tests
 * see what the wizard left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RecTestSched;
using Xunit;

namespace Tests
{
    public class RecordingTests
    {
        /// <summary>
        /// Ticks or clears the padding and start-shift boxes on the UI thread.
        /// </summary>
        static void Options(bool _padding, bool _shift)
        {
            Ui.Run(delegate
            {
                Sched.Control<CheckBox>("checkBoxTimeAdd").Checked = _padding;
                Sched.Control<CheckBox>("checkBoxShiftTime").Checked = _shift;
            });
        }

        /// <summary>
        /// Reads from a snapshot taken through Sched.Rows; row 0 and row 1 are the drivers the
        /// wizard found.
        /// </summary>
        internal static string Driver(int _row, string _column)
        {
            return (string)Sched.Rows("dataGridViewDriver")[_row][_column];
        }

        /// <summary>
        /// Keeps the row's name, driver file and channel file, and replaces only the argument line,
        /// _tuners and _ahead, through the form's OnUpdateDriver.
        /// </summary>
        internal static void SetDriver(int _row, string _argv, int _tuners, int _ahead)
        {
            Ui.Run(() => Sched.Form.OnUpdateDriver(_row, Driver(_row, "ColumnName"), Driver(_row, "ColumnDriver"),
                Driver(_row, "ColumnChannel"), _argv, _tuners, _ahead));
        }

        [Fact]
        public void BookingIsRecordedAndMoved()
        {
            Sched.Configure();
            // Padding changed after its box is ticked reaches the recording without a restart.
            Options(true, false);
            Ui.Run(delegate
            {
                Sched.Control<NumericUpDown>("numericUpDownAddStart").Value = -4;
                Sched.Control<NumericUpDown>("numericUpDownAddEnd").Value = 7;
            });
            string folder = Repo.NewFolder();
            // The wizard's line is kept, so it can be restored at the end.
            string wizardArgv = Driver(0, "ColumnArgument");
            // A fixed 2 replaces the duration placeholder, so the recorder ends within seconds.
            SetDriver(0, wizardArgv.Replace("/recduration {second}", "/recduration 2"), 1, 0);
            Ui.Run(delegate
            {
                Sched.Control<TextBox>("textBoxStartExePath").Text = "/bin/sh";
                // /bin/sh writes the value each placeholder received into start.txt, and the exact
                // line is checked after the recording.
                Sched.Control<TextBox>("textBoxStartExeArgv").Text = "-c \"echo {second} {sid} {driver} {station} {ch} {rch} > '" + folder + "/start.txt'\"";
                Sched.Control<TextBox>("textBoxEndExePath").Text = "/bin/sh";
                Sched.Control<TextBox>("textBoxEndExeArgv").Text = "-c \"echo {title} {uid} > '" + folder + "/end.txt'\"";
            });
            // Twelve seconds ahead leaves time for the booking to be prepared before it starts.
            DateTime start = DateTime.Now.AddSeconds(12);
            Ui.Run(() => Sched.Plugin.MakeReservation("録画テスト", "recjob00001", "テスト教育", start, 1, ""));

            List<string> seen = new List<string>();
            string moved = Path.Combine(Sched.MoveFolder, "録画テスト.ts");
            // Records each distinct status once, in the order first seen at 200 ms polling.
            // OnUpdateRecord is called until a status appears. The loop stops when the moved file
            // exists and 録画完了 was seen; it returns after 60 seconds if that never happens.
            Ui.WaitFor(delegate
            {
                DataGridViewCellCollection row = Sched.Booking("recjob00001");
                string status = row == null ? null : (string)row["ColumnStatus"].Value;
                if (status != null && status != "" && !seen.Contains(status)) { seen.Add(status); }
                if (seen.Count == 0) { Sched.Form.OnUpdateRecord(); }
                return File.Exists(moved) && seen.Contains("録画完了");
            }, 60);

            // The statuses must appear in exactly this order, with none missing.
            Assert.Equal(new[] { "準備中", "録画中", "録画完了" }, seen);
            Assert.True(new FileInfo(moved).Length > 0);
            // After the move, nothing is left in the recording folder.
            Assert.Empty(Directory.GetFiles(Sched.RecFolder));
            // 71 is the 60 seconds of the one-minute booking plus 4 for the start padding of -4
            // and 7 for the end padding.
            Assert.Equal("71 1032 BonDriver_SampleA.dll テスト教育 14 2", File.ReadAllText(Path.Combine(folder, "start.txt")).Trim());
            Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(folder, "end.txt")), 5));
            Assert.Equal("録画テスト recjob00001", File.ReadAllText(Path.Combine(folder, "end.txt")).Trim());
            // Restores the wizard's argument line with 1 and 5, turns padding off and clears both
            // commands, so later tests start from the same settings.
            SetDriver(0, wizardArgv, 1, 5);
            Options(false, false);
            Ui.Run(delegate
            {
                Sched.Control<TextBox>("textBoxStartExePath").Text = "";
                Sched.Control<TextBox>("textBoxEndExePath").Text = "";
            });
        }
    }

    public class RecordingRuleTests
    {
        /// <summary>
        /// The form's private myProcess table, keyed by driver name and holding integers that
        /// SearchFromChannel reads and raises.
        /// </summary>
        static Hashtable Counts { get { return (Hashtable)Priv.Get(Sched.Form, "myProcess"); } }

        /// <summary>
        /// An empty value removes the placeholder together with the switch before it. Example: "rec
        /// -c {ch} out" becomes "rec out". A leading placeholder leaves the space that followed it.
        /// A placeholder inside quotes keeps its switch and leaves the quotes empty.
        /// </summary>
        [Theory]
        [InlineData("rec -c {ch} out", "5", "rec -c 5 out")]
        [InlineData("rec -c {ch} out", "", "rec out")]
        [InlineData("{ch} -x", "", " -x")]
        [InlineData("rec -c\"{ch}\" out", "", "rec -c\"\" out")]
        public void PlaceholderIsFilledOrRemovedWithItsSwitch(string _cmd, string _value, string _expected)
        {
            Sched.Start();
            Assert.Equal(_expected, Sched.Call("CheckArgumentText", _cmd, "{ch}", _value));
        }

        [Fact]
        public void DriverChoiceSpreadsOverIdleDriversAndWaitsWhenAllAreBusy()
        {
            Sched.Configure();
            General.OnExit();
            Ui.Run(delegate
            {
                // A 30-minute booking 20 days ahead on テスト総合, far enough off that nothing starts
                // recording it during the test.
                Sched.Form.OnUpdateSchedule("分散", "spread00001", "テスト総合", DateTime.Now.AddDays(20), 30, "", "", false);
            });
            DataGridViewCellCollection booking = Sched.Booking("spread00001");
            // Each call sets checkBoxRec to pick spreading, clears the booking's status and calls
            // General.OnExit, so every search begins from the same state.
            Func<bool, bool> search = delegate(bool _spread)
            {
                return Ui.Run(delegate
                {
                    Sched.Control<CheckBox>("checkBoxRec").Checked = _spread;
                    booking["ColumnStatus"].Value = "";
                    General.OnExit();
                    return (bool)Priv.Call(Sched.Form, "SearchFromChannel", booking, "テスト総合", 30);
                });
            };
            // Both drivers get 2 for _tuners, so each can take two counts.
            foreach (int row in new[] { 0, 1 })
            {
                RecordingTests.SetDriver(row, RecordingTests.Driver(row, "ColumnArgument"), 2, 5);
            }

            // Without spreading, SampleA, already at 1 of 2, is chosen again and goes to 2.
            Ui.Run(delegate { Counts.Clear(); Counts["SampleA"] = 1; });
            Assert.True(search(false));
            Assert.Equal(2, Counts["SampleA"]);

            // With spreading and the same starting counts, the idle SampleB is chosen instead.
            Ui.Run(delegate { Counts.Clear(); Counts["SampleA"] = 1; });
            Assert.True(search(true));
            Assert.Equal(1, Counts["SampleB"]);

            // Both drivers are full at 2. ColumnLog is zeroed first, so bit 0x02 can only come
            // from this failed search.
            Ui.Run(delegate { Counts["SampleA"] = 2; Counts["SampleB"] = 2; booking["ColumnLog"].Value = 0; });
            Assert.False(search(true));
            Assert.Equal(0x02, (int)booking["ColumnLog"].Value & 0x02);

            // Removes the booking and puts both drivers back to 1, as the wizard left them.
            General.OnExit();
            Ui.Run(delegate
            {
                Counts.Clear();
                Sched.Form.OnUnloadSchedule("分散", "spread00001");
            });
            foreach (int row in new[] { 0, 1 })
            {
                RecordingTests.SetDriver(row, RecordingTests.Driver(row, "ColumnArgument"), 1, 5);
            }
        }

        [Fact]
        public void SimultaneousStartsAreShifted()
        {
            Sched.Start();
            General.OnExit();
            DateTime at = DateTime.Now.AddDays(30);
            // Each call registers a recorder under the same UID at the same time. The first call
            // occupies that time for the shift checks below.
            Func<RecorderMain> recorder = () => new RecorderMain("shift000001", at, "/bin/true", "/tmp", "", "", "Normal", false, false, "", "", "", "", "", "", "", "");
            recorder();
            Func<int, DateTime, int> shift = delegate(int _step, DateTime _date)
            {
                return Ui.Run(delegate
                {
                    Priv.Set(Sched.Form, "myShiftTime", _step);
                    return (int)Priv.Call(Sched.Form, "RecordingShiftTime", _date);
                });
            };
            // With a step of 10, a start 5 seconds after the existing one gets 10 and one 20
            // seconds after gets 0. A step of -5 at 2 seconds gets -10, and a step of 0 gives 0
            // even at the same time.
            Assert.Equal(10, shift(10, at.AddSeconds(5)));
            Assert.Equal(0, shift(10, at.AddSeconds(20)));
            Assert.Equal(-10, shift(-5, at.AddSeconds(2)));
            Assert.Equal(0, shift(0, at));

            // Neither a refused second recorder of the same UID nor an ended one takes the live one's entry when collected.
            Action abandon = delegate
            {
                // The duplicate UID is refused while the first recorder is registered. After
                // OnExit empties the table, a new recorder is made and disposed.
                Assert.ThrowsAny<Exception>(() => recorder());
                General.OnExit();
                recorder().Dispose();
            };
            abandon();
            RecorderMain live = recorder();
            // Collecting and waiting for finalizers runs the cleanup of the two abandoned
            // recorders now, so any effect they have on the table shows in the next assert.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Same(live, General.GetRecorderTable()["shift000001"]);
            General.OnExit();
            // Runs the form's CheckShiftTimeText after myShiftTime was overwritten above.
            Ui.Run(() => Priv.Call(Sched.Form, "CheckShiftTimeText"));
        }

        [Fact]
        public void LateBookingsFailOrRecordTheRest()
        {
            Sched.Start();
            Ui.Run(delegate
            {
                // Started 40 minutes ago and 30 minutes long, so it ended 10 minutes ago:
                // CheckRecording gives -1 and marks it 録画失敗.
                Sched.Form.OnUpdateSchedule("終わった番組", "late0000001", "テスト総合", DateTime.Now.AddMinutes(-40), 30, "", "", false);
                // Started 10 minutes ago and 30 minutes long, so 30 - 10 = 20 is returned, and bit
                // 0x01 is set in ColumnLog.
                Sched.Form.OnUpdateSchedule("途中の番組", "late0000002", "テスト総合", DateTime.Now.AddMinutes(-10), 30, "", "", false);
            });
            Assert.Equal(-1, Sched.Call("CheckRecording", Sched.Booking("late0000001")));
            Assert.Equal("録画失敗", Sched.Booking("late0000001")["ColumnStatus"].Value);
            Assert.Equal(20, Sched.Call("CheckRecording", Sched.Booking("late0000002")));
            Assert.Equal(0x01, (int)Sched.Booking("late0000002")["ColumnLog"].Value & 0x01);
            Ui.Run(delegate
            {
                // Removes both bookings, so the shared schedule grid does not carry them into
                // later tests.
                Sched.Form.OnUnloadSchedule("", "late0000001");
                Sched.Form.OnUnloadSchedule("", "late0000002");
            });
        }
    }
}

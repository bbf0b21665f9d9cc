/*
 * Drives the main scheduler form's booking, driver and option tabs through their dialogs and
 * buttons. Open invokes a private menu action and returns the dialog it opened. FillItem and
 * FillDriver set dialog controls through their private field names, and Click presses a named
 * button. The tests check validation messages, overlap replacement, and the round trip of
 * bookings, drivers and options through the XML files via ImportSchedule and LoadingConfig. Each
 * test starts with Sched.Configure.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RecTestSched;
using Xunit;

namespace Tests
{
    /// <summary>The schedule, driver and options tabs, used through their dialogs and buttons.</summary>
    public class WindowTests
    {
        /// <summary>
        /// The action and the lookup run in one delegate, so OpenForms already holds the new
        /// dialog. First throws if no form of type T is open, and takes the earliest one if several
        /// are.
        /// </summary>
        static T Open<T>(string _menuAction) where T : Form
        {
            return Ui.Run(delegate
            {
                Priv.Call(Sched.Form, _menuAction);
                return Application.OpenForms.OfType<T>().First();
            });
        }

        /// <summary>
        /// PerformClick runs the button's click handlers as a user's click would.
        /// </summary>
        static void Click(Form _form, string _button)
        {
            Ui.Run(() => ((Button)Priv.Get(_form, _button)).PerformClick());
        }

        /// <summary>Without a start, the dialog keeps the one it opened with.</summary>
        static void FillItem(ScheduleFormItem _item, string _title, string _channel, DateTime? _start, int _minutes)
        {
            // Title, channel and length are always overwritten. A null channel sets SelectedItem
            // to null, which clears the selection, and the missing-channel test relies on this.
            Ui.Run(delegate
            {
                ((TextBox)Priv.Get(_item, "textBoxTitle")).Text = _title;
                ((ComboBox)Priv.Get(_item, "comboBoxCh")).SelectedItem = _channel;
                if (_start != null) { ((DateTimePicker)Priv.Get(_item, "dateTimeSchedule")).Value = _start.Value; }
                ((NumericUpDown)Priv.Get(_item, "numericUpDownLength")).Value = _minutes;
            });
        }

        /// <summary>
        /// Only text is set here; the dialog checks the paths when OK is clicked.
        /// </summary>
        static void FillDriver(ScheduleFormDriver _driver, string _name, string _dll, string _ch2)
        {
            Ui.Run(delegate
            {
                ((TextBox)Priv.Get(_driver, "textBoxDrvName")).Text = _name;
                ((TextBox)Priv.Get(_driver, "textBoxDrvPath")).Text = _dll;
                ((TextBox)Priv.Get(_driver, "textBoxChPath")).Text = _ch2;
            });
        }

        [Fact]
        public void BookingsAreCheckedSavedAndReadBack()
        {
            Sched.Configure();
            // Twelve days ahead at 21:00 keeps the booking clear of the past-start check.
            DateTime start = DateTime.Today.AddDays(12).AddHours(21);
            ScheduleFormItem item = Open<ScheduleFormItem>("NewScheduleItem");
            FillItem(item, "", "テスト放送", start, 30);
            Func<string> box = Ui.Answer("OK");
            // An empty title is refused, and the dialog stays open so the same item can be
            // refilled below.
            Click(item, "buttonOK");
            Assert.Equal("タイトルが入力されていません。", box());
            Assert.False(item.IsDisposed);

            FillItem(item, "予約A", "テスト放送", start, 30);
            Click(item, "buttonOK");
            // Disposal of the dialog shows the booking was accepted.
            Assert.True(item.IsDisposed);

            // An overlapping booking on the same channel replaces the first when the question is answered yes.
            item = Open<ScheduleFormItem>("NewScheduleItem");
            // Booking B runs 21:10–21:40 on the same channel, overlapping A's 21:00–21:30.
            FillItem(item, "予約B", "テスト放送", start.AddMinutes(10), 30);
            box = Ui.Answer("Yes");
            Click(item, "buttonOK");
            Assert.StartsWith("予約時間が重複しています。", box());
            string[] titles = Sched.Rows("dataGridViewSchedule").Select(r => (string)r["ColumnTitle"]).ToArray();
            Assert.Contains("予約B", titles);
            Assert.DoesNotContain("予約A", titles);

            // The schedule file already holds B without an explicit export, so accepting the
            // answer writes the file.
            string file = Path.Combine(Sched.AppPath, "RecTestSchedule.xml");
            Assert.Contains(XElement.Load(file).Descendants("Title"), e => e.Value == "予約B");
            Sched.Call("BackupSchedule");
            // The backup must match the schedule file's text exactly.
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(file + ".bak"));
            // The grid is cleared and then imported from the file, which must restore B with its
            // start of 21:10.
            Sched.Call("ClearSchedule");
            Assert.True((bool)Sched.Call("ImportSchedule"));
            Assert.Contains(Sched.Rows("dataGridViewSchedule"), r => (string)r["ColumnTitle"] == "予約B" && (DateTime)r["ColumnDate"] == start.AddMinutes(10));
        }

        [Fact]
        public void BookingWithoutChannelOrWithPastStartIsRefused()
        {
            Sched.Configure();
            ScheduleFormItem item = Open<ScheduleFormItem>("NewScheduleItem");
            // A null channel leaves the combo box with no selection.
            FillItem(item, "確認番組", null, DateTime.Today.AddDays(13).AddHours(20), 30);
            Func<string> box = Ui.Answer("OK");
            Click(item, "buttonOK");
            Assert.Equal("チャンネルが設定されていません。", box());

            // A start one hour ago fails the time check. Answering Cancel keeps the dialog open
            // and adds no row.
            FillItem(item, "確認番組", "テスト放送", DateTime.Now.AddHours(-1), 30);
            box = Ui.Answer("Cancel");
            Click(item, "buttonOK");
            Assert.StartsWith("開始時間が予約可能時間を過ぎています。", box());
            Assert.False(item.IsDisposed);
            Assert.DoesNotContain(Sched.Rows("dataGridViewSchedule"), r => (string)r["ColumnTitle"] == "確認番組");
            // The dialog was never accepted, so it is disposed here.
            Ui.Run(() => item.Dispose());
        }

        [Fact]
        public void HandBookingsAtTheSameMinuteOverlap()
        {
            Sched.Configure();
            // Both dialogs start at the same next-but-five minute.
            while (DateTime.Now.Second >= 58) { System.Threading.Thread.Sleep(200); }
            Func<ScheduleFormItem> item = delegate
            {
                ScheduleFormItem i = Open<ScheduleFormItem>("NewScheduleItem");
                // With a null start, each dialog keeps the start it opened with, so both bookings
                // share one minute; each is one minute long.
                FillItem(i, "同じ分", "テスト総合", null, 1);
                return i;
            };
            Click(item(), "buttonOK");
            // Answering yes replaces the first booking, so exactly one row with the title must
            // remain.
            Func<string> box = Ui.Answer("Yes");
            Click(item(), "buttonOK");
            Assert.StartsWith("予約時間が重複しています。", box());
            var rows = Sched.Rows("dataGridViewSchedule").Where(r => (string)r["ColumnTitle"] == "同じ分").ToList();
            Assert.Single(rows);
            // The remaining booking is removed by its UID.
            Ui.Run(() => Sched.Form.OnUnloadSchedule("", (string)rows[0]["ColumnUID"]));
        }

        [Fact]
        public void DriverIsAddedWithTabSeparatedChannelsAndDeleted()
        {
            Sched.Configure();
            string folder = Repo.Output("stubs/recorder");
            ScheduleFormDriver driver = Open<ScheduleFormDriver>("NewScheduleDriver");
            // The channel file as its picker stores one from the recorder's folder: without the folder,
            // while the host runs in another folder.
            string cwd = Environment.CurrentDirectory;
            // The current directory becomes a fresh, unrelated folder, so the bare channel file
            // name can only be found beside the driver DLL.
            Environment.CurrentDirectory = Repo.NewFolder();
            FillDriver(driver, "SampleC", Path.Combine(folder, "BonDriver_SampleA.dll"), "BonDriver_SampleA.ChSet.txt");
            // notFound is asserted null only after the reload, so neither adding nor reloading the
            // driver may raise a box.
            Func<string> notFound = Ui.Answer("OK");
            Click(driver, "buttonOK");

            var added = Sched.Rows("dataGridViewDriver").Last();
            Assert.Equal("SampleC", added["ColumnName"]);
            // A new driver's argument must equal the form's default argument text.
            Assert.Equal(Ui.Run(() => (string)Priv.Call(Sched.Form, "DefaultArgvText")), added["ColumnArgument"]);
            var channels = Sched.Rows("dataGridViewChannel").Where(r => (string)r["ColumnIndex"] == "SampleC").ToList();
            // Each channel is compared as name, remote-control ID, channel ID and TSID joined with
            // spaces.
            Assert.Equal(new[] { "テスト総合 1 13 32736", "テスト放送 3 15 32738" },
                channels.Select(r => r["ColumnChName"] + " " + r["ColumnRemoconID"] + " " + r["ColumnChannelID"] + " " + r["ColumnTSID"]));

            // Saved, and kept with its channels at the next start.
            Sched.Call("ExportConfig");
            Sched.Call("ExportSchedule");
            Assert.True((bool)Sched.Call("LoadingConfig"));
            // After save and reload, the stored channel file name stays bare rather than becoming
            // a full path.
            Assert.Equal("BonDriver_SampleA.ChSet.txt", Sched.Rows("dataGridViewDriver").Last()["ColumnChannel"]);
            Assert.Equal(2, Sched.Rows("dataGridViewChannel").Count(r => (string)r["ColumnIndex"] == "SampleC"));
            Assert.Null(notFound());
            Environment.CurrentDirectory = cwd;

            Func<string> box = Ui.Answer("OK");
            // The last row is the added driver. Deleting it raises a confirmation, and its channel
            // rows go with it.
            Assert.True((bool)Sched.Call("DelDriverUpdate", Sched.Rows("dataGridViewDriver").Count - 1));
            Assert.StartsWith("下記ドライバを削除します。", box());
            Assert.DoesNotContain(Sched.Rows("dataGridViewDriver"), r => (string)r["ColumnName"] == "SampleC");
            Assert.DoesNotContain(Sched.Rows("dataGridViewChannel"), r => (string)r["ColumnIndex"] == "SampleC");
        }

        [Fact]
        public void DriverDialogChecksItsFieldsAndKeepsTheArgumentsOnEdit()
        {
            Sched.Configure();
            string folder = Repo.Output("stubs/recorder");
            string dll = Path.Combine(folder, "BonDriver_SampleA.dll"), ch2 = Path.Combine(folder, "BonDriver_SampleA.ch2");
            ScheduleFormDriver driver = Open<ScheduleFormDriver>("NewScheduleDriver");
            Func<string, string, string, string> ok = delegate(string _name, string _dll, string _ch2)
            {
                FillDriver(driver, _name, _dll, _ch2);
                Func<string> box = Ui.Answer("OK");
                Click(driver, "buttonOK");
                return box();
            };
            // Each call gets exactly one field wrong, so each message pins one check. SampleA is
            // already registered, so reusing that name is refused.
            Assert.Equal("登録名を記入して下さい！", ok("", dll, ch2));
            Assert.Equal("ドライバが見つかりません！", ok("SampleC", Path.Combine(folder, "none.dll"), ch2));
            Assert.Equal("チャンネルファイルが見つかりません！", ok("SampleC", dll, Path.Combine(folder, "none.ch2")));
            Assert.StartsWith("同じ名前を設定する事はできません！", ok("SampleA", dll, ch2));
            // The dialog was never accepted, so it is disposed here.
            Ui.Run(() => driver.Dispose());

            // A channel file that has gone is reported when the channel tab is filled.
            Func<string> missing = Ui.Answer("OK");
            // The index is -1 and the channel file does not exist, so filling the channel tab
            // reports the missing file.
            Ui.Run(() => Sched.Form.OnUpdateDriver(-1, "SampleM", dll, Path.Combine(folder, "gone.ch2"), "/rec", 1, 5));
            Assert.StartsWith("チャンネルファイルが見つかりません！", missing());
            Func<string> question = Ui.Answer("OK");
            // The driver that was just added is deleted again, and its confirmation box is
            // answered before moving on.
            Sched.Call("DelDriverUpdate", Sched.Rows("dataGridViewDriver").Count - 1);
            question();

            // Editing keeps the save folder's path whole, through the option dialog too.
            string argv = RecordingTests.Driver(0, "ColumnArgument");
            Ui.Run(delegate
            {
                // Row 0 is selected first so that EditScheduleDriver acts on it.
                Sched.Control<DataGridView>("dataGridViewDriver").Rows[0].Selected = true;
                Priv.Call(Sched.Form, "EditScheduleDriver");
            });
            driver = Application.OpenForms.OfType<ScheduleFormDriver>().First();
            Assert.Equal(Sched.RecFolder, Ui.Run(() => ((TextBox)Priv.Get(driver, "textBoxSavePath")).Text));
            // The option dialog is opened via Post and then found by polling OpenForms for up to
            // 10 seconds.
            Ui.Post(delegate
            {
                DataGridView options = (DataGridView)Priv.Get(driver, "dataGridViewOptArgv");
                options.ClearSelection();
                // The last options row is expected to hold the /recfile argument, with the save
                // folder quoted in full.
                options.Rows[options.Rows.Count - 1].Selected = true;
                Priv.Call(driver, "toolStripMenuItemDrvUpdate_Click", null, EventArgs.Empty);
            });
            ScheduleFormDriverOption option = null;
            Assert.True(Ui.WaitFor(() => (option = Application.OpenForms.OfType<ScheduleFormDriverOption>().FirstOrDefault()) != null, 10));
            Assert.StartsWith("/recfile \"" + Sched.RecFolder, Ui.Run(() => ((TextBox)Priv.Get(option, "textBoxArgv")).Text));
            Click(option, "buttonOK");
            Click(driver, "buttonOK");
            Assert.True(driver.IsDisposed);
            // Accepting both dialogs unchanged must leave the driver's argument exactly as before.
            Assert.Equal(argv, RecordingTests.Driver(0, "ColumnArgument"));
        }

        [Fact]
        public void OptionsAreSavedAndReadAtTheNextStart()
        {
            Sched.Configure();
            Ui.Run(delegate
            {
                Sched.Control<CheckBox>("checkBoxTimeAdd").Checked = true;
                // The values differ from the defaults. DefaultOption puts myAddStart back to -10,
                // so reading -20 after LoadingConfig proves it came from the file.
                Sched.Control<NumericUpDown>("numericUpDownAddStart").Value = -20;
                Sched.Control<NumericUpDown>("numericUpDownAddEnd").Value = 30;
                Sched.Control<CheckBox>("checkBoxShiftTime").Checked = true;
                Sched.Control<NumericUpDown>("numericUpDownRecInterval").Value = -3;
                Sched.Control<CheckBox>("checkBoxLog").Checked = true;
                // The asserts below show the mapping: priority index 0 reads back as "Idle", and
                // start-exec index 2 reads back as "High".
                Sched.Control<ComboBox>("comboBoxPriority").SelectedIndex = 0;
                Sched.Control<TextBox>("textBoxStartExePath").Text = "/bin/echo";
                Sched.Control<TextBox>("textBoxStartExeArgv").Text = "{title}";
                Sched.Control<ComboBox>("comboBoxStartExec").SelectedIndex = 2;
                Sched.Control<TabControl>("tabControlMain").SelectedTab = Sched.Control<TabPage>("tabPageOptions");
            });
            Sched.Call("buttonSave_Click", null, EventArgs.Empty);
            Sched.Call("ExportSchedule");
            Ui.Run(() => Priv.Call(Sched.Form, "DefaultOption"));
            Assert.Equal(-10, Ui.Run(() => Priv.Get(Sched.Form, "myAddStart")));

            Assert.True((bool)Sched.Call("LoadingConfig"));
            Ui.Run(delegate
            {
                Assert.Equal(-20, Priv.Get(Sched.Form, "myAddStart"));
                Assert.Equal(30, Priv.Get(Sched.Form, "myAddLength"));
                Assert.Equal(-3, Priv.Get(Sched.Form, "myShiftTime"));
                Assert.True(Sched.Form.CheckLogLevel());
                Assert.Equal("Idle", Priv.Get(Sched.Form, "myPriority"));
                Assert.Equal("/bin/echo", Priv.Get(Sched.Form, "myStartPath"));
                Assert.Equal("{title}", Priv.Get(Sched.Form, "myStartArgv"));
                Assert.Equal("High", Priv.Get(Sched.Form, "myStartPrio"));
                Assert.Equal(Sched.MoveFolder, Priv.Get(Sched.Form, "myMovePath"));
                // The start program and log option are cleared again after the checks.
                Sched.Control<TextBox>("textBoxStartExePath").Text = "";
                Sched.Control<CheckBox>("checkBoxLog").Checked = false;
            });

            // A recorder that has gone fails the load, and the drivers after it are still read.
            string config = Path.Combine(Sched.AppPath, "RecTestConfig.xml"), good = File.ReadAllText(config);
            int drivers = Sched.Rows("dataGridViewDriver").Count;
            // A copy of the config points the first RecPath entry at an executable that does not
            // exist.
            XDocument gone = XDocument.Parse(good);
            gone.Root.Element("RecPath").Element("Entry").Value = "/nonexistent/recorder.exe";
            gone.Save(config);
            Func<string> missing = Ui.Answer("OK");
            // Loading is posted, and two boxes are answered in order: the missing executable, then
            // the load failure. An unchanged driver count shows the drivers were still read.
            Ui.Post(() => Priv.Call(Sched.Form, "LoadingConfig"));
            Assert.Equal("実行ファイルが見つかりません！", missing());
            Assert.StartsWith("定義ファイルの読み込みに失敗しました。", Ui.Answer("OK")());
            Assert.Equal(drivers, Sched.Rows("dataGridViewDriver").Count);
            // The good config is written back and reloaded, and the reload must succeed.
            File.WriteAllText(config, good);
            Assert.True((bool)Sched.Call("LoadingConfig"));
        }
    }
}

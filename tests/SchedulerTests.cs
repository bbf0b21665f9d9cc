/*
 * Tests the scheduler plug-in's first start, its setup wizard, and the calls a host makes. They
 * check the settings the wizard wrote, each message the wizard shows before it moves on, and
 * reserving, checking and cancelling a booking. They also check the profile page and exit.
 * Everything runs against the shared plug-in in Sched, with buttons clicked and private controls
 * read through Ui and Priv on the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RecTestSched;
using Xunit;

namespace Tests
{
    public class StartAndSetupTests
    {
        [Fact]
        public void StartWithoutSettingsOpensTheWizard()
        {
            // Passes only if Sched.Start was the plug-in's first start in this process.
            Sched.Start();
            Assert.True(Sched.WizardOpenedAtStart);
        }

        [Fact]
        public void WizardFindsDriversAndWritesTheSettings()
        {
            Sched.Configure();
            // Any leading U+FEFF is trimmed, so XElement.Parse sees the root element first.
            XElement config = XElement.Parse(Sched.ConfigAfterWizard.TrimStart('\uFEFF'));
            var drivers = config.Element("DriverList").Elements("Entry").ToList();
            // The drivers come from the recorder program's output folder, in this order.
            Assert.Equal(new[] { "SampleA", "SampleB" }, drivers.Select(d => (string)d.Element("Name")));
            Assert.EndsWith("BonDriver_SampleB.ch2", (string)drivers[1].Element("Channel"));
            // The first driver's argument line saves into RecFolder under the title, did and uid
            // placeholders.
            Assert.EndsWith("/recfile \"" + Sched.RecFolder + "\\{title}_{did}_{uid}.ts\"", (string)drivers[0].Element("Argument"));
            Assert.Equal(Sched.MoveFolder, (string)config.Element("RecMove").Element("Entry"));
            // Disabled channels are left out of the channel tab.
            Assert.Equal(5, Sched.ChannelsAfterWizard.Count);
            Assert.DoesNotContain(Sched.ChannelsAfterWizard, r => (string)r["ColumnChName"] == "休止局");
        }

        [Fact]
        public void WizardStopsAtEachMissingStep()
        {
            Sched.Configure();
            // A second wizard is opened by hand, so the one Start opened is left alone.
            SetupWizard wizard = Ui.Run(delegate { SetupWizard w = new SetupWizard(); w.Show(); return w; });
            Action press = () => Ui.Run(() => ((Button)Priv.Get(wizard, "buttonNext")).PerformClick());
            // Arms Answer before clicking, because Ui.Run does not return while the message box is
            // open, and returns the box's text.
            Func<string> next = delegate
            {
                Func<string> box = Ui.Answer("OK");
                press();
                return box();
            };
            Action<string, bool> tick = (_box, _on) => Ui.Run(() => ((CheckBox)Priv.Get(wizard, _box)).Checked = _on);
            Action<string, string> type = (_box, _text) => Ui.Run(() => ((TextBox)Priv.Get(wizard, _box)).Text = _text);
            try
            {
                Assert.StartsWith("TvTestのチャンネルスキャンが設定されていません", next());
                tick("checkBoxStep1TvTest", true);
                Assert.StartsWith("録画フォルダが設定されていません", next());
                tick("checkBoxStep1Folder", true);
                tick("checkBoxStep1NameID", true);
                // With all three boxes ticked, this click passes step one without a message.
                press();
                Assert.Equal("キャプチャソフトウェアが設定されていません", next());
                // A recorder path in an empty new folder gives the wizard no drivers to find.
                type("textBoxRecPath", Path.Combine(Repo.NewFolder(), "recorder.exe"));
                Assert.Equal("保存先フォルダが設定されていません", next());
                type("textBoxSavePath", Sched.RecFolder);
                Assert.StartsWith("ドライバが自動検出できませんでした", next());

                // The built recorder path lets the next click reach the driver page.
                type("textBoxRecPath", Path.Combine(Repo.Output("stubs/recorder"), "recorder.exe"));
                press();
                Ui.Run(delegate
                {
                    foreach (CheckBox driver in (List<CheckBox>)Priv.Get(wizard, "myDrvCheck")) { driver.Checked = false; }
                });
                Assert.Equal("ドライバが１つも選択されていません", next());
                Ui.Run(() => ((List<CheckBox>)Priv.Get(wizard, "myDrvCheck"))[0].Checked = true);
                // These two clicks pass the following pages; the last page still needs its
                // confirmation box.
                press();
                press();
                Assert.StartsWith("注意事項を一読の上", next());
            }
            finally
            {
                // The hand-opened wizard is closed even after a failure.
                Ui.Run(() => wizard.Dispose());
            }
        }
    }

    public class HostCallTests
    {
        [Fact]
        public void ReserveAskCancelProfileAndExit()
        {
            Sched.Configure();
            var plugin = Sched.Plugin;
            DateTime start = DateTime.Today.AddDays(9).AddHours(1);
            Ui.Run(delegate
            {
                plugin.MakeReservation("ホスト予約", "hostuid0001", "テスト総合", start, 30, "説明");
                // A zero-length reservation is not kept, as the ExistReservation check shows.
                plugin.MakeReservation("長さゼロ", "hostuid0002", "テスト総合", start.AddHours(1), 0, "");
            });
            Assert.True(Ui.Run(() => plugin.ExistReservation("ホスト予約", "hostuid0001")));
            Assert.False(Ui.Run(() => plugin.ExistReservation("長さゼロ", "hostuid0002")));
            // The schedule file on disk already holds the new UID right after MakeReservation.
            XElement saved = XElement.Load(Path.Combine(Sched.AppPath, "RecTestSchedule.xml"));
            Assert.Contains(saved.Descendants("UID"), e => e.Value == "hostuid0001");

            Ui.Run(() => plugin.CancelReservation("ホスト予約", "hostuid0001"));
            Assert.False(Ui.Run(() => plugin.ExistReservation("ホスト予約", "hostuid0001")));

            var profile = plugin.NewProfile();
            Assert.IsType<global::RecTestSched.RecTestSched.RecTestSchedProfile>(profile);
            ((global::RecTestSched.RecTestSched.RecTestSchedProfile)profile).Arguments = "/rec";
            var copy = plugin.NewProfile();
            Ui.Run(delegate
            {
                // Load fills the page from one profile and Save writes to another, so equal
                // Arguments shows that the value went through the page.
                var page = plugin.CreateProfilePage();
                page.Load(profile);
                page.Save(copy);
                page.Dispose();
            });
            Assert.Equal("/rec", ((global::RecTestSched.RecTestSched.RecTestSchedProfile)copy).Arguments);

            // Exit with a recording still pending: settings and schedule are written, recorders released.
            new RecorderMain("pending0001", DateTime.Now.AddDays(1), "/bin/true", "/tmp", "", "", "Normal",
                false, false, "", "", "", "", "", "", "", "");
            // The settings file is deleted, so finding it again after Exit proves that Exit wrote
            // it.
            File.Delete(Path.Combine(Sched.AppPath, "RecTestConfig.xml"));
            // The booking dialog, still open, is closed with the rest.
            ScheduleFormItem item = Ui.Run(delegate { Priv.Call(Sched.Form, "NewScheduleItem"); return Application.OpenForms.OfType<ScheduleFormItem>().First(); });
            Ui.Run(() => plugin.Exit());
            Assert.True(item.IsDisposed);
            Assert.Empty(General.GetRecorderTable());
            Assert.True(File.Exists(Path.Combine(Sched.AppPath, "RecTestConfig.xml")));
        }

        [Fact]
        public void ProfileArgumentDialogHandsTheLineBack()
        {
            Sched.Start();
            RecTestSchedProfilePage page = Ui.Run(delegate
            {
                var p = new RecTestSchedProfilePage();
                p.Load(new global::RecTestSched.RecTestSched.RecTestSchedProfile { Arguments = "/rec" });
                p.Show();
                return p;
            });
            // Post rather than Run, because the click does not return while the dialog is open;
            // WaitFor then finds the dialog.
            Ui.Post(() => ((Button)Priv.Get(page, "buttonAddArgv")).PerformClick());
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<ScheduleFormDriverOption>().Any(), 10));
            Ui.Run(delegate
            {
                var dialog = Application.OpenForms.OfType<ScheduleFormDriverOption>().First();
                TextBox line = (TextBox)Priv.Get(dialog, "textBoxArgv");
                Assert.Equal("/rec", line.Text);
                line.Text = "/rec /recduration {second}";
                ((Button)Priv.Get(dialog, "buttonOK")).PerformClick();
            });
            // OK on the dialog copies the edited line back into the page's textBoxAddArgv.
            Assert.True(Ui.WaitFor(() => ((TextBox)Priv.Get(page, "textBoxAddArgv")).Text == "/rec /recduration {second}", 5));
            Ui.Run(() => page.Dispose());
        }
    }
}

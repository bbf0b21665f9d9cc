using System;
using System.Collections;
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
            Sched.Start();
            Assert.True(Sched.WizardOpenedAtStart);
        }

        [Fact]
        public void WizardFindsDriversAndWritesTheSettings()
        {
            Sched.Configure();
            XElement config = XElement.Parse(Sched.ConfigAfterWizard.TrimStart('\uFEFF'));
            var drivers = config.Element("DriverList").Elements("Entry").ToList();
            Assert.Equal(new[] { "SampleA", "SampleB" }, drivers.Select(d => (string)d.Element("Name")));
            Assert.EndsWith("BonDriver_SampleB.ch2", (string)drivers[1].Element("Channel"));
            Assert.EndsWith("/recfile \"" + Sched.RecFolder + "\\{title}_{did}_{uid}.ts\"", (string)drivers[0].Element("Argument"));
            Assert.Equal(Sched.MoveFolder, (string)config.Element("RecMove").Element("Entry"));
            // Disabled channels are left out of the channel tab.
            Assert.Equal(5, Sched.ChannelsAfterWizard.Count);
            Assert.DoesNotContain(Sched.ChannelsAfterWizard, r => (string)r["ColumnChName"] == "休止局");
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
                plugin.MakeReservation("長さゼロ", "hostuid0002", "テスト総合", start.AddHours(1), 0, "");
            });
            Assert.True(Ui.Run(() => plugin.ExistReservation("ホスト予約", "hostuid0001")));
            Assert.False(Ui.Run(() => plugin.ExistReservation("長さゼロ", "hostuid0002")));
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
                var page = plugin.CreateProfilePage();
                page.Load(profile);
                page.Save(copy);
                page.Dispose();
            });
            Assert.Equal("/rec", ((global::RecTestSched.RecTestSched.RecTestSchedProfile)copy).Arguments);

            // Exit with a recording still pending: settings and schedule are written, recorders released.
            new RecorderMain("pending0001", DateTime.Now.AddDays(1), "/bin/true", "/tmp", "", "", "Normal",
                false, false, "", "", "", "", "", "", "", "");
            File.Delete(Path.Combine(Sched.AppPath, "RecTestConfig.xml"));
            Ui.Run(() => plugin.Exit());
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
            Assert.True(Ui.WaitFor(() => ((TextBox)Priv.Get(page, "textBoxAddArgv")).Text == "/rec /recduration {second}", 5));
            Ui.Run(() => page.Dispose());
        }
    }
}

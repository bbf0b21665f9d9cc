/*
 * Tests for the iEPG booking side. Write saves text as a Shift_JIS file with CRLF line ends under
 * a fresh random name, and Booking builds the text of one booking, so that iEPGFile is fed from
 * real files. The tests check the fields read from a booking, that a missing field or file throws,
 * that the station map survives an export and import through Config and that General.Move lets the
 * more recently used map win, and that iEPGForm warns when station or channel is empty.
 * Config.GetInstance, Config.myAppPath and Channel are shared static state, so the tests clear
 * Channel with DelInstance before each read-back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RecTestSchediEPG;
using Xunit;

namespace Tests
{
    public class BookingFileTests
    {
        internal static string Write(string _folder, string _text)
        {
            string path = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".tvpi");
            // Every \n becomes \r\n before encoding, so "year: 2026\n" is stored as "year:
            // 2026\r\n" in Shift_JIS bytes.
            File.WriteAllBytes(path, Encoding.GetEncoding("Shift_JIS").GetBytes(_text.Replace("\n", "\r\n")));
            return path;
        }

        internal static string Booking(string _station, DateTime _start, int _minutes, string _title)
        {
            DateTime end = _start.AddMinutes(_minutes);
            // Only HH:mm of the end is written, so 60 minutes from 23:30 gives "end: 00:30" under
            // the start's date. The blank line at the end closes the block.
            return "version: 1\nstation: DFS00400\nstation-name: " + _station + "\nyear: " + _start.ToString("yyyy") +
                "\nmonth: " + _start.ToString("MM") + "\ndate: " + _start.ToString("dd") + "\nstart: " + _start.ToString("HH:mm") +
                "\nend: " + end.ToString("HH:mm") + "\nprogram-title: " + _title + "\n\n";
        }

        [Fact]
        public void FieldsAreRead()
        {
            // The program-title after the blank line must not replace the first one, and the colon
            // inside "題名: 副題" stays part of the title. 21:30 to 22:15 gives 45 minutes.
            iEPGFile file = new iEPGFile(Write(Path.GetTempPath(),
                "station-name: 局Ａ\nstation: DFS00400\nyear: 2026\nmonth: 05\ndate: 07\nstart: 21:30\nend: 22:15\nprogram-title: 題名: 副題\n\nprogram-title: 無視\n"));
            Assert.Equal("局Ａ", file.myStation);
            Assert.Equal("題名: 副題", file.myTitle);
            Assert.Equal(new DateTime(2026, 5, 7, 21, 30, 0), file.myDate);
            Assert.Equal(45, file.myLength);
            // Building an iEPGFile makes it the instance that GetInstance returns.
            Assert.Same(file, iEPGFile.GetInstance());
        }

        [Fact]
        public void EndBeforeStartCrossesMidnight()
        {
            // The end 00:30 is earlier than the start 23:30, so a length of 60 comes out only if a
            // day is added to the end; the start stays on 31 December.
            iEPGFile file = new iEPGFile(Write(Path.GetTempPath(), Booking("局", new DateTime(2026, 12, 31, 23, 30, 0), 60, "深夜")));
            Assert.Equal(new DateTime(2026, 12, 31, 23, 30, 0), file.myDate);
            Assert.Equal(60, file.myLength);
        }

        [Fact]
        public void MissingFieldOrFileThrows()
        {
            // This text lacks the station and program-title lines.
            Assert.ThrowsAny<Exception>(() => new iEPGFile(Write(Path.GetTempPath(),
                "station-name: 局\nyear: 2026\nmonth: 05\ndate: 07\nstart: 21:30\nend: 22:00\n\n")));
            // A path in a new, empty folder names a file that does not exist.
            Assert.ThrowsAny<Exception>(() => new iEPGFile(Path.Combine(Repo.NewFolder(), "none.tvpi")));
        }

        [Fact]
        public void StationMapIsSavedAndReadBack()
        {
            Config.GetInstance();
            Config.myAppPath = Repo.NewFolder();
            Channel.DelInstance();
            Channel.Update("局Ａ", "{SampleA} テスト総合", -10, 10);
            Channel.Update("局Ｂ", "テスト教育", 0, 0);
            // A second Update for 局Ａ replaces its entry: the read-back list holds one 局Ａ line with
            // the last values, 5 and 20.
            Channel.Update("局Ａ", "テスト放送", 5, 20);
            Config.GetInstance().Export();
            // Clearing Channel before Import means the assertion sees only what was read back from
            // the file.
            Channel.DelInstance();

            Assert.True(Config.GetInstance().Import());
            Assert.Equal(new[] { "局Ａ テスト放送 5 20", "局Ｂ テスト教育 0 0" },
                Channel.List().Select(c => c.myiEPGStation + " " + c.myRecStation + " " + c.myAddStart + " " + c.myAddLength));

            // A map beside the program that was used more recently replaces the one in the settings folder.
            string beside = Repo.NewFolder(), saved = Path.Combine(Config.myAppPath, "iEPGSchedConfig.xml");
            File.Move(saved, Path.Combine(beside, "iEPGSchedConfig.xml"));
            File.WriteAllText(saved, "<Config><Channel><Entry><iEPG>古い局</iEPG><Station>テスト教育</Station></Entry></Channel></Config>");
            // The old map's last-access time is set a day back, so the exported map beside the
            // program is the more recently used copy, and Move must let it replace the old one.
            File.SetLastAccessTime(saved, DateTime.Now.AddDays(-1));
            Assert.True(General.Move(beside, Config.myAppPath, "iEPGSchedConfig.xml"));
            // Move returns true and leaves no file behind in the folder it moved from.
            Assert.False(File.Exists(Path.Combine(beside, "iEPGSchedConfig.xml")));
            Channel.DelInstance();
            Assert.True(Config.GetInstance().Import());
            // Only 局Ａ and 局Ｂ appear, not 古い局, which shows the old map was replaced.
            Assert.Equal(new[] { "局Ａ", "局Ｂ" }, Channel.List().Select(c => c.myiEPGStation));
        }

        [Fact]
        public void EmptyStationOrChannelIsWarned()
        {
            Config.GetInstance();
            iEPGForm form = Ui.Run(() => new iEPGForm());
            // Ui.Answer is set up before each check so that the message box gets OK and its text
            // can be read back through box().
            Func<string> box = Ui.Answer("OK");
            Assert.False(Ui.Run(() => form.CheckiEPGInfo()));
            Assert.Equal("放送局が指定されていません！", box());

            // Choosing a station through the private comboBoxStation gets the check past the first
            // warning, so it stops at the missing recording channel.
            Ui.Run(delegate
            {
                ComboBox station = (ComboBox)Priv.Get(form, "comboBoxStation");
                station.Items.Add("局");
                station.SelectedIndex = 0;
            });
            box = Ui.Answer("OK");
            Assert.False(Ui.Run(() => form.CheckiEPGInfo()));
            Assert.Equal("録画する放送局が指定されていません！", box());
            Ui.Run(() => form.Dispose());
        }
    }
}

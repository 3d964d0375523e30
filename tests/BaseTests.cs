/*
 * xUnit tests of shared helpers: CSV splitting with quotes kept or removed, the daily log file
 * written under the folder given to Init, and reading database settings from the XML settings
 * file, including the message shown when that file is missing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PrjStaff.Ini;
using RenvaRel.CSV;
using RenvaRel.Log;
using Xunit;

namespace Tests
{
    public class BaseTests
    {
        [Fact]
        public void CsvKeepsQuotedCommaAsOneField()
        {
            var csv = new ClsCSV();
            // Both calls keep the quoted comma inside one field. GetCsv keeps the quotes and
            // GetCsvNonQuaut removes them.
            Assert.Equal(new[] { "a", "\"b,c\"", "d" }, csv.GetCsv("a,\"b,c\",d"));
            Assert.Equal(new[] { "a", "b,c", "d" }, csv.GetCsvNonQuaut("a,\"b,c\",d"));
        }

        [Fact]
        public void LogOutAppendsStampedLineUnderInitFolder()
        {
            // A new unique folder, so log lines from earlier runs cannot add to the count.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var log = new ClsLog();
            log.Init(dir);
            log.LogOut("一行目");
            log.LogOut("二行目");
            // The log file is named by day of month under a Log subfolder. On the 7th it is
            // Log07.Log.
            string file = Path.Combine(dir, "Log", "Log" + DateTime.Today.Day.ToString("00") + ".Log");
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            // Each line is an eight-digit bracketed date, then the time, then the message.
            Assert.Matches(@"^\[\d{8}\]\d\d:\d\d:\d\d 二行目$", lines[1]);
        }

        [Fact]
        public void IniLoadReadsSettingsAndJoinsDataSource()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<?xml version=\"1.0\"?><ClsIniSettings><xmlDBName>DbStaff.db</xmlDBName><xmlDBPath>..\\DB</xmlDBPath>"
                + "<xmlKihonDBName>Kihon.db</xmlKihonDBName><xmlKihonDBPath>..\\DB</xmlKihonDBPath></ClsIniSettings>");
            ClsIniSettings settings = new ClsIni(file).IniLoad();
            Assert.True(settings.flg);
            // The folder and file name are joined with a backslash.
            Assert.Equal(@"..\DB\DbStaff.db", settings.GetDataSource());
            Assert.Equal(@"..\DB\Kihon.db", settings.GetKihonDataSource());
        }

        [Fact]
        public void MissingIniGivesMessageAndFlagStaysFalse()
        {
            string seen = null;
            // The "none" folder does not exist, so loading fails. The handler closes each box, and
            // the text handler keeps its message.
            ClsIniSettings settings = Ui.Answer(() => new ClsIni(Path.Combine(Path.GetTempPath(), "none", "Sp.config")).IniLoad(),
                box => box.Close(), text => seen = text);
            Assert.False(settings.flg);
            Assert.Contains("エラー", seen);
        }
    }
}

/*
 * End-to-end tests of FormMain's 実行 over a temporary folder. The constructor builds two SQLite
 * databases from schema scripts, writes Sp.config beside the test binary pointing at them, and
 * writes a Shift_JIS CSV for each data set. Run shows the form, sets its private folder field and
 * label by reflection, invokes CmdExe_Click and answers each message box, recording the text in
 * seen. Each test then checks table row counts, count labels, messages, backup files and the log
 * passed to a notepad.exe script placed first on PATH.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BunsyoEldeniaToDotNetConvert;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    // 001 文書データコンバート: 実行 on a folder of small 桐 CSVs (Shift_JIS), as FormMain runs it.
    public class ConverterTests
    {
        /// <summary>
        /// Flags for reaching FormMain's private fields and method, and the message box's private
        /// fields.
        /// </summary>
        const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder and
        /// databases.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "conv" + Guid.NewGuid().ToString("N"))).FullName;
        readonly List<string> seen = new List<string>();

        public ConverterTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "DB"));
            Directory.CreateDirectory(Path.Combine(dir, "csv"));
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Schema("02bunsho");
            Schema("Kihon");
            // Sp.config lives in the shared startup folder. Each test overwrites it to point at
            // its own DB folder.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Sp.config"), "<?xml version=\"1.0\"?><ClsIniSettings>"
                + "<xmlDBName>02bunsho.db</xmlDBName><xmlDBPath>" + dir + "/DB</xmlDBPath>"
                + "<xmlKihonDBName>Kihon.db</xmlKihonDBName><xmlKihonDBPath>" + dir + "/DB</xmlKihonDBPath></ClsIniSettings>");
            // A header row. Converted counts of 2 for two data rows show the converter skips it.
            string doc = "年度,受信番号,受信年月日,処理年月日,番号,発信年月日,発信者,受信者,件名,大,中,小,保存,原稿,会1,記1,会2,記2,会3,記3,会4,場所,場所1,出会,出会1,配布先,備考,文書備考,配布日,発送,閲覧,一時,伺い";
            // The second title is a quoted field containing a comma, so it must stay one field.
            Csv("BNT05500", doc, Doc("1", "入学式"), Doc("2", "\"卒業式, 式次第\""));
            // A title with a single quote is included, so text with an apostrophe must be written
            // intact.
            Csv("bnt06500", doc, Doc("3", "保存文書"), Doc("4", "教員's 会議"));
            // Five simple sets of two rows each after their header.
            foreach (var m in new[] { "bnt16500", "bnt17500", "bnt13500", "bnt14500", "bnt18500" })
                Csv(m, "番号,名称", "1,一", "2,二");
            Csv("bnt04500", "大CD,大名,中CD,中名,小CD,小名,簿番,簿冊名,保存,保管庫,備考,係", "01,総務,01,庶務,01,文書,1,綴,5年,A,,総務係", "02,教務,01,課程,01,時間割,2,綴,1年,B,,教務係");
            Csv("Spenv", "学校名,略称,校長名,事務長名,学校番号,課程,郵便番号,住所,電話番号,Fax,email,ドライブ", "県立高校,県高,山田,鈴木,123,全日制,100-0001,東京都,03,04,a@b.jp,C");
        }

        static string Doc(string bango, string title)
        {
            // A document row with fixed 2015 dates, numbered and titled as given, placed in header
            // order.
            return "2015,R" + bango + ",20150401,20150402," + bango + ",20150403,教育委員会,校長," + title + ",01,02,03,5年,,,,,,,,,,,,,職員室,,,,郵送,,,";
        }

        void Csv(string name, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(dir, "csv", name + ".csv"), lines, Encoding.GetEncoding("shift_jis"));
        }

        void Schema(string name)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "DB", name + ".db")))
            using (var cmd = new SQLiteCommand(File.ReadAllText(Path.GetFullPath("../../../db/" + name + ".sql")), conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        long Count(string db, string table)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "DB", db + ".db")))
            using (var cmd = new SQLiteCommand("select count(*) from " + table, conn))
            {
                conn.Open();
                return (long)cmd.ExecuteScalar();
            }
        }

        static int Backups()
        {
            string folder = Path.Combine(Application.StartupPath, "Backup");
            // Counts files in Backup beside the binary, so a test can tell whether a backup was
            // made.
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
        }

        // A notepad.exe first on PATH that writes the path of the file it opens into the returned file.
        string Notepad()
        {
            string bin = Directory.CreateDirectory(Path.Combine(dir, "bin")).FullName, opened = Path.Combine(dir, "opened");
            // A /bin/sh script named notepad.exe that writes its first argument into the returned
            // file. It needs a Unix shell, chmod and ":" as the PATH separator.
            File.WriteAllText(Path.Combine(bin, "notepad.exe"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "notepad.exe")).WaitForExit();
            // The change lasts for the rest of the process, so later tests also find this script.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }

        // 実行 as the user presses it: OK / Yes to every box, unless answer gives another; each box's message is kept in seen.
        FormMain Run(Action<FormMain> before = null, Func<string, DialogResult?> answer = null)
        {
            // The form is shown first. The before callback then runs so it can change controls
            // before 実行.
            var form = new FormMain();
            form.Show();
            before?.Invoke(form);
            // Stands in for the user choosing the CSV folder: both the private field and the label
            // shown on screen are set.
            typeof(FormMain).GetField("_pathFolder", Priv).SetValue(form, Path.Combine(dir, "csv"));
            Field<Label>(form, "lblPathFolder").Text = Path.Combine(dir, "csv");
            // Calls the click handler directly through reflection, with a null sender.
            Ui.Answer<object>(() => typeof(FormMain).GetMethod("CmdExe_Click", Priv).Invoke(form, new object[] { null, EventArgs.Empty }), box =>
            {
                // Takes the message from a private msgbox_text field when the box has one, or else
                // from its Text.
                seen.Add((box.GetType().GetField("msgbox_text", Priv)?.GetValue(box) as string) ?? box.Text);
                object buttons = box.GetType().GetField("msgbox_buttons", Priv)?.GetValue(box);
                // A non-null answer wins. Otherwise YesNo boxes get Yes and every other box gets
                // OK.
                box.DialogResult = answer?.Invoke(seen.Last()) ?? (Equals(buttons, MessageBoxButtons.YesNo) ? DialogResult.Yes : DialogResult.OK);
            });
            return form;
        }

        [Fact]
        public void ExeConvertsAllNineSetsWithoutHeadersAndShowsCounts()
        {
            using (var form = Run())
            {
                Assert.Contains("コンバートが正常に終了しました。", seen);
                // Both document sets, 文書 and 保存文書, fill DbunshoD, so 2+2 = 4 rows.
                Assert.Equal(4, Count("02bunsho", "DbunshoD"));
                foreach (var t in new[] { "Mhsn100", "Mjsn100", "Myyt100", "Myyb100", "Haifusaki", "MbnruiA" })
                    Assert.Equal(2, Count("02bunsho", t));
                Assert.Equal(1, Count("Kihon", "kihon"));
                foreach (var l in new[] { "lblBunsyoCount", "lblHozonBunsyoCount", "lblHasshinCount", "lblJyushinCount", "lblYoumuCount", "lblYoumuBasyoCount", "lblHaihusakiCount", "lblBunruiCount" })
                    Assert.Equal("2/2", Field<Label>(form, l).Text);
                Assert.Equal("1/1", Field<Label>(form, "lblKihonCount").Text);
            }
        }

        [Theory]
        [InlineData("bnt16500", "Mhsn100")]
        [InlineData("bnt04500", "MbnruiA")]
        public void EmptyCsvKeepsItsTableAndTheRunGoesOn(string csv, string table)
        {
            // A row already in the table. An empty CSV for that set must leave it in place and let
            // the other sets finish.
            StaffDb.Sql(Path.Combine(dir, "DB", "02bunsho.db"), "insert into " + table + " default values");
            Csv(csv);
            using (Run())
            {
                Assert.Contains("コンバートが正常に終了しました。", seen);
                Assert.Equal(1, Count("02bunsho", table));
                Assert.Equal(1, Count("Kihon", "kihon"));
            }
        }

        [Fact]
        public void SeqReadFailureStopsSavedDocumentsBeforeWriting()
        {
            // 保存文書 alone onto kept documents; another program holds the database while the 削除確認 box is answered No, and lets it go once the SEQ error shows (its read waits about 30 s first).
            string db = Path.Combine(dir, "DB", "02bunsho.db");
            // A kept document already in the table, which must survive the failed run.
            StaffDb.Sql(db, "insert into DbunshoD (nendo, title, seq) values (2014, '既存', 5)");
            // Installs the script so any log opened during the run goes to it.
            Notepad();
            using (var other = new SQLiteConnection("Data Source=" + db))
            using (Run(f => Field<CheckBox>(f, "ckbBunsyo").Checked = false, text =>
            {
                // While the deletion question is open, another connection takes an exclusive lock
                // and the answer is No.
                if (text.StartsWith("文書件名簿データまたは保存文書"))
                {
                    other.Open();
                    using (var cmd = new SQLiteCommand("begin exclusive", other)) cmd.ExecuteNonQuery();
                    return DialogResult.No;
                }
                // Releases the lock once the SEQ error message appears.
                if (text.Contains("SEQ番号確認中")) other.Close();
                return null;
            }))
            {
                Assert.DoesNotContain("コンバートが正常に終了しました。", seen);
                Assert.Contains("\nバックアップから復元しますか？", seen);
                // The existing row is the only one, so nothing was written.
                Assert.Equal(1, Count("02bunsho", "DbunshoD"));
            }
        }

        [Fact]
        public void MissingCsvOfTickedSetStopsBeforeBackupOrWrite()
        {
            // One ticked set has no CSV. The run must stop with just that message, before any
            // backup or write.
            File.Delete(Path.Combine(dir, "csv", "bnt13500.csv"));
            int before = Backups();
            using (Run())
            {
                Assert.Equal(new[] { "用務地のcsvファイルが存在していません。csvファイル名を再度確認してください。" }, seen);
                Assert.Equal(before, Backups());
                Assert.Equal(0, Count("02bunsho", "DbunshoD"));
                Assert.Equal(0, Count("Kihon", "kihon"));
            }
        }

        [Fact]
        public void FailingStepRestoresBackupAndOpensLog()
        {
            // 保存文書's 年度 must be a number: its second row stops the step after 文書件名簿 and one row are written.
            Csv("bnt06500", "年度", Doc("3", "保存文書"), "令和," + Doc("4", "x").Substring(5));
            string opened = Notepad();
            using (Run())
            {
                Assert.Contains(seen, s => s.StartsWith("保存文書コンバートにエラーが発生しました。"));
                Assert.Contains("\nバックアップから復元しますか？", seen);
                Assert.Contains("リストアは終了しました", seen);
                Assert.Equal(0, Count("02bunsho", "DbunshoD"));
                // The script runs as a separate process, so this waits up to 50 × 100 ms = 5 s for
                // it to write the path.
                for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
                string log = File.ReadAllText(opened).Trim();
                // The opened file is the log, and it must name the bad 年度 value.
                Assert.Contains("エラー対象データ年度：令和", File.ReadAllText(log));
            }
        }
    }
}

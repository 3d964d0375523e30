/*
 * Tests the 年次休暇繰越 screen of FormSrchStaff (TableNo 3). The constructor seeds DbStaff.db with a
 * 7:45 leave day and three 決裁者, seeds Kihon.db with a school, opens the form at once, and reads
 * the year shown in the status bar as a Western year. The form opens before any rows exist, so
 * each test inserts KurikosiDayC, KinmuJyokyoC or SyokuinDaichoC rows and then calls Reload, which
 * runs the form's own SubDisp and SortNormal. Handlers run through reflection: Menu collects
 * message-box texts, and Preview captures the labels and data table of the print preview. Results
 * are read from grid rows picked by staff number and year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStaff.Search;
using RenvaRel.Log;
using RenvaRel.YMD;
using Xunit;

namespace Tests
{
    // 年次休暇繰越 (FormSrchStaff TableNo 3) on a fresh DbStaff.db / Kihon.db made from db/*.sql.
    public class KurikosiTests : IDisposable
    {
        private readonly string dir = StaffDb.NewDir();
        /// <summary>
        /// Always set in the constructor, so Dispose needs no null check.
        /// </summary>
        private readonly FormSrchStaff form;
        // the year the form shows (status bar 年度 as 西暦)
        private readonly int y;

        // Opens the form as FormStaffMain does for 年次休暇繰越, with the masters (7時間45分 a day, three 決裁者)
        // and the rows that the test then adds for the shown year, read in with the form's own SubDisp.
        public KurikosiTests()
        {
            Sql("DbStaff.db", StaffDb.Schema("DbStaff")
                + "insert into JikankyuDayKansan values ('1', '7', '45');"
                + "insert into Kessaisya values (1, '校長'), (2, '教頭'), (3, '事務長');");
            Sql("Kihon.db", StaffDb.Schema("Kihon")
                + "insert into kihon (keyno, schoolname, headmastername) values (1, '県立東高校', '校長　太郎');");
            var log = new ClsLog();
            log.Init(dir);
            form = new FormSrchStaff
            {
                TableNo = 3,
                cLog = log,
                appSettings = new ClsIniSettings { xmlDBPath = dir, xmlDBName = "DbStaff.db", xmlKihonDBPath = dir, xmlKihonDBName = "Kihon.db" }
            };
            form.Show();
            // Status bar item 2 shows the 年度 in the Japanese era; ClsYMD turns it into a Western
            // year string. Rows are keyed by y and y - 1, so they follow whatever year the form
            // shows.
            y = int.Parse(new ClsYMD().GetWarekiToSeirekiYear(Field<StatusStrip>("statusStrip1").Items[2].Text));
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private DataTable Sql(string db, string sql) => StaffDb.Table(Path.Combine(dir, db), sql);

        /// <summary>
        /// KinmuYear is fixed at 20 and the hiring date at 2001/04/01; the four day values are
        /// text, and "" stands for no value.
        /// </summary>
        private void Kuri(string no, string name, int year, string preYear, string preUsed, string kurikosi, string honnen)
        {
            Sql("DbStaff.db", "insert into KurikosiDayC (SyokunenKubun, SyokuinNo, SyokuCD, SyokuMei, SaiyouWaYMD, SaiyouYMD, SyokuinName, KoyomiYear,"
                + " KinmuYear, PreYearDay, PreUsedDay, KurikosiDay, HonnenUsedDay)"
                + $" values ('1', '{no}', 3, '教諭', '平成13年04月01日', '2001/04/01', '{name}', '{year}', 20, '{preYear}', '{preUsed}', '{kurikosi}', '{honnen}')");
        }

        private void Kinmu(string no, int year, int month, string day, string hour = "", string min = "")
        {
            // YearWa is left out, so it is NULL in these rows.
            Sql("DbStaff.db", "insert into KinmuJyokyoC (Year, Month, No, SyokuCD, SyokunenKubun, SyokuNo, SyokuMei, SyokuinName, NenkyuDay, NenkyuHour, NenkyuMin)"
                + $" values ({year}, {month}, 1, 3, '1', '{no}', '教諭', '', '{day}', '{hour}', '{min}')");
        }

        private void Staff(string no, string name, string saiyou)
        {
            // saiyou may be "", which GetDataAddsTheYearsRowsFromTheStaffRegisterAndSaveWritesThem
            // uses for a staff member with no hiring date.
            Sql("DbStaff.db", "insert into SyokuinDaichoC (No, SyokuCD, SyokuMei, SyokuinNo, SyokuinName, Syokunenkubun, SainenYMD, Nenrei,"
                + " KyoukaCD, BunsyouCD, KinzokuNensu, GenzaiKonensu, GakkaCD, KateiCD)"
                + $" values (1, 3, '教諭', '{no}', '{name}', '1', '{saiyou}', 40, 0, 0, 0, 0, 0, 0)");
        }

        // The form reads the table again, as after a save.
        private void Reload()
        {
            // SubDisp reads the table again and SortNormal then orders the grid; Row looks rows up
            // by value, so it does not depend on the order.
            Call("SubDisp", "");
            Call("SortNormal");
        }

        private object Call(string name, params object[] args)
        {
            // The overload is chosen from the run-time types of args, so no argument may be null:
            // GetType on null throws.
            return typeof(FormSrchStaff).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
        }

        private T Field<T>(string name) => Ui.Field<T>(form, name);

        private DataGridView Grid => Field<DataGridView>("dataGridViewEx1");

        private DataGridViewRow Row(string no, int year)
        {
            // Single throws unless exactly one row matches both the staff number and the year.
            return Grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["SyokuinNo"].Value.ToString() == no && r.Cells["KoyomiYear"].Value.ToString() == year.ToString());
        }

        private string[] Days(DataGridViewRow row)
        {
            // The order is 前年日数, 前年使用日数, 繰越日数, 本年使用日数; an empty cell reads as "".
            return new[] { "PreYearDay", "PreUsedDay", "KurikosiDay", "HonnenUsedDay" }.Select(c => row.Cells[c].Value.ToString()).ToArray();
        }

        // Calls a menu handler; each message box it opens is closed and its text added to the result.
        private string Menu(string handler)
        {
            string seen = "";
            Ui.Answer(() => Call(handler, form, EventArgs.Empty), box =>
            {
                // Texts are joined with newlines, and the tests check them with Contains.
                seen += Ui.MsgText(box) + "\n";
                box.Close();
            });
            return seen;
        }

        // Prints through a menu with the report layouts beside the program; returns the preview's header and rows.
        private (string head, DataTable rows) Preview(string handler)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "report"));
            foreach (string name in new[] { "年次休暇繰越一覧", "年次休暇繰越整理簿", "年次休暇繰越整理簿_異動用" })
            {
                // Each layout file holds only a title; the asserts on head expect each name to
                // appear among the preview's labels. Existing files are overwritten.
                File.WriteAllText(Path.Combine(Application.StartupPath, "report", name + ".rrpt"), "{ \"title\": \"" + name + "\" }");
            }
            string head = null;
            DataTable rows = null;
            Ui.Answer(() => Call(handler, form, EventArgs.Empty), box =>
            {
                // Only the preview has a DataGridView; message boxes and other forms are just
                // closed.
                DataGridView dgv = box.Controls.OfType<DataGridView>().FirstOrDefault();
                if (dgv != null)
                {
                    head = string.Join("\n", box.Controls.OfType<Label>().Select(l => l.Text));
                    rows = (DataTable)dgv.DataSource;
                }
                box.Close();
            });
            return (head, rows);
        }

        [Fact]
        public void CalcAllSetsLastYearsLeaveOnTheShownYearsRows()
        {
            Kuri("101", "山田　一郎", y, "40", "", "", "");
            Kuri("102", "佐藤　花子", y, "20", "", "", "");
            Kuri("101", "山田　一郎", y - 1, "40", "5", "20", "40");
            Kinmu("101", y - 1, 5, "10", "5", "30");
            // 5 days from May and 1 from June; 5:30 + 3:00 is the 8:30 in the worked sum below.
            Kinmu("101", y - 1, 6, "1", "3");
            Kinmu("102", y - 1, 7, "7");
            // A January row of year y, which is not counted for 102: only the July row's 7 days
            // are.
            Kinmu("102", y, 1, "4");
            Reload();

            Menu("MenuCalcKurikosiA_Click");

            // 101: 11 days and 8:30 at 7:45 a day is 12 days and 0:45, counted as 13; 40 - 13 = 27, carried at most 20
            Assert.Equal(new[] { "40", "13", "20", "40" }, Days(Row("101", y)));
            // 102: 7 days used; 20 - 7 = 13 carried; 本年使用日 is 13 + 20 = 33, as 101's is 20 + 20 =
            // 40.
            Assert.Equal(new[] { "20", "7", "13", "33" }, Days(Row("102", y)));
            // The row for the year before is left as it was.
            Assert.Equal(new[] { "40", "5", "20", "40" }, Days(Row("101", y - 1)));
        }

        [Fact]
        public void CalcSelectedChangesOnlyTheTickedRows()
        {
            Kuri("101", "山田　一郎", y, "40", "", "", "");
            Kuri("102", "佐藤　花子", y, "20", "", "", "");
            Kinmu("101", y - 1, 5, "10");
            Kinmu("102", y - 1, 7, "7");
            Reload();
            // Only 102 is ticked, so MenuCalcKurikosiB_Click changes only that row.
            Row("102", y).Cells["CheckBox"].Value = true;

            Menu("MenuCalcKurikosiB_Click");

            // 101's empty values stay empty, though it has leave in May of the year before.
            Assert.Equal(new[] { "40", "", "", "" }, Days(Row("101", y)));
            Assert.Equal(new[] { "20", "7", "13", "33" }, Days(Row("102", y)));
        }

        [Fact]
        public void GetDataAddsTheYearsRowsFromTheStaffRegisterAndSaveWritesThem()
        {
            Staff("101", "山田　一郎", "2001/04/01");
            Staff("102", "佐藤　花子", "2016/04/02");
            Staff("103", "鈴木　次郎", "");
            // 101 already has a row for y, which is kept as it is rather than rebuilt from the
            // register.
            Kuri("101", "山田　一郎", y, "40", "3", "20", "40");
            // 102 has only last year's row, whose 本年使用日 35 becomes this year's 前年日数.
            Kuri("102", "佐藤　花子", y - 1, "35", "20", "15", "35");
            Reload();

            Assert.Contains("データの取得を終了しました", Menu("MenuGetKurikosi_Click"));

            Assert.Equal(new[] { "40", "3", "20", "40" }, Days(Row("101", y)));
            DataGridViewRow sato = Row("102", y);
            // 102 was hired on 2016/04/02, so KinmuYear is y - 2017; the date is also given in era
            // form, 平成28年.
            Assert.Equal(new[] { "佐藤　花子", "2016/04/02", (y - 2017).ToString() },
                new[] { "SyokuinName", "SaiyouYMD", "KinmuYear" }.Select(c => sato.Cells[c].Value.ToString()));
            Assert.StartsWith("平成28年04月02日", sato.Cells["SaiyouWaYMD"].Value.ToString());
            // 前年日数 is last year's 本年使用日; nothing used yet
            Assert.Equal(new[] { "35", "", "20", "40" }, Days(sato));
            // 103 has no hiring date and no earlier row: 前年日数 and 使用日数 stay empty, 0 days are
            // carried, and 本年使用日 is 20.
            Assert.Equal(new[] { "", "", "0", "20" }, Days(Row("103", y)));

            // 102 and 103 are the two new rows; 101's existing row makes the count for y three.
            Assert.Contains("2件登録しました", Menu("MenuUpdateB_Click"));
            Assert.Equal(3, Sql("DbStaff.db", $"select * from KurikosiDayC where KoyomiYear = '{y}'").Rows.Count);
        }

        [Fact]
        public void TypedDaysAreRecalculatedAndSaved()
        {
            Kuri("101", "山田　一郎", y, "20", "", "", "");
            Reload();

            Grid.CurrentCell = Row("101", y).Cells["PreUsedDay"];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = "3";
            // NotifyCurrentCellDirty commits the typed value, and moving to column A then makes
            // the form recalculate: 20 - 3 = 17 carried, 17 + 20 = 37.
            Grid.NotifyCurrentCellDirty(true);
            Grid.CurrentCell = Row("101", y).Cells["A"];

            Assert.Equal(new[] { "20", "3", "17", "37" }, Days(Row("101", y)));
            Assert.Contains("1件更新しました", Menu("MenuUpdateB_Click"));
            DataRow saved = Sql("DbStaff.db", "select * from KurikosiDayC").Rows[0];
            Assert.Equal(new[] { "3", "17", "37" }, new[] { "PreUsedDay", "KurikosiDay", "HonnenUsedDay" }.Select(c => saved[c].ToString()));
        }

        [Fact]
        public void SeiriboPreviewsTheTickedRowsWithSchoolYearAndKessaisya()
        {
            Kuri("101", "山田　一郎", y, "40", "13", "20", "40");
            Kuri("102", "佐藤　花子", y, "20", "7", "13", "33");
            Reload();
            Row("102", y).Cells["CheckBox"].Value = true;

            var (head, rows) = Preview("MenuPrintCB_Click");

            Assert.Contains("年次休暇繰越整理簿", head);
            Assert.Contains("県立東高校", head);
            // The three 決裁者 names appear in the heading joined by ・ in order.
            Assert.Contains("校長・教頭・事務長", head);
            // The year in the heading is the status bar's 年度 text with 年度 changed to 年.
            Assert.Contains(Field<StatusStrip>("statusStrip1").Items[2].Text.Replace("年度", "年"), head);
            Assert.Equal(new[] { "佐藤　花子" }, rows.Rows.Cast<DataRow>().Select(r => r["SyokuinName"].ToString()));
            // Only 102 is ticked, so the single printed row carries its 13 days, held as a string.
            Assert.Equal("13", rows.Rows[0]["KurikosiDay"]);
        }

        [Fact]
        public void IchiranPreviewsTheTickedRows()
        {
            Kuri("101", "山田　一郎", y, "40", "13", "20", "40");
            Kuri("102", "佐藤　花子", y, "20", "7", "13", "33");
            Reload();
            // CmdAllON ticks every row; no message box is expected, and Menu simply runs the
            // handler.
            Menu("CmdAllON_Click");

            var (head, rows) = Preview("MenuPrintCA_Click");

            Assert.Contains("年次休暇繰越一覧", head);
            Assert.Contains("県立東高校", head);
            Assert.Equal(2, rows.Rows.Count);
        }

        [Fact]
        public void IdouyouAddsLastYearsRowToTheTickedRows()
        {
            Kuri("101", "山田　一郎", y, "40", "13", "20", "40");
            Kuri("101", "山田　一郎", y - 1, "35", "15", "20", "40");
            Reload();
            Row("101", y).Cells["CheckBox"].Value = true;

            var (head, rows) = Preview("MenuPrintCC_Click");

            Assert.Contains("年次休暇繰越整理簿_異動用", head);
            // The ticked y row is printed with the y - 1 row's year and days in its Pre columns.
            Assert.Equal(new[] { (y - 1).ToString(), "35", "15", "20", "40" },
                new[] { "PreKoyomiYear", "PrePreYearDay", "PrePreUsedDay", "PreKurikosiDay", "PreHonnenUsedDay" }.Select(c => rows.Rows[0][c].ToString()));
        }

        // KurikosiDay as ClsKurikosiCData and ClsKurikosiData read it (each names column 4 its own way, so both are there), one row with
        // 職名コード and one without (issue 33, finds 11 and 25): both readers read both rows.
        [Fact]
        public void KurikosiReadersReadRowWithoutSyokuCD()
        {
            // Only four columns are filled; the rest, and 102's SyokuCD, are NULL.
            Sql("DbStaff.db", "create table KurikosiDay (SyokunenKubun TEXT, SyokuinNo TEXT, SyokuCD INTEGER, SyokuMei TEXT, SaiyouWaYMD TEXT, SaiyouGengo TEXT, SaiyouYMD TEXT,"
                + " SyokuinName TEXT, KoyomiYear TEXT, KinmuYear TEXT, SaiyouMonth TEXT, PreYearDay TEXT, PreUsedDay TEXT, KurikosiDay TEXT, HonnenUsedDay TEXT,"
                + " A TEXT, Flg TEXT, PreKoyomiYear TEXT, PrePreYearDay TEXT, PrePreUsedDay TEXT, PreKurikosiDay TEXT, PreHonnenUsedDay TEXT);"
                + "insert into KurikosiDay (SyokunenKubun, SyokuinNo, SyokuCD, SyokuinName) values ('1', '101', 3, '山田　一郎'), ('1', '102', NULL, '鈴木　花子')");
            var seen = new List<string>();
            var listC = Ui.Answer(() => new PrjStaff.Lib.ClsKurikosiCData(form.appSettings).GetDbData(" order by SyokuinNo"), box => box.Close(), seen.Add);
            var list = Ui.Answer(() => new PrjStaff.Lib.ClsKurikosiData(form.appSettings).GetDbData(" order by SyokuinNo"), box => box.Close(), seen.Add);
            Assert.Empty(seen);
            // strDat[1] is SyokuinNo and strDat[2] is SyokuCD, with NULL read as "0" by both
            // readers.
            Assert.Equal(new[] { "101:3", "102:0" }, listC.Select(k => k.strDat[1] + ":" + k.strDat[2]));
            Assert.Equal(new[] { "101:3", "102:0" }, list.Select(k => k.strDat[1] + ":" + k.strDat[2]));
        }

        // A row with no 氏名 in the table: what is typed in another row is saved.
        [Fact]
        public void RowWithoutNameLetsTheOthersBeSaved()
        {
            Kuri("101", "", y, "20", "", "", "");
            Kuri("102", "佐藤　花子", y, "20", "", "", "");
            // Kuri stores '' for the name, so the update makes it NULL.
            Sql("DbStaff.db", "update KurikosiDayC set SyokuinName = null where SyokuinNo = '101'");
            Reload();

            Grid.CurrentCell = Row("102", y).Cells["A"];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = "x";
            // The typed x is committed, and moving to Flg ends the edit before the save.
            Grid.NotifyCurrentCellDirty(true);
            Grid.CurrentCell = Row("102", y).Cells["Flg"];

            Assert.Contains("1件更新しました", Menu("MenuUpdateB_Click"));
            Assert.Equal("x", Sql("DbStaff.db", "select A from KurikosiDayC where SyokuinNo = '102'").Rows[0][0]);
        }
    }
}

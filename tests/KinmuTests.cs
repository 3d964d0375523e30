/*
 * Tests the 勤務状況 screen of FormSrchStaff (TableNo 2) against SQLite files built in a new directory
 * for each test instance. The constructor seeds DbStaff.db with a 職名, a day-conversion row and a
 * 整理者, and seeds Kihon.db with one school row. Each test inserts KinmuJyokyoC or SyokuinDaichoC
 * rows first and calls Open afterwards, so the grid shows those rows. Menu handlers and grid
 * handlers are private, so they are invoked by name through reflection. Every dialog a handler
 * opens goes to a callback that fills it in or closes it, and Rows reads the table back for the
 * asserts.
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
using Xunit;
using static Tests.Ui;

namespace Tests
{
    // 勤務状況 (FormSrchStaff TableNo 2) on a fresh DbStaff.db / Kihon.db made from db/*.sql.
    public class KinmuTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty directory and
        /// database files.
        /// </summary>
        private readonly string dir = StaffDb.NewDir();
        private readonly ClsIniSettings settings;
        /// <summary>
        /// Stays null until Open; KinmuDataReadsRowWithoutSyokuCD and LoadedKinmuRowsCompare never
        /// open the form, so Dispose uses ?. on it.
        /// </summary>
        private FormSrchStaff form;

        public KinmuTests()
        {
            // Both databases are placed in the test directory; the ClsKinmuCData tests reuse these
            // settings without a form.
            settings = new ClsIniSettings { xmlDBPath = dir, xmlDBName = "DbStaff.db", xmlKihonDBPath = dir, xmlKihonDBName = "Kihon.db" };
            // JikankyuDayKansan ('1', '7', '45') is the length of one leave day, 7 hours 45
            // minutes, which the report test relies on when it turns hours into days.
            Sql("DbStaff.db", StaffDb.Schema("DbStaff")
                + "insert into Syokumei values (2, 2, '教頭', '');"
                + "insert into JikankyuDayKansan values ('1', '7', '45');"
                + "insert into KinmuSeirisya values ('1', '1', '整理　花子');");
            Sql("Kihon.db", StaffDb.Schema("Kihon")
                + "insert into kihon (keyno, schoolname, headmastername) values (1, '県立東高校', '校長　太郎');");
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        private DataTable Sql(string db, string sql) => StaffDb.Table(Path.Combine(dir, db), sql);

        // One KinmuJyokyoC row: year, month, staff number, then the columns from SyutuNitisu on that are given.
        private void Kinmu(int year, int month, string no, string cols = "", string vals = "")
        {
            // cols and vals are appended as they are, so each must begin with ", " when given. No
            // is always 1, SyokuCD 3 and the name '職員' plus the staff number.
            Sql("DbStaff.db", "insert into KinmuJyokyoC (YearWa, Year, Month, No, SyokuCD, SyokunenKubun, SyokuNo, SyokuMei, SyokuinName" + cols
                + $") values ('', {year}, {month}, 1, 3, '1', '{no}', '教諭', '職員{no}'" + vals + ")");
        }

        private string[] Rows(string sql)
        {
            // Each row becomes its values joined by commas; a NULL column becomes an empty field,
            // as in "A01,20,".
            return Sql("DbStaff.db", sql).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).ToArray();
        }

        // Opens the form as FormStaffMain does for 勤務状況.
        private void Open()
        {
            var log = new ClsLog();
            log.Init(dir);
            // TableNo 2 selects the 勤務状況 table; appSettings and cLog must be set before Show.
            form = new FormSrchStaff { TableNo = 2, appSettings = settings, cLog = log };
            form.Show();
        }

        private object Call(string name, params object[] args) => Ui.Call(form, name, args);

        private DataGridView Grid => Ui.Field<DataGridView>(form, "dataGridViewEx1");

        // Runs a menu handler; answer gets each dialog, seen the text of each message box (Mono keeps it in msgbox_text).
        private void Menu(string handler, Action<Form> answer, Action<string> seen = null)
        {
            // Handlers take (sender, EventArgs), so the form itself is passed as the sender.
            Answer(() => Call(handler, form, EventArgs.Empty), answer, seen);
        }

        private static void Answer(Func<object> call, Action<Form> answer, Action<string> seen)
        {
            Ui.Answer(call, box =>
            {
                // MsgText gives null for a form that is not a message box; it is replaced with ""
                // so seen always gets a string.
                seen?.Invoke(MsgText(box) ?? "");
                answer(box);
            });
        }

        // Sets FormKinmuAdd / FormDayInput's numbers by name and presses OK; closes anything else.
        private static Action<Form> Numbers(params (string name, int value)[] set)
        {
            return box =>
            {
                // Only the number dialogs have a CmdOK control; message boxes and any other form
                // are closed unanswered.
                if (!box.Controls.ContainsKey("CmdOK"))
                {
                    box.Close();
                    return;
                }
                foreach (var (name, value) in set)
                {
                    ((NumericUpDown)box.Controls[name]).Value = value;
                }
                Press(box, "OK");
            };
        }

        // Types text into a cell of the first row as a user does; leaving the cell validates it.
        private void Type(int col, string text)
        {
            // The edit is committed only once the current cell moves away, which each caller does
            // next.
            Grid.CurrentCell = Grid[col, 0];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = text;
        }

        /// <summary>
        /// Throws if the cell's Value is null; callers read only cells the form has filled.
        /// </summary>
        private string Cell(int row, string col) => Grid.Rows[row].Cells[col].Value.ToString();

        [Fact]
        public void KinmuAddGivesEachStaffMemberOneRowForTheMonthAndSaveWritesThem()
        {
            Sql("DbStaff.db", "insert into SyokuinDaichoC (No, SyokuCD, SyokuMei, SyokuinNo, SyokuinName, Syokunenkubun, KinzokuNensu) values"
                + " (1, 2, '教頭', 'A01', '東　一郎', '1', 0), (2, 3, '教諭', 'B02', '西　二郎', '1', 0)");
            // B02 already has a June 2024 row. After 年月追加登録 B02 keeps that row, with empty YearWa
            // and name 職員B02, and only A01 gets a new row, with 令和06 and the register's name.
            Kinmu(2024, 6, "B02");
            Open();
            // MenuSrchYM is expected to be available on the 勤務状況 table.
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "MenuSrchYM").Available);
            var seen = new List<string>();
            Menu("MenuKinmuAdd_Click", Numbers(("NumYear", 2024), ("NumMonth", 6)), seen.Add);
            // Adding rows only changes the grid; the message asks for a save, and nothing reaches
            // the table until MenuUpdateB_Click.
            Assert.Contains(seen, s => s.Contains("保存登録を実行してください"));
            Menu("MenuUpdateB_Click", box => box.Close());
            Assert.Equal(new[] { "A01,令和06,2024,6,1,2,教頭,東　一郎", "B02,,2024,6,1,3,教諭,職員B02" },
                Rows("select SyokuNo, YearWa, Year, Month, No, SyokuCD, SyokuMei, SyokuinName from KinmuJyokyoC order by SyokuNo"));
        }

        [Fact]
        public void DayInputSetsDaysToWorkInThatMonthsRowsOnly()
        {
            Kinmu(2024, 4, "A01");
            Kinmu(2024, 5, "A01", ", SyutuNitisu", ", '19'");
            Kinmu(2024, 4, "B02");
            Open();
            // Day input for month 4 with 20 days: both April rows become 20, and the May row keeps
            // its 19.
            Menu("MenuDayInput_Click", Numbers(("NumMonth", 4), ("NumDay", 20)));
            Assert.Equal(new[] { "4:20", "4:20", "5:19" }, Enumerable.Range(0, 3).Select(i => Cell(i, "Month") + ":" + Cell(i, "SyutuNitisu")));
        }

        [Fact]
        public void EditThroughFormKinmuSavesTheRow()
        {
            Kinmu(2024, 4, "A01", ", SyutuNitisu", ", '20'");
            Kinmu(2024, 4, "B02", ", SyutuNitisu", ", '20'");
            Open();
            // DataGridViewCellEventArgs takes (column, row), so this selects row 1, the B02 row.
            Call("dataGridViewEx1_CellClick", Grid, new DataGridViewCellEventArgs(0, 1));
            Menu("MenuEditEdit_Click", box =>
            {
                ((DataGridView)box.Controls["dataGridView1"]).Rows[14].Cells[1].Value = "2";
                Press(box, "登録");
            });
            Assert.Equal(new[] { "A01,20,", "B02,20,2" }, Rows("select SyokuNo, SyutuNitisu, NenkyuDay from KinmuJyokyoC order by SyokuNo"));
        }

        [Fact]
        public void DeleteAndSaveRemovesTheRowByYearMonthAndStaffNumber()
        {
            Kinmu(2024, 4, "A01");
            Kinmu(2024, 5, "A01");
            Open();
            // Selects row 0, the April 2024 row, before deleting it; the delete is confirmed with
            // Yes and saved in the next step.
            Call("dataGridViewEx1_CellClick", Grid, new DataGridViewCellEventArgs(0, 0));
            Menu("MenuEditDel_Click", box => box.DialogResult = DialogResult.Yes);
            Menu("MenuUpdateB_Click", box => box.Close());
            Assert.Equal(new[] { "2024,5,A01" }, Rows("select Year, Month, SyokuNo from KinmuJyokyoC"));
        }

        [Fact]
        public void LeaveDaysEnteredLowerTheDaysWorkedAndBadDataIsRefused()
        {
            Kinmu(2024, 4, "A01", ", SyutuNitisu", ", '20'");
            Open();
            // Column 14 holds leave days. Moving on to column 15 commits the 2, and Syukkinsu
            // becomes 20 - 2 = 18.
            Type(14, "2");
            Grid.CurrentCell = Grid[15, 0];
            Assert.Equal("18", Cell(0, "Syukkinsu"));
            Type(15, "1.3");
            string message = "";
            // The message box opens while the cell is being changed, so the move itself runs
            // inside Answer. The refusal keeps the current cell on column 15.
            Answer(() => Grid.CurrentCell = Grid[16, 0], box => box.Close(), s => message = s);
            Assert.Equal("不正なデータです", message);
            Assert.Equal(15, Grid.CurrentCell.ColumnIndex);
        }

        [Fact]
        public void ReportAddsUpTheEarlierMonthsOfTheYearAndTurnsLeaveHoursIntoDays()
        {
            string layout = Path.Combine(Application.StartupPath, "report", "教職員勤務状況報告書.rrpt");
            Directory.CreateDirectory(Path.GetDirectoryName(layout));
            // The real report layout is copied next to the test program from the PrjStaff project,
            // three directories above the working directory.
            File.Copy(Path.Combine("..", "..", "..", "PrjStaff", "report", "教職員勤務状況報告書.rrpt"), layout, true);
            const string cols = ", SyutuNitisu, NenkyuDay, NenkyuHour, NenkyuMin";
            // The May 2023 row and the July 2024 row lie outside April to June 2024, so the sums
            // leave them out.
            Kinmu(2023, 5, "A01", cols, ", '20', '5', '', ''");
            Kinmu(2024, 4, "A01", cols, ", '20', '', '4', '30'");
            Kinmu(2024, 5, "A01", cols, ", '21', '', '3', '15'");
            Kinmu(2024, 6, "A01", cols, ", '22', '1', '', ''");
            Kinmu(2024, 7, "A01", cols, ", '23', '3', '', ''");
            Open();
            DataRow printed = null;
            string head = "";
            Menu("MenuPrintDKinmuReportB_Click", box =>
            {
                if (box.Controls.ContainsKey("CmdOK"))
                {
                    // The first dialog asks for the month to print; the preview that follows has
                    // no CmdOK and holds one grid.
                    Numbers(("NumYear", 2024), ("NumMonth", 6))(box);
                    return;
                }
                // Single: exactly one row, A01's June 2024 row, is printed.
                printed = ((DataTable)All(box).OfType<DataGridView>().Single().DataSource).Rows.Cast<DataRow>().Single();
                head = string.Join(" ", All(box).OfType<Label>().Select(l => l.Text));
                box.Close();
            });
            Assert.Contains("令和06年06月分", head);
            Assert.Contains("整理　花子", head);
            // Sums from April to June: 20 + 21 + 22 = 63 days worked. Leave is 4:30 + 3:15 = 7:45,
            // which is one whole day, plus June's 1 day, so 2 days and 0:00 hours.
            Assert.Equal(new[] { "22", "1", "0:00", "63", "2", "0:00" },
                new[] { "SyutuNitisu", "NenkyuDay", "NenkyuHour", "SumSyutuNitisu", "SumNenkyuDay", "SumNenkyuHour" }.Select(c => printed[c].ToString()));
        }

        // A staff member whose 勤続年数 is not filled in, after one whose is (issue 33, find 12): 年月追加登録 still adds both.
        [Fact]
        public void KinmuAddTakesStaffWithoutKinzokuNensu()
        {
            // A01 has KinzokuNensu 25 and B02 has NULL, so the NULL row is read after a filled
            // one.
            Sql("DbStaff.db", "insert into SyokuinDaichoC (No, SyokuCD, SyokuMei, SyokuinNo, SyokuinName, Syokunenkubun, KinzokuNensu) values"
                + " (1, 2, '教頭', 'A01', '東　一郎', '1', 25), (2, 3, '教諭', 'B02', '西　二郎', '1', NULL)");
            Open();
            var seen = new List<string>();
            Menu("MenuKinmuAdd_Click", Numbers(("NumYear", 2024), ("NumMonth", 6)), seen.Add);
            Assert.DoesNotContain(seen, s => s.Contains("データ取得に失敗しました"));
            Menu("MenuUpdateB_Click", box => box.Close());
            Assert.Equal(new[] { "A01,2024,6", "B02,2024,6" }, Rows("select SyokuNo, Year, Month from KinmuJyokyoC order by SyokuNo"));
        }

        // ClsKinmuCData reads the rows as the form writes them, one without 職名コード (issue 33, find 28).
        [Fact]
        public void KinmuDataReadsRowWithoutSyokuCD()
        {
            Kinmu(2024, 4, "A01");
            // This row leaves out SyokuCD, SyokuMei and SyokuinName, so they are NULL.
            Sql("DbStaff.db", "insert into KinmuJyokyoC (YearWa, Year, Month, No, SyokunenKubun, SyokuNo) values ('', 2024, 4, 2, '1', 'B02')");
            var seen = new List<string>();
            var list = Ui.Answer(() => new PrjStaff.Lib.ClsKinmuCData(settings).GetDbData(" order by SyokuNo"), box => box.Close(), seen.Add);
            Assert.Empty(seen);
            // strDat follows the table's column order, so 1, 2, 6 and 4 are Year, Month, SyokuNo
            // and SyokuCD; the NULL SyokuCD is read as "0".
            Assert.Equal(new[] { "2024,4,A01,3", "2024,4,B02,0" }, list.Select(k => string.Join(",", k.strDat[1], k.strDat[2], k.strDat[6], k.strDat[4])));
        }

        // Two rows read from the table compare without an error (issue 33, find 10).
        [Fact]
        public void LoadedKinmuRowsCompare()
        {
            Kinmu(2024, 4, "A01");
            Kinmu(2024, 5, "A01");
            var list = new PrjStaff.Lib.ClsKinmuCData(settings).GetDbData(" order by Month");
            // ChkChanged is true for two rows that differ in Month and false for a row compared
            // with itself.
            Assert.True(list[0].ChkChanged(list[1]));
            Assert.False(list[0].ChkChanged(list[0]));
        }
    }
}

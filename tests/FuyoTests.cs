/*
 * Drives the dependents register screen (FormSrchStaff with TableNo 1) and its FormFuyo edit
 * dialog against a throwaway SQLite database seeded with two staff and three dependents. The
 * constructor prepares a fresh temporary directory for each test. Open then builds and shows the
 * search form. Each test calls private event handlers by name, as a user's clicks would, and
 * answers the dialogs and message boxes they raise. It then checks the grid and the rows stored in
 * DbStaff.db. Grid, Names, Type and AnswerAll read or drive the form's private DataGridView and
 * collect message texts so assertions can compare them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrjStaff;
using PrjStaff.Ini;
using PrjStaff.Input;
using PrjStaff.Search;
using RenvaRel.Log;
using Xunit;
using static Tests.StaffDb;
using static Tests.Ui;

namespace Tests
{
    // PrjStaff: 扶養台帳 (FormSrchStaff TableNo 1, FormFuyo), issue 8.
    public class FuyoTests
    {
        // 職員台帳: 001 山田 太郎, 002 鈴木 花子. 扶養台帳: 山田's child and spouse, and a dependent of 009, who is not in 職員台帳.
        const string Rows =
            "insert into SyokuinDaichoC (No, SyokuCD, SyokuMei, SyokuinNo, SyokuinName, Syokunenkubun) values (1, 10, '教諭', '001', '山田 太郎', '1');"
            + "insert into SyokuinDaichoC (No, SyokuCD, SyokuMei, SyokuinNo, SyokuinName, Syokunenkubun) values (2, 10, '教諭', '002', '鈴木 花子', '1');"
            + "insert into FuyouDaichoC (No, SyokuinName, SyokuinNo, SyokunenKubun, HifuyousyaName, BirthdayWago, BirthdayYMD, ZokugaraCD, Zokugara, Nenrei, SyokuCD)"
            + " values (1, '山田 太郎', '001', '1', '山田 一郎', '', '2015/05/01', 2, '子', 9, 10);"
            + "insert into FuyouDaichoC (No, SyokuinName, SyokuinNo, SyokunenKubun, HifuyousyaName, BirthdayWago, BirthdayYMD, ZokugaraCD, Zokugara, Nenrei, SyokuCD)"
            + " values (2, '佐藤 次郎', '009', '1', '佐藤 さくら', '', '2010/01/10', 2, '子', 14, 10);"
            + "insert into FuyouDaichoC (No, SyokuinName, SyokuinNo, SyokunenKubun, HifuyousyaName, BirthdayWago, BirthdayYMD, ZokugaraCD, Zokugara, Nenrei, SyokuCD)"
            + " values (3, '山田 太郎', '001', '1', '山田 花', '', '1980/03/03', 1, '妻', 44, 10);"
            + "insert into Zokugara values (1, '妻'); insert into Zokugara values (2, '子');";

        /// <summary>
        /// xUnit builds a new FuyoTests for each fact, so each test gets its own directory,
        /// DbStaff.db and Kihon.db, and never sees another test's edits.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fuyo" + Guid.NewGuid().ToString("N"))).FullName;
        string Db => Path.Combine(dir, "DbStaff.db");

        public FuyoTests()
        {
            // The staff database gets the schema plus the seed rows. Kihon.db gets only its
            // schema, because the Sp.config written in MenuTwoOpensDependentsInStaffOrder names
            // both files.
            Sql(Db, StaffDb.Schema("DbStaff") + Rows);
            Sql(Path.Combine(dir, "Kihon.db"), StaffDb.Schema("Kihon"));
        }

        // FormSrchStaff as FormStaffMain's 扶養台帳 opens it.
        FormSrchStaff Open()
        {
            // The log is initialised on the test directory before the form gets it, so logging
            // stays inside this test's files.
            var log = new ClsLog();
            log.Init(dir);
            // TableNo, settings and log are set in the initializer, so they are in place before
            // Show runs.
            var f = new FormSrchStaff { TableNo = 1, appSettings = Settings(Db), cLog = log };
            f.Show();
            return f;
        }

        /// <summary>
        /// The grid is a private field read by name, so renaming it in the form breaks every test
        /// that uses this.
        /// </summary>
        static DataGridView Grid(Form f) => Field<DataGridView>(f, "dataGridViewEx1");

        /// <summary>
        /// Reads the HifuyousyaName cell of each row in display order, so callers can assert on
        /// ordering. A row with a null name cell would throw here.
        /// </summary>
        static string[] Names(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["HifuyousyaName"].Value.ToString()).ToArray();

        // Types text into a cell as the user does (EditOnEnter).
        static void Type(DataGridView grid, int row, int col, string text)
        {
            // Making the cell current and calling BeginEdit creates the editing control. Marking
            // the cell dirty lets a later EndEdit run the form's validation and commit the text.
            grid.CurrentCell = grid[col, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.NotifyCurrentCellDirty(true);
        }

        // Every box the call opens: its text kept in seen, then answered Yes / OK.
        static List<string> AnswerAll(Action call)
        {
            var seen = new List<string>();
            Ui.Answer(() => { call(); return 0; }, box =>
            {
                // Mono's message box keeps its text in the private msgbox_text field; any other
                // window without that field is recorded by its title instead.
                seen.Add((box.GetType().GetField("msgbox_text", Any)?.GetValue(box) as string) ?? box.Text);
                // Setting DialogResult closes a modal window, which lets the call continue past
                // each box.
                box.DialogResult = DialogResult.Yes;
            });
            return seen;
        }

        [Fact]
        public void MenuTwoOpensDependentsInStaffOrder()
        {
            // The config is written before FormStaffMain is built, so the form finds both
            // databases in this test's directory.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Sp.config"), "<?xml version=\"1.0\"?><ClsIniSettings><xmlDBName>DbStaff.db</xmlDBName><xmlDBPath>"
                + dir + "</xmlDBPath><xmlKihonDBName>Kihon.db</xmlKihonDBName><xmlKihonDBPath>" + dir + "</xmlKihonDBPath></ClsIniSettings>");
            using (var main = new FormStaffMain())
            {
                main.Show();
                string[] names = null;
                // The search form opened by the 扶養台帳 button arrives as the box; its names are read
                // before it is closed.
                Ui.Answer(() => Call(main, "CmdFuyo_Click", main, EventArgs.Empty), box =>
                {
                    Assert.Equal(1, ((FormSrchStaff)box).TableNo);
                    names = Names(Grid(box));
                    box.Close();
                });
                // 001's dependents (No 1, then No 3) come before 009's (No 2), which is consistent
                // with ordering by staff number first and No second, not by insertion.
                Assert.Equal(new[] { "山田 一郎", "山田 花", "佐藤 さくら" }, names);
            }
        }

        [Fact]
        public void AddFromSelectedRowSavesNewDependent()
        {
            using (var f = Open())
            {
                // A click in column 4 of row 0 selects 山田 一郎, so the add dialog starts from staff
                // 001.
                Call(f, "dataGridViewEx1_CellClick", f, new DataGridViewCellEventArgs(4, 0));
                var seen = new List<string>();
                Ui.Answer(() => Call(f, "MenuEditAdd_Click", f, EventArgs.Empty), box =>
                {
                    // FormFuyo is filled through its private grid: row 0 gets 4 (the next No after
                    // the three seeds), row 4 the name and row 6 the Western-calendar birthday.
                    // Any other window, such as an error box, is recorded and closed.
                    if (box is FormFuyo fuyo)
                    {
                        var rows = Field<DataGridView>(fuyo, "dataGridView1").Rows;
                        rows[0].Cells[1].Value = "4";
                        rows[4].Cells[1].Value = "山田 二郎";
                        rows[6].Cells[1].Value = "2018/07/07";
                        Call(fuyo, "CmdSave_Click", fuyo, EventArgs.Empty);
                    }
                    else { seen.Add(box.Text); box.Close(); }
                });
                // The add must complete without any message box.
                Assert.Empty(seen);
                Assert.Contains("山田 二郎", Names(Grid(f)));
            }
            // The staff number was never typed; 001 comes from the row selected before 追加.
            Assert.Equal("001", Sql(Db, "select SyokuinNo from FuyouDaichoC where HifuyousyaName = '山田 二郎'"));
            Assert.Equal("2018/07/07", Sql(Db, "select BirthdayYMD from FuyouDaichoC where HifuyousyaName = '山田 二郎'"));
            // The three seeded rows plus the new one.
            Assert.Equal(4L, Sql(Db, "select count(*) from FuyouDaichoC"));
        }

        // 修正 on the selected row, 登録して次へ edits the next row in the dialog, 登録 ends.
        [Fact]
        public void EditSavesRowThenNextRow()
        {
            using (var f = Open())
            {
                Call(f, "dataGridViewEx1_CellClick", f, new DataGridViewCellEventArgs(4, 0));
                var edited = new List<string>();
                // The dialog shows the dependent name in row 4 and is edited in row 11, which the
                // database checks show lands in Gakunenn. The first visit writes 小1 and presses
                // 登録して次へ, which must reopen the dialog. The second visit writes 小2 and presses 登録.
                Ui.Answer(() => Call(f, "MenuEditEdit_Click", f, EventArgs.Empty), box =>
                {
                    var rows = Field<DataGridView>(box, "dataGridView1").Rows;
                    edited.Add(rows[4].Cells[1].Value.ToString());
                    rows[11].Cells[1].Value = "小" + edited.Count;
                    Call(box, edited.Count == 1 ? "CmdNext_Click" : "CmdSave_Click", box, EventArgs.Empty);
                });
                // The row after 山田 一郎 in the grid is 山田 花 (No 3), not 佐藤 さくら (No 2), so the next
                // row follows grid order.
                Assert.Equal(new[] { "山田 一郎", "山田 花" }, edited);
            }
            Assert.Equal("小1", Sql(Db, "select Gakunenn from FuyouDaichoC where HifuyousyaName = '山田 一郎'"));
            Assert.Equal("小2", Sql(Db, "select Gakunenn from FuyouDaichoC where HifuyousyaName = '山田 花'"));
        }

        // Every row ticked: the dialog opens on the first (two rows: scrolling to row 2 used to throw).
        [Fact]
        public void EditWithAllRowsTickedOpensFirstRow()
        {
            // With No 3 gone, only 山田 一郎 and 佐藤 さくら remain.
            Sql(Db, "delete from FuyouDaichoC where No = 3");
            using (var f = Open())
            {
                Call(f, "CmdAllON_Click", f, EventArgs.Empty);
                string opened = null;
                Ui.Answer(() => Call(f, "MenuEditEdit_Click", f, EventArgs.Empty), box =>
                {
                    // Row 4, cell 1 of the dialog grid holds the dependent name, which identifies
                    // the row it opened on.
                    opened = Field<DataGridView>(box, "dataGridView1").Rows[4].Cells[1].Value.ToString();
                    box.Close();
                });
                Assert.Equal("山田 一郎", opened);
            }
        }

        [Fact]
        public void UmuPickedInFormSelectGoesIntoItsOwnCell()
        {
            using (var f = Open())
            {
                // A double-click on column 13 of row 0 opens the selection form; its first list
                // box and its 選択 button are driven directly.
                Ui.Answer(() => Call(f, "dataGridViewEx1_CellDoubleClick", f, new DataGridViewCellEventArgs(13, 0)), box =>
                {
                    box.Controls.OfType<ListBox>().First().SelectedItem = "1:有";
                    box.Controls.OfType<Button>().First(b => b.Text == "選択").PerformClick();
                });
                // Only the text after the colon, 有, lands in column 13. The neighbouring column 12
                // must stay empty, so the pick may not spill into the adjacent cell.
                Assert.Equal("有", Grid(f)[13, 0].Value);
                Assert.Equal("", Grid(f)[12, 0].Value.ToString());
            }
        }

        [Fact]
        public void DeleteThenSaveRemovesThatDependentOnly()
        {
            using (var f = Open())
            {
                // In staff order, row 1 is 山田 花.
                Call(f, "dataGridViewEx1_CellClick", f, new DataGridViewCellEventArgs(4, 1));
                AnswerAll(() => Call(f, "MenuEditDel_Click", f, EventArgs.Empty));
                // The delete confirmation is answered Yes. The update menu that follows must show
                // exactly one box, and it must report one deletion.
                Assert.Contains("1件削除 しました。 \n", AnswerAll(() => Call(f, "MenuUpdateB_Click", f, EventArgs.Empty)).Single());
            }
            Assert.Equal(0L, Sql(Db, "select count(*) from FuyouDaichoC where HifuyousyaName = '山田 花'"));
            // The three seeded rows minus 山田 花.
            Assert.Equal(2L, Sql(Db, "select count(*) from FuyouDaichoC"));
        }

        [Fact]
        public void BirthdayInWarekiFillsSeirekiAndAge()
        {
            using (var f = Open())
            {
                var grid = Grid(f);
                // Column 5 takes the birthday in wareki. H28 is Heisei 28, that is 2016, so column
                // 6 must read 2016/06/02.
                Type(grid, 0, 5, "H28.6.2");
                Assert.True(grid.EndEdit());
                Assert.Equal("2016/06/02", grid[6, 0].Value);
                // Age in column 9 is whole years at today: in any year N it is N-2016, minus one
                // while today is still before June 2.
                Assert.Equal(((DateTime.Today.Year - 2016) - (DateTime.Today < new DateTime(DateTime.Today.Year, 6, 2) ? 1 : 0)).ToString(), grid[9, 0].Value.ToString());
            }
        }

        [Fact]
        public void UnknownZokugaraIsRefused()
        {
            using (var f = Open())
            {
                var grid = Grid(f);
                // Column 8 takes the relationship name. いとこ is not in the Zokugara table, which
                // holds only 妻 and 子.
                Type(grid, 0, 8, "いとこ");
                bool ok = true;
                // EndEdit runs inside AnswerAll because the refusal shows a box. ok records
                // whether the edit was accepted.
                Assert.Equal(new[] { "データが不正です" }, AnswerAll(() => ok = grid.EndEdit()));
                Assert.False(ok);
                // After the refused edit, column 7 of the row is expected to read 0.
                Assert.Equal("0", grid[7, 0].Value.ToString());
            }
        }

        [Fact]
        public void CheckWithStaffListsDependentOfUnknownStaff()
        {
            // A do-nothing shell script named Notepad.exe goes first on PATH. If the handler
            // launches Notepad to show the list, it finds this script and the test does not block.
            string bin = Directory.CreateDirectory(Path.Combine(dir, "bin")).FullName;
            File.WriteAllText(Path.Combine(bin, "Notepad.exe"), "#!/bin/sh\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "Notepad.exe")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The list is written to the working directory; removing a leftover ensures the
            // assertion reads only this run's output.
            File.Delete("FuyoErrList.csv");
            using (var f = Open())
            {
                Assert.Equal(new[] { "職員台帳データとの照会を終了しました" }, AnswerAll(() => Call(f, "MenuChkSyokuinNo_Click", f, EventArgs.Empty)));
            }
            // 佐藤 次郎 (009) has no 職員台帳 row, so only his dependent is listed; both of 001's
            // dependents match.
            Assert.Equal(new[] { "職員台帳のデータと一致しないデータ", "009,佐藤 次郎,佐藤 さくら" }, File.ReadAllLines("FuyoErrList.csv"));
        }

        [Fact]
        public void AgeListPreviewsCheckedDependentsOldestFirst()
        {
            // The layout is copied from the source tree, three levels above the working directory,
            // into report under the startup path. The copy overwrites any earlier one.
            string layout = Path.Combine(Application.StartupPath, "report", "扶養者年齢一覧.rrpt");
            Directory.CreateDirectory(Path.GetDirectoryName(layout));
            File.Copy(Path.Combine("..", "..", "..", "PrjStaff", "report", "扶養者年齢一覧.rrpt"), layout, true);
            using (var f = Open())
            {
                Call(f, "CmdAllON_Click", f, EventArgs.Empty);
                string title = null;
                string[] rows = null;
                // The preview window arrives as the box; its grid rows, minus the new-row
                // placeholder, are read before it is closed.
                Ui.Answer(() => Call(f, "MenuPrintFuyoAge_Click", f, EventArgs.Empty), box =>
                {
                    title = box.Text;
                    rows = box.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells["HifuyousyaName"].Value + " " + r.Cells["Nenrei"].Value).ToArray();
                    box.Close();
                });
                Assert.Equal("扶養者年齢一覧", title);
                // Oldest first: 44, then 14, then 9.
                Assert.Equal(new[] { "山田 花 44", "佐藤 さくら 14", "山田 一郎 9" }, rows);
                // The search form must still be visible after the preview closes.
                Assert.True(f.Visible);
            }
        }

        // The checked dependants in the preview of 被扶養者一覧 (番号順) / (年齢順): numbered from 1.
        string[] PreviewNumbers(string handler, string report)
        {
            // Same layout copy as the age test, parameterised by report file so both list reports
            // share this routine.
            string layout = Path.Combine(Application.StartupPath, "report", report);
            Directory.CreateDirectory(Path.GetDirectoryName(layout));
            File.Copy(Path.Combine("..", "..", "..", "PrjStaff", "report", report), layout, true);
            using (var f = Open())
            {
                Call(f, "CmdAllON_Click", f, EventArgs.Empty);
                string[] numbers = null;
                Ui.Answer(() => Call(f, handler, f, EventArgs.Empty), box =>
                {
                    numbers = box.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells["No"].Value.ToString()).ToArray();
                    box.Close();
                });
                return numbers;
            }
        }

        [Fact]
        public void ListByStaffNumberNumbersRowsFromOne()
        {
            // In staff order the stored Nos are 1, 3, 2 (山田 一郎, 山田 花, 佐藤 さくら), yet the preview
            // must number the rows 1, 2, 3.
            Assert.Equal(new[] { "1", "2", "3" }, PreviewNumbers("MenuPrintFuyoA_Click", "扶養者一覧.rrpt"));
        }

        [Fact]
        public void AgeListNumbersRowsFromOne()
        {
            // Sorted by age, the stored Nos would read 3, 2, 1; the preview must still show 1, 2,
            // 3.
            Assert.Equal(new[] { "1", "2", "3" }, PreviewNumbers("MenuPrintFuyoAge_Click", "扶養者年齢一覧.rrpt"));
        }

        // A dependent with no 年齢 (nor 続柄CD) is saved with the cell typed, its empty numbers kept empty.
        [Fact]
        public void DependentWithEmptyNumbersIsSaved()
        {
            // Both numeric columns are nulled for 山田 一郎, who is grid row 0.
            Sql(Db, "update FuyouDaichoC set Nenrei = null, ZokugaraCD = null where HifuyousyaName = '山田 一郎'");
            using (var f = Open())
            {
                var grid = Grid(f);
                // Column 11 is the grade cell, which is saved as Gakunenn.
                Type(grid, 0, 11, "3年");
                Assert.True(grid.EndEdit());
                Assert.Contains("1件更新しました。 \n", AnswerAll(() => Call(f, "MenuUpdateB_Click", f, EventArgs.Empty)).Single());
            }
            // ifnull turns nulls into empty text, so the expected 3年// means both numbers stayed
            // null; a written 0 would show as 3年/0/0.
            Assert.Equal("3年//", Sql(Db, "select Gakunenn || '/' || ifnull(Nenrei, '') || '/' || ifnull(ZokugaraCD, '') from FuyouDaichoC where HifuyousyaName = '山田 一郎'"));
        }
    }
}

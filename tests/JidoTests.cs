/*
 * Exercises the child allowance screen FormJidoSrch on fresh SQLite databases. NewDb writes a
 * DbStaff.db with the five Fuyo dependents, one row of monthly amounts and saved yearly rows for
 * the children it is given. Open configures and shows the form. Tests then invoke private menu and
 * grid handlers by reflection and answer their message boxes through ClickAnswering. They check
 * the grid, its bound DataRows and the saved table JidoTeateCalcHozonC. Birthdays, ages and saved
 * years are all built from Y, so expected results do not shift with the day the tests run.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStaff.JidoTeate;
using Xunit;

namespace Tests
{
    // 児童手当 (FormJidoSrch): the form opened as FormStaffMain opens it, its menus called as the user clicks them.
    public class JidoTests
    {
        /// <summary>
        /// The year starts in April: from January to March of year N, Y is N-1; from April on, Y is
        /// N.
        /// </summary>
        static readonly int Y = DateTime.Today.Month < 4 ? DateTime.Today.Year - 1 : DateTime.Today.Year;

        // 山田 (S001) has three children and a parent in 扶養台帳, 鈴木 (S002) one child.
        static readonly object[][] Fuyo =
        {
            new object[] { "S001", "山田太郎", "一郎", (Y - 13) + "/06/10", 2, "長男" },
            new object[] { "S001", "山田太郎", "二郎", (Y - 10) + "/05/05", 3, "二男" },
            new object[] { "S001", "山田太郎", "三子", (Y - 6) + "/07/07", 4, "長女" },
            new object[] { "S001", "山田太郎", "山田梅", (Y - 70) + "/01/20", 9, "母" },
            new object[] { "S002", "鈴木花子", "健太", (Y - 1) + "/08/01", 2, "長男" },
        };

        /// <summary>
        /// Each call makes its own directory and database. It writes the schema, the amount row,
        /// the five Fuyo dependents as No 1 to 5, and a zero-money saved row in year Y for each
        /// name given.
        /// </summary>
        static string NewDb(params string[] jidoRows)
        {
            string dir = StaffDb.NewDir();
            string db = Path.Combine(dir, "DbStaff.db");
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                new SQLiteCommand(StaffDb.Schema("DbStaff"), conn).ExecuteNonQuery();
                // insert or replace keeps a single row No '1' even if the schema already has one.
                // The calculation tests expect A for a child under 3, C for a third child, and B
                // then D for a child starting middle school.
                new SQLiteCommand("insert or replace into JidoTeateSikyuGakuSet (No, A, B, C, D, E) values ('1', '15000', '10000', '30000', '11000', '5000')", conn).ExecuteNonQuery();
                for (int n = 0; n < Fuyo.Length; n++)
                {
                    object[] f = Fuyo[n];
                    var cmd = new SQLiteCommand("insert into FuyouDaichoC (No, SyokuinNo, SyokuinName, SyokunenKubun, HifuyousyaName, BirthdayYMD, ZokugaraCD, Zokugara, Nenrei, FuyouTeateUM, TokureiKyufuUM, SyokuCD)"
                        + " values (@n, @0, @1, '1', @2, @3, @4, @5, @6, '有', '無', 1)", conn);
                    // Parameters @0 to @5 take the six Fuyo fields in order: staff number, staff
                    // name, dependent name, birthday, relationship code and relationship. @n and
                    // the age are added separately.
                    for (int i = 0; i < 6; i++) cmd.Parameters.AddWithValue("@" + i, f[i]);
                    cmd.Parameters.AddWithValue("@n", n + 1);
                    // Age is Y minus the birth year, ignoring month and day: 一郎, born in Y-13,
                    // gets 13; 山田梅 gets 70.
                    cmd.Parameters.AddWithValue("@6", Y - int.Parse(((string)f[3]).Substring(0, 4)));
                    cmd.ExecuteNonQuery();
                }
                foreach (string name in jidoRows) InsertJido(conn, Y, name, 0);
            }
            return db;
        }

        // A saved row of JidoTeateCalcHozonC for the child of that name, every month holding money.
        static void InsertJido(SQLiteConnection conn, int year, string name, int money)
        {
            // The name must be in Fuyo; First throws otherwise, which fails the test at setup.
            object[] f = Fuyo.First(x => (string)x[2] == name);
            string birth = (string)f[3];
            // The insert is positional, so the values must follow the table's column order. Twelve
            // month cells take money, three four-month totals (SikyuM06 among them) take money*4,
            // and the year total takes money*12.
            var cmd = new SQLiteCommand("insert into JidoTeateCalcHozonC values (@nw, @y, @no, @sn, '1', '', @n, @b, @zc, @z, @age, 0, '', '有', '無',"
                + " @m, @m, @m, @m, @m, @m, @m, @m, @m, @m, @m, @m, @s, @s, @s, @t, 0, '', '', '')", conn);
            cmd.Parameters.AddWithValue("@nw", year - 2018);
            cmd.Parameters.AddWithValue("@y", year);
            cmd.Parameters.AddWithValue("@no", f[0]);
            cmd.Parameters.AddWithValue("@sn", f[1]);
            cmd.Parameters.AddWithValue("@n", name);
            cmd.Parameters.AddWithValue("@b", birth);
            cmd.Parameters.AddWithValue("@zc", f[4]);
            cmd.Parameters.AddWithValue("@z", f[5]);
            // Same age rule as NewDb, but counted from the year being saved, so a Y-1 row is one
            // year younger.
            cmd.Parameters.AddWithValue("@age", year - int.Parse(birth.Substring(0, 4)));
            cmd.Parameters.AddWithValue("@m", money);
            cmd.Parameters.AddWithValue("@s", money * 4);
            // With money 5000, each four-month total is 20000 and the year total is 60000.
            cmd.Parameters.AddWithValue("@t", money * 12);
            cmd.ExecuteNonQuery();
        }

        static FormJidoSrch Open(string db)
        {
            var form = new FormJidoSrch();
            // flg is set along with the database directory and file name, which point at this db.
            form.appSettings = new ClsIniSettings { xmlDBPath = Path.GetDirectoryName(db), xmlDBName = Path.GetFileName(db), flg = true };
            form.TableNo = 0;
            // The form's log is initialised on the database directory before Show.
            form.cLog.Init(Path.GetDirectoryName(db));
            form.strDataSource = form.appSettings.GetDataSource();
            string seen = null;
            // Any box raised while showing is closed, and the third callback records its text.
            // Open fails if that ever happened.
            Ui.Answer(() => { form.Show(); return 0; }, box => box.Close(), text => seen = text);
            Assert.Null(seen);
            return form;
        }

        /// <summary>
        /// dataGridViewEx2 is private, so it is reached through reflection by its field name.
        /// </summary>
        static DataGridView Grid(FormJidoSrch form) =>
            (DataGridView)typeof(FormJidoSrch).GetField("dataGridViewEx2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Handlers are invoked with a null sender and empty EventArgs.
        /// </summary>
        static void Click(FormJidoSrch form, string handler) =>
            typeof(FormJidoSrch).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        // Answers every message box the handler opens and returns their messages (Mono's MessageBoxForm keeps it in msgbox_text).
        static string ClickAnswering(FormJidoSrch form, string handler, DialogResult answer = DialogResult.OK)
        {
            string seen = "";
            Ui.Answer(() => { Click(form, handler); return 0; }, box =>
            {
                // Each message is appended with a newline, so callers check with Contains; a box
                // without msgbox_text adds an empty line.
                seen += box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) + "\n";
                // Every box in one call gets the same answer, so a test can Cancel a confirmation
                // or answer Yes to a delete.
                box.DialogResult = answer;
            });
            return seen;
        }

        static void Select(FormJidoSrch form, string name)
        {
            // Column 2 of the row holding that name is passed to the click handler, as a click
            // there would pass it.
            int row = Row(form, name).Index;
            typeof(FormJidoSrch).GetMethod("dataGridViewEx2_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new DataGridViewCellEventArgs(2, row) });
        }

        /// <summary>
        /// Single requires the name to appear exactly once in the grid.
        /// </summary>
        static DataGridViewRow Row(FormJidoSrch form, string name) =>
            Grid(form).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["HifuyousyaName"].Value == name);

        /// <summary>
        /// The twelve month cells sit in columns 15 to 26, read in grid order as longs.
        /// </summary>
        static long[] Months(DataGridViewRow row) =>
            Enumerable.Range(15, 12).Select(i => Convert.ToInt64(row.Cells[i].Value)).ToArray();

        // Menu 5 on a database made from db/DbStaff.sql alone, as the README makes it (issue 16).
        [Fact]
        public void OpensOnShippedDatabaseWithoutErrorBox()
        {
            string db = Path.Combine(StaffDb.NewDir(), "DbStaff.db");
            // Only the schema is written, with no rows; Open then asserts that no error box
            // appeared.
            StaffDb.Sql(db, StaffDb.Schema("DbStaff"));
            Open(db).Dispose();
        }

        [Fact]
        public void DataFromFuyoAddsChildrenUnder19()
        {
            // 一郎 is already saved for Y; the other children must come from 扶養台帳.
            var form = Open(NewDb("一郎"));
            try
            {
                string seen = ClickAnswering(form, "MenuDataGetA_Click");
                Assert.Contains("データの取得を終了しました", seen);
                var rows = Grid(form).Rows.Cast<DataGridViewRow>().ToList();
                // The under-19s are 一郎 (13), 二郎 (10), 三子 (6) and 健太 (1); 山田梅 (70) is left out.
                // Both lists are sorted, so grid order does not matter.
                Assert.Equal(new[] { "一郎", "三子", "二郎", "健太" }.OrderBy(x => x), rows.Select(r => (string)r.Cells["HifuyousyaName"].Value).OrderBy(x => x));
                // 健太 had no saved row, so its bound DataRow is Added, with Nendo set to Y and the
                // staff number taken from 扶養台帳.
                DataRow added = ((DataRowView)Row(form, "健太").DataBoundItem).Row;
                Assert.Equal(DataRowState.Added, added.RowState);
                Assert.Equal((long)Y, added["Nendo"]);
                Assert.Equal("S002", added["SyokuinNo"]);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void CalcYearFillsMonthsFromSikyuGakuSet()
        {
            // All four children are saved for Y with zero in every month.
            var form = Open(NewDb("一郎", "二郎", "三子", "健太"));
            try
            {
                // Only three rows are ticked; 二郎 serves as the control that must stay at zero.
                foreach (string name in new[] { "一郎", "三子", "健太" }) Row(form, name).Cells["CheckBox"].Value = true;
                ClickAnswering(form, "MenuCalcA_Click");
                // 3歳未満: A every month
                Assert.All(Months(Row(form, "健太")), m => Assert.Equal(15000, m));
                Assert.Equal("3歳未満", Row(form, "健太").Cells["Etc"].Value);
                // Twelve months at 15000 gives 180000.
                Assert.Equal(180000L, Convert.ToInt64(Row(form, "健太").Cells["SikyuYear"].Value));
                // the third child of 山田: C every month
                Assert.All(Months(Row(form, "三子")), m => Assert.Equal(30000, m));
                Assert.Equal("同上第3子以降", Row(form, "三子").Cells["Etc"].Value);
                // middle school from April: B for February and March, D from April
                Assert.Equal(new long[] { 10000, 10000 }.Concat(Enumerable.Repeat(11000L, 10)), Months(Row(form, "一郎")));
                Assert.Equal("中学生", Row(form, "一郎").Cells["Etc"].Value);
                // SikyuM06 sums the first four month cells: 10000 + 10000 + 11000 + 11000 = 42000.
                Assert.Equal(42000L, Convert.ToInt64(Row(form, "一郎").Cells["SikyuM06"].Value));
                // untouched row, ticks cleared
                Assert.All(Months(Row(form, "二郎")), m => Assert.Equal(0, m));
                Assert.All(Grid(form).Rows.Cast<DataGridViewRow>(), r => Assert.Equal(false, r.Cells["CheckBox"].Value));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void CalcJuneFillsOnlyItsFourMonths()
        {
            string db = NewDb();
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                // 健太 is saved with 5000 in every month, so any month not recalculated keeps 5000.
                InsertJido(conn, Y, "健太", 5000);
            }
            var form = Open(db);
            try
            {
                // The June calculation works on the selected row, so 健太 is clicked rather than
                // ticked.
                Select(form, "健太");
                ClickAnswering(form, "MenuCalcA06_Click");
                DataGridViewRow row = Row(form, "健太");
                // Only the first four month cells are replaced with A.
                Assert.Equal(Enumerable.Repeat(15000L, 4).Concat(Enumerable.Repeat(5000L, 8)), Months(row));
                Assert.Equal(60000L, Convert.ToInt64(row.Cells["SikyuM06"].Value));
                // The year total is rebuilt from the cells, 4 × 15000 + 8 × 5000 = 100000, rather
                // than kept from the saved 60000.
                Assert.Equal(100000L, Convert.ToInt64(row.Cells["SikyuYear"].Value));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SaveWritesAddedEditedAndDeletedRows()
        {
            string db = NewDb("一郎", "二郎");
            var form = Open(db);
            try
            {
                // データ取得 adds 三子 and 健太 as Added rows beside the saved 一郎 and 二郎.
                ClickAnswering(form, "MenuDataGetA_Click");
                Row(form, "一郎").Cells["Month03"].Value = 7777;
                Select(form, "二郎");
                ClickAnswering(form, "MenuEditDel_Click", DialogResult.Yes);
                // Expected: 2 inserted (三子, 健太), 1 updated (一郎's Month03) and 1 deleted (二郎).
                string seen = ClickAnswering(form, "MenuUpdateB_Click");
                Assert.Contains("2件登録しました。", seen);
                Assert.Contains("1件更新しました。", seen);
                Assert.Contains("1件削除 しました。", seen);
                string where = " from JidoTeateCalcHozonC where Nendo = " + Y;
                // The four rows for Y minus the deleted one.
                Assert.Equal(3L, StaffDb.Sql(db, "select count(*)" + where));
                Assert.Equal(0L, StaffDb.Sql(db, "select count(*)" + where + " and HifuyousyaName = '二郎'"));
                Assert.Equal(7777L, StaffDb.Sql(db, "select Month03" + where + " and HifuyousyaName = '一郎'"));
                Assert.Equal("S002", StaffDb.Sql(db, "select SyokuinNo" + where + " and HifuyousyaName = '健太'"));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SaveOfAnAddedRowWhoseKeyIsSavedUpdatesIt()
        {
            // 一郎's saved row is over 18 by its birthday, so the year's grid leaves it out; 扶養台帳 still gives 13 and データ取得 adds him again.
            string db = NewDb("一郎");
            StaffDb.Sql(db, "update JidoTeateCalcHozonC set Birthday = '" + (Y - 19) + "/06/10'");
            var form = Open(db);
            try
            {
                ClickAnswering(form, "MenuDataGetA_Click");
                Assert.Equal(DataRowState.Added, ((DataRowView)Row(form, "一郎").DataBoundItem).Row.RowState);
                // Saving the Added 一郎 row meets an existing key. It is counted as an update, not a
                // duplicate insert, alongside 二郎, 三子 and 健太, which are inserted.
                string seen = ClickAnswering(form, "MenuUpdateB_Click");
                Assert.Contains("3件登録しました。", seen);
                Assert.Contains("1件更新しました。", seen);
                // One 一郎 row remains, and its birthday is the register's again.
                Assert.Equal(1L, StaffDb.Sql(db, "select count(*) from JidoTeateCalcHozonC where HifuyousyaName = '一郎'"));
                Assert.Equal((Y - 13) + "/06/10", StaffDb.Sql(db, "select Birthday from JidoTeateCalcHozonC where HifuyousyaName = '一郎'"));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void YearArrowsLoadTheOtherYear()
        {
            string db = NewDb("一郎");
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                // 二郎 is saved only for Y-1 and 一郎 only for Y, so each year's grid shows a single
                // child.
                InsertJido(conn, Y - 1, "二郎", 0);
            }
            var form = Open(db);
            try
            {
                // An edit not yet saved (issue 33, find 24): ▼ asks first, and Cancel keeps the year and the edit.
                Row(form, "一郎").Cells["Month03"].Value = 7777;
                Assert.Contains("データの更新をせずに年度を変更しますか?", ClickAnswering(form, "MenuNedoDown_Click", DialogResult.Cancel));
                Assert.Equal(7777L, Convert.ToInt64(Row(form, "一郎").Cells["Month03"].Value));
                // Answered OK this time, the grid reloads with Y-1's one row.
                ClickAnswering(form, "MenuNedoDown_Click");
                Assert.Equal("二郎", Grid(form).Rows.Cast<DataGridViewRow>().Single().Cells["HifuyousyaName"].Value);
                Assert.Equal((long)(Y - 1), Grid(form).Rows[0].Cells["Nendo"].Value);
                // Moving back up reloads Y, which shows 一郎 again.
                ClickAnswering(form, "MenuNendoUp_Click");
                Assert.Equal("一郎", Grid(form).Rows.Cast<DataGridViewRow>().Single().Cells["HifuyousyaName"].Value);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PrintOpensPreviewWithTheGridsRows()
        {
            string report = Path.Combine(Application.StartupPath, "report");
            Directory.CreateDirectory(report);
            // The layout is copied from the source tree relative to the working directory, into
            // report under the startup path.
            File.Copy(Path.GetFullPath("../../../PrjStaff/report/児童手当計算表.rrpt"), Path.Combine(report, "児童手当計算表.rrpt"), true);
            var form = Open(NewDb("一郎", "健太"));
            try
            {
                string[] names = null;
                string title = null;
                Ui.Answer(() => { Click(form, "MenuPrintA_Click"); return 0; }, box =>
                {
                    title = box.Text;
                    var grid = box.Controls.OfType<DataGridView>().Single();
                    names = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["HifuyousyaName"].Value + "/" + r.Cells["BirthdayCast"].Value).ToArray();
                    box.Close();
                });
                Assert.Equal("児童手当計算表", title);
                // BirthdayCast is compared against a parsed birthday's text, so the cell must hold
                // a date that prints under the same culture.
                Assert.Equal(new[] { "一郎/" + DateTime.Parse((Y - 13) + "/06/10"), "健太/" + DateTime.Parse((Y - 1) + "/08/01") }, names);
            }
            finally { form.Dispose(); }
        }

        // A 扶養台帳 row without 続柄コード after rows that have one (issue 33, find 23): the form opens and データ取得 takes the child in.
        [Fact]
        public void DependentWithoutZokugaraCodeIsRead()
        {
            string db = NewDb("一郎");
            // Inserted as No 6 after the five coded rows, with ZokugaraCD left out so it is null.
            StaffDb.Sql(db, "insert into FuyouDaichoC (No, SyokuinNo, SyokuinName, SyokunenKubun, HifuyousyaName, BirthdayYMD, Zokugara, Nenrei, FuyouTeateUM, TokureiKyufuUM, SyokuCD)"
                + " values (6, 'S002', '鈴木花子', '1', '春子', '" + (Y - 4) + "/02/02', '長女', 4, '有', '無', 1)");
            var form = Open(db);
            try
            {
                Assert.Contains("データの取得を終了しました", ClickAnswering(form, "MenuDataGetA_Click"));
                // The missing code reads as 0 in the grid.
                Assert.Equal(0L, Row(form, "春子").Cells["ZokugaraCD"].Value);
            }
            finally { form.Dispose(); }
        }

        // The year before holds all three of 山田's children, this year only two (issue 33, find 8): after ▼ the third is 第3子以降.
        [Fact]
        public void YearDownCalculatesWithThatYearsThirdChild()
        {
            string db = NewDb("二郎", "三子");
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                // Y-1 holds all three of 山田's children; Y holds only 二郎 and 三子.
                foreach (string name in new[] { "一郎", "二郎", "三子" }) InsertJido(conn, Y - 1, name, 0);
            }
            var form = Open(db);
            try
            {
                ClickAnswering(form, "MenuNedoDown_Click");
                Select(form, "三子");
                ClickAnswering(form, "MenuCalcA_Click");
                // Counted within Y-1, 三子 is the third child, so C applies; counted from Y's rows,
                // she would be second.
                Assert.Equal("同上第3子以降", Row(form, "三子").Cells["Etc"].Value);
                Assert.All(Months(Row(form, "三子")), m => Assert.Equal(30000, m));
            }
            finally { form.Dispose(); }
        }

        // Saved rows while 扶養台帳 is empty: the form opens and lists them as missing from the register.
        [Fact]
        public void OpensWithSavedRowsWhenFuyoIsEmpty()
        {
            string db = NewDb("一郎");
            StaffDb.Sql(db, "delete from FuyouDaichoC");
            // The script name here is NotePad.exe, while FuyoTests uses Notepad.exe. On a
            // case-sensitive file system, each must match the name the handler launches.
            string bin = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(db), "bin")).FullName;
            File.WriteAllText(Path.Combine(bin, "NotePad.exe"), "#!/bin/sh\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "NotePad.exe")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            // A leftover ErrList.csv is removed so the assertion reads only what this Open writes.
            File.Delete("ErrList.csv");
            Open(db).Dispose();
            // The saved row for 一郎 is the only one not found in the now empty register.
            Assert.Equal(new[] { "扶養者リストにないデータが見つかりました", "No= S001,職員名=山田太郎, 扶養者=一郎" }, File.ReadAllLines("ErrList.csv"));
        }
    }
}

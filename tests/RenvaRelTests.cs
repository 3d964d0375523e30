/*
 * Exercises the RenvaRel library through xUnit facts: Western and Japanese era dates on both sides
 * of the era change, fiscal-year and elapsed-year arithmetic, lenient text-to-number parsing, a
 * round trip of lines through a file, and two grid controls shown on real forms. The grid facts
 * feed keys into DataGridView's non-public ProcessDataGridViewKey through reflection. The DgvEx
 * fact builds a temporary SQLite database and lets the grid load, edit and save it. It then reads
 * the table back over a separate connection to check what reached the file.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RenvaRel.Ctl;
using RenvaRel.DgvLib;
using RenvaRel.SYS;
using RenvaRel.YMD;
using Xunit;

namespace Tests
{
    public class RenvaRelTests
    {
        [Fact]
        public void WarekiAndSeirekiMeetAtTheEraChange()
        {
            var ymd = new ClsYmdC();
            // The two dates straddle the era change: 2019/04/30 is the last day of one era and
            // 2019/05/01 the first of the next, written 元年 rather than 1年. The dotted, unpadded
            // input shows that other separators and missing zeros are accepted.
            Assert.Equal("平成31年04月30日", ymd.SeirekiToWareki("2019/04/30"));
            Assert.Equal("令和元年05月01日", ymd.SeirekiToWareki("2019.5.1"));
            // The B variant returns an empty string for the new-era date that the plain variant
            // converts, so its callers must treat empty as no result.
            Assert.Equal("", ymd.SeirekiToWarekiB("2019.5.1"));
            Assert.Equal("2019/04/30", ymd.WarekiToSeirekiStrB("H31.04.30"));
            // H31 paired with a day past that era's end comes back empty rather than rolled into
            // the next era.
            Assert.Equal("", ymd.WarekiToSeirekiStrB("H31.05.01"));
            Assert.Equal("2019/05/01", ymd.WarekiToSeirekiStr("令和元年5月1日"));
            // Input that is already Western passes through, normalised to slashes and zero-padded
            // month and day.
            Assert.Equal("2019/05/01", ymd.WarekiToSeirekiStr("2019.5.1"));
            Assert.Equal("2023/04/02", ymd.WarekiToSeirekiSlash("令和5/04/02"));
            // Only the era year is used and the trailing character is ignored: 令和 starts in 2019,
            // so 令和5 gives 2023.
            Assert.Equal("2023", ymd.GetWarekiToSeirekiYear("令和5度"));

            var wago = new ClsWagoBList();
            wago.Init();
            Assert.Equal("2019/04/30", wago.GetSeireki("平成31年4月30日"));
            Assert.Equal("2019/05/01", wago.GetSeireki("2019/5/1"));
            // GetSeirekiB takes a letter-and-number era code and returns only the Western year, so
            // R1 gives 2019.
            Assert.Equal("2019", wago.GetSeirekiB("R1"));
            Assert.Equal("令和元年05月01日", wago.GetWago("2019/05/01"));
        }

        [Fact]
        public void FiscalYearStartsInApril()
        {
            var ymd = new ClsYmdC();
            // The fiscal year begins on April 1: 2024/03/31 still belongs to fiscal 2023, and the
            // next day starts 2024.
            Assert.Equal(2023, ymd.GetNendo(new DateTime(2024, 3, 31)));
            Assert.Equal(2024, ymd.GetNendo(new DateTime(2024, 4, 1)));
            // A fiscal year keeps the era name of its April 1. Fiscal 2019 therefore stays 平成31
            // through 2020/03/31 even though the era changed in May 2019, and 2020/04/01 opens
            // 令和2.
            Assert.Equal("平成31", ymd.GetWarekiNendoStr("2020/03/31"));
            Assert.Equal("令和2", ymd.GetWarekiNendoStr("2020/04/01"));
            // 2023/04/02 falls in fiscal 2023, which is 令和 5, returned as a bare int.
            Assert.Equal(5, ymd.GetWarekiNendo("2023/04/02"));
            // A four-digit year gives the two-digit era year as of its fiscal start: 2019 gives 31
            // of 平成, not 元 of 令和.
            Assert.Equal("31", ymd.GetWarekiNendYYStr("2019"));
        }

        [Fact]
        public void ElapsedYearsGrowOnTheBirthday()
        {
            var ymd = new ClsYMD();
            // A year counts only on reaching the anniversary: one day short of ten years still
            // gives 9.
            Assert.Equal(9, ymd.GetElapsedYears(new DateTime(2000, 6, 15), new DateTime(2010, 6, 14)));
            // The string overload parses slash dates; on the anniversary itself the count reaches
            // 10.
            Assert.Equal(10, ymd.GetElapsedYears("2000/06/15", "2010/06/15"));
            // An empty start date yields 0 instead of throwing.
            Assert.Equal(0, ymd.GetElapsedYears("", "2010/06/15"));
        }

        [Fact]
        public void ValuesOfBadTextAreZero()
        {
            // StrToInt accepts leading zeros but not a decimal point; non-integer text and null
            // both give 0.
            Assert.Equal(1, ClsValue.StrToInt("01"));
            Assert.Equal(0, ClsValue.StrToInt("12.5"));
            Assert.Equal(0, ClsValue.StrToInt(null));
            Assert.Equal(1.5, ClsValue.StrToDouble("1.5"));
            // strVal keeps the leading digits and drops what follows: 05 loses its zero, 12abc
            // gives 12, and abc gives 0.
            Assert.Equal("5", ClsValue.strVal("05"));
            Assert.Equal("12", ClsValue.strVal("12abc"));
            Assert.Equal("0", ClsValue.strVal("abc"));
            // strValC keeps one decimal place: 1.25 gives 1.2.
            Assert.Equal("1.2", ClsValue.strValC("1.25"));
        }

        [Fact]
        public void GetStringDataReadsWhatPutStringDataWrote()
        {
            // GetTempFileName creates an empty file, so PutStringData writes over a file that
            // already exists.
            string file = Path.GetTempFileName();
            // The lines include an empty one and a quoted field holding a comma. Both must come
            // back whole, quotes included, for the arrays to match.
            var lines = new ArrayList { "番号,氏名", "", "1,\"山田,太郎\"" };
            ClsSystem.PutStringData(file, lines);
            // Array equality checks every line, the empty one included, in its original order.
            Assert.Equal(lines.ToArray(), ClsSystem.GetStringData(0, file));
        }

        [Fact]
        public void EnterMovesRightThenDownWhenSwitched()
        {
            var table = new DataTable();
            table.Columns.Add("A");
            table.Columns.Add("B");
            table.Rows.Add("1", "2");
            table.Rows.Add("3", "4");
            // AllowUserToAddRows is off, so the grid holds only the two table rows.
            var grid = new DataGridViewEx { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                // The form is shown before binding so the grid exists and its bound cells are
                // there when CurrentCell is set.
                form.Show();
                grid.DataSource = table;
                // ProcessDataGridViewKey is protected, so reflection feeds the key straight into
                // the grid's key handling. Invoke dispatches virtually, so any override in
                // DataGridViewEx runs.
                MethodInfo key = typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance);
                grid.CurrentCell = grid[0, 0];
                key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Enter) });
                // With the default setting, Enter moves from (0,0) to the next column in the same
                // row, (1,0).
                Assert.Equal(new[] { 1, 0 }, new[] { grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex });
                // Turning blnEnterRightMove off makes the next Enter go down one row in the same
                // column, from (1,0) to (1,1).
                grid.blnEnterRightMove = false;
                key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.Equal(new[] { 1, 1 }, new[] { grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex });
            }
        }

        [Fact]
        public void DgvExWritesAnEditAndADeleteBack()
        {
            // SQLite opens the empty temporary file as a new database.
            string db = Path.GetTempFileName();
            // The using block closes this setup connection before the grid opens the same file
            // itself.
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                new SQLiteCommand("create table KinmuJyokyoC (Year integer, Month integer, SyokuNo text, SyokuinName text)", conn).ExecuteNonQuery();
                var ins = new SQLiteCommand("insert into KinmuJyokyoC values (2020, @m, @no, @name)", conn);
                // The three rows are two staff in month 4 and one in month 5, all in 2020. The
                // parameters are cleared on each pass because the same command is reused.
                foreach (var r in new[] { new[] { "4", "001", "山田" }, new[] { "4", "002", "佐藤" }, new[] { "5", "001", "山田" } })
                {
                    ins.Parameters.Clear();
                    ins.Parameters.AddWithValue("@m", r[0]);
                    ins.Parameters.AddWithValue("@no", r[1]);
                    ins.Parameters.AddWithValue("@name", r[2]);
                    ins.ExecuteNonQuery();
                }
            }
            // The StatusStrip gets one empty item and is later passed to DataUpdateB.
            var grid = new DgvEx { Dock = DockStyle.Fill };
            var status = new StatusStrip();
            status.Items.Add("");
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                form.Controls.Add(status);
                form.Show();
                // Each layout line lists, comma-separated with tabs and spaces as padding, a
                // number, the database column, its header text, a width, an alignment and a type.
                // Year, Month and SyokuNo also carry the word Key.
                grid.cDbColumns.SetList(new ArrayList {
                    "02,Year,\t\t        年,\t\t    61,Right,\tInteger,\tKey",
                    "03,Month,\t\t    月,\t\t    29,Right,\tInteger,\tKey",
                    "07,SyokuNo,\t\t    職員番号,\t60,Left,\tText,\t\tKey",
                    "09,SyokuinName,\t    職員名,\t\t127,Left,\tText," });
                grid.Show(0, db, "KinmuJyokyoC", "");
                // The new-row placeholder is subtracted when the grid shows one, so the count
                // covers data rows only: all three inserted rows.
                Assert.Equal(3, grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0));
                Assert.Equal("職員番号", grid.Columns["SyokuNo"].HeaderText);
                // One edit and one delete on the backing DataTable leave two pending changes,
                // which ChkRowB(false) reports.
                grid.dtDtTable.Rows[0]["SyokuinName"] = "山田花子";
                grid.dtDtTable.Rows[1].Delete();
                Assert.Equal(2, grid.ChkRowB(false));
                grid.DataUpdateB(status, 0);
                // After DataUpdateB writes them, ChkRowB(true) finds nothing pending.
                Assert.Equal(0, grid.ChkRowB(true));
            }
            // A fresh connection reads the file, so the check sees only what was committed to
            // disk.
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                var table = new DataTable();
                new SQLiteDataAdapter("select Month, SyokuNo, SyokuinName from KinmuJyokyoC order by Month", conn).Fill(table);
                // Ordered by month, the month 4 row carries the edited name and the month 5 row is
                // untouched. The deleted 佐藤 row is gone, leaving 2.
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("山田花子", table.Rows[0]["SyokuinName"]);
                Assert.Equal("山田", table.Rows[1]["SyokuinName"]);
            }
        }
    }
}

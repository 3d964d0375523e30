/*
 * Drives the staff program's menu and the forms it opens, each against a fresh SQLite database
 * built from db/DbStaff.sql. Forms are reached the way a user reaches them, by typing into TbFunc
 * or calling click handlers, and each dialog that appears is answered by a lambda that closes it,
 * picks a file or sets its DialogResult. After each form is disposed, the results are checked in
 * the database, the files beside the program, or private fields read from the form. Several tests
 * write Sp.config, a column file or a Backup folder under Application.StartupPath, so those tests
 * share that folder.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrjStaff;
using PrjStaff.Ini;
using PrjStaff.Maintenanse;
using PrjStaff.SyokiSettei;
using PrjStaff.SyokuMeiConvert;
using RenvaRel.Log;
using Xunit;
using static Tests.StaffDb;
using static Tests.Ui;

namespace Tests
{
    // PrjStaff: the menu and the forms it opens for 初期設定, 職名変更 and 年度更新 (issue 4).
    public class StaffMainTests
    {
        // Typing a number + Enter in a form's TbFunc box, as the user does.
        static void Type(Form f, string text)
        {
            TextBox tb = Field<TextBox>(f, "TbFunc");
            tb.Text = text;
            // OnKeyPress is protected on Control, so it is reached by reflection; '\r' is the key
            // the form takes as Enter.
            typeof(Control).GetMethod("OnKeyPress", Any).Invoke(tb, new object[] { new KeyPressEventArgs('\r') });
        }

        // A new staff database made from db/DbStaff.sql, with the given rows.
        static string NewDb(string rows = "")
        {
            string dir = StaffDb.NewDir();
            string db = Path.Combine(dir, "DbStaff.db");
            // The schema and the extra rows go through Sql as one text, and because it does not
            // start with select it runs as a single non-query.
            Sql(db, StaffDb.Schema("DbStaff") + rows);
            return db;
        }

        // The log as FormStaffMain hands it on: Init-ed in a folder.
        static ClsLog Log()
        {
            var log = new ClsLog();
            log.Init(Path.GetTempPath());
            return log;
        }

        // The menu with Sp.config beside the program pointing at db.
        static FormStaffMain Menu(string db)
        {
            // The config is written before the form is constructed, so it is already in place
            // whenever the menu reads its database paths.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Sp.config"),
                "<?xml version=\"1.0\"?><ClsIniSettings><xmlDBName>DbStaff.db</xmlDBName><xmlDBPath>" + Path.GetDirectoryName(db)
                + "</xmlDBPath><xmlKihonDBName>Kihon.db</xmlKihonDBName><xmlKihonDBPath>" + Path.GetDirectoryName(db) + "</xmlKihonDBPath></ClsIniSettings>");
            return new FormStaffMain();
        }

        [Fact]
        public void MenuOpensMasterByTypedNumberWithSettingsHandedOn()
        {
            string db = NewDb("insert into Gakka values (1, '普通科');");
            using (var main = Menu(db))
            {
                main.Show();
                FormMaster opened = null;
                // Typing 21 must open a FormMaster, and the lambda keeps it for the checks below
                // before closing it.
                Ui.Answer(() => { Type(main, "21"); return 0; }, box => { opened = box as FormMaster; box.Close(); });

                Assert.NotNull(opened);
                Assert.Equal(1, opened.TableNo);
                // The expected path joins folder and name with a backslash, not with Path.Combine.
                Assert.Equal(Path.GetDirectoryName(db) + @"\DbStaff.db", opened.strDataSource);
                Assert.Same(main.cLog, opened.cLog);
                // Opening a form must already have created the log file through the log that the
                // menu hands on.
                Assert.True(File.Exists(main.cLog.strFlnmLog));
                Assert.True(main.Visible);
            }
        }

        // Mono leaves the opener disabled when a modal form ends with Dispose; the menu disposes what it opened (issue 16).
        [Fact]
        public void MenuTakesInputAgainAfterFormsEndThemselves()
        {
            using (var main = Menu(NewDb()))
            {
                main.Show();
                Form opened = null;
                // The opened form is ended through its own end handler rather than closed from
                // outside, which is the case where the opener stays disabled unless the menu
                // disposes the form.
                Ui.Answer(() => { Type(main, "20"); return 0; }, box => Call(opened = box, "CmdEND_Click", box, EventArgs.Empty));
                Assert.True(main.Enabled && opened.IsDisposed);
                // A second round checks that the menu still accepts a number; the form it opens is
                // answered by typing 99 into that form's own TbFunc.
                Ui.Answer(() => { Type(main, "7"); return 0; }, box => Type(box, "99"));
                Assert.True(main.Enabled);
            }
        }

        [Fact]
        public void MasterSavesEditedRow()
        {
            string db = NewDb("insert into Gakka values (1, '普通科'); insert into Gakka values (2, '商業科');");
            using (var f = new FormMaster { TableNo = 1, strDataSource = db, cLog = Log() })
            {
                f.Show();
                // Row 1, cell 1 is the name of the row with Code 2.
                Field<DataGridView>(f, "dataGridViewEx1").Rows[1].Cells[1].Value = "工業科";
                Ui.Answer(() => Call(f, "MenuUpDate_Click", f, EventArgs.Empty), box => box.Close());
            }
            Assert.Equal("工業科", Sql(db, "select Name from Gakka where Code = 2"));
            // The count staying at 2 shows the edit was saved as an update, not as an extra
            // insert.
            Assert.Equal(2L, Sql(db, "select count(*) from Gakka"));
        }

        [Fact]
        public void MasterAddsTwoRowsTypedIntoTheNewRow()
        {
            string db = NewDb("insert into Gakka values (1, '普通科');");
            using (var f = new FormMaster { TableNo = 1, strDataSource = db, cLog = Log() })
            {
                f.Show();
                DataGridView grid = Field<DataGridView>(f, "dataGridViewEx1");
                // Input starts in the key cell of the grid's empty new row.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                TypeInto(grid, "2");
                TypeInto(grid, "商業科");
                // After a code and a name, the current cell must already be on row 2, the next new
                // row, so the second pair lands in a fresh row.
                Assert.Equal(2, grid.CurrentCell.RowIndex);
                TypeInto(grid, "3");
                TypeInto(grid, "工業科");
                // Four rows are the existing one, the two typed ones, and the empty new row.
                Assert.Equal(4, grid.Rows.Count);
                Ui.Answer(() => Call(f, "MenuUpDate_Click", f, EventArgs.Empty), box => box.Close());
            }
            Assert.Equal("1 普通科,2 商業科,3 工業科", string.Join(",", StaffDb.Table(db, "select Code || ' ' || Name from Gakka order by Code").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void MasterRefusesABadOrRepeatedKeyOnceTyped()
        {
            // Table 7 starts with one row whose key is 4.
            string db = NewDb("insert into SinsaiHoliday values (4, '10');");
            using (var f = new FormMaster { TableNo = 7, strDataSource = db, cLog = Log() })
            {
                f.Show();
                DataGridView grid = Field<DataGridView>(f, "dataGridViewEx1");
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                // The value 13 is rejected as invalid, 4 is rejected as a duplicate of the
                // existing key, and 5 is accepted with no message (an empty string).
                Assert.Equal("不正なデータです", TypeInto(grid, "13"));
                Assert.Equal("データが重複しています", TypeInto(grid, "4"));
                Assert.Equal("", TypeInto(grid, "5"));
                Ui.Answer(() => Call(f, "MenuUpDate_Click", f, EventArgs.Empty), box => box.Close());
            }
            // Two rows means only 5 was added beside the original 4.
            Assert.Equal(2L, Sql(db, "select count(*) from SinsaiHoliday"));
        }

        [Fact]
        public void MasterReadsCsvSkippingHeaderLine()
        {
            string db = NewDb("insert into Gakka values (1, '普通科');");
            string csv = Path.Combine(Path.GetDirectoryName(db), "gakka.csv");
            // The first line is a header; only 7,電子科 is data.
            File.WriteAllLines(csv, new[] { "Code,Name", "7,電子科" });
            using (var f = new FormMaster { TableNo = 1, strDataSource = db, cLog = Log() })
            {
                f.Show();
                Ui.Answer(() => Call(f, "MenuCsvLoad_Click", f, EventArgs.Empty), box => ChooseFile(box, csv));
                var table = Field<System.Data.DataTable>(f, "dtTable");
                // The loaded row comes after the existing one, and the header line did not become
                // a row.
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("電子科", table.Rows[1]["Name"]);
            }
        }

        [Fact]
        public void MasterTakesHeadersFromColumnFileAndKeepsWidthsOnClose()
        {
            string db = NewDb("insert into Katei values (1, '全日制');");
            // The file is written next to the program, where the form looks for it for table 13;
            // the name is used as it stands.
            string dat = Path.Combine(Application.StartupPath, "課程Columuns.DAT");
            // The first line is a heading row, and each later line gives a caption, a width and an
            // alignment for one column.
            File.WriteAllLines(dat, new[] { "見出し,幅,位置,", "課程CD,60,Left,", "課程名,120,Left," });
            try
            {
                using (var f = new FormMaster { TableNo = 13, strDataSource = db, cLog = Log() })
                {
                    f.Show();
                    DataGridView grid = Field<DataGridView>(f, "dataGridViewEx1");
                    Assert.Equal(new[] { "課程CD", "課程名" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    grid.Columns[0].Width = 100;
                    grid.Columns[1].Width = 150;
                    // Answering OK to the question on closing lets the form finish and be
                    // disposed.
                    Ui.Answer(() => Call(f, "MenuEND_Click", f, EventArgs.Empty), box => box.DialogResult = DialogResult.OK);
                    Assert.True(f.IsDisposed);
                }
                // The widths set in the grid are written back in place of 60 and 120, and the
                // heading line is kept.
                Assert.Equal(new[] { "見出し,幅,位置,", "課程CD,100,Left,", "課程名,150,Left," }, File.ReadAllLines(dat));
            }
            finally { File.Delete(dat); }
        }

        // Mono's file dialog: the file name typed over the "*.csv" the form set, then Open.
        static void ChooseFile(Form box, string file)
        {
            // The dialog's controls are collected once so the combo box and the button come from
            // the same set.
            var all = All(box).ToList();
            all.OfType<ComboBox>().First(c => c.Text == "*.csv").Text = file;
            all.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        [Fact]
        public void MaintenanceDeletesOnlyYearsUpToCutoff()
        {
            // Before April the cutoff year is seven calendar years back, and from April on it is
            // six; a row at cut must be deleted and a row at cut + 1 kept.
            int cut = DateTime.Today.AddYears(DateTime.Today.Month < 4 ? -7 : -6).Year;
            string db = NewDb(string.Format("insert into KinmuJyokyoC (Year, Month, SyokuNo) values ({0}, 4, '001');"
                + "insert into KinmuJyokyoC (Year, Month, SyokuNo) values ({1}, 4, '001');", cut, cut + 1));
            using (var menu = new FormMaintenaseMain { appSettings = Settings(db) })
            {
                menu.Show();
                FormDelete del = null;
                string seen = "", header = null;
                // Only the first FormDelete is driven; any other box has its title added to seen
                // and is closed, so a failing assertion shows what appeared.
                Ui.Answer(() => { Type(menu, "11"); return 0; }, box =>
                {
                    if (box is FormDelete d && del == null)
                    {
                        del = d;
                        header = Ui.Field<DataGridView>(d, "dgvEx1").Columns["Year"].HeaderText;
                        Call(d, "CmdDEL_Click", d, EventArgs.Empty);
                        // Saving raises a message box that is closed before the form is ended.
                        Ui.Answer(() => Call(d, "MenuUpdate_Click", d, EventArgs.Empty), b => b.Close());
                        Call(d, "MenuEND_Click", d, EventArgs.Empty);
                    }
                    else if (!(box is FormDelete)) { seen += box.Text; box.Close(); }
                });
                Assert.True(del != null, seen);
                Assert.Equal(1, del.SwMode);
                // Trim allows padding around the column caption.
                Assert.Equal("年", header.Trim());
            }
            Assert.Equal(1L, Sql(db, "select count(*) from KinmuJyokyoC"));
            Assert.Equal((long)(cut + 1), Sql(db, "select Year from KinmuJyokyoC"));
        }

        [Fact]
        public void SyokuMeiConvertCarriesNewSyokuIntoTablesAndLeavesBackup()
        {
            // The register gives employee 001 job code 2 and title 教諭, while the dependant and
            // attendance tables still carry code 1 and the title 講師.
            string db = NewDb("insert into SyokuinDaichoC (No, SyokuCD, SyokuMei, SyokuinNo, SyokuinName, SainenWago, SainenYMD, Address)"
                + " values (1, 2, '教諭', '001', '山田', 'H10/04/01', '1998/04/01', '市内');"
                + "insert into FuyouDaichoC (No, SyokuinNo, SyokuinName, SyokuCD) values (1, '001', '山田', 1);"
                + "insert into KinmuJyokyoC (Year, Month, SyokuNo, SyokuCD, SyokuMei, SyokuinName) values (2020, 4, '001', 1, '講師', '山田');");
            // Notepad as a script that notes the file it is given.
            string bin = Path.GetDirectoryName(db), opened = Path.Combine(bin, "opened");
            // A shell script with that name is put first on PATH, so the program's launch of the
            // editor runs the script, and the script writes the file argument it receives into
            // opened.
            File.WriteAllText(Path.Combine(bin, "Notepad.EXE"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            // The script must be made executable before the program can start it.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "Notepad.EXE")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            string backup = Path.Combine(Application.StartupPath, "Backup");
            // Taking one second off allows for a backup whose timestamp is rounded down to the
            // second.
            DateTime start = DateTime.Now.AddSeconds(-1);
            string seen = "";
            using (var f = new FormSyokuMeiConvert { appSettings = Settings(db), cLog = Log() })
            {
                f.Show();
                // Yes also to "既に存在します。上書きしますか?" when a backup of the same second is there.
                Ui.Answer(() => Call(f, "CmdExe_Click", f, EventArgs.Empty), box => { seen += box.Text + ";"; box.DialogResult = DialogResult.Yes; });
            }
            // The conversion's closing message is the last box shown.
            Assert.EndsWith("コンバート処理;", seen);
            Assert.Equal(2L, Sql(db, "select SyokuCD from FuyouDaichoC"));
            Assert.Equal("教諭", Sql(db, "select SyokuMei from KinmuJyokyoC"));
            // Only a backup written during this run counts, since the Backup folder beside the
            // program can hold earlier ones.
            Assert.Contains(Directory.GetFiles(backup, "コンバート前DBBackup*.bak"), b => File.GetLastWriteTime(b) >= start);
            // ConvertLog.txt is read from the current directory and must name employee 001 and the
            // change from code 1 to 2.
            Assert.Contains("職員番号=001 の職CD=1を2に変更", File.ReadAllText("ConvertLog.txt"));
            // The script runs in its own process, so the test polls up to 50 times at 100 ms,
            // about five seconds, for its output.
            for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("ConvertLog.txt", File.ReadAllText(opened).Trim());
        }

        // A table written with CSVデータ出力 and read back with CSVデータ入力 gives every row.
        [Fact]
        public void MasterCsvWrittenThenReadGivesEveryRow()
        {
            string db = NewDb("insert into Gakka values (1, '普通科'); insert into Gakka values (2, '商業科');");
            string csv = Path.Combine(Path.GetDirectoryName(db), "gakka.csv");
            using (var f = new FormMaster { TableNo = 1, strDataSource = db, cLog = Log() })
            {
                f.Show();
                Ui.Answer(() => Call(f, "MenuCsvSave_Click", f, EventArgs.Empty), box =>
                {
                    // The save dialog gets the same treatment as ChooseFile, but is confirmed with
                    // its Save button.
                    All(box).OfType<ComboBox>().First(c => c.Text == "*.csv").Text = csv;
                    Press(box, "Save");
                });
            }
            // The second form reads into an empty database, so both names can only come from the
            // CSV.
            using (var f = new FormMaster { TableNo = 1, strDataSource = NewDb(), cLog = Log() })
            {
                f.Show();
                Ui.Answer(() => Call(f, "MenuCsvLoad_Click", f, EventArgs.Empty), box => ChooseFile(box, csv));
                // Getting both rows back means the saved file has the layout that loading expects,
                // including the first line that loading skips.
                Assert.Equal(new[] { "普通科", "商業科" }, Field<System.Data.DataTable>(f, "dtTable").Rows.Cast<System.Data.DataRow>().Select(r => r["Name"]));
            }
        }
    }
}

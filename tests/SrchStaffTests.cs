/*
 * Drives the staff search form FormSrchStaff as a user would, against SQLite files built from the
 * shipped schemas with a few master rows. Each fact seeds SyokuinDaichoC and opens the form. It
 * then calls the form's private handlers by name through Ui.Call, types into grid cells through
 * the editing control, and answers dialogs and message boxes in Ui.Answer callbacks. Results are
 * checked both in the grid and by reading the database back with Sql, so a change that shows on
 * screen but is not saved fails, and so does the reverse. Open recreates the form each time, and
 * Dispose disposes the last one.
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
    // 職員台帳 (FormSrchStaff TableNo 0) on a fresh DbStaff.db / Kihon.db made from db/*.sql.
    public class SrchStaffTests : IDisposable
    {
        /// <summary>
        /// Each instance of this class, and so each fact, takes its directory from StaffDb.NewDir.
        /// </summary>
        private readonly string dir = StaffDb.NewDir();
        /// <summary>
        /// Both database files are expected in dir under the names set here; Open hands these
        /// settings to the form, and the ClsStaffCData fact reads through them too.
        /// </summary>
        private readonly ClsIniSettings settings;
        /// <summary>
        /// Null until Open runs; Open and Dispose both dispose whatever form is held.
        /// </summary>
        private FormSrchStaff form;

        public SrchStaffTests()
        {
            settings = new ClsIniSettings { xmlDBPath = dir, xmlDBName = "DbStaff.db", xmlKihonDBPath = dir, xmlKihonDBName = "Kihon.db" };
            // The masters get three Syokumei rows coded 1 to 3 and one KoumuBunsyou row coded 1.
            // The code-picking and name-checking facts rely on these codes.
            Sql("DbStaff.db", StaffDb.Schema("DbStaff")
                + "insert into Syokumei values (1, 1, '校長', ''), (2, 2, '教頭', ''), (3, 3, '教諭', '');"
                + "insert into KoumuBunsyou values (1, '教務');");
            Sql("Kihon.db", StaffDb.Schema("Kihon")
                + "insert into kihon (keyno, schoolname, headmastername) values (1, '県立東高校', '校長　太郎');");
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        /// <summary>
        /// Runs SQL on a file in dir and returns the result as a DataTable; it is used both to seed
        /// and to read back.
        /// </summary>
        private DataTable Sql(string db, string sql) => StaffDb.Table(Path.Combine(dir, db), sql);

        private void Staff(string no, string name, int nenrei, string birthday = "")
        {
            // Every staff row is inserted with No 1, SyokuCD 3 (教諭) and every other code 0, so
            // facts that need other values update them afterwards. The default birthday is stored
            // as empty text.
            Sql("DbStaff.db", "insert into SyokuinDaichoC (No, SyokuCD, SyokuMei, SyokuinNo, SyokuinName, Syokunenkubun, BirthdayYMD, Nenrei,"
                + " KyoukaCD, BunsyouCD, KinzokuNensu, GenzaiKonensu, GakkaCD, KateiCD)"
                + $" values (1, 3, '教諭', '{no}', '{name}', '1', '{birthday}', {nenrei}, 0, 0, 0, 0, 0, 0)");
        }

        private string[] Names()
        {
            // Names in staff-number order, used to check which rows reached the database.
            return Sql("DbStaff.db", "select SyokuinName from SyokuinDaichoC order by SyokuinNo").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        // Opens the form as FormStaffMain does for 職員台帳 (or the table given).
        private void Open(int table = 0)
        {
            var log = new ClsLog();
            // The log is rooted in dir before the form receives it.
            log.Init(dir);
            // Any earlier form is disposed first, so a fact that opens several tables keeps only
            // one form alive. TableNo chooses the table shown.
            form?.Dispose();
            form = new FormSrchStaff { TableNo = table, appSettings = settings, cLog = log };
            form.Show();
        }

        /// <summary>
        /// Calls a private member of the form by name. Handlers are given the form itself as
        /// sender.
        /// </summary>
        private object Call(string name, params object[] args) => Ui.Call(form, name, args);

        private T Field<T>(string name) => Ui.Field<T>(form, name);

        /// <summary>
        /// The form's grid, taken from its private field dataGridViewEx1.
        /// </summary>
        private DataGridView Grid => Field<DataGridView>("dataGridViewEx1");

        // Calls a handler; every message box it opens is closed and its text added to the result.
        private string Menu(string handler, Action<Form> answer = null)
        {
            string seen = "";
            Ui.Answer(() => Call(handler, form, EventArgs.Empty), box =>
            {
                string text = MsgText(box);
                // Only boxes for which MsgText gives text are recorded, each followed by a
                // newline, so a fact can check exactly which messages appeared and in what order.
                if (text != null)
                {
                    seen += text + "\n";
                }
                (answer ?? (b => b.Close()))(box);
            });
            return seen;
        }

        // Types text into a cell as the user does (EditOnEnter).
        private void Type(int row, string column, string text)
        {
            // Setting CurrentCell and calling BeginEdit opens the edit box. Writing its Text and
            // flagging the cell dirty lets the grid commit the value when the cell is left, as a
            // keystroke would.
            Grid.CurrentCell = Grid.Rows[row].Cells[column];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = text;
            Grid.NotifyCurrentCellDirty(true);
        }

        private void Select(int row, int col)
        {
            // Raises only the form's CellClick handler; unlike Click, it does not make the cell
            // current first.
            Call("dataGridViewEx1_CellClick", Grid, new DataGridViewCellEventArgs(col, row));
        }

        // Answers Mono's file dialog with the path, and closes the message that follows.
        private static Action<Form> FileThenClose(string path)
        {
            return box =>
            {
                // The file dialog is recognised by a combo box showing *.csv. Any other window,
                // such as the message after the file is read or written, is closed instead.
                ComboBox name = All(box).OfType<ComboBox>().FirstOrDefault(c => c.Text == "*.csv");
                if (name == null)
                {
                    box.Close();
                    return;
                }
                // The path replaces the file name and the dialog's Save or Open button is pressed.
                name.Text = path;
                All(box).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        [Fact]
        public void AddThroughSyokuinDaichyoThenSaveEdit()
        {
            Staff("1001", "山田　一郎", 40);
            Open();
            // On table 0 the A print menu shows, while the C print menu and the year-month search
            // are hidden.
            Assert.True(Field<ToolStripMenuItem>("MenuPrintA").Visible);
            Assert.False(Field<ToolStripMenuItem>("MenuPrintC").Visible);
            Assert.False(Field<ToolStripMenuItem>("MenuSrchYM").Visible);

            Select(0, 4);
            Menu("MenuEditAdd_Click", box =>
            {
                // The add dialog lists its fields as grid rows with the value in column 1: row 3
                // takes the staff number and row 4 the name.
                DataGridView fields = box.Controls.OfType<DataGridView>().First();
                fields.Rows[3].Cells[1].Value = "1002";
                fields.Rows[4].Cells[1].Value = "佐藤　花子";
                Press(box, "登録");
            });
            // The added record is already in SyokuinDaichoC before any save menu is used.
            Assert.Equal(new[] { "山田　一郎", "佐藤　花子" }, Names());
            Assert.Equal(2, Grid.Rows.Count);

            // The typed address is written only when MenuUpdateB runs, and the fact then finds it
            // on the 1002 row.
            Type(1, "Address", "東町1-2");
            Assert.Contains("更新しました", Menu("MenuUpdateB_Click"));
            Assert.Equal("東町1-2", Sql("DbStaff.db", "select Address from SyokuinDaichoC where SyokuinNo = '1002'").Rows[0][0]);
        }

        [Fact]
        public void CodePickedInFormSelectFillsBothCells()
        {
            Staff("1001", "山田　一郎", 40);
            Open();
            object shown = null;
            // Double-clicking column 2 of row 0 opens a list of codes, which comes up with the
            // row's current code 3:教諭 selected.
            Ui.Answer(() => Call("dataGridViewEx1_CellDoubleClick", Grid, new DataGridViewCellEventArgs(2, 0)), box =>
            {
                ListBox list = box.Controls.OfType<ListBox>().First();
                shown = list.SelectedItem;
                // Picking 1:校長 must set both the code cell and the name cell.
                list.SelectedItem = "1:校長";
                Press(box, "選択");
            });
            Assert.Equal("3:教諭", shown);
            Assert.Equal("1", Grid.Rows[0].Cells["SyokuCD"].Value.ToString());
            Assert.Equal("校長", Grid.Rows[0].Cells["SyokuMei"].Value.ToString());
        }

        [Fact]
        public void TypedNamesAreCheckedAgainstTheMasters()
        {
            Staff("1001", "山田　一郎", 40);
            Open();
            // A typed name found in the master fills its code, 教頭 giving 2, and Tab leaves the
            // cell without any message.
            Type(0, "SyokuMei", "教頭");
            Assert.Equal("", Key(Keys.Tab));
            Assert.Equal("2", Grid.Rows[0].Cells["SyokuCD"].Value.ToString());

            // A name not in the master (only 教務 was seeded) is cleared and its code set to 0, also
            // without a message.
            Type(0, "Bunsyou", "総務");
            Assert.Equal("", Key(Keys.Tab));
            Assert.Equal("0", Grid.Rows[0].Cells["BunsyouCD"].Value.ToString());
            Assert.Equal("", Grid.Rows[0].Cells["Bunsyou"].Value.ToString());
        }

        // A click on a cell: the grid makes it current (its edit box opens) and the form hears the click.
        private void Click(int row, string column)
        {
            // The cell is made current before the handler runs, so the handler sees the row the
            // grid is on, with the edit box open.
            Grid.CurrentCell = Grid.Rows[row].Cells[column];
            Call("dataGridViewEx1_CellClick", Grid, new DataGridViewCellEventArgs(Grid.CurrentCell.ColumnIndex, row));
        }

        /// <summary>
        /// Sends a key to the grid and returns the text of any message it raises, or empty when
        /// there is none.
        /// </summary>
        private string Key(Keys key) => Ui.Key(Grid, key);

        private string[] Rows(string columns) => Sql("DbStaff.db", "select " + columns + " from SyokuinDaichoC order by SyokuinNo")
            .Rows.Cast<DataRow>().Select(r => string.Join("/", r.ItemArray)).ToArray();

        [Fact]
        public void DeleteThenSaveRemovesTheRow()
        {
            Staff("1001", "山田　一郎", 40);
            Staff("1002", "佐藤　花子", 30);
            Staff("1003", "鈴木　次郎", 50);
            // No and SyokuCD become 1, 2 and 3, and SyokuMei copies the name, so each column shows
            // which row is which after the delete.
            Sql("DbStaff.db", "update SyokuinDaichoC set No = SyokuinNo - 1000, SyokuCD = SyokuinNo - 1000, SyokuMei = SyokuinName");
            Open();
            Click(1, "SyokuMei");
            // The delete is confirmed by answering Yes, and the save that follows reports the one
            // deletion.
            Menu("MenuEditDel_Click", box => box.DialogResult = DialogResult.Yes);
            string seen = Menu("MenuUpdateB_Click");
            Assert.Contains("1件削除 しました", seen);
            // Rows 1 and 3 keep their own values, so the delete took the clicked row and shifted
            // no data between rows.
            Assert.Equal(new[] { "1/1/山田　一郎", "3/3/鈴木　次郎" }, Rows("No, SyokuCD, SyokuMei"));
        }

        [Fact]
        public void EditBoxLeftOpenOverAFilterChangesNoOtherRow()
        {
            Staff("1001", "山田　一郎", 60);
            Staff("1002", "佐藤　花子", 40);
            Staff("1003", "鈴木　次郎", 60);
            Sql("DbStaff.db", "update SyokuinDaichoC set No = SyokuinNo - 1000");
            Open();
            Click(1, "No");
            Menu("MenuSrchNenrei_Click", box =>
            {
                // The search asks twice, once for the lower bound and once for the upper, and its
                // label tells which. 50 to 70 keeps the two staff aged 60.
                box.Controls.OfType<TextBox>().First().Text = box.Controls.OfType<Label>().First().Text.Contains("下限") ? "50" : "70";
                Press(box, "OK");
            });
            // After the filter, the still-open edit box shows the No of the row now at that
            // position, 3.
            Assert.Equal("3", Grid.EditingControl.Text);
            Menu("MenuSrchClear_Click");
            // Clearing the filter and saving finds nothing changed, and every No stays as seeded.
            Assert.Contains("更新なし", Menu("MenuUpdateB_Click"));
            Assert.Equal(new[] { "1", "2", "3" }, Rows("No"));
        }

        [Fact]
        public void CodePickedFromTheEditBoxLandsInItsOwnRow()
        {
            Staff("1001", "山田　一郎", 40);
            Staff("1002", "佐藤　花子", 30);
            Open();
            Click(1, "SyokuCD");
            // The double-click goes to the editing control itself, not to the form's cell handler.
            Ui.Answer(() => Ui.Call(Grid.EditingControl, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)), box =>
            {
                box.Controls.OfType<ListBox>().First().SelectedItem = "1:校長";
                Press(box, "選択");
            });
            Assert.Contains("1件更新", Menu("MenuUpdateB_Click"));
            // Only the second row, where the edit box was, takes code 1 and name 校長; the first
            // keeps 3/教諭.
            Assert.Equal(new[] { "3/教諭", "1/校長" }, Rows("SyokuCD, SyokuMei"));
        }

        // A changed sort key moves its row when the row is left (by a click on another row, or Down); the others stay as they were.
        [Fact]
        public void SortKeyChangedThenAnotherRowSavesTheRowInItsNewPlace()
        {
            foreach (string no in new[] { "1001", "1002", "1003", "1004" })
            {
                Staff(no, "職員" + no, 40);
            }
            Open();
            // Row 0, staff 1001, gets Syokunenkubun 3, and the click on row 2 leaves it and
            // commits the change.
            Click(0, "Syokunenkubun");
            Grid.EditingControl.Text = "3";
            Ui.ClickCell(Grid, 2, Grid.Columns["SyokuinName"].Index);
            // After that move, row 2 holds 1004, whose code is set to 1 and then left with Down.
            Click(2, "SyokuCD");
            Grid.EditingControl.Text = "1";
            Ui.Call(Grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Down));
            Assert.Contains("2件更新", Menu("MenuUpdateB_Click"));
            // Read back by staff number, 1001 keeps code 3 with Syokunenkubun 3 and 1004 has code
            // 1 with 校長 filled in. 1002 and 1003 are unchanged.
            Assert.Equal(new[] { "3/教諭/3", "3/教諭/1", "3/教諭/1", "1/校長/1" }, Rows("SyokuCD, SyokuMei, Syokunenkubun"));
            // On screen, 1004 moves to the top and 1001 to the bottom, while 1002 and 1003 keep
            // their order.
            Assert.Equal(new[] { "職員1004", "職員1002", "職員1003", "職員1001" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SyokuinName"].Value.ToString()));
        }

        [Fact]
        public void RefusedDateKeepsTheUserInTheCellAndIsNotSaved()
        {
            Staff("1001", "山田　一郎", 40, "1980/04/10");
            Staff("1002", "佐藤　花子", 30);
            Open();
            Click(0, "BirthdayYMD");
            // TypeInto returns the message text; 1963/02/30 is not a real date and is refused.
            Assert.Equal("データが不正です", Ui.TypeInto(Grid, "1963/02/30"));
            // The refused date keeps the cell current, with its text still in the edit box.
            Assert.Equal("BirthdayYMD", Grid.CurrentCell.OwningColumn.Name);
            Assert.Equal("1963/02/30", Grid.EditingControl.Text);
            // Tab repeats the refusal instead of leaving the cell.
            Assert.Contains("データが不正です", Key(Keys.Tab));
            Menu("MenuUpdateB_Click");
            // The save writes nothing for the refused cell: the first row keeps 1980/04/10 and age
            // 40, the second an empty birthday and 30.
            Assert.Equal(new[] { "1980/04/10/40", "/30" }, Rows("BirthdayYMD, Nenrei"));

            Click(0, "BirthdayYMD");
            // An unpadded valid date gives no message. The save stores it padded as 1963/02/28 and
            // recomputes the age, so it no longer reads 40.
            Assert.Equal("", Ui.TypeInto(Grid, "1963/2/28"));
            Assert.Contains("1件更新", Menu("MenuUpdateB_Click"));
            Assert.Equal("1963/02/28", Rows("BirthdayYMD")[0]);
            Assert.NotEqual("40", Rows("Nenrei")[0]);
        }

        [Fact]
        public void RecordDialogChecksTypedValuesAsTheGridDoes()
        {
            Staff("1001", "山田　一郎", 40, "1980/04/10");
            Open();
            Select(0, 4);
            // Typed and pressed from the dialog's own message loop: a refused date, then (after its message) a good one.
            string[] typed = { "1975/13/45", "1975/5/5" };
            int step = 0;
            string seen = Menu("MenuEditEdit_Click", box =>
            {
                // A message box means the first date was refused; closing it moves the next pass
                // to the good date.
                if (MsgText(box) != null)
                {
                    box.Close();
                    step = 1;
                    return;
                }
                // The callback may run again for the same dialog, so the step stored in Tag lets
                // each value be typed only once.
                if (Equals(box.Tag, step))
                {
                    return;
                }
                box.Tag = step;
                var fields = box.Controls.OfType<DataGridView>().First();
                // Field row 8 is the birthday, as the BirthdayYMD assertions below show.
                fields.CurrentCell = fields.Rows[8].Cells[1];
                fields.EditingControl.Text = typed[step];
                // BeginInvoke defers the press of 登録 until this callback has returned.
                box.BeginInvoke((Action)(() => Press(box, "登録")));
            });
            // Exactly one message was seen. The saved date is padded, the age recomputed, and the
            // era birthday for 1975 begins 昭和50年.
            Assert.Equal("データが不正です\n", seen);
            Assert.Equal("1975/05/05", Rows("BirthdayYMD")[0]);
            Assert.NotEqual("40", Rows("Nenrei")[0]);
            Assert.StartsWith("昭和50年", Rows("BirthdayWago")[0]);
        }

        [Fact]
        public void AgeSearchKeepsOnlyMatchingRowsUntilCleared()
        {
            Staff("1001", "山田　一郎", 25);
            Staff("1002", "佐藤　花子", 40);
            Staff("1003", "鈴木　次郎", 60);
            Open();
            Menu("MenuSrchNenrei_Click", box =>
            {
                // The range 30 to 50 keeps only the staff member aged 40.
                box.Controls.OfType<TextBox>().First().Text = box.Controls.OfType<Label>().First().Text.Contains("下限") ? "30" : "50";
                Press(box, "OK");
            });
            Assert.Equal(1, Grid.Rows.Count);
            Assert.Equal("佐藤　花子", Grid.Rows[0].Cells["SyokuinName"].Value);

            Menu("MenuSrchClear_Click");
            // Clearing the search restores all three rows.
            Assert.Equal(3, Grid.Rows.Count);
        }

        // Each search the 検索 menu offers runs on its table and lists the matching row (the others name columns the table lacks).
        [Fact]
        public void OfferedSearchesRunOnTheirTables()
        {
            Staff("1001", "山田　一郎", 40);
            // One row tied to staff 1001 is added to each other table, with values the answers
            // below can match.
            Sql("DbStaff.db", "insert into FuyouDaichoC (No, SyokuinNo, HifuyousyaName, Nenrei) values (1, '1001', '山田　花子', 10);"
                + "insert into KinmuJyokyoC (Year, Month, No, SyokuNo) values (2026, 4, 1, '1001');"
                + "insert into KurikosiDayC (SyokuinNo, KinmuYear) values ('1001', 20);");
            string[] searches = { "MenuSrchNenrei", "MenuSrchYM", "MenuSrchKinmuYear", "MenuSrchGenzaikoYear" };
            var offered = new List<string>();
            // Tables 0 to 3 are opened in turn, and only the searches whose menu item is Available
            // on that table are run.
            for (int table = 0; table < 4; table++)
            {
                Open(table);
                foreach (string search in searches.Where(m => Field<ToolStripMenuItem>(m).Available))
                {
                    offered.Add(table + search);
                    Menu(search + "_Click", box =>
                    {
                        string label = box.Controls.OfType<Label>().First().Text;
                        // The dialog's label chooses the answer: 2026 for 年, 4 for 月, 0 for
                        // anything else.
                        box.Controls.OfType<TextBox>().First().Text = label == "年" ? "2026" : label == "月" ? "4" : "0";
                        Press(box, "OK");
                    });
                    // Each offered search must leave exactly the one seeded row and is cleared
                    // before the next.
                    Assert.Equal(1, Grid.Rows.Count);
                    Menu("MenuSrchClear_Click");
                }
            }
            // Table 0 offers three searches and tables 1 to 3 one each; the year-month search is
            // offered only on table 2.
            Assert.Equal(new[] { "0MenuSrchNenrei", "0MenuSrchKinmuYear", "0MenuSrchGenzaikoYear", "1MenuSrchNenrei", "2MenuSrchYM", "3MenuSrchKinmuYear" }, offered);
        }

        // A 年 or 月 that isn't a whole number is refused before any condition is added, so the list and the next search stand.
        [Fact]
        public void YearMonthThatIsNotANumberIsRefused()
        {
            Sql("DbStaff.db", "insert into KinmuJyokyoC (Year, Month, No, SyokuNo) values (2026, 4, 1, '1001'), (2026, 5, 2, '1001');");
            Open(2);
            string[] typed = { "abc", "4", "2026", "4" };
            int step = 0;
            // Answers are used in order: the first search gets abc then 4, the second 2026 then 4.
            // A message box is closed without using up an answer.
            Action<Form> answer = box =>
            {
                if (MsgText(box) != null)
                {
                    box.Close();
                    return;
                }
                box.Controls.OfType<TextBox>().First().Text = typed[step++];
                Press(box, "OK");
            };
            Assert.Equal("不正なデータです\n", Menu("MenuSrchYM_Click", answer));
            // The refused search leaves both rows listed.
            Assert.Equal(2, Grid.Rows.Count);
            Menu("MenuSrchYM_Click", answer);
            // The second search keeps only the month 4 row.
            Assert.Equal(1, Grid.Rows.Count);
        }

        [Fact]
        public void SubjectPickedInTheRecordDialogIsSavedWithThatRecord()
        {
            Staff("1001", "山田　一郎", 40);
            Staff("1002", "佐藤　花子", 30);
            // Two subjects are seeded, and both staff start on code 1, 国語.
            Sql("DbStaff.db", "insert into Kyouka values (1, '国語'), (4, '理科'); update SyokuinDaichoC set KyoukaCD = 1, TantoKyouka = '国語'");
            Open();
            Select(1, 4);
            Menu("MenuEditEdit_Click", box =>
            {
                // Typing xyz, which is not a subject, into field row 11 brings up a pick list, and
                // 4:理科 is chosen from it.
                if (box.Controls.OfType<ListBox>().FirstOrDefault() is ListBox list)
                {
                    list.SelectedItem = "4:理科";
                    Press(box, "選択");
                    return;
                }
                // Tag marks the dialog so the text is typed and 登録 pressed only once.
                if (box.Tag != null)
                {
                    return;
                }
                box.Tag = 0;
                var fields = box.Controls.OfType<DataGridView>().First();
                fields.CurrentCell = fields.Rows[11].Cells[1];
                fields.EditingControl.Text = "xyz";
                box.BeginInvoke((Action)(() => Press(box, "登録")));
            });
            // Only the edited record takes 4/理科; the other keeps 1/国語.
            Assert.Equal(new[] { "1/国語", "4/理科" }, Rows("KyoukaCD, TantoKyouka"));
        }

        [Fact]
        public void AgesAreCountedAsOfTheChosenDay()
        {
            Staff("1001", "山田　一郎", 0, "1980/04/10");
            Open();
            Menu("MenuCalcDay_Click", box =>
            {
                // 2020/04/09 is one day before the 40th birthday of someone born 1980/04/10, so
                // the age is 39, held in the grid as a long.
                box.Controls.OfType<DateTimePicker>().First().Value = new DateTime(2020, 4, 9);
                Press(box, "OK");
            });
            Assert.Equal(39L, Grid.Rows[0].Cells["Nenrei"].Value);
            // Status item 8 shows the chosen base day in era form.
            Assert.Equal("年齢計算基準日=令和02年04月09日", Field<StatusStrip>("statusStrip1").Items[8].Text);
        }

        [Fact]
        public void StaffListPrintsTheTickedRowsInItsPreview()
        {
            // A report layout holding only a title is written to the report folder under the
            // startup path.
            string report = Path.Combine(Application.StartupPath, "report");
            Directory.CreateDirectory(report);
            File.WriteAllText(Path.Combine(report, "職員名票（職員番号順）.rrpt"), "{ \"title\": \"職員名票（職員番号順）\" }");
            Staff("1001", "山田　一郎", 40);
            Staff("1002", "佐藤　花子", 30);
            Open();

            string seen = Menu("MenuPrintStaff_Click");
            // Before any row is ticked, the print reports that there is no data.
            Assert.Contains("印刷データがありません", seen);

            // CmdAllON ticks every row, so both staff reach the preview.
            Call("CmdAllON_Click", form, EventArgs.Empty);
            string title = null;
            int rows = -1;
            Menu("MenuPrintStaff_Click", box =>
            {
                title = box.Text;
                rows = box.Controls.OfType<DataGridView>().First().Rows.Count;
                box.Close();
            });
            Assert.Equal("職員名票（職員番号順）", title);
            Assert.Equal(2, rows);
        }

        [Fact]
        public void CsvOutThenInAddsTheRows()
        {
            Staff("1001", "山田　一郎", 40);
            Staff("1002", "佐藤　花子", 30);
            // A number cell left empty is written as an empty field and read back in.
            Sql("DbStaff.db", "update SyokuinDaichoC set KyoukaCD = null where SyokuinNo = '1002'");
            Open();
            string csv = Path.Combine(dir, "staff.csv");
            Menu("MenuCsvSave_Click", FileThenClose(csv));
            // The CSV has three lines, one more than the two staff rows.
            Assert.Equal(3, File.ReadAllLines(csv).Length);

            // Reading the same file back appends its two rows to the two already listed.
            Menu("MenuCsvLoad_Click", FileThenClose(csv));
            Assert.Equal(4, Grid.Rows.Count);
            string seen = Menu("MenuUpdateB_Click");
            // The save inserts the two loaded rows as new records, giving four in the database.
            Assert.Contains("2件登録しました", seen);
            Assert.Equal(4, Names().Length);
        }

        [Fact]
        public void KiriDataLoadAddsItsStaffRows()
        {
            // A 65-field line of zeros with the staff number at index 3, the name at 4 and the
            // birthday at 11, written after a first line.
            string[] line = Enumerable.Repeat("0", 65).ToArray();
            line[3] = "2001";
            line[4] = "鈴木　次郎";
            line[11] = "1985/05/05";
            string file = Path.Combine(dir, "kiri.csv");
            File.WriteAllLines(file, new[] { "項目", string.Join(",", line) });
            Open();

            Menu("MenuEldeniaCsvLoad_Click", FileThenClose(file));
            Assert.Equal(1, Grid.Rows.Count);
            Assert.Equal("鈴木　次郎", Grid.Rows[0].Cells["SyokuinName"].Value);
            Assert.Equal("1985/05/05", Grid.Rows[0].Cells["BirthdayYMD"].Value);
            // The loaded row is only added to the form's table, marked Added.
            Assert.Equal(DataRowState.Added, Field<DataTable>("dtDtTable").Rows[0].RowState);
        }

        [Fact]
        public void EndAsksWhenChangedAndCancelKeepsTheForm()
        {
            Staff("1001", "山田　一郎", 40);
            Open();
            Type(0, "Address", "東町1-2");
            // With an unsaved edit, End asks before closing. Menu closes the box unanswered, and
            // the form stays open.
            string seen = Menu("MenuEND_Click");
            Assert.Contains("データの更新をせずに終了しますか?", seen);
            Assert.False(form.IsDisposed);
        }

        // ClsStaffCData.GetDbDataB (every column, NULLs as stored) on a row with only its key columns (issue 33, find 32):
        // the row is read, its years are counted and it compares with another.
        [Fact]
        public void StaffReadWithNullColumnsCountsYearsAndCompares()
        {
            Staff("1001", "山田　一郎", 40);
            // This row sets only No, SyokuinNo and SyokuinName, so every other column is NULL.
            Sql("DbStaff.db", "insert into SyokuinDaichoC (No, SyokuinNo, SyokuinName) values (2, '1002', '鈴木　花子')");
            var seen = new List<string>();
            // Any message box raised while reading is closed and its text collected; none is
            // expected.
            var list = Ui.Answer(() => new PrjStaff.Lib.ClsStaffCData(settings).GetDbDataB(" order by SyokuinNo"), box => box.Close(), seen.Add);
            Assert.Empty(seen);
            list[1].CalcYear();
            // After CalcYear on the NULL row, fields 18 and 21 read 0 and field 6 stays empty.
            Assert.Equal(new[] { "0", "0", "" }, new[] { list[1].strDat[18], list[1].strDat[21], list[1].strDat[6] });
            // ChkChanged reports the two differing rows as changed.
            Assert.True(list[1].ChkChanged(list[0]));
        }

        // A row the database refuses (here a staff number it holds already) is kept to be saved: once its number is put right, the next save writes it.
        [Fact]
        public void RowTheDatabaseRefusedIsSavedOnceCorrected()
        {
            Staff("1001", "山田　一郎", 40);
            // A unique index on SyokuinNo makes the database refuse a second 1001.
            Sql("DbStaff.db", "create unique index StaffNo on SyokuinDaichoC (SyokuinNo)");
            // Error.Tmp is opened with Notepad: a stand-in that does nothing.
            string bin = Directory.CreateDirectory(Path.Combine(dir, "bin")).FullName;
            File.WriteAllText(Path.Combine(bin, "NotePad.Exe"), "#!/bin/sh\n");
            // The script is made executable and its folder put first on PATH for the rest of the
            // test.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "NotePad.Exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
            try
            {
                Open();
                string csv = Path.Combine(dir, "staff.csv");
                // Saving and reloading the CSV adds a second 1001 row, which the index refuses, so
                // the save reports 更新なし.
                Menu("MenuCsvSave_Click", FileThenClose(csv));
                Menu("MenuCsvLoad_Click", FileThenClose(csv));
                Assert.Contains("更新なし", Menu("MenuUpdateB_Click"));

                // Changing that row's number to 1002 and leaving the cell makes the next save
                // insert it.
                Type(1, "SyokuinNo", "1002");
                Key(Keys.Tab);
                Assert.Contains("1件登録しました", Menu("MenuUpdateB_Click"));
            }
            finally
            {
                // PATH is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // Both rows now carry the same name under different numbers.
            Assert.Equal(new[] { "山田　一郎", "山田　一郎" }, Names());
        }
    }
}

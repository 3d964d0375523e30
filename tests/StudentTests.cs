/*
 * Tests the student address-label form against a fresh DbStudent database built from its schema
 * plus four fixed students, three enrolled and one graduated. OpenForm copies the label layout
 * beside the program, points StaticDB at the new database and shows the form. Tests tick rows by
 * clicking grid cells and then call the print handler, and the second grid that appears holds the
 * labels that are compared. One test instead starts the program through its entry point, reading
 * the grid from an idle handler once the form is open.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStudent.Print;
using Xunit;

namespace Tests
{
    public class StudentTests
    {
        // 在学 three (out of class order), one 卒業
        private static string MakeDb()
        {
            string db = Path.Combine(StaffDb.NewDir(), "DbStudent.db");
            using (var conn = new SQLiteConnection("Data Source = " + db))
            {
                conn.Open();
                new SQLiteCommand(StaffDb.Schema("DbStudent")
                    + "insert into SeitoDaicyo values ('S003','普通科',1,2,1,'佐藤 花子','','女','','佐藤 一郎','100-0001','東京都千代田区1-1','在学');"
                    + "insert into SeitoDaicyo values ('S001','普通科',1,1,10,'鈴木 太郎','','男','','鈴木 次郎','200-0002','横浜市2-2','在学');"
                    + "insert into SeitoDaicyo values ('S004','普通科',3,1,1,'高橋 卒業','','女','','高橋 親','400-0004','埼玉県4-4','卒業');"
                    + "insert into SeitoDaicyo values ('S002','普通科',1,1,2,'田中 三郎','','男','','田中 四郎','300-0003','千葉市3-3','在学');", conn).ExecuteNonQuery();
            }
            return db;
        }

        // The form, with the label layout beside the test host where the print reads it
        private static FormA020AtenaPrint OpenForm()
        {
            // The layout is copied under Application.StartupPath, overwriting any copy there,
            // because that is where printing reads it.
            string layout = Path.Combine(Application.StartupPath, "report", "生徒宛名ラベル.rrpt");
            Directory.CreateDirectory(Path.GetDirectoryName(layout));
            File.Copy(Path.Combine("report", "生徒宛名ラベル.rrpt"), layout, true);
            // The database path is set before the form is constructed.
            StaticDB.DBPathName = MakeDb();
            var form = new FormA020AtenaPrint();
            form.Show();
            return form;
        }

        private static DataGridView Grid(Form form) => form.Controls.OfType<DataGridView>().Single();

        /// <summary>
        /// Handlers are called with a null sender.
        /// </summary>
        private static void Click(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        [Fact]
        public void StartListsOnlyEnrolledStudentsInClassOrder()
        {
            string db = MakeDb();
            // The config names only the student database for the started program.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Sp.config"), "<?xml version=\"1.0\"?><ClsIniSettings><xmlDBName>DbStudent.db</xmlDBName>"
                + "<xmlDBPath>" + Path.GetDirectoryName(db) + "</xmlDBPath></ClsIniSettings>");
            string[] codes = null;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormA020AtenaPrint>().FirstOrDefault();
                if (form == null) return;
                Application.Idle -= idle;
                // The grid's empty new row, if there is one, has no code and is skipped.
                codes = Grid(form).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["GVseitoCode"].Value.ToString()).ToArray();
                form.Close();
            };
            Application.Idle += idle;
            typeof(FormA020AtenaPrint).Assembly.EntryPoint.Invoke(null, null);
            // The graduated S004 is left out, and the rest come in class order, not in insertion
            // order.
            Assert.Equal(new[] { "S002", "S001", "S003" }, codes);
        }

        [Fact]
        public void PrintWithTwoTickedOpensTwoLabels()
        {
            var form = OpenForm();
            foreach (DataGridViewRow row in Grid(form).Rows)
                if (new[] { "S002", "S003" }.Contains(row.Cells["GVseitoCode"].Value as string)) row.Cells["ck"].Value = true;
            string[] labels = null;
            Ui.Answer(() => { Click(form, "btnKensaku_Click"); return 0; }, box =>
            {
                labels = Grid(box).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ParentName"].Value + " " + r.Cells["PostNo"].Value).ToArray();
                box.Close();
            });
            form.Close();
            // The labels are sorted because the test does not depend on the order the print gives
            // them.
            Assert.Equal(new[] { "佐藤 一郎 100-0001", "田中 四郎 300-0003" }, labels.OrderBy(l => l));
        }

        private static string[] PrintedLabels(Form form)
        {
            string[] labels = null;
            Ui.Answer(() => { Click(form, "btnKensaku_Click"); return 0; }, box =>
            {
                labels = Grid(box).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ParentName"].Value as string).ToArray();
                box.Close();
            });
            return labels;
        }

        [Fact]
        public void TickClickedAgainAfterLeavingTheRowIsUntickedAndNotPrinted()
        {
            var form = OpenForm();
            var grid = Grid(form);
            // Clicking row 0, then row 2, then row 0 again leaves only row 2 ticked; the click on
            // row 1, column 1 leaves the row so the last tick is committed.
            foreach (int row in new[] { 0, 2, 0 }) Ui.ClickCell(grid, row, 0);
            Ui.ClickCell(grid, 1, 1);
            var parent = grid.Rows[2].Cells["GVParentName"].Value as string;
            string[] labels = PrintedLabels(form);
            form.Close();
            Assert.Equal(new[] { parent }, labels);
        }

        // The last row's tick is a student's, not an empty new row's (ticking that ended the program under Mono).
        [Fact]
        public void LastRowTickedThenLeftPrintsItsStudent()
        {
            var form = OpenForm();
            var grid = Grid(form);
            // The assertion on row 2 requires the last row to be the third student rather than an
            // empty new row; clicking row 0, column 1 then leaves it.
            Ui.ClickCell(grid, grid.Rows.Count - 1, 0);
            Ui.ClickCell(grid, 0, 1);
            var parent = grid.Rows[2].Cells["GVParentName"].Value as string;
            string[] labels = PrintedLabels(form);
            form.Close();
            Assert.Equal(new[] { parent }, labels);
        }

        [Fact]
        public void PrintWithNothingTickedGivesMessage()
        {
            var form = OpenForm();
            string seen = null;
            // The message text passed to the third lambda must name the selection error.
            Ui.Answer(() => { Click(form, "btnKensaku_Click"); return 0; }, box => box.Close(), text => seen = text);
            form.Close();
            Assert.Contains("選択エラー", seen);
        }
    }
}

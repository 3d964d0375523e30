/*
 * Builds print data for three staff reports from an in-memory DataGridView of 54 text columns and
 * checks which rows each report keeps and how it numbers them. Each print class is driven in the
 * same order: RowsClear, then DataTableColumnsAdd, then PrintRowsDataAdd, which returns how many
 * rows it took. The address list also runs end to end through Exec. Ui.Answer catches the preview
 * window so its title, heading label and grid rows can be read before it is closed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrjStaff.Print;
using Xunit;

namespace Tests
{
    public class ReportTests
    {
        // 職員住所録 from a staff grid, with the shipped layout beside PrjStaff.exe: the ticked rows numbered
        // in grid order, under the layout's title, with the school name among the global values.
        [Fact]
        public void AddressListPreviewShowsTickedRowsInOrder()
        {
            // The placeholder row is turned off so it is not read as staff, and 54 columns reach
            // the highest cell used, index 53.
            var dgv = new DataGridView { AllowUserToAddRows = false };
            for (int c = 0; c < 54; c++) dgv.Columns.Add("c" + c, "c" + c);
            foreach (var (name, tick) in new[] { ("山田 太郎", "True"), ("鈴木 一郎", "False"), ("佐藤 花子", "True") })
            {
                var cells = dgv.Rows[dgv.Rows.Add()].Cells;
                cells[1].Value = "1";
                cells[4].Value = name;
                cells[22].Value = cells[23].Value = cells[24].Value = "";
                // The tick is the text True or False, not a bool.
                cells[53].Value = tick;
            }
            var print = new ClsStaffPrintAddress();
            print.RowsClear();
            print.DataTableColumnsAdd();
            // The unticked 鈴木 row is skipped, so PrintRowsDataAdd reports 2.
            Assert.Equal(2, print.PrintRowsDataAdd(dgv));

            string title = null, head = null, rows = null;
            // The layout folder is resolved against the test's working directory. Exec is wrapped
            // in a lambda returning 0 so Ui.Answer can run it while the second callback receives
            // the preview.
            Ui.Answer(() => { print.Exec(Path.GetFullPath(@"../../../bin/職員"), "2024/04/02", "県立高校"); return 0; }, box =>
            {
                title = box.Text;
                head = box.Controls.OfType<Label>().Single().Text;
                rows = string.Join("|", box.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["No"].Value + ":" + r.Cells["SyokuinName"].Value));
                box.Close();
            });
            Assert.Equal("職員住所録", title);
            Assert.Contains("県立高校", head);
            // The address list pads its numbers to three digits and leaves no gap for the skipped
            // row, so the two kept rows are 001 and 002.
            Assert.Equal("001:山田 太郎|002:佐藤 花子", rows);
        }

        // A staff grid of 54 columns: name in cell 4, tick in cell 53, 学科/学年/組/備考 in cells 33/34/35/38.
        static DataGridView StaffGrid(params (string name, string tick, string cls)[] rows)
        {
            var dgv = new DataGridView { AllowUserToAddRows = false };
            for (int c = 0; c < 54; c++) dgv.Columns.Add("c" + c, "c" + c);
            foreach (var (name, tick, cls) in rows)
            {
                var cells = dgv.Rows[dgv.Rows.Add()].Cells;
                cells[1].Value = "1";
                cells[4].Value = name;
                // Every row gets the same 学科 and empty 学年 and 備考; only the name, the class and the
                // tick differ between rows.
                cells[33].Value = "普通科";
                cells[34].Value = cells[38].Value = "";
                cells[35].Value = cls;
                cells[53].Value = tick;
            }
            return dgv;
        }

        /// <summary>
        /// Joins No and SyokuinName of each print row as No:Name with | between rows, so one
        /// comparison checks both order and numbering.
        /// </summary>
        static string Numbered(System.Data.DataTable dt) =>
            string.Join("|", dt.Rows.Cast<System.Data.DataRow>().Select(r => r["No"] + ":" + r["SyokuinName"]));

        // 勤務状況報告書 from a staff grid: the ticked rows, numbered 1, 2.
        [Fact]
        public void KinmuReportFromGridNumbersTickedRows()
        {
            var print = new ClsKinmuJyokyoPrint();
            print.RowsClear();
            print.DataTableColumnsAdd();
            Assert.Equal(2, print.PrintRowsDataAdd(StaffGrid(("山田 太郎", "True", ""), ("鈴木 一郎", "False", ""), ("佐藤 花子", "True", ""))));
            // This report numbers without padding, 1 and 2, unlike the three-digit numbers of the
            // address and class lists.
            Assert.Equal("1:山田 太郎|2:佐藤 花子", Numbered(print.getPrintData()));
        }

        // クラス担任票: a ticked row with no class is left out and takes no number.
        [Fact]
        public void ClassListNumbersOnlyRowsWithAClass()
        {
            var print = new ClsStaffPrintClass();
            print.RowsClear();
            print.DataTableColumnsAdd();
            // All three rows are ticked, but 鈴木 has an empty class and is dropped, so 2 rows are
            // taken.
            Assert.Equal(2, print.PrintRowsDataAdd(StaffGrid(("鈴木 一郎", "True", ""), ("山田 太郎", "True", "1"), ("佐藤 花子", "True", "3"))));
            // Numbering starts at the first kept row, so 山田 is 001 even though a dropped row came
            // before it.
            Assert.Equal("001:山田 太郎|002:佐藤 花子", Numbered(print.getPrintData()));
        }
    }
}

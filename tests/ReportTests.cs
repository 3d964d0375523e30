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
            var dgv = new DataGridView { AllowUserToAddRows = false };
            for (int c = 0; c < 54; c++) dgv.Columns.Add("c" + c, "c" + c);
            foreach (var (name, tick) in new[] { ("山田 太郎", "True"), ("鈴木 一郎", "False"), ("佐藤 花子", "True") })
            {
                var cells = dgv.Rows[dgv.Rows.Add()].Cells;
                cells[1].Value = "1";
                cells[4].Value = name;
                cells[22].Value = cells[23].Value = cells[24].Value = "";
                cells[53].Value = tick;
            }
            var print = new ClsStaffPrintAddress();
            print.RowsClear();
            print.DataTableColumnsAdd();
            Assert.Equal(2, print.PrintRowsDataAdd(dgv));

            string title = null, head = null, rows = null;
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
            Assert.Equal("001:山田 太郎|002:佐藤 花子", rows);
        }
    }
}

// Stand-in for jp.co.systembase.report.renderer.gdi.Printer and FmPrintPreview of the third-party report
// renderer: the preview shows the layout's title, the global values and every row of the filled table in order.
using System.Linq;
using System.Windows.Forms;

namespace jp.co.systembase.report.renderer.gdi
{
    public class Printer
    {
        public Report Pages;

        public Printer(Report pages)
        {
            Pages = pages;
        }
    }

    public class FmPrintPreview : Form
    {
        public FmPrintPreview(Printer printer)
        {
            Report pages = printer.Pages;
            Text = pages.Title;
            Width = 900;
            Height = 600;
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = pages.Table };
            var head = new Label { Dock = DockStyle.Top, AutoSize = true,
                Text = string.Join("\n", new[] { pages.Title }.Concat(pages.GlobalScope.Select(g => g.Key + " : " + g.Value))) };
            Controls.Add(grid);
            Controls.Add(head);
        }
    }
}
